/*
 * Device repository that stores its data in FileSystemEntityRepository and passes its
 * configuration unchanged to the base class.
 */
using Repository.FileSystem;

namespace CyraTor.Repository.FileSystem
{
    public class FileSystemDeviceRepository : Data.Repositories.DeviceRepository<FileSystemEntityRepository, RepositoryConfig>
    {
        public FileSystemDeviceRepository(RepositoryConfig config) : base(config) { }
    }
}
