namespace SilverlightApplication8
{
    public partial class MainPage
    {
        internal System.Windows.Controls.Grid LayoutRoot;
        internal Telerik.Windows.Controls.RadChart transChart3;
        internal Telerik.Windows.Controls.Charting.ChartArea directionShippments;

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightApplication8;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = (System.Windows.Controls.Grid)this.FindName("LayoutRoot");
            this.transChart3 = (Telerik.Windows.Controls.RadChart)this.FindName("transChart3");
            this.directionShippments = (Telerik.Windows.Controls.Charting.ChartArea)this.FindName("directionShippments");
        }
    }
}
