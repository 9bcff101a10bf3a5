namespace SilverlightApplication8
{
    public partial class App
    {
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightApplication8;component/App.xaml", System.UriKind.Relative));
        }
    }
}
