// Stand-in for Silverlight's System.Windows (the browser plug-in's application model and XAML loading):
// it runs the game's handlers as the plug-in would; nothing is drawn and layout is not computed.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public static Application Current { get; private set; }
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public UIElement RootVisual { get; set; }
        public List<object> ApplicationLifetimeObjects { get; } = new List<object>();
        public Window MainWindow { get; } = new Window();

        public Application()
        {
            Current = this;
        }

        // The plug-in's part: starts the application and loads its page.
        public void Start()
        {
            // Loaded is raised only on the root visual here, after Startup; in Silverlight each
            // element of the tree raises its own Loaded.
            Raise(() => Startup?.Invoke(this, new StartupEventArgs()));
            ((FrameworkElement)RootVisual).RaiseLoaded();
        }

        internal void RaiseExit()
        {
            Raise(() => Exit?.Invoke(this, EventArgs.Empty));
        }

        internal static void Raise(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception ex)
            {
                var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = ex };
                Current.UnhandledException?.Invoke(Current, args);
                if (!args.Handled)
                    throw;
            }
        }

        // Reads the XAML embedded under the file's name and builds it into component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string file = resourceLocator.OriginalString.Split("component/")[1];
            using (var stream = component.GetType().Assembly.GetManifestResourceStream(file))
                Fill(component, XElement.Load(stream), component);
        }

        static void Fill(object root, XElement xaml, object element)
        {
            // Only Name and event attributes are applied here; any other attribute, such as Text,
            // Background or Grid.Row, is left unset, whereas Silverlight's XAML loader sets each
            // property the markup names.
            foreach (var attribute in xaml.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (name == "Name")
                    ((FrameworkElement)root).Names[attribute.Value] = element;
                else if (element.GetType().GetEvent(name) is { } ev)
                    ev.AddEventHandler(element, Delegate.CreateDelegate(ev.EventHandlerType, root, attribute.Value));
            }
            foreach (var child in xaml.Elements())
            {
                string[] name = child.Name.LocalName.Split('.');
                if (name.Length > 1)
                    foreach (var item in child.Elements())
                        ((IList)element.GetType().GetProperty(name[1]).GetValue(element)).Add(Create(root, item));
                else if (element is Panel panel)
                    panel.Children.Add((UIElement)Create(root, child));
                else
                    ((UserControl)element).Content = (UIElement)Create(root, child);
            }
        }

        static object Create(object root, XElement xaml)
        {
            object element = Activator.CreateInstance(Type.GetType("System.Windows.Controls." + xaml.Name.LocalName));
            Fill(root, xaml, element);
            return element;
        }
    }

    public class Window
    {
        public void Close()
        {
            Application.Current.RaiseExit();
        }
    }

    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Threading.Dispatcher Dispatcher { get; } = new Threading.Dispatcher();
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs { }

    public class UIElement
    {
        public Geometry Clip { get; set; }
        internal int Row, Column;
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();
        public event RoutedEventHandler Loaded;
        public object Tag { get; set; }

        public object FindName(string name)
        {
            return Names.TryGetValue(name, out object element) ? element : null;
        }

        internal void RaiseLoaded()
        {
            Application.Raise(() => Loaded?.Invoke(this, new RoutedEventArgs()));
        }
    }

    public record struct Point(double X, double Y);

    public record struct Rect(double X, double Y, double Width, double Height);
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// The action runs at once on the calling thread, before BeginInvoke returns, unlike
        /// Silverlight, which queues it to run later on the UI thread.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            action();
        }
    }
}

namespace System.Windows.Ink
{
    public class Stroke { }
}
