/*
 * Backs a media settings page where the user picks a camera, a playback device and a microphone,
 * and adjusts the stored values for each one. At initialization it loads the device settings and
 * lists the hardware the device info provider reports for each kind. It picks a device by stored
 * name, then by the provider's current flag, then by list order. It then copies that device's
 * stored entry into the bound properties, creating an entry with values of 50 when none exists.
 * Settings is rebuilt through builders on every change instead of being edited in place.
 * SaveSettings maps a changed property name to an update of either the chosen device or the entry
 * of the stored current device, then passes the name to the base class.
 */
using CyraTor.Data.Providers;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Resources;
using CyraTor.Protocol.Application;
using CommonServiceLocator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CyraTor.Infrastructure.ViewModels
{
    /// <summary>
    /// Each kind of device keeps the same three things: a device list, a selected device, and the
    /// values of the selected device's stored entry. Camera, playback and microphone each follow
    /// the same pattern of an Initialize method, an Update method and property cases in
    /// SaveSettings.
    /// </summary>
    public class SettingsMediaPageViewModel : DeviceSettingsViewModel
    {
        #region Private Fields
        /// <summary>
        /// Backing fields for the bound properties. The auto, volume and camera image fields mirror
        /// the stored entry of the selected device, and each Update method overwrites them from
        /// that entry.
        /// </summary>
        private bool _autoCamera;
        private bool _autoMicrophone;
        private bool _autoPlayback;
        private uint _playbackVolume;
        private uint _microphoneVolume;
        private int _cameraBrightness;
        private int _cameraContrast;
        private int _cameraChromaticity;
        private HardwareModel _selectedCamera;
        private HardwareModel _selectedPlayback;
        private HardwareModel _selectedMicrophone;
        #endregion

        #region Private Properties
        /// <summary>
        /// Resolved once in the constructor and used only in the Initialize methods to list
        /// hardware of each kind.
        /// </summary>
        private IDeviceInfoProvider DeviceInfo { get; set; }
        #endregion
        #region Public Properties
        public bool AutoCamera
        {
            get { return _autoCamera; }
            set { SetProperty(ref _autoCamera, value); }
        }
        public bool AutoMicrophone
        {
            get { return _autoMicrophone; }
            set { SetProperty(ref _autoMicrophone, value); }
        }
        public bool AutoPlayback
        {
            get { return _autoPlayback; }
            set { SetProperty(ref _autoPlayback, value); }
        }
        /// <summary>
        /// Stored volumes are unsigned, and a new playback or microphone entry starts at 50.
        /// </summary>
        public uint PlaybackVolume
        {
            get {return _playbackVolume;}
            set
            {
                SetProperty(ref _playbackVolume, value);
            }
        }
        public uint MicrophoneVolume
        {
            get { return _microphoneVolume; }
            set { SetProperty(ref _microphoneVolume, value); }
        }
        public int CameraBrightness
        {
            get { return _cameraBrightness; }
            set { SetProperty(ref _cameraBrightness, value); }
        }
        public int CameraContrast
        {
            get { return _cameraContrast; }
            set { SetProperty(ref _cameraContrast, value); }
        }
        public int CameraChromaticity
        {
            get { return _cameraChromaticity; }
            set { SetProperty(ref _cameraChromaticity, value); }
        }
        /// <summary>
        /// Assigning this only stores the value. The stored current camera changes when
        /// SaveSettings is called with this property's name and runs UpdateCamera(true).
        /// </summary>
        public HardwareModel SelectedCamera
        {
            get { return _selectedCamera; }
            set
            {
                SetProperty(ref _selectedCamera, value);
            }
        }
        public HardwareModel SelectedPlayback
        {
            get { return _selectedPlayback; }
            set
            {
                SetProperty(ref _selectedPlayback, value);
            }
        }
        public HardwareModel SelectedMicrophone
        {
            get { return _selectedMicrophone; }
            set
            {
                SetProperty(ref _selectedMicrophone, value);
            }
        }
        /// <summary>
        /// Filled only in PerformInitialize. After that each list holds at least one item, a
        /// placeholder when no hardware is found, so GetSelectedDevice can fall back to the first
        /// item.
        /// </summary>
        public ObservableCollection<HardwareModel> Cameras { get; private set; }
        public ObservableCollection<HardwareModel> Playbacks{ get; private set;}
        public ObservableCollection<HardwareModel> Microphones{ get; private set;}
        #endregion
        #region Constructors
        /// <summary>
        /// Only resolves the provider and creates empty lists. Settings and the device lists are
        /// filled later in PerformInitialize.
        /// </summary>
        public SettingsMediaPageViewModel()
            : base()
        {
            DeviceInfo = ServiceLocator.Current.GetInstance<IDeviceInfoProvider>();

            Cameras = new ObservableCollection<HardwareModel>();
            Playbacks = new ObservableCollection<HardwareModel>();
            Microphones = new ObservableCollection<HardwareModel>();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Settings must be loaded before the Initialize calls read it. The values assigned here
        /// are defaults that each Update call replaces with the selected device's stored values
        /// whenever a real device is selected. With only a placeholder present they stay as set:
        /// playback and microphone auto on, and every level at 50.
        /// </summary>
        protected override void PerformInitialize()
        {
            Settings = Storage.SettingsRepository.GetSettings<ATDeviceSettings, ATDeviceSettings.Builder>();

            AutoPlayback = true;
            AutoMicrophone = true;
            
            PlaybackVolume = 50;
            MicrophoneVolume = 50;
            
            CameraBrightness = 50;
            CameraContrast = 50;
            CameraChromaticity = 50;

            InitializeCamera();
            InitializePlayback();
            InitializeMicrophone();

            // Calls the base save directly and skips the switch in the override. Any Settings
            // changes made by the Update calls above are therefore passed on with an empty
            // property name and no per-property step.
            base.SaveSettings(string.Empty);
        }
        /// <summary>
        /// When no camera is reported, a placeholder named with the not-found resource is added.
        /// The stored camera name, if there is one, then chooses the selection.
        /// </summary>
        private void InitializeCamera()
        {
            Cameras.AddRange(DeviceInfo.GetHardware(HardwareTypes.Camera));

            if (Cameras.Count == 0)
            {
                Cameras.Add(new HardwareModel() { Name = AppResources.SettingsHardwareNotFound, Type = HardwareTypes.Camera, IsCurrent = false });
                // This is the only place this class sets AutoCamera, and no camera entry stores
                // it.
                AutoCamera = true;
            }

            SelectedCamera = GetSelectedDevice(
                this.Cameras,
                Settings.HasCamera ? Settings.Camera : string.Empty
                );
            // With save false, a matching entry is only made current again when it differs from
            // the stored choice.
            UpdateCamera(false);
        }
        /// <summary>
        /// Makes the selected camera the stored current camera. If no stored entry has its name, it
        /// adds one with brightness, contrast and chromaticity of 50. It then copies that entry's
        /// values into the bound properties. The placeholder device skips all of this, so no entry
        /// is ever stored under the not-found name.
        /// </summary>
        private void UpdateCamera(bool save)
        {
            if (SelectedCamera.Name != AppResources.SettingsHardwareNotFound)
            {
                bool found = false;
                // When a match is found, cam holds that entry. Otherwise it is replaced below, so
                // the builder left over from the last loop pass is never used.
                ATCameraSettings.Builder cam = new ATCameraSettings.Builder();
                for (int i = 0; i < Settings.Cameras.CameraCount; i++)
                {
                    cam = Settings.Cameras.GetCamera(i).ToBuilder();

                    if (cam.CameraId == SelectedCamera.Name)
                    {
                        // A known device becomes the stored current camera when saving, or at
                        // startup when it differs from the saved choice, as when a fallback device
                        // was selected.
                        if(save || Settings.Camera != cam.CameraId)
                            this.Settings = Settings.ToBuilder()
                                .SetCamera(cam.CameraId)
                                    .Build();
                        found = true;
                        break;
                    }
                }

                // Example: stored cameras are [A, B] and C is selected. There is no match, so a
                // new C entry with 50/50/50 is appended and C becomes the stored camera.
                if (!found)
                {
                    cam = new ATCameraSettings.Builder();
                    cam.CameraId = SelectedCamera.Name;
                    cam.CameraBrightness = 50;
                    cam.CameraContrast = 50;
                    cam.CameraChromaticity = 50;
                    
                    this.Settings = Settings.ToBuilder()
                            .SetCameras(Settings.Cameras.ToBuilder()
                                .AddCamera(cam)
                                .Build())
                            .SetCamera(cam.CameraId)
                                .Build();
                }

                // Tracking is switched off while stored values are copied in, so the base class's
                // handling of tracked changes is held back for these assignments. It is switched
                // on again afterwards.
                IsTrackChanges = false;
                CameraBrightness = cam.CameraBrightness;
                CameraContrast = cam.CameraContrast;
                CameraChromaticity = cam.CameraChromaticity;
                IsTrackChanges = true;
            }
        }
        /// <summary>
        /// Follows the same flow as the camera, except that no auto flag is set when the list is
        /// empty.
        /// </summary>
        private void InitializeMicrophone()
        {
            Microphones.AddRange(DeviceInfo.GetHardware(HardwareTypes.Microphone));

            if (Microphones.Count == 0)
            {
                Microphones.Add(new HardwareModel() { Name = AppResources.SettingsHardwareNotFound, Type = HardwareTypes.Microphone, IsCurrent = false });
            }

            SelectedMicrophone = GetSelectedDevice(
                this.Microphones,
                Settings.HasMicrophone ? Settings.Microphone : string.Empty
                );
            // As with the camera, this only rewrites the stored choice when it differs from the
            // selection made here.
            UpdateMicrophone(false);
        }
        /// <summary>
        /// Works like UpdateCamera, but a new entry starts with auto on and volume 50, and the
        /// values copied back are the auto flag and the volume.
        /// </summary>
        private void UpdateMicrophone(bool save)
        {
            if (SelectedMicrophone.Name != AppResources.SettingsHardwareNotFound)
            {
                bool found = false;
                ATMicrophoneSettings.Builder mic = new ATMicrophoneSettings.Builder();
                for (int i = 0; i < Settings.Microphones.MicrophoneCount; i++)
                {
                    mic = Settings.Microphones.GetMicrophone(i).ToBuilder();

                    if (mic.MicrophoneId == SelectedMicrophone.Name)
                    {
                        // Follows the camera rule: rewrite the stored choice on save, or when the
                        // selection at startup differs from it.
                        if(save || Settings.Microphone != mic.MicrophoneId)
                            this.Settings = Settings.ToBuilder()
                            .SetMicrophone(mic.MicrophoneId)
                                .Build();
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    mic = new ATMicrophoneSettings.Builder();
                    mic.MicrophoneId = SelectedMicrophone.Name;
                    // These defaults match the ones PerformInitialize assigns, so the bound values
                    // stay the same when a fresh entry is created.
                    mic.AutoMicrophone = true;
                    mic.MicrophoneVolume = 50;
                    
                    this.Settings = Settings.ToBuilder()
                    .SetMicrophones(Settings.Microphones.ToBuilder()
                        .AddMicrophone(mic)
                        .Build())
                            .SetMicrophone(mic.MicrophoneId)
                                .Build();
                }

                IsTrackChanges = false;
                AutoMicrophone = mic.AutoMicrophone;
                MicrophoneVolume = mic.MicrophoneVolume;
                IsTrackChanges = true;
            }
        }
        /// <summary>
        /// Follows the same flow as the microphone, using the stored playback name.
        /// </summary>
        private void InitializePlayback()
        {
            Playbacks.AddRange(DeviceInfo.GetHardware(HardwareTypes.Playback));

            if (Playbacks.Count == 0)
            {
                Playbacks.Add(new HardwareModel() { Name = AppResources.SettingsHardwareNotFound, Type = HardwareTypes.Playback, IsCurrent = false });
            }
            SelectedPlayback = GetSelectedDevice(
                this.Playbacks,
                Settings.HasPlayback ? Settings.Playback : string.Empty
                );
            UpdatePlayback(false);
        }
        /// <summary>
        /// Works like UpdateMicrophone, but for the playback entry, its auto flag and its volume.
        /// </summary>
        private void UpdatePlayback(bool save)
        {
            if (SelectedPlayback.Name != AppResources.SettingsHardwareNotFound)
            {
                bool found = false;
                ATPlaybackSettings.Builder play = new ATPlaybackSettings.Builder();
                for (int i = 0; i < Settings.Playbacks.PlaybackCount; i++)
                {
                    play = Settings.Playbacks.GetPlayback(i).ToBuilder();

                    if (play.PlaybackId == SelectedPlayback.Name)
                    {
                        if (save || Settings.Playback != play.PlaybackId)
                            this.Settings = Settings.ToBuilder()
                            .SetPlayback(play.PlaybackId)
                                .Build();
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    play = new ATPlaybackSettings.Builder();
                    play.PlaybackId = SelectedPlayback.Name;
                    // A new playback entry starts with auto on and volume 50.
                    play.AutoPlayback = true;
                    play.PlaybackVolume = 50;
                    
                    this.Settings = Settings.ToBuilder()
                    .SetPlaybacks(Settings.Playbacks.ToBuilder()
                        .AddPlayback(play)
                        .Build())
                            .SetPlayback(play.PlaybackId)
                                .Build();
                }
                
                IsTrackChanges = false;
                AutoPlayback = play.AutoPlayback;
                PlaybackVolume = play.PlaybackVolume;
                IsTrackChanges = true;
            }
        }
        /// <summary>
        /// Example: the list is [A, B(IsCurrent), C]. With name "C", B is recorded as the default
        /// and C then matches, so C is returned. With a blank name, B is returned. With "X" and no
        /// current device, A is returned. An exact name match always wins over the current flag.
        /// </summary>
        private HardwareModel GetSelectedDevice(IEnumerable<HardwareModel> deviceList, string deviceName)
        { 
            HardwareModel defaultDevice = null;
            HardwareModel selectedDevice = null;
            foreach (HardwareModel device in deviceList)
            {
                if (device.IsCurrent)
                {
                    defaultDevice = device;
                }
                // A blank stored name never matches, so the selection falls back to the
                // current-flag device or the first item.
                if (!string.IsNullOrWhiteSpace(deviceName) && deviceName == device.Name)
                {
                    selectedDevice = device;
                    // Stopping at the match is enough, because any match is returned before the
                    // default.
                    break;
                }
            }

            if (selectedDevice != null)
                return selectedDevice;

            if (defaultDevice != null)
                return defaultDevice;

            // The list is never empty here because each Initialize method adds a placeholder
            // first, so First always has an item.
            return deviceList.First();
        }

        /// <summary>
        /// The case labels are the bound property names. Selection changes go through the Update
        /// methods with save set to true. Value changes find the entry whose id equals the stored
        /// current device and replace it at the same index with the new value.
        /// </summary>
        protected override void SaveSettings(string propertyName)
        {
            switch (propertyName)
            {
                case "SelectedPlayback":
                    UpdatePlayback(true);
                    break;
                case "AutoPlayback":
                    // If there is no stored current playback device, or no entry has its id, the
                    // edit is not written into Settings.
                    if (Settings.HasPlayback)
                    {
                        for (int i = 0; i < Settings.Playbacks.PlaybackCount; i++)
                        {
                            ATPlaybackSettings.Builder play = Settings.Playbacks.GetPlayback(i).ToBuilder();
                            // Example: Playback is "B" and the entries are [A, B]. The loop
                            // matches at i = 1, and that entry is rebuilt with the new flag and
                            // put back at index 1, leaving A unchanged.
                            if (play.PlaybackId == Settings.Playback)
                            {
                                play.SetAutoPlayback(AutoPlayback);
                                Settings = Settings.ToBuilder()
                                    .SetPlaybacks(Settings.Playbacks.ToBuilder()
                                        .SetPlayback(i, play)
                                        .Build())
                                            .Build();
                                break;
                            }
                        }
                    }
                    break;
                // Uses the same lookup as the auto flag, writing the volume instead.
                case "PlaybackVolume":
                    if (Settings.HasPlayback)
                    {
                        for (int i = 0; i < Settings.Playbacks.PlaybackCount; i++)
                        {
                            ATPlaybackSettings.Builder play = Settings.Playbacks.GetPlayback(i).ToBuilder();
                            if (play.PlaybackId == Settings.Playback)
                            {
                                play.SetPlaybackVolume(PlaybackVolume);
                                Settings = Settings.ToBuilder()
                                    .SetPlaybacks(Settings.Playbacks.ToBuilder()
                                        .SetPlayback(i, play)
                                        .Build())
                                            .Build();
                                break;
                            }
                        }
                    }
                    break;
                // Can add a new microphone entry as well as changing the stored current
                // microphone.
                case "SelectedMicrophone":
                    UpdateMicrophone(true);
                    break;
                // Uses the same lookup as for playback, applied to the stored current microphone.
                case "AutoMicrophone":
                    if (Settings.HasMicrophone)
                    {
                        for (int i = 0; i < Settings.Microphones.MicrophoneCount; i++)
                        {
                            ATMicrophoneSettings.Builder mic = Settings.Microphones.GetMicrophone(i).ToBuilder();
                            if (mic.MicrophoneId == Settings.Microphone)
                            {
                                mic.SetAutoMicrophone(AutoMicrophone);
                                Settings = Settings.ToBuilder()
                                    .SetMicrophones(Settings.Microphones.ToBuilder()
                                        .SetMicrophone(i, mic)
                                        .Build())
                                            .Build();
                                break;
                            }
                        }
                    }
                    break;
                // Writes the microphone volume into the current microphone's entry at its index.
                case "MicrophoneVolume":
                    if (Settings.HasMicrophone)
                    {
                        for (int i = 0; i < Settings.Microphones.MicrophoneCount; i++)
                        {
                            ATMicrophoneSettings.Builder mic = Settings.Microphones.GetMicrophone(i).ToBuilder();
                            if (mic.MicrophoneId == Settings.Microphone)
                            {
                                mic.SetMicrophoneVolume(MicrophoneVolume);
                                Settings = Settings.ToBuilder()
                                    .SetMicrophones(Settings.Microphones.ToBuilder()
                                        .SetMicrophone(i, mic)
                                        .Build())
                                            .Build();
                                break;
                            }
                        }
                    }
                    break;
                // Can add a camera entry with levels of 50 when the selected camera has no stored
                // entry.
                case "SelectedCamera":
                    UpdateCamera(true);
                    break;
                // Writes the brightness only into the entry of the stored current camera, and
                // nothing is written when there is no such camera.
                case "CameraBrightness":
                    if (Settings.HasCamera)
                    {
                        for (int i = 0; i < Settings.Cameras.CameraCount; i++)
                        {
                            ATCameraSettings.Builder cam = Settings.Cameras.GetCamera(i).ToBuilder();
                            if (cam.CameraId == Settings.Camera)
                            {
                                cam.SetCameraBrightness(CameraBrightness);
                                Settings = Settings.ToBuilder()
                                    .SetCameras(Settings.Cameras.ToBuilder()
                                        .SetCamera(i, cam)
                                        .Build())
                                            .Build();
                                break;
                            }
                        }
                    }
                    break;
                // Uses the same lookup, writing the contrast.
                case "CameraContrast":
                    if (Settings.HasCamera)
                    {
                        for (int i = 0; i < Settings.Cameras.CameraCount; i++)
                        {
                            ATCameraSettings.Builder cam = Settings.Cameras.GetCamera(i).ToBuilder();
                            if (cam.CameraId == Settings.Camera)
                            {
                                cam.SetCameraContrast(CameraContrast);
                                Settings = Settings.ToBuilder()
                                    .SetCameras(Settings.Cameras.ToBuilder()
                                        .SetCamera(i, cam)
                                        .Build())
                                            .Build();
                                break;
                            }
                        }
                    }
                    break;
                // Uses the same lookup, writing the chromaticity.
                case "CameraChromaticity":
                    if (Settings.HasCamera)
                    {
                        for (int i = 0; i < Settings.Cameras.CameraCount; i++)
                        {
                            ATCameraSettings.Builder cam = Settings.Cameras.GetCamera(i).ToBuilder();
                            if (cam.CameraId == Settings.Camera)
                            {
                                cam.SetCameraChromaticity(CameraChromaticity);
                                Settings = Settings.ToBuilder()
                                    .SetCameras(Settings.Cameras.ToBuilder()
                                        .SetCamera(i, cam)
                                        .Build())
                                            .Build();
                                break;
                            }
                        }
                    }
                    break;
                // Names with no case leave Settings unchanged here.
                default:
                    break;
            }

            // Runs for every name, including names with no case and the selection cases after
            // their Update call.
            base.SaveSettings(propertyName);
        }
        #endregion
    }
}
