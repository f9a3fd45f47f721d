// Stand-in for the phone SDK's frame, page and application service: only the members that DataOperations uses.
using System;
using System.IO;
using System.Windows;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : FrameworkElement { }

    public class PhoneApplicationFrame : UIElement
    {
        public object Content { get; private set; }
        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        // "/Name.xaml" opens the page class Name in the app's namespace.
        public void Navigate(Uri source)
        {
            // Unlike the phone's frame, which navigates asynchronously and returns a bool, this
            // one returns nothing and finishes at once: Content, Navigated and the page's Loaded
            // are all done before the call returns.
            Type app = Application.Current.GetType();
            Type type = app.Assembly.GetType(app.Namespace + "." + Path.GetFileNameWithoutExtension(source.OriginalString));
            if (type == null || !type.IsSubclassOf(typeof(PhoneApplicationPage)))
            {
                if (NavigationFailed != null)
                    NavigationFailed(this, new NavigationFailedEventArgs());
                return;
            }
            PhoneApplicationPage page = (PhoneApplicationPage)Activator.CreateInstance(type);
            Content = page;
            if (Navigated != null)
                Navigated(this, new NavigationEventArgs());
            page.RaiseLoaded();
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class LaunchingEventArgs : EventArgs { }

    public class ActivatedEventArgs : EventArgs { }

    public class DeactivatedEventArgs : EventArgs { }

    public class ClosingEventArgs : EventArgs { }

    public class PhoneApplicationService
    {
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ClosingEventArgs> Closing;
#pragma warning disable 67 // this phone never sends the app to the background
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
#pragma warning restore 67

        internal void RaiseLaunching()
        {
            if (Launching != null)
                Launching(this, new LaunchingEventArgs());
        }

        internal void RaiseClosing()
        {
            if (Closing != null)
                Closing(this, new ClosingEventArgs());
        }
    }
}
