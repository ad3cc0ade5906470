/*
 * Backs a settings page that lists the user's devices, newest registration first, marks the
 * current device and counts unconfirmed new ones. Initialization first has the action center fetch
 * the device list, then reads the settings and devices from storage. Refresh updates only the
 * online flags. The confirm and delete commands and a NewDeviceEvent received on the UI thread all
 * change storage or the list and then reread the new-device count from settings. Dispose removes
 * the event subscription.
 */
namespace CyraTor.Infrastructure.ViewModels
{

  #region Using Directives

  using CyraTor.Infrastructure.Events;
  using CyraTor.Infrastructure.Models;
  using CyraTor.Protocol.Application;
  using CommonServiceLocator;
  using Prism.Commands;
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Linq;
  using System.Runtime.CompilerServices;
  using System.Windows.Input;

  #endregion

  public class SettingsDevicesPageViewModel : SettingsViewModel, IDisposable
  {
    private int _newDeviceCount;
    private bool _withNewDevices;

    #region Public Properties

    public int NewDeviceCount
    {
      get { return _newDeviceCount; }
      set
      {
        // SetProperty returns true only when the value changed, so WithNewDevices is recomputed
        // only then: 3 gives true, 0 gives false.
        if (SetProperty(ref _newDeviceCount, value))
        {
          WithNewDevices = _newDeviceCount > 0;
        }
      }
    }

    public bool WithNewDevices
    {
      get { return _withNewDevices; }
      private set { SetProperty(ref _withNewDevices, value); }
    }

    public ObservableCollection<DeviceModel> Devices { get; private set; }

    public ICommand ConfirmDeviceCommand { get; private set; }
    public ICommand DeleteDeviceCommand { get; private set; }

    #endregion

    #region Constructor

    public SettingsDevicesPageViewModel()
      : base()
    {
      Devices = new ObservableCollection<DeviceModel>();
      ConfirmDeviceCommand = new DelegateCommand<DeviceModel>(OnConfirmDeviceExecute);
      DeleteDeviceCommand = new DelegateCommand<DeviceModel>(OnDeleteDeviceExecute);

      // The UIThread option matters because the handler inserts into the bound Devices collection.
      EventAggregator.GetEvent<NewDeviceEvent>().Subscribe(ProcessNewDeviceEvent, Prism.Events.ThreadOption.UIThread);
    }
    #endregion

    #region Overriden Methods

    /// <summary>
    /// As async void, exceptions from the awaited fetch do not reach the caller. Storage is read
    /// only after the fetch completes.
    /// </summary>
    protected async override void PerformInitialize()
    {
      var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
      await actionCenter.GetDeviceListAsync();

      var settings = Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
      var devices = Storage.DeviceRepository.GetEntityModelList<DeviceModel>().ToList();

      var device = devices.Where(d => d.DeviceId == settings.DeviceId).FirstOrDefault();
      if (device != null)
      {
        device.IsCurrent = true;
      }

      NewDeviceCount = 0;

      if (settings.HasDevices)
      {
        // Devices whose IDs appear in the settings' device list are treated as unconfirmed. This
        // query is deferred and runs twice, once in the loop and once for Count, over the same
        // list.
        var newDeviceList = from d in devices where settings.Devices.DeviceList.Contains(d.DeviceId) select d;

        foreach (var item in newDeviceList)
        {
          item.IsConfirmed = false;
        }

        NewDeviceCount = newDeviceList.Count();
      }

      // Comparing d2 to d1 sorts by descending registration date.
      devices.Sort((d1, d2) => d2.RegistrationDate.CompareTo(d1.RegistrationDate));
      Devices.AddRange(devices);
    }

    protected async override void PerformRefresh()
    {
      var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
      await actionCenter.GetDeviceListAsync();

      var devices = Storage.DeviceRepository.GetEntityModelList<DeviceModel>();

      foreach (var device in Devices)
      {
        // Single throws if the device is missing from storage or stored twice.
        device.IsOnline = devices.Where(d => d.DeviceId == device.DeviceId).Single().IsOnline;
      }
    }

    #endregion

    #region Private Methods

    private void RebindNewDeviceCount()
    {
      var settings = Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();

      if (settings.HasDevices)
      {
        // The count comes from settings, not from the items in Devices.
        NewDeviceCount = settings.Devices.DeviceCount;
      }
      else
      {
        NewDeviceCount = 0;
      }
    }

    private void OnConfirmDeviceExecute(DeviceModel device)
    {
      // A confirmed device stays in Devices and only loses its new status.
      Storage.DeleteDevice(device.DeviceId, false);

      device.IsConfirmed = true;
      RebindNewDeviceCount();
    }

    private async void OnDeleteDeviceExecute(DeviceModel device)
    {
      // Any result other than Yes leaves everything unchanged.
      var result = NotificationCenter.Notify(NotificationTypes.ConfirmDeviceDeleteAction);

      if (result == NotificationResult.Yes)
      {
        var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();

        var success = await actionCenter.DeleteDeviceAsync(device.DeviceId);
        if (success)
        {
          Storage.DeleteDevice(device.DeviceId, true);
          Devices.Remove(device);
          RebindNewDeviceCount();

          // Local state is updated before disconnecting when the deleted device was the current
          // one.
          if (device.IsCurrent)
          {
            await actionCenter.DisconnectAsync(true);
          }
        }
      }
    }

    private void ProcessNewDeviceEvent(PBDevice device)
    {
      var deviceModel = AutoMapper.Mapper.Map<DeviceModel>(device);
      deviceModel.IsConfirmed = false;
      deviceModel.IsOnline = true;
      // Inserting at index 0 keeps the newest-first order without re-sorting.
      Devices.Insert(0, deviceModel);
      RebindNewDeviceCount();
    }

    public void Dispose()
    {
      EventAggregator.GetEvent<NewDeviceEvent>().Unsubscribe(ProcessNewDeviceEvent);
    }
    #endregion
  }
}
