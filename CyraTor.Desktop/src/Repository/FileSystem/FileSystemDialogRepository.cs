/*
 * Dialog repository that stores its data in FileSystemEntityRepository and passes its
 * configuration unchanged to the base class.
 */
using Repository.FileSystem;

namespace CyraTor.Repository.FileSystem
{
    public class FileSystemDialogRepository : Data.Repositories.DialogRepository<FileSystemEntityRepository, RepositoryConfig>
    {
        public FileSystemDialogRepository(RepositoryConfig config) : base(config) { }
    }
}
