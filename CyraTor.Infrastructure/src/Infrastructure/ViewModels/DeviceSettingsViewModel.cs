/*
 * Settings base class for device settings kept as one ATDeviceSettings object. Refresh reads it
 * from the settings repository, and every save writes the whole object back, whichever property
 * changed.
 */
namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Data.Providers;
    using CyraTor.Infrastructure.Services;
    using CommonServiceLocator;
    using Prism.Events;
    using Prism.Logging;
    using CyraTor.Protocol.Application;
    using Data.Entities;

    public abstract class DeviceSettingsViewModel : SettingsViewModel
    {
        protected ATDeviceSettings Settings { get; set; }

        protected override void PerformRefresh()
        {
            Settings = Storage.SettingsRepository.GetSettings<ATDeviceSettings, ATDeviceSettings.Builder>();
        }

        /// <summary>
        /// Lets a caller update several values and store them only when isSave is true.
        /// </summary>
        protected void SaveSettings(string propertyName, bool isSave)
        {
            if (isSave) SaveSettings(propertyName);
        }       

        protected override void SaveSettings(string propertyName)
        {
            Storage.SettingsRepository.SaveSettings<ATDeviceSettings, ATDeviceSettings.Builder>(Settings);
        }
    }
}
