/*
 * Shows a 3D pie chart of ten fixed items. The constructor fills the collection, builds a series
 * mapping that binds each item's YValue, Label and Tooltip properties by name to the chart's data
 * point members, adds that mapping to the chart and then sets the collection as its items source.
 * The item label style is looked up in the application resources under "SeriesItemLabelStyle"; if
 * that key is missing, the cast gives null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using Telerik.Windows.Controls.Charting;

namespace SilverlightApplication8
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Plain data holder for one slice: each setter stores only a changed value and raises no
        /// change notification.
        /// </summary>
        public class Item
        {
            private string label;
            private string tooltip;
            private double yValue;

            public string Label
            {
                get { return this.label; }
                set
                {
                    if (value != label)
                    {
                        this.label = value;
                    }
                }
            }

            public string Tooltip
            {
                get { return this.tooltip; }
                set
                {
                    if (value != tooltip)
                    {
                        this.tooltip = value;
                    }
                }
            }

            public double YValue
            {
                get { return this.yValue; }
                set
                {
                    if (yValue != value)
                    {
                        this.yValue = value;
                    }
                }
            }
        }

        public MainPage()
        {
            InitializeComponent();

            // Each page fills its own collection, so every page shows the same ten slices.
            fillDirectionShipments();
            SeriesMapping directionSpecificMapping = new SeriesMapping();
            directionSpecificMapping.ChartArea = this.directionShippments;
            directionSpecificMapping.SeriesDefinition = new Pie3DSeriesDefinition();
            directionSpecificMapping.SeriesDefinition.ShowItemToolTips = true;
            directionSpecificMapping.SeriesDefinition.SeriesItemLabelStyle = Application.Current.Resources["SeriesItemLabelStyle"] as Style;

            // The first argument is matched by name against Item's properties, so renaming a
            // property without changing these strings breaks that binding.
            directionSpecificMapping.ItemMappings.Add(new ItemMapping("YValue", DataPointMember.YValue));
            directionSpecificMapping.ItemMappings.Add(new ItemMapping("Label", DataPointMember.Label));
            directionSpecificMapping.ItemMappings.Add(new ItemMapping("Tooltip", DataPointMember.Tooltip));

            this.transChart3.SeriesMappings.Add(directionSpecificMapping);

            // The collection is already filled by this point, so the chart receives all ten items
            // at once.
            this.transChart3.ItemsSource = directionShipments;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this collection exists when
        /// fillDirectionShipments is called.
        /// </summary>
        private ObservableCollection<Item> directionShipments = new ObservableCollection<Item>();

        /// <summary>
        /// The YValues total 42, so in the pie a value of 6 (Six, Eight) fills 6/42, about 14.3%,
        /// and a value of 2 (One) fills about 4.8%.
        /// </summary>
        private void fillDirectionShipments()
        {
            directionShipments.Add(new Item { Label = "One", Tooltip = "1", YValue = 2 });
            directionShipments.Add(new Item { Label = "Two", Tooltip = "2", YValue = 3 });
            directionShipments.Add(new Item { Label = "Three", Tooltip = "3", YValue = 4 });
            directionShipments.Add(new Item { Label = "Four", Tooltip = "4", YValue = 5 });
            directionShipments.Add(new Item { Label = "Five", Tooltip = "5", YValue = 4 });
            directionShipments.Add(new Item { Label = "Six", Tooltip = "6", YValue = 6 });
            directionShipments.Add(new Item { Label = "Seven", Tooltip = "7", YValue = 3 });
            directionShipments.Add(new Item { Label = "Eight", Tooltip = "8", YValue = 6 });
            directionShipments.Add(new Item { Label = "Nine", Tooltip = "9", YValue = 5 });
            directionShipments.Add(new Item { Label = "Ten", Tooltip = "10", YValue = 4 });
        }
    }
}
