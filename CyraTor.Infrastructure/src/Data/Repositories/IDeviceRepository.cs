/*
 * Stores PBDevice records: adds one or many, fetches one by string id, updates, deletes and lists
 * them, alongside IModelMapper.
 */
using CyraTor.Protocol.Application;
using System.Collections.Generic;

namespace CyraTor.Data.Repositories
{
    public interface IDeviceRepository : IModelMapper
    {
        void AddDevice(PBDevice device);
        void AddDevice(IEnumerable<PBDevice> devices);
        PBDevice GetDevice(string id);
        void UpdateDevice(PBDevice device);
        void DeleteDevice(PBDevice device);
        IEnumerable<PBDevice> GetDeviceList();
    }
}
