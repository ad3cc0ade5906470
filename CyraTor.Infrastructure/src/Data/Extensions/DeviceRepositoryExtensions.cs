/*
 * Adds numeric-id overloads of the device lookups. Each overload turns the ulong into decimal text
 * with ToString and forwards it to the string-keyed repository method, so id 42 is looked up as
 * "42".
 */
using CyraTor.Protocol.Application;
using CyraTor.Data.Repositories;

namespace CyraTor.Data.Extensions
{
    public static class DeviceRepositoryExtensions
    {
        #region Public Methods and Operators
        public static PBDevice GetDevice(this IDeviceRepository repository, ulong deviceId)
        {
            return repository.GetDevice(deviceId.ToString());
        }

        public static T GetEntityModel<T>(this IDeviceRepository repository, ulong deviceId) where T : class
        {
            return repository.GetEntityModel<T>(deviceId.ToString());
        }
        #endregion
    }
}
