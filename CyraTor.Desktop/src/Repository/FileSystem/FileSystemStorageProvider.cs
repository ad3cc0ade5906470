/*
 * Creates the file-system repositories for one device's data. The constructor builds one
 * RepositoryConfig whose Path is the device folder. It gives that config, renamed for each store,
 * to the settings, device, dialog and image repositories and to message storage.
 * CreateMessageRepository makes one message repository for each dialog.
 */
using CyraTor.Data.Providers;
using CyraTor.Data.Repositories;
using CommonServiceLocator;
using Repository.FileSystem;

namespace CyraTor.Repository.FileSystem
{
    public class FileSystemStorageProvider : Data.Providers.StorageProviderBase<RepositoryConfig>
    {
        public FileSystemStorageProvider(IApplicationInfoProvider appInfo, IDeviceInfoProvider deviceInfo)
        {
            var config = GetConfig(appInfo, deviceInfo);
            // UpdateName changes and returns the same object, so every repository here gets one
            // shared config whose Name changes with each call.
            SettingsRepository = new FileSystemSettingsRepository(config.UpdateName("Settings"));
            DeviceRepository = new FileSystemDeviceRepository(config.UpdateName("Devices"));
            DialogRepository = new FileSystemDialogRepository(config.UpdateName("Dialogs"));
            ImageRepository = new FileSystemImageRepository(config.UpdateName("Images"));
            InitializeMessageStorage(config);
        }

        private RepositoryConfig GetConfig()
        {
            return GetConfig(ServiceLocator.Current.GetInstance<IApplicationInfoProvider>(), ServiceLocator.Current.GetInstance<IDeviceInfoProvider>());
        }

        private RepositoryConfig GetConfig(IApplicationInfoProvider appInfo, IDeviceInfoProvider deviceInfo)
        {
            var result = new RepositoryConfig()
            {
                AppInfo = appInfo,
                DeviceInfo = deviceInfo,
            };

            // Data lives in a folder per device name under the application's local folder,
            // e.g. <LocalFolder>/Data/<DeviceName>.
            result.Path = $@"{result.AppInfo.LocalFolder}/Data/{result.DeviceInfo.DeviceName}";

            return result;
        }

        protected override IMessageRepository CreateMessageRepository(ulong dialogId, RepositoryConfig config = null)
        {
            // With no config passed in, the app and device info come from the ServiceLocator
            // instead of from the constructor arguments.
            if (config == null)
            {
                config = GetConfig();
            }
            // The dialog id becomes the Name, so dialog 42 is stored under "42". This also
            // overwrites the name on a config that was passed in.
            config.Name = dialogId.ToString();
            return new FileSystemMessageRepository(config);
        }
    }
}
