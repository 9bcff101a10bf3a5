// Stand-in for the Silverlight plug-in, the browser host that runs the application, and for its browser page,
// neither of which is on this machine. It holds only the members that the application calls: Run plays the
// host's part, and LoadComponent loads the application's embedded XAML.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        public UIElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public void Run()
        {
            this.Raise(() => this.Startup?.Invoke(this, new StartupEventArgs()));
            Queue<Action> queue = Deployment.Current.Dispatcher.Queue;
            while (queue.Count > 0)
            {
                this.Raise(queue.Dequeue());
            }

            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        private void Raise(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                this.UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                {
                    throw;
                }
            }
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            // "/Assembly;component/Page.xaml" names the assembly and its embedded resource.
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using (Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
            {
                // Only the x:Name attribute is read and all other attributes are ignored, so
                // properties set as attributes keep their defaults here, unlike Silverlight's XAML
                // loader, which sets them.
                Load(XElement.Load(stream), component, component as FrameworkElement);
            }
        }

        private static void Load(XElement element, object target, FrameworkElement scope)
        {
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    // A property element, such as RadChart.DefaultView, sets that property to its child.
                    foreach (XElement value in child.Elements())
                    {
                        target.GetType().GetProperty(name.Split('.')[1]).SetValue(target, Create(value, scope));
                    }
                }
                else if (target is Grid grid)
                {
                    grid.Children.Add((UIElement)Create(child, scope));
                }
                else
                {
                    ((UserControl)target).Content = (UIElement)Create(child, scope);
                }
            }
        }

        private static object Create(XElement element, FrameworkElement scope)
        {
            string name = element.Name.LocalName;
            string[] clr = element.Name.NamespaceName.Replace("clr-namespace:", "").Split(";assembly=");
            Type type = clr.Length == 2
                ? Assembly.Load(clr[1]).GetType(clr[0] + "." + name, true)
                : typeof(Application).Assembly.GetExportedTypes().Single(t => t.Name == name);
            object instance = Activator.CreateInstance(type);
            XAttribute key = element.Attribute(XNamespace.Get("http://schemas.microsoft.com/winfx/2006/xaml") + "Name");
            if (key != null)
            {
                scope.Names[key.Value] = instance;
            }

            Load(element, instance, scope);
            return instance;
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class ResourceDictionary
    {
        private readonly Dictionary<object, object> items = new Dictionary<object, object>();

        public object this[object key]
        {
            get { return this.items.GetValueOrDefault(key); }
        }

        public void Add(object key, object value)
        {
            this.items.Add(key, value);
        }
    }

    public class Style
    {
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            return this.Names.GetValueOrDefault(name);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal readonly Queue<Action> Queue = new Queue<Action>();

        /// <summary>
        /// The action only waits in the queue until Run drains it, and nothing is returned, unlike
        /// Silverlight, where BeginInvoke returns a DispatcherOperation.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.Queue.Enqueue(action);
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // The page's error console is standard error here.
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            // The script is never run, unlike the browser, which evaluates it and returns its
            // result.
            return null;
        }
    }
}

namespace System.Windows.Ink
{
    internal class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal class Storyboard
    {
    }
}
