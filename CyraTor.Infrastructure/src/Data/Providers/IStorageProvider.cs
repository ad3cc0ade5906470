/*
 * Combines message, user-list and social storage into one provider with a settable user id.
 * Through it callers reach the settings, device, dialog and image repositories. It also loads and
 * clears data, with an optional full clear, looks up a PBProfile by user id (0 by default) and
 * deletes devices.
 */
using CyraTor.Data.Entities;
using CyraTor.Data.Providers.Social;
using CyraTor.Data.Repositories;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Models;
using CyraTor.Protocol.Application;
using Google.ProtocolBuffers.Collections;

namespace CyraTor.Data.Providers
{
    public interface IStorageProvider : IMessageStorage, IUserListStorage, ISocialStorage
    {
        ulong UserId { get; set; }
        ISettingsRepository SettingsRepository { get; }
        IDeviceRepository DeviceRepository { get; }
        IDialogRepository DialogRepository { get; }
        IImageRepository ImageRepository { get; }
        void LoadData();
        void ClearData(bool completely = false);
        PBProfile GetProfile(ulong userId = 0);
        void DeleteDevice(ulong deviceId, bool isCompletely = false);
    }
}
