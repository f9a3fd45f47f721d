using Microsoft.Phone.Shell;

namespace DataOperations
{
    /// <summary>
    /// What App.xaml declares: the phone application service whose lifetime events reach App's handlers.
    /// </summary>
    public partial class App
    {
        private void InitializeComponent()
        {
            PhoneApplicationService service = new PhoneApplicationService();
            service.Launching += Application_Launching;
            service.Activated += Application_Activated;
            service.Deactivated += Application_Deactivated;
            service.Closing += Application_Closing;
            ApplicationLifetimeObjects.Add(service);
        }
    }
}
