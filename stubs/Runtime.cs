// Stand-in for the Silverlight plug-in runtime (System.Windows, System.Windows.Threading,
// System.Windows.Browser): only the members that src/ calls, and PluginHost for the plug-in's part.
// Nothing is drawn: the host writes the page out as text.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            this.exceptionObject = exceptionObject;
        }

        private Exception exceptionObject;
        public Exception ExceptionObject
        {
            get { return exceptionObject; }
        }

        private bool handled;
        public bool Handled
        {
            get { return handled; }
            set { handled = value; }
        }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        private FrameworkElement rootVisual;
        public FrameworkElement RootVisual
        {
            get { return rootVisual; }
            set { rootVisual = value; }
        }

        // Loads the XAML resource that "/ASSEMBLY;component/NAME.xaml" names into component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string address = resourceLocator.OriginalString;
            int split = address.IndexOf(";component/");
            System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(address.Substring(1, split - 1));
            using (Stream stream = assembly.GetManifestResourceStream(address.Substring(split + ";component/".Length)))
            {
                XamlLoader.Load(component, stream);
            }
        }

        // The plug-in's part: Startup, the dispatcher's queue, the page written out, Exit.
        internal void Run()
        {
            this.Guard(delegate { this.Startup?.Invoke(this, new StartupEventArgs()); });
            for (Action call = Deployment.Current.Dispatcher.Next(); call != null; call = Deployment.Current.Dispatcher.Next())
            {
                this.Guard(call);
            }
            if (this.rootVisual != null)
            {
                this.rootVisual.Write(Console.Out, "");
            }
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        // An exception that escapes a call of the host's is raised as UnhandledException, and
        // thrown on when no handler marks it handled.
        private void Guard(Action call)
        {
            try
            {
                call();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception);
                this.UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                {
                    throw;
                }
            }
        }
    }

    // The plug-in that hosts the application, run once.
    public static class PluginHost
    {
        public static void Run(Application application)
        {
            application.Run();
        }
    }

    public class Deployment
    {
        private static Deployment current = new Deployment();
        public static Deployment Current
        {
            get { return current; }
        }

        private System.Windows.Threading.Dispatcher dispatcher = new System.Windows.Threading.Dispatcher();
        public System.Windows.Threading.Dispatcher Dispatcher
        {
            get { return dispatcher; }
        }
    }

    public class FrameworkElement
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        // The elements that x:Name named in the XAML loaded into this element.
        internal Dictionary<string, object> nameScope = new Dictionary<string, object>();

        public object FindName(string name)
        {
            object element;
            this.nameScope.TryGetValue(name, out element);
            return element;
        }

        // Writes this element and what it holds, a line each, indented under its parent.
        internal virtual void Write(TextWriter writer, string indent)
        {
            writer.WriteLine(indent + (this.GetType().Name + " " + this.name).TrimEnd());
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private Queue<Action> calls = new Queue<Action>();

        public void BeginInvoke(Action a)
        {
            this.calls.Enqueue(a);
        }

        internal Action Next()
        {
            return this.calls.Count > 0 ? this.calls.Dequeue() : null;
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static HtmlWindow window = new HtmlWindow();
        public static HtmlWindow Window
        {
            get { return window; }
        }
    }

    // Stands for the page's window: a script given to Eval is written to standard error.
    public class HtmlWindow
    {
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
