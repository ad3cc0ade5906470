/*
 * Message repository that stores its data in FileSystemEntityRepository and passes its
 * configuration unchanged to the base class.
 */
using Repository.FileSystem;

namespace CyraTor.Repository.FileSystem
{
    public class FileSystemMessageRepository : Data.Repositories.MessageRepository<FileSystemEntityRepository, RepositoryConfig>
    {
        public FileSystemMessageRepository(RepositoryConfig config) : base(config) { }
    }
}
