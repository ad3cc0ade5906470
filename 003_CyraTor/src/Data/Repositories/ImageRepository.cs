using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using CyraTor.Protocol.Application;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// Images keyed by their LocalUri; adding a known image replaces it.
    /// </summary>
    public class ImageRepository<TEntityRepository, TConfig> : IImageRepository
        where TEntityRepository : IEntityRepository<TConfig>, new()
    {
        protected readonly TEntityRepository entities = new TEntityRepository();

        public ImageRepository(TConfig config)
        {
            entities.Initialize(config);
        }

        public void AddImage(ATImage image)
        {
            entities.Save<ATImage, ATImage.Builder>(image.LocalUri, image);
        }

        public void AddImage(IEnumerable<ATImage> images)
        {
            foreach (var image in images)
            {
                AddImage(image);
            }
        }

        public ATImage GetImage(string id)
        {
            return entities.Get<ATImage, ATImage.Builder>(id);
        }

        public void UpdateImage(ATImage image)
        {
            AddImage(image);
        }

        public void DeleteImage(ATImage image)
        {
            entities.Delete(image.LocalUri);
        }

        public IEnumerable<ATImage> GetImageList()
        {
            return entities.GetAll<ATImage, ATImage.Builder>();
        }

        public void Clear()
        {
            entities.Clear();
        }

        public T GetEntityModel<T>(string id) where T : class
        {
            var image = GetImage(id);
            return image == null ? null : Mapper.Map<T>(image);
        }

        public IEnumerable<T> GetEntityModelList<T>() where T : class
        {
            return GetImageList().Select(i => Mapper.Map<T>(i)).ToList();
        }
    }
}
