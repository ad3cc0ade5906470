using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using CyraTor.Protocol.Application;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// The account's devices keyed by DeviceId; adding a known device replaces it.
    /// </summary>
    public class DeviceRepository<TEntityRepository, TConfig> : IDeviceRepository
        where TEntityRepository : IEntityRepository<TConfig>, new()
    {
        protected readonly TEntityRepository entities = new TEntityRepository();

        public DeviceRepository(TConfig config)
        {
            entities.Initialize(config);
        }

        public void AddDevice(PBDevice device)
        {
            entities.Save<PBDevice, PBDevice.Builder>(device.DeviceId.ToString(), device);
        }

        public void AddDevice(IEnumerable<PBDevice> devices)
        {
            foreach (var device in devices)
            {
                AddDevice(device);
            }
        }

        public PBDevice GetDevice(string id)
        {
            return entities.Get<PBDevice, PBDevice.Builder>(id);
        }

        public void UpdateDevice(PBDevice device)
        {
            AddDevice(device);
        }

        public void DeleteDevice(PBDevice device)
        {
            entities.Delete(device.DeviceId.ToString());
        }

        public IEnumerable<PBDevice> GetDeviceList()
        {
            return entities.GetAll<PBDevice, PBDevice.Builder>();
        }

        public void Clear()
        {
            entities.Clear();
        }

        public T GetEntityModel<T>(string id) where T : class
        {
            var device = GetDevice(id);
            return device == null ? null : Mapper.Map<T>(device);
        }

        public IEnumerable<T> GetEntityModelList<T>() where T : class
        {
            return GetDeviceList().Select(d => Mapper.Map<T>(d)).ToList();
        }
    }
}
