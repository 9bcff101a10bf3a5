// Plays the Silverlight plug-in's part: creates the application, starts it, and prints each slice of its pie chart.
using System;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls.Charting;

SilverlightApplication8.App app = new SilverlightApplication8.App();
app.Run();
ChartArea area = (ChartArea)((FrameworkElement)app.RootVisual).FindName("directionShippments");
DataSeries series = area.DataSeries[0];
double total = series.Sum(point => point.YValue);
foreach (DataPoint point in series)
{
    Console.WriteLine("{0} {1} ({2:0.0} %) tooltip {3}", point.Label, point.YValue, 100 * point.YValue / total, point.Tooltip);
}
