/*
 * Shows or edits the avatar of a dialog's profile or group, or of a given profile. Each Initialize
 * overload sets DialogId and the edit mode, asks ActionCenter to load the avatar, then copies the
 * mapped avatar source into the existing Model. LoadFromDeviceCommand needs DialogId to be set
 * first: it uploads a picked image for that id, refreshes the Model's avatar and publishes
 * AvatarChangedEvent with the id.
 */
namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Data.Entities;
    using CyraTor.Data.Extensions;
    using CyraTor.Data.Providers;
    using CyraTor.Infrastructure.Models;
    using CyraTor.Infrastructure.Resources;
    using CyraTor.Protocol.Application;
    using CommonServiceLocator;
    using Prism.Commands;
    using System.Windows.Input;

    public class AvatarPageViewModel : ViewModelT<AvatarModel>
    {
        private bool _isInEditMode;
        public bool IsInEditMode 
        {
            get { return _isInEditMode; }
            set { SetProperty(ref _isInEditMode, value); }
        }

        /// <summary>
        /// Holds the dialog id or profile Uid set by Initialize; keeps its previous value (0 if
        /// never set) when Initialize(AvatarModel) is used.
        /// </summary>
        private ulong DialogId { get; set; }      

        private string _pageTitle;
        public string PageTitle
        {
            get { return _pageTitle; }
            set { SetProperty(ref _pageTitle, value); }
        }      

        public double MaxWidth { get; private set; }
        public double MaxHeight { get; private set; }

        public ICommand TakeAShotCommand { get; private set; }
        public ICommand LoadFromDeviceCommand { get; private set; }

        public AvatarPageViewModel(IDeviceInfoProvider deviceInfo) : base() 
        {
            PageTitle = AppResources.PageTitleAvatarShow;

            MaxWidth = deviceInfo.DeviceWidth; MaxHeight = deviceInfo.DeviceHeight;
            // Model already exists here because the ViewModelT base constructor creates it before
            // this body runs.
            Model.LoadThumb = false;

            TakeAShotCommand = new DelegateCommand(OnTakeAShotExecute);
            LoadFromDeviceCommand = new DelegateCommand(OnLoadFromDeviceExecute);
        }     

        /// <summary>
        /// Being async void, callers cannot await this; the avatar shows up only after
        /// LoadAvatarAsync finishes, and PageTitle changes to the edit title only when isEdit is
        /// true.
        /// </summary>
        public async void Initialize(ulong profileId, bool isEdit)
        {
            if (isEdit)
            {
                IsInEditMode = true;
                PageTitle = AppResources.PageTitleAvatarEdit;
            }

            DialogId = profileId;
            var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
            var dialog = Storage.DialogRepository.GetDialog(DialogId);
            // A found dialog takes the profile branch when HasProfile is true, otherwise the group
            // branch; with no dialog the stored profile with id 0 is used.
            if (dialog != null)
            {
                if (dialog.HasProfile)
                {
                    await actionCenter.LoadAvatarAsync(dialog.Profile);
                    // SetAvatar copies only AvatarSource, so the Model instance that the view
                    // binds to stays the same.
                    SetAvatar(AutoMapper.Mapper.Map<PBProfile, AvatarModel>(dialog.Profile));
                }
                else
                {
                    await actionCenter.LoadAvatarAsync(dialog.Group);
                    SetAvatar(AutoMapper.Mapper.Map<PBGroup, AvatarModel>(dialog.Group));
                }
            }
            else
            {
                var profile = Storage.GetProfile(0);
                await actionCenter.LoadAvatarAsync(profile);
                SetAvatar(AutoMapper.Mapper.Map<PBProfile, AvatarModel>(profile));
            }
        }

        public async void Initialize(PBProfile profile)
        {
            DialogId = profile.Uid;
            IsInEditMode = false;
            var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
            await actionCenter.LoadAvatarAsync(profile);
            SetAvatar(AutoMapper.Mapper.Map<PBProfile, AvatarModel>(profile));
        }

        /// <summary>
        /// Replaces the whole Model and raises change notification; unlike the other overloads, it
        /// loads nothing and leaves DialogId unchanged.
        /// </summary>
        public void Initialize(AvatarModel model)
        {
            IsInEditMode = false;
            Model = model;            
        }

        private void SetAvatar(AvatarModel model)
        {
            Model.AvatarSource = model.AvatarSource;
        }

        private void OnTakeAShotExecute()
        {
            OnNotImplementedExecute();
        }

        private async void OnLoadFromDeviceExecute()
        {
            var deviceInfo = ServiceLocator.Current.GetInstance<IDeviceInfoProvider>();
            var imageUrl = deviceInfo.PickSingleFileAsync(FileTypes.Image);
            // Percent-escapes are decoded before the emptiness check, so "a%20b.png" becomes "a
            // b.png".
            imageUrl = System.Uri.UnescapeDataString(imageUrl);

            if (!string.IsNullOrWhiteSpace(imageUrl))
            {
                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                // The upload is private when the id is the current user's own; otherwise the
                // stored dialog decides, e.g. a dialog with a profile gives true and a group
                // dialog gives false.
                var isPrivate = Storage.UserId == DialogId;
                if (!isPrivate)
                {
                    var dialog = Storage.DialogRepository.GetDialog(DialogId);
                    isPrivate = dialog.HasProfile;
                }
                await actionCenter.UpdateAvatar(imageUrl, DialogId, isPrivate);
                
                // An existing avatar only needs a rebind, while a Model without one gets its
                // source built from the id and the private flag.
                if (Model.HasAvatar)
                {
                    Model.Rebind();
                }
                else
                {
                    Model.AvatarSource = Data.Mapping.Resolvers.AvatarResolver.GetAvatarUrl(DialogId, isPrivate);
                }
                // Other listeners receive the id whose avatar changed.
                EventAggregator.GetEvent<Events.AvatarChangedEvent>().Publish(DialogId);
            }           
        }
    }
}
