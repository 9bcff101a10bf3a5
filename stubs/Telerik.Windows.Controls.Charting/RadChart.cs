// Stand-in for the RadChart control, which is not on this machine. It holds only the members that the
// application calls, binds the items to data points as the chart does, and draws nothing.
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public class RadChart : FrameworkElement
    {
        private IEnumerable itemsSource;

        public ChartDefaultView DefaultView { get; set; }

        public List<SeriesMapping> SeriesMappings { get; } = new List<SeriesMapping>();

        public IEnumerable ItemsSource
        {
            get { return this.itemsSource; }
            set
            {
                this.itemsSource = value;
                foreach (SeriesMapping mapping in this.SeriesMappings)
                {
                    DataSeries series = new DataSeries { Definition = mapping.SeriesDefinition };
                    // The items are read once, when ItemsSource is set, and later changes to the
                    // source collection are not followed, unlike RadChart, which rebinds when a
                    // source raises collection change notifications.
                    foreach (object item in value)
                    {
                        // Each mapped item property is read by name and set on the data point member of that name.
                        DataPoint point = new DataPoint();
                        foreach (ItemMapping itemMapping in mapping.ItemMappings)
                        {
                            object member = item.GetType().GetProperty(itemMapping.FieldName).GetValue(item);
                            typeof(DataPoint).GetProperty(itemMapping.DataPointMember.ToString()).SetValue(point, member);
                        }

                        series.Add(point);
                    }

                    mapping.ChartArea.DataSeries.Add(series);
                }
            }
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartDefaultView
    {
        public ChartArea ChartArea { get; set; }
    }

    public class ChartArea : FrameworkElement
    {
        public List<DataSeries> DataSeries { get; } = new List<DataSeries>();
    }

    public class SeriesMapping
    {
        public ChartArea ChartArea { get; set; }

        public SeriesDefinition SeriesDefinition { get; set; }

        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();
    }

    public class SeriesDefinition
    {
        public bool ShowItemToolTips { get; set; }

        public Style SeriesItemLabelStyle { get; set; }
    }

    public class Pie3DSeriesDefinition : SeriesDefinition
    {
    }

    public enum DataPointMember
    {
        YValue,
        Label,
        Tooltip
    }

    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            this.FieldName = fieldName;
            this.DataPointMember = dataPointMember;
        }

        public string FieldName { get; }

        public DataPointMember DataPointMember { get; }
    }

    public class DataPoint
    {
        public double YValue { get; set; }

        public string Label { get; set; }

        public string Tooltip { get; set; }
    }

    public class DataSeries : List<DataPoint>
    {
        public SeriesDefinition Definition { get; set; }
    }
}
