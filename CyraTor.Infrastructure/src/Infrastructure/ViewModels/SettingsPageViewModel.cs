namespace CyraTor.Infrastructure.ViewModels
{
    using System;

    /// <summary>
    /// The settings window: one view model per tab that has settings of its own, each initialized
    /// when the window opens.
    /// </summary>
    public class SettingsPageViewModel : ViewModel, IDisposable
    {
        public SettingsMediaPageViewModel MediaPage { get; private set; }

        public SettingsDevicesPageViewModel DevicesPage { get; private set; }

        public SettingsBlockedPageViewModel BlockedPage { get; private set; }

        public SettingsPageViewModel()
        {
            MediaPage = new SettingsMediaPageViewModel();
            DevicesPage = new SettingsDevicesPageViewModel();
            BlockedPage = new SettingsBlockedPageViewModel();

            MediaPage.Initialize();
            DevicesPage.Initialize();
            BlockedPage.Initialize();
        }

        public void Dispose()
        {
            DevicesPage.Dispose();
            BlockedPage.Dispose();
        }
    }
}
