/*
 * Stores ATImage protobuf records through the generic ProtobufRepository base, which is given a
 * key selector returning each image's LocalUri. Every public method forwards straight to a base
 * Save, Get, Delete or GetAll call, so the id passed to GetImage is a LocalUri value.
 */
using System.Collections.Generic;
using CyraTor.Protocol.Application;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// Images keyed by their LocalUri.
    /// </summary>
    public class ImageRepository<TEntityRepository, TConfig> : ProtobufRepository<ATImage, ATImage.Builder, TEntityRepository, TConfig>, IImageRepository
        where TEntityRepository : IEntityRepository<TConfig>, new()
    {
        public ImageRepository(TConfig config)
            : base(config, image => image.LocalUri)
        {
        }

        public void AddImage(ATImage image)
        {
            Save(image);
        }

        public void AddImage(IEnumerable<ATImage> images)
        {
            Save(images);
        }

        public ATImage GetImage(string id)
        {
            return Get(id);
        }

        /// <summary>
        /// Calls the same Save as AddImage, so adding and updating an image take one path here.
        /// </summary>
        public void UpdateImage(ATImage image)
        {
            Save(image);
        }

        public void DeleteImage(ATImage image)
        {
            Delete(image);
        }

        public IEnumerable<ATImage> GetImageList()
        {
            return GetAll();
        }
    }
}
