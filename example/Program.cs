namespace Example
{
    // Does the plug-in's part: creates App and runs the host, which prints the page.
    public class Program
    {
        public static void Main()
        {
            System.Windows.PluginHost.Run(new SilverlightApplication1.App());
        }
    }
}
