/*
 * Wraps a FileSystemRepository of Entity records, keyed by Id, in the shared EntityRepository
 * base.
 */
using CyraTor.Data.Entities;

namespace CyraTor.Repository.FileSystem
{
    public class FileSystemEntityRepository : Data.Repositories.EntityRepository<global::Repository.FileSystem.FileSystemRepository<Entity>, RepositoryConfig>
    {
        public FileSystemEntityRepository()
        {
        }

        /// <summary>
        /// This constructor overwrites the caller's config.Name with "Entities" before it
        /// initializes. The parameterless constructor leaves the store unset until Initialize is
        /// called.
        /// </summary>
        public FileSystemEntityRepository(RepositoryConfig config)
        {
            config.Name = "Entities";
            Initialize(config);
        }

        public override void Initialize(RepositoryConfig config)
        {
            repository = new global::Repository.FileSystem.FileSystemRepository<Entity>(config.Name, x => x.Id, new global::Repository.FileSystem.FileSystemOptions<Entity>()
            {
                FolderPath = config.Path
            });
        }
    }
}
