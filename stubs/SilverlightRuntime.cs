// Stand-in for the phone's Silverlight runtime: only the members that DataOperations uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace System.Windows
{
    public class Application
    {
        public Application() { Current = this; }

        public static Application Current { get; private set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        public UIElement RootVisual { get; set; }
        public List<object> ApplicationLifetimeObjects { get; } = new List<object>();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // Raised for an exception that escaped the app's code; true when a handler handled it.
        internal bool RaiseUnhandledException()
        {
            // Silverlight's event args also carry the exception in ExceptionObject; this stub's
            // args hold none, so a handler here can only set Handled.
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs();
            if (UnhandledException != null)
                UnhandledException(this, e);
            return e.Handled;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs { }

    public class UIElement
    {
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonDown;

        internal void RaiseMouseLeftButtonDown()
        {
            if (MouseLeftButtonDown != null)
                MouseLeftButtonDown(this, new MouseButtonEventArgs());
        }
    }

    public class FrameworkElement : UIElement
    {
        object dataContext;

        public object DataContext
        {
            get { return dataContext; }
            set
            {
                dataContext = value;
                if (DataContextChanged != null)
                    DataContextChanged(this, EventArgs.Empty);
            }
        }

        // Lets a "{Binding}" of a child follow this element's DataContext.
        public event EventHandler DataContextChanged;
        public event EventHandler<RoutedEventArgs> Loaded;

        internal void RaiseLoaded()
        {
            if (Loaded != null)
                Loaded(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        /// <summary>
        /// Only stored here; on the phone, setting it shows the frame-rate counters on screen.
        /// </summary>
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Controls
{
    public class Image : FrameworkElement
    {
        /// <summary>
        /// Typed BitmapImage here, where Silverlight's Image.Source is an ImageSource.
        /// </summary>
        public BitmapImage Source { get; set; }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Input
{
    public class MouseButtonEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
        public BitmapImage() { }

        public BitmapImage(Uri uriSource) { UriSource = uriSource; }

        public Uri UriSource { get; set; }

        // Reads the image's bytes to the end; drawing them is the phone's renderer's work.
        public void SetSource(Stream streamSource)
        {
            streamSource.CopyTo(Stream.Null);
        }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs { }

    public class NavigationFailedEventArgs : EventArgs { }
}

namespace System.Windows.Documents { }

namespace System.Windows.Media.Animation { }
