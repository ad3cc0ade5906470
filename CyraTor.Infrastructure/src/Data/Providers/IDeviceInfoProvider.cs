/*
 * Describes the host system and device: OS family, version and architecture, maker, model, name,
 * id and screen width and height. It also offers folder and file pickers that return strings, and
 * lists hardware by type.
 */
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Models;
using System.Collections.Generic;

namespace CyraTor.Data.Providers
{
    public interface IDeviceInfoProvider
    {
        string SystemFamily { get; }
        string SystemVersion { get; }
        string SystemArchitecture { get; }
        string DeviceManufacturer { get; }
        string DeviceModel { get; }
        string DeviceName { get; }
        string DeviceId { get; }
        double DeviceWidth { get; }
        double DeviceHeight { get; }
        string PickSingleFolderAsync(string path);
        string PickSingleFileAsync(FileTypes fileType);
        IList<HardwareModel> GetHardware(HardwareTypes type);
    }
}
