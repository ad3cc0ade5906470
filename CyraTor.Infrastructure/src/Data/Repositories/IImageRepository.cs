/*
 * Contract for keeping ATImage records: add one or many, fetch by string id, update, delete and
 * list them all. It also inherits the IModelMapper members for clearing and for looking up entity
 * models.
 */
using System.Collections.Generic;
using CyraTor.Data.Repositories;
using CyraTor.Protocol.Application;
using Repository;
using Repository.Serialization;

namespace CyraTor.Data.Repositories
{
    using CyraTor.Infrastructure;
    using CyraTor.Protocol.Transport;
    using CommonServiceLocator;

    public interface IImageRepository : IModelMapper
    {
        void AddImage(ATImage image);
        void AddImage(IEnumerable<ATImage> images);
        ATImage GetImage(string id);
        void UpdateImage(ATImage image);
        void DeleteImage(ATImage image);
        IEnumerable<ATImage> GetImageList();
    }
}
