/*
 * Image repository that stores its data in FileSystemEntityRepository and passes its configuration
 * unchanged to the base class.
 */
using Repository.FileSystem;

namespace CyraTor.Repository.FileSystem
{
    public class FileSystemImageRepository : Data.Repositories.ImageRepository<FileSystemEntityRepository, RepositoryConfig>
    {
        public FileSystemImageRepository(RepositoryConfig config) : base(config) { }
    }
}
