/*
 * Stores PBDevice messages through the generic protobuf repository, keyed by each device's
 * DeviceId converted to a string. Every method delegates straight to the base class.
 */
using System.Collections.Generic;
using CyraTor.Protocol.Application;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// The account's devices keyed by DeviceId.
    /// </summary>
    public class DeviceRepository<TEntityRepository, TConfig> : ProtobufRepository<PBDevice, PBDevice.Builder, TEntityRepository, TConfig>, IDeviceRepository
        where TEntityRepository : IEntityRepository<TConfig>, new()
    {
        public DeviceRepository(TConfig config)
            : base(config, device => device.DeviceId.ToString())
        {
        }

        public void AddDevice(PBDevice device)
        {
            Save(device);
        }

        public void AddDevice(IEnumerable<PBDevice> devices)
        {
            Save(devices);
        }

        public PBDevice GetDevice(string id)
        {
            // The id must equal DeviceId.ToString() exactly to match a stored device.
            return Get(id);
        }

        public void UpdateDevice(PBDevice device)
        {
            // Update calls the same Save as AddDevice, so adding and updating behave identically.
            Save(device);
        }

        public void DeleteDevice(PBDevice device)
        {
            Delete(device);
        }

        public IEnumerable<PBDevice> GetDeviceList()
        {
            return GetAll();
        }
    }
}
