/*
 * Describes the machine and its media hardware, and opens the folder and file pickers. System and
 * device fields are filled once in the constructor, partly from fixed strings and partly from the
 * machine name and the screen work area. GetHardware routes a hardware type to DirectShow camera
 * enumeration or to NAudio endpoint enumeration and returns HardwareModel entries. The pickers
 * show modal dialogs and return the chosen path.
 */
using System;
using System.Collections.Generic;

using NAudio.CoreAudioApi;

using CyraTor.Data.Providers;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Models;

using DirectShowLib;
using System.Windows;

using Ookii.Dialogs.Wpf;
using Microsoft.Win32;

namespace CyraTor.Desktop.Providers
{
    public class DeviceInfoProvider : IDeviceInfoProvider
    {
        #region IDeviceInfoProvider

        public string SystemFamily { get; private set; }
        public string SystemVersion { get; private set; }
        public string SystemArchitecture { get; private set; }
        public string DeviceManufacturer { get; private set; }
        public string DeviceModel { get; private set; }
        public string DeviceName { get; private set; }
        public string DeviceId { get; private set; }
        public double DeviceWidth { get; private set; }
        public double DeviceHeight { get; private set; }

        #endregion

        public DeviceInfoProvider()
        {
            // These three values are constant strings, not values read from the running system.
            SystemFamily = "Windows.Desktop";
            SystemVersion = "10.0.10240.16413";
            SystemArchitecture = "X64";

            DeviceManufacturer = "Device Manufacturer";
            DeviceModel = "Windows-PC";
            DeviceName = System.Environment.MachineName;
            // The id is derived from the machine name through CalculateMD5Hash, so it changes if
            // the machine is renamed.
            DeviceId = System.Environment.MachineName.CalculateMD5Hash();

            // Usable client size inside a fixed-frame window. For example, a 1920 by 1040 work
            // area with 4-pixel borders and a 23-pixel caption gives 1912 wide and 1040 - 23 - 8 =
            // 1009 high.
            DeviceWidth = SystemParameters.WorkArea.Width - 2 * SystemParameters.FixedFrameVerticalBorderWidth;
            DeviceHeight = SystemParameters.WorkArea.Height - SystemParameters.WindowCaptionHeight - 2 * SystemParameters.FixedFrameHorizontalBorderHeight;
        }


        private List<HardwareModel> GetCameras()
        {
            var result = new List<HardwareModel>();

            DsDevice[] devices;
            devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            foreach (var device in devices)
            {
                // Cameras are listed in DirectShow's video input order, and none is marked
                // current.
                result.Add(new HardwareModel { Name = device.Name, Type = HardwareTypes.Camera, IsCurrent = false });
            }

            return result;
        }

        private List<HardwareModel> GetAudioDevices(HardwareTypes type)
        {
            MMDeviceEnumerator enumerator = new MMDeviceEnumerator();

            MMDeviceCollection devices = null;
            MMDevice defaultDevice = null;
            switch (type)
            {
                case HardwareTypes.Microphone:
                    devices = enumerator.EnumerateAudioEndPoints(DataFlow.Capture, DeviceState.Active);
                    // The default endpoint is checked first because a machine with no active
                    // device of that kind has none, which leaves defaultDevice null.
                    if (enumerator.HasDefaultAudioEndpoint(DataFlow.Capture, Role.Multimedia))
                    {
                        defaultDevice = enumerator.GetDefaultAudioEndpoint(DataFlow.Capture, Role.Multimedia);
                    }
                    break;

                case HardwareTypes.Playback:
                    devices = enumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active);
                    if (enumerator.HasDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia))
                    {
                        defaultDevice = enumerator.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia);
                    }
                    break;
            }

            List<HardwareModel> result = new List<HardwareModel>();
            foreach (MMDevice device in devices)
            {
                // Current is decided by matching friendly names against the Multimedia-role
                // default, so endpoints that share the default's name would all be marked current.
                result.Add(new HardwareModel { Name = device.FriendlyName, Type = type, IsCurrent = defaultDevice != null && device.FriendlyName == defaultDevice.FriendlyName });
            }

            return result;
        }

        /// <summary>
        /// Any type other than the three handled returns the empty list created above.
        /// </summary>
        public IList<HardwareModel> GetHardware(HardwareTypes type)
        {
            var result = new List<HardwareModel>();

            switch (type)
            {
                case HardwareTypes.Camera:
                    result = GetCameras();
                    break;

                case HardwareTypes.Microphone:
                    result = GetAudioDevices(HardwareTypes.Microphone);
                    break;

                case HardwareTypes.Playback:
                    result = GetAudioDevices(HardwareTypes.Playback);
                    break;
            }

            return result;
        }

        public string PickSingleFolderAsync(string path)
        {
            var dialog = new VistaFolderBrowserDialog();
            if (!string.IsNullOrWhiteSpace(path))
            {
                // A trailing backslash is added before preselecting, so C:\Data becomes C:\Data\.
                // On cancel that adjusted path is returned, and a blank input comes back
                // unchanged.
                if (!path.EndsWith(@"\"))
                {
                    path += "\\";
                }

                dialog.SelectedPath = path;
            }

            // ShowDialog is modal, so the method returns only after the user closes the dialog.
            if (dialog.ShowDialog() == true)
                return dialog.SelectedPath;

            return path;
        }

        public string PickSingleFileAsync(FileTypes fileType)
        {
            List<string> filters = new List<string>();
            switch (fileType)
            {
                case FileTypes.All:
                // Unknown file types fall through to the default and get the all-files filter.
                default:
                    filters.Add("All files (*.*)|*.*");
                    break;
                case FileTypes.Image:
                    filters.AddRange(new[] { "All supported graphics|*.jpg;*.jpeg;*.png|", "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|", "Portable Network Graphic (*.png)|*.png" });
                    break;
            }

            string path = string.Empty;
            OpenFileDialog dialog = new OpenFileDialog();
            string filter = string.Empty;
            // The pieces are joined with no separator. The image entries carry their own trailing
            // pipe, so the result reads as description|pattern pairs.
            foreach (var itemFilter in filters)
            {
                filter += itemFilter;
            }

            dialog.Filter = filter;
            
            if (dialog.ShowDialog() == true)
            {
                Uri uri = new Uri(dialog.FileName);
                // The result is the local path with its characters unescaped, for example
                // "C:\My Files\a.png"; it stays empty on cancel.
                path = uri.LocalPath;
            }

            return path;
        }
    }
}
