// Stands for the MainPage.g.cs that Silverlight's build generates from MainPage.xaml.
namespace SilverlightApplication1
{
    public partial class MainPage : System.Windows.Controls.UserControl
    {
        internal System.Windows.Controls.Grid LayoutRoot;
        internal Telerik.Windows.Controls.RadChart RadChart1;
        internal Telerik.Windows.Controls.RadChart RadChart2;

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightApplication1;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = (System.Windows.Controls.Grid)this.FindName("LayoutRoot");
            this.RadChart1 = (Telerik.Windows.Controls.RadChart)this.FindName("RadChart1");
            this.RadChart2 = (Telerik.Windows.Controls.RadChart)this.FindName("RadChart2");
        }
    }
}
