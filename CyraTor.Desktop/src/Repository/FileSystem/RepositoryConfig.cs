/*
 * Mutable settings used to build a file-system repository. UpdateName sets Name in place and
 * returns the same instance, so calls can be chained.
 */
using CyraTor.Data.Providers;

namespace CyraTor.Repository.FileSystem
{
    public class RepositoryConfig
    {
        public IApplicationInfoProvider AppInfo { get; set; }
        public IDeviceInfoProvider DeviceInfo { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }

        public RepositoryConfig UpdateName(string name)
        {
            Name = name;
            return this;
        }
    }
}
