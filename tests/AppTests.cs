/*
 * Runs the App under the stub host and checks what it produces. The first test starts the app with
 * a label style placed in its resources, then checks the single 3D pie series on the root page.
 * The second test queues a throwing action on the dispatcher and checks the one line written to
 * standard error.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls.Charting;
using Xunit;

namespace SilverlightApplication8.Tests
{
    public class AppTests
    {
        private static DataSeries Slices(MainPage page)
        {
            return Assert.Single(((ChartArea)page.FindName("directionShippments")).DataSeries);
        }

        [Fact]
        public void RunShowsTheTenItemsAsA3DPie()
        {
            App app = new App();
            Style style = new Style();
            // The same Style instance must later appear as the series' label style, which shows it
            // was looked up in the app's resources.
            app.Resources.Add("SeriesItemLabelStyle", style);
            app.Run();

            DataSeries series = Slices(Assert.IsType<MainPage>(app.RootVisual));
            Assert.IsType<Pie3DSeriesDefinition>(series.Definition);
            Assert.True(series.Definition.ShowItemToolTips);
            Assert.Same(style, series.Definition.SeriesItemLabelStyle);
            Assert.Equal(new[] { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" }, series.Select(point => point.Label));
            Assert.Equal(Enumerable.Range(1, 10).Select(n => n.ToString()), series.Select(point => point.Tooltip));
            Assert.Equal(6.0 / 42, series[5].YValue / series.Sum(point => point.YValue));
            // A MainPage built outside Run must still get its own ten slices.
            Assert.Equal(10, Slices(new MainPage()).Count);
        }

        [Fact]
        public void RunReportsAnUnhandledExceptionToThePageAsOneEscapedLine()
        {
            App app = new App();
            StringWriter page = new StringWriter();
            // HtmlWindow.Eval writes to standard error, so this writer captures what is reported
            // to the page.
            Console.SetError(page);
            Exception exception = new Exception("a \"quote\", a \\ and a\r\nline end");
            Deployment.Current.Dispatcher.BeginInvoke(delegate { throw exception; });

            app.Run();

            // The expected line turns the message's double quotes into single quotes, doubles the
            // backslash, and turns each line end into a literal \n, including those in the stack
            // trace.
            Assert.Equal("throw new Error(\"Unhandled Error in Silverlight Application a 'quote', a \\\\ and a\\nline end"
                + exception.StackTrace.Replace(Environment.NewLine, "\\n") + "\");" + Environment.NewLine, page.ToString());
        }
    }
}
