/*
 * Settings repository that stores its data in FileSystemEntityRepository and passes its
 * configuration unchanged to the base class.
 */
using Repository.FileSystem;

namespace CyraTor.Repository.FileSystem
{
    public class FileSystemSettingsRepository : Data.Repositories.SettingsRepository<FileSystemEntityRepository, RepositoryConfig>
    {
        public FileSystemSettingsRepository(RepositoryConfig config) : base(config) { }
    }
}
