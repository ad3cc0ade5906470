/*
 * Drives a profile page for three kinds of person: the profile whose Uid equals Storage.UserId,
 * another app user who may or may not be in the Contacts user list, and an external social
 * contact. One of the Initialize overloads must run first; it loads the profile, sets the role
 * flags whose setters cascade into CanEdit and CanChat, maps the profile into Model and fills
 * Contacts. Commands edit and save names, status and avatar through ActionCenter, add or remove
 * contact entries, and change list membership; each result is written back by rebuilding the
 * immutable Profile with its builder. Aggregator events keep the page in step with changes made
 * elsewhere, and Dispose drops those subscriptions.
 */
namespace CyraTor.Infrastructure.ViewModels {
    using CyraTor.Extensions;
    using global::CyraTor.Data.Entities;
    using global::CyraTor.Infrastructure.Models;
    using global::CyraTor.Infrastructure.Services;
    using global::CyraTor.Protocol.Application;
    using global::CyraTor.Protocol.Security;
    using Google.ProtocolBuffers;
    using global::CyraTor.Infrastructure.Events;
    using global::CyraTor.Infrastructure.Resources;
    using global::CyraTor.Data;
    using global::CyraTor.Data.Mapping.Resolvers;
    using AutoMapper;
    using Prism.Commands;
    using Prism.Events;
    using Prism.Regions;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Input;
    using CommonServiceLocator;
    using global::CyraTor.Data.Providers.Social;
    using Protocol.Application;
    using global::CyraTor.Data.Extensions;

    /// <summary>
    /// Model is the bound UserProfileModel the view edits, while Profile keeps the protocol profile
    /// that edits are compared against and rolled back to.
    /// </summary>
    public class ProfilePageViewModel : ViewModelT<UserProfileModel>, IDisposable {
        #region Private Properties

        /// <summary>
        /// Stays false while an Initialize overload fills the page, so the ShowNotifications and
        /// IsEncrypted setters only store their values then. Once it is true, the same setters also
        /// push the change through ActionCenter. Every re-initialization clears it before touching
        /// the flags.
        /// </summary>
        private bool _isInitialized = false;

        /// <summary>
        /// Set when a ProfileUpdatedEvent arrives during edit mode, so that a cancelled save
        /// rebinds from the new Profile instead of restoring each field from the old one.
        /// </summary>
        private bool _isProfileUpdated = false;

        private bool _showNotifications = false;

        private bool _isPopupOpen;

        private string _addContactButtonTooltip;

        private bool _isInEditMode = false;

        /// <summary>
        /// Cached value of IsInEditMode &amp;&amp; IsUserProfile, recomputed only when IsInEditMode
        /// changes.
        /// </summary>
        private bool _isInEditModeAndUser = false;

        private bool _isUserProfile = false;

        private bool _isInContactList = false;

        private bool _isAppUser = false;

        /// <summary>
        /// True only after Initialize(ExternalContactModel); on such a page Profile and Settings
        /// stay null.
        /// </summary>
        private bool _isSocialUser = false;

        private bool _isSystem;

        private bool _isEncrypted = false;

        /// <summary>
        /// True when the dialog holds any keys (KeyCount &gt; 0), and TurnEncryption copies
        /// IsEncrypted into it.
        /// </summary>
        private bool _wasEncrypted = false;

        private bool _canEdit = false;

        private bool _canChat = false;

        private string _pageTitle;

        private string _blockUserButtonText;

        /// <summary>
        /// Immutable protocol buffer, so every change builds a new instance through ToBuilder and
        /// reassigns this property. It is null on a social contact page.
        /// </summary>
        private PBProfile Profile { get; set; }

        /// <summary>
        /// Loaded only for the user's own profile; it stores contacts that are not yet confirmed,
        /// while confirmed ones live in Profile.Contacts.
        /// </summary>
        private ATUserSettings Settings { get; set; }

        #endregion Private Properties

        #region Public Properties

        public bool ShowNotifications {
            get {
                return _showNotifications;
            }
            set {
                // The notification setting is sent only when the value really changes and the page
                // is initialized. ProcessPropertyListUpdatedEvent writes the field directly, so a
                // server update does not loop back out through this setter.
                if (SetProperty(ref _showNotifications, value)) {
                    if (_isInitialized) {
                        UpdateNotificationSettings();
                    }
                }
            }
        }

        public bool IsPopupOpen {
            get { return _isPopupOpen; }
            set { SetProperty(ref _isPopupOpen, value); } 
        }

        public string AddContactButtonTooltip {
            get { return _addContactButtonTooltip; }
            set { SetProperty(ref _addContactButtonTooltip, value); }
        }

        public bool IsInEditMode {
            get { return _isInEditMode; }
            set {
                if (SetProperty(ref _isInEditMode, value)) {
                    // Derived only here, so this flag refreshes when edit mode toggles and not
                    // when IsUserProfile changes.
                    IsInEditModeAndUser = IsInEditMode && IsUserProfile;
                }
            }
        }

        public bool IsInEditModeAndUser {
            get { return _isInEditModeAndUser; }
            set { SetProperty(ref _isInEditModeAndUser, value); }
        }

        public bool IsUserProfile {
            get { return _isUserProfile; }
            private set {
                if (SetProperty(ref _isUserProfile, value)) {
                    // CanEdit is written by three setters and the last one to fire wins. In
                    // Initialize, IsSystem runs after IsInContactList, so a contact whose dialog
                    // is a system dialog ends with CanEdit false.
                    CanEdit = IsUserProfile || IsInContactList;
                }
            }
        }

        public bool IsInContactList {
            get { return _isInContactList; }
            private set {
                if (SetProperty(ref _isInContactList, value)) {
                    // For another user's page, Initialize makes exactly one of IsInContactList and
                    // IsAppUser true, so CanChat becomes true either way; on the user's own page
                    // both stay false and CanChat stays false.
                    CanChat = _isInContactList;
                    CanEdit = _isUserProfile || _isInContactList;
                }
            }
        }

        public bool IsAppUser {
            get { return _isAppUser; }
            private set {
                if (SetProperty(ref _isAppUser, value)) {
                    // Shares CanChat with IsInContactList; re-initialization sets IsAppUser to
                    // false first, and then IsInContactList turns CanChat back on when the user is
                    // now a contact.
                    CanChat = _isAppUser;
                }
            }
        }

        public bool IsSocialUser {
            get { return _isSocialUser; }
            private set { SetProperty(ref _isSocialUser, value); }
        }

        public bool IsSystem {
            get { return _isSystem; }
            private set {
                if (SetProperty(ref _isSystem, value)) {
                    // Overrides any earlier CanEdit value because it is set last during
                    // Initialize.
                    CanEdit = !_isSystem;
                }
            }
        }

        public bool IsEncrypted {
            get { return _isEncrypted; }
            set {
                // The confirmation prompt is shown whenever the current value is true and the page
                // is initialized, whatever value is being assigned; answering No leaves the field
                // untouched and raises no change.
                if (_isInitialized && _isEncrypted && NotificationCenter.Notify(NotificationTypes.ConfirmEncryptionTurnOffAction) == NotificationResult.No) {
                    return;
                }
                if (SetProperty(ref _isEncrypted, value)) {
                    if (_isInitialized) {
                        // TurnEncryption is async void, so the setter returns before the server
                        // call finishes.
                        TurnEncryption();
                    }
                }
            }
        }

        public bool WasEncrypted {
            get { return _wasEncrypted; }
            set { SetProperty(ref _wasEncrypted, value); }
        }

        public bool CanEdit {
            get { return _canEdit; }
            private set { SetProperty(ref _canEdit, value); }
        }

        public bool CanChat {
            get { return _canChat; }
            private set { SetProperty(ref _canChat, value); }
        }

        public string PageTitle {
            get { return _pageTitle; }
            set { SetProperty(ref _pageTitle, value); }
        }

        public string BlockUserButtonText {
            get { return _blockUserButtonText; }
            set { SetProperty(ref _blockUserButtonText, value); }
        }

        /// <summary>
        /// Displayed entries, kept grouped by contact type through FindPos. Own and contact pages
        /// show every entry of Model.Contacts, while other app users show only entries of type Id.
        /// The limit check and the tooltip count Contacts.Count - 1.
        /// </summary>
        public ObservableCollection<UserContactModel> Contacts { get; private set; }

        #endregion Public Properties

        #region Commands

        public ICommand EditCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        public ICommand AddPhoneContactCommand { get; private set; }

        public ICommand AddEmailContactCommand { get; private set; }

        public ICommand AddFacebookContactCommand { get; private set; }

        public ICommand AddGoogleContactCommand { get; private set; }

        public ICommand AddTwitterContactCommand { get; private set; }

        public ICommand AddVkContactCommand { get; private set; }

        public ICommand CopyContactCommand { get; private set; }

        public ICommand DeleteContactCommand { get; private set; }

        public ICommand ConfirmContactCommand { get; private set; }

        public ICommand ShowAvatarCommand { get; private set; }

        public ICommand DeleteAccountCommand { get; private set; }

        public ICommand ImportContactDataCommand { get; private set; }

        public ICommand InviteUserContactCommand { get; private set; }

        public ICommand AddUserContactCommand { get; private set; }

        public ICommand BlockUserContactCommand { get; private set; }

        public ICommand DeleteUserContactCommand { get; private set; }

        public ICommand OpenDialogCommand { get; private set; }

        public ICommand OpenDialogAttachmentsCommand { get; private set; }

        public ICommand OpenDialogEncryptionKeyListCommand { get; private set; }

        #endregion Commands

        #region Public Methods

        /// <summary>
        /// Commands and subscriptions are created here, before any Initialize call. Handlers that
        /// read Profile therefore test it for null, because events can arrive on a page that was
        /// never initialized or that shows a social contact.
        /// </summary>
        public ProfilePageViewModel() {
            PageTitle = AppResources.PageTitleContactProfile;

            Contacts = new ObservableCollection<UserContactModel>();

            EditCommand = new DelegateCommand(OnEditExecute);
            SaveCommand = new DelegateCommand<bool?>(OnSaveExecute);
            AddPhoneContactCommand = new DelegateCommand<string>(OnAddContactExecute);
            AddEmailContactCommand = new DelegateCommand<string>(OnAddContactExecute);
            // The string argument is not used by the can-execute test; a social network can be
            // added only while no entry of its type exists. This is re-evaluated only when
            // UpdateCommands raises CanExecuteChanged.
            AddFacebookContactCommand = new DelegateCommand<string>(OnAddContactExecute, type => !HasContactOfType(ContactTypes.Facebook));
            AddGoogleContactCommand = new DelegateCommand<string>(OnAddContactExecute, type => !HasContactOfType(ContactTypes.Google));
            AddTwitterContactCommand = new DelegateCommand<string>(OnAddContactExecute, type => !HasContactOfType(ContactTypes.Twitter));
            AddVkContactCommand = new DelegateCommand<string>(OnAddContactExecute, type => !HasContactOfType(ContactTypes.Vk));
            CopyContactCommand = new DelegateCommand<UserContactModel>(OnCopyContactExecute);
            DeleteContactCommand = new DelegateCommand<UserContactModel>(OnDeleteContactExecute);
            ConfirmContactCommand = new DelegateCommand<UserContactModel>(OnConfirmContactExecute);
            ShowAvatarCommand = new DelegateCommand<bool?>(OnShowAvatarExecute);
            DeleteAccountCommand = new DelegateCommand(OnDeleteAccountExecute);
            ImportContactDataCommand = new DelegateCommand<string>(OnImportContactDataExecute);
            InviteUserContactCommand = new DelegateCommand(OnInviteUserContactExecute);
            AddUserContactCommand = new DelegateCommand(OnAddUserContactExecute);
            BlockUserContactCommand = new DelegateCommand(OnBlockUserContactExecute);
            DeleteUserContactCommand = new DelegateCommand(OnDeleteUserContactExecute);
            // The dialog command is enabled for contacts and app users, not for social contacts.
            OpenDialogCommand = new DelegateCommand(OnOpenDialogExecute, () => CanChat);
            OpenDialogAttachmentsCommand = new DelegateCommand(OnOpenDialogAttachmentsExecute);
            OpenDialogEncryptionKeyListCommand = new DelegateCommand(OnOpenDialogEncryptionKeyListExecute);

            // All handlers run on the UI thread, so they can touch Contacts and the bound
            // properties directly.
            EventAggregator.GetEvent<UserContactsUpdatedEvent>().Subscribe(ProcessUserContactsUpdatedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<AvatarChangedEvent>().Subscribe(ProcessAvatarChangedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<ProfileUpdatedEvent>().Subscribe(ProcessProfileUpdateEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<UserListUpdatedEvent>().Subscribe(ProcessUserListUpdatedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<PropertyListUpdatedEvent>().Subscribe(ProcessPropertyListUpdatedEvent, ThreadOption.UIThread);
        }

        /// <summary>
        /// Looks the profile up in Storage by id and then follows the PBProfile path.
        /// </summary>
        public void Initialize(ulong profileId) {
            Initialize(Storage.GetProfile(profileId));
        }

        /// <summary>
        /// The order matters. Role flags are set first, because the contact filter, the settings
        /// load and the dialog lookup below all read them. The method is async void, so for app
        /// users _isInitialized becomes true only after the background avatar load finishes, and
        /// the caller is not told when that happens.
        /// </summary>
        public async void Initialize(PBProfile profile) {
            Profile = profile;

            IsUserProfile = Profile.Uid == Storage.UserId;
            if (IsUserProfile) {
                PageTitle = AppResources.PageTitleUserProfile;
            } else {
                // IsAppUser is the negation of IsInContactList, so a user who is not in the
                // contacts list but has a profile here is treated as an app user.
                IsInContactList = Storage.GetUserList(PBUserListId.Contacts).Contains(Profile.Uid);
                IsAppUser = !IsInContactList;
            }

            // Creates a fresh Model. By contrast, Rebind maps into the existing instance.
            Model = Mapper.Map<UserProfileModel>(Profile);
            if (Model.IsBlocked) {
                BlockUserButtonText = AppResources.ProfileButtonUnblockUser;
            } else {
                BlockUserButtonText = AppResources.ProfileButtonBlockUser;
            }

            if (IsInContactList || IsUserProfile) {
                Contacts.AddRange(Model.Contacts);
            } else {
                // Pages of app users who are not contacts expose only their Id entries.
                Contacts.AddRange(Model.Contacts.Where(c => c.Type == ContactTypes.Id));
            }

            if (IsUserProfile) {
                Settings = Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
                // Needs Contacts to be filled already, because it inspects the phone entries that
                // were just added.
                UpdateCanDelete();
            }

            if (IsInContactList) {
                var dialog = Storage.DialogRepository.GetDialog(Profile.Uid);
                IsSystem = dialog.IsSystem();
                // At this point _isInitialized is false, so the setter neither prompts nor calls
                // TurnEncryption; it only mirrors the stored dialog state.
                IsEncrypted = dialog.IsEncrypted();
                WasEncrypted = dialog.KeyCount > 0; 
                // Defaults to true when the dialog has no user property or the property lacks the
                // flag. For example, HasUserProperty true with HasEnableNotification false yields
                // true, and only an explicitly stored false turns notifications off.
                ShowNotifications = dialog.HasUserProperty ? (dialog.UserProperty.HasEnableNotification ? dialog.UserProperty.EnableNotification : true) : true;
                // Subscribed only for contacts; ProcessUserDeleteAction and Dispose unsubscribe
                // under the same IsInContactList condition.
                EventAggregator.GetEvent<EncryptionEnabledEvent>().Subscribe(ProcessEncryptionEnabledEvent, ThreadOption.UIThread);
            }

            UpdateTooltip();

            UpdateCommands();

            if (IsAppUser) {
                // The avatar is fetched off the calling path through ActionCenter, and
                // Model.Rebind then refreshes the bindings once it is stored.
                await TaskExt.RunAsync(async () => {
                    var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                    await actionManager.LoadAvatarAsync(profile, true);
                    Model.Rebind(); 
                });
            }
            
            _isInitialized = true;
        }

        /// <summary>
        /// Social contacts have no Profile or Settings, so commands that read Profile are not meant
        /// for this page; all mapped contact entries are shown.
        /// </summary>
        public void Initialize(ExternalContactModel contact) {
            IsSocialUser = true;

            Model = Mapper.Map<UserProfileModel>(contact);
            Contacts.AddRange(Model.Contacts);

            _isInitialized = true;
        }

        #endregion Public Methods

        #region Private Methods

        private bool HasContactOfType(ContactTypes type) {
            // Guards against Contacts being null because the can-execute lambdas may be queried by
            // the view.
            return Contacts != null && Contacts.Where(c => c.Type == type).Any();
        }

        /// <summary>
        /// WasEncrypted is updated before the server call, so the view reflects the new state at
        /// once. The published event carries ViewId as SenderId and the dialog Uid, so other pages
        /// for the same dialog can update their flag.
        /// </summary>
        private async void TurnEncryption() {
            WasEncrypted = IsEncrypted;
            var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
            await actionManager.TurnEncryption(Profile.Uid, IsEncrypted);
            EventAggregator.GetEvent<EncryptionEnabledEvent>().Publish(new EncryptionEnabledEventArgs { SenderId = ViewId, DialogId = Profile.Uid, IsEnabled = IsEncrypted });
        }

        /// <summary>
        /// The dialog's user property is rebuilt with the Uid and the new flag, saved locally first
        /// and then sent to the server. The local copy therefore changes even if the server call
        /// does not finish.
        /// </summary>
        private async void UpdateNotificationSettings() {
            var dialog = Storage.DialogRepository.GetDialog(Profile.Uid);
            dialog = dialog.ToBuilder().SetUserProperty(dialog.UserProperty.ToBuilder().SetUid(Profile.Uid).SetEnableNotification(_showNotifications).Build()).Build();
            Storage.DialogRepository.UpdateDialog(dialog);
            var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();

            await actionManager.SetUserPropertyAsync(dialog.UserProperty);
        }

        /// <summary>
        /// Rebuilds the page as a contact page. _isInitialized is cleared first so that flag
        /// changes made during re-initialization do not prompt or send anything, and Contacts is
        /// emptied because Initialize appends to it.
        /// </summary>
        private void ProcessUserAddAction() {
            if (IsAppUser) {
                _isInitialized = false;
                Contacts.Clear();
                IsAppUser = false;
                var profile = Storage.GetProfile(Profile.Uid);
                Initialize(Profile);
            }
        }

        /// <summary>
        /// The encryption subscription is removed before re-initializing; otherwise a later
        /// Initialize for a contact would subscribe the same handler a second time.
        /// </summary>
        private void ProcessUserDeleteAction() {
            if (IsInContactList) {
                EventAggregator.GetEvent<EncryptionEnabledEvent>().Unsubscribe(ProcessEncryptionEnabledEvent);
                _isInitialized = false;
                Contacts.Clear();
                IsInContactList = false;
                var profile = Storage.GetProfile(Profile.Uid);
                Initialize(Profile);
            }
        }

        /// <summary>
        /// DelegateCommand does not watch CanChat or Contacts, so the dialog command and the four
        /// social add commands must be re-queried after either changes.
        /// </summary>
        private void UpdateCommands() {
            (OpenDialogCommand as DelegateCommand).RaiseCanExecuteChanged();
            (AddFacebookContactCommand as DelegateCommand<string>).RaiseCanExecuteChanged();
            (AddGoogleContactCommand as DelegateCommand<string>).RaiseCanExecuteChanged();
            (AddTwitterContactCommand as DelegateCommand<string>).RaiseCanExecuteChanged();
            (AddVkContactCommand as DelegateCommand<string>).RaiseCanExecuteChanged();
        }

        private void OnEditExecute() {
            IsInEditMode = true;
        }

        /// <summary>
        /// A true argument commits the edits, and false or null cancels them. The image fetched up
        /// front is removed from ImageRepository at the end, on every path that finishes.
        /// </summary>
        private async void OnSaveExecute(bool? isSave) {
            IsInEditMode = false;
            var backupImage = Storage.ImageRepository.GetImage("../Assets/Avatars/backup.png");
            if (isSave != null && isSave == true) {
                var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();

                bool isUpdate = false;
                // Name changes are detected against the friend name when one exists and then
                // against the global name. For example, with friend name Ann, global name Anna and
                // Ann in the model, the friend check matches but the global check differs, so an
                // update is still sent.
                if (Profile.HasFriendFullName) {
                    if (Profile.FriendFullName.FirstName != Model.ContactFirstName || Profile.FriendFullName.LastName != Model.ContactLastName || Profile.FriendFullName.CompanyName != Model.ContactCompanyName) {
                        isUpdate = true;
                    }
                }

                if (!isUpdate && (Profile.GlobalFullName.FirstName != Model.ContactFirstName 
                    || Profile.GlobalFullName.LastName != Model.ContactLastName 
                    || Profile.GlobalFullName.CompanyName != Model.ContactCompanyName)) {
                    isUpdate = true;
                }

                if (isUpdate) {
                    bool success = false;
                    // The own profile changes the global name; the server's result replaces
                    // GlobalFullName in Profile when a result comes back.
                    if (IsUserProfile) {
                        var name = Profile.GlobalFullName.ToBuilder().SetFirstName(Model.ContactFirstName).SetLastName(Model.ContactLastName).SetCompanyName(Model.ContactCompanyName).Build();
                        var res = await actionManager.SetUserNameAsync(name);
                        if (res.HasResult) {
                            success = res.Success;
                            Profile = Profile.ToBuilder().SetGlobalFullName(res.Result).Build();
                            if (Profile.GlobalFullName.FirstName != res.Result.FirstName || Profile.GlobalFullName.LastName != res.Result.LastName || Profile.GlobalFullName.CompanyName != res.Result.CompanyName) {
                                Model.ContactFirstName = res.Result.FirstName;
                                Model.ContactLastName = res.Result.LastName;
                                Model.ContactCompanyName = res.Result.CompanyName;
                            }
                        }
                    } else {
                        // Another user's profile gets a friend name, which is stored in Profile
                        // exactly as it was sent once the server reports success.
                        var name = Profile.FriendFullName.ToBuilder().SetFirstName(Model.ContactFirstName).SetLastName(Model.ContactLastName).SetCompanyName(Model.ContactCompanyName).Build();
                        var res = await actionManager.SetFriendNameAsync(Profile.Uid, name);
                        if (res.Success) {
                            success = res.Success;
                            Profile = Profile.ToBuilder().SetFriendFullName(name).Build();
                        }
                    }

                    // On failure, the model fields roll back to the friend name if Profile has one
                    // and to the global name otherwise, matching what the page shows for that
                    // person.
                    if (!success) {
                        if (Profile.HasFriendFullName) {
                            Model.ContactFirstName = Profile.FriendFullName.FirstName;
                            Model.ContactLastName = Profile.FriendFullName.LastName;
                            Model.ContactCompanyName = Profile.FriendFullName.CompanyName;
                        } else {
                            Model.ContactFirstName = Profile.GlobalFullName.FirstName;
                            Model.ContactLastName = Profile.GlobalFullName.LastName;
                            Model.ContactCompanyName = Profile.GlobalFullName.CompanyName;
                        }
                    }
                }

                // Only the user's own profile has an editable status. The server's returned status
                // wins, and if no result comes back the field is restored from Profile.
                if (IsUserProfile && Profile.Status != Model.ContactStatus) {
                    var res = await actionManager.SetUserStatusAsync(Model.ContactStatus);
                    if (res.HasResult) {
                        Profile = Profile.ToBuilder().SetStatus(res.Result).Build();
                        if (res.Result != Model.ContactStatus) {
                            Model.ContactStatus = res.Result;
                        }
                    } else {
                        Model.ContactStatus = Profile.Status;
                    }
                }
                
                // An avatar is uploaded only when its image entry has RemoteUrl equal to LocalUri,
                // which is how a locally chosen, not yet uploaded picture is recognised. Default
                // avatars are looked up under the per-user avatar URL.
                if (Model.HasAvatar) {
                    var imageKey = AvatarResolver.Resolve(Profile);
                    if (AvatarResolver.IsDefault(Profile)) {
                        imageKey = AvatarResolver.GetAvatarUrl(Profile.Uid, true);
                    }
                    var image = Storage.ImageRepository.GetImage(imageKey);
                    if (image != null && image.RemoteUrl == image.LocalUri) {
                        var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                        var key = actionCenter.SecurityService.GenerateEncryptionKeyWithSalt();
                        var imageUri = image.LocalUri;
                        var imageThumbUri = image.ThumbLocalUri;
                        // If the upload returns no result, the avatar below still points at the
                        // local URIs.
                        var uploadResult = await actionCenter.Client.UploadAvatarAsync(image, key);
                        if (uploadResult.HasResult) {
                            imageUri = uploadResult.Result.RemoteUrl;
                            imageThumbUri = uploadResult.Result.ThumbRemoteUrl;
                            Storage.ImageRepository.UpdateImage(uploadResult.Result);
                        }
                        // Only the salt of the generated key is stored in the avatar.
                        var avatar = new PBAvatar.Builder { AvatarUrl = imageUri, ThumbAvatarUrl = imageThumbUri, EncryptionKey = ByteString.CopyFrom(key.Salt) }.Build();
                        ExecutionResult result;
                        if (IsUserProfile) {
                            result = await actionCenter.SetUserAvatarAsync(avatar);
                        } else {
                            result = await actionCenter.SetFriendAvatarAsync(Profile.Uid, avatar);
                        }
                        // Profile is updated only after the server accepts the avatar, as the
                        // global avatar for the user's own profile and as the friend avatar
                        // otherwise.
                        if (result.Success) {
                            if (IsUserProfile) {
                                Profile = Profile.ToBuilder().SetGlobalAvatar(avatar).Build();
                            } else {
                                Profile = Profile.ToBuilder().SetFriendAvatar(avatar).Build();
                            }
                        }
                    }
                }

                // The user's own profile is kept in the settings store, while other profiles are
                // saved through their dialog.
                if (IsUserProfile) {
                    Storage.SettingsRepository.SaveSettings<PBProfile, PBProfile.Builder>(Profile);
                } else {
                    await actionManager.UpdateDialogProfileAsync(Profile, false);
                }     
            } else if (_isProfileUpdated) {
                _isProfileUpdated = false;
                Rebind();
            } else {
                if (Profile.HasFriendFullName) {
                    Model.ContactFirstName = Profile.FriendFullName.FirstName;
                    Model.ContactLastName = Profile.FriendFullName.LastName;
                    Model.ContactCompanyName = Profile.FriendFullName.CompanyName;
                } else {
                    Model.ContactFirstName = Profile.GlobalFullName.FirstName;
                    Model.ContactLastName = Profile.GlobalFullName.LastName;
                    Model.ContactCompanyName = Profile.GlobalFullName.CompanyName;
                }
                if (IsUserProfile) {
                    Model.ContactStatus = Profile.Status;
                } 
                // On cancel, a locally chosen avatar that was never uploaded is undone. The backup
                // image is put back under the avatar key if there is one. Otherwise, when the
                // stored remote avatar no longer exists, the entry is dropped and the stock person
                // image is used; with no stored avatar at all, the entry is dropped and the
                // resolver's default is shown.
                if (Model.HasAvatar) {
                    var imageKey = AvatarResolver.Resolve(Profile);
                    if (AvatarResolver.IsDefault(Profile)) {
                        imageKey = AvatarResolver.GetAvatarUrl(Profile.Uid, true);
                    }
                    var image = Storage.ImageRepository.GetImage(imageKey);
                    if (image != null && image.RemoteUrl == image.LocalUri) {
                        PBAvatar avatar = null;
                        if (Profile.HasFriendAvatar) {
                            avatar = Profile.FriendAvatar;
                        } else if (Profile.HasGlobalAvatar) {
                            avatar = Profile.GlobalAvatar;
                        }
                        if (avatar != null) {
                            if (backupImage != null) {
                                Storage.ImageRepository.AddImage(backupImage.ToBuilder().SetLocalUri(imageKey).Build());
                                Model.Rebind();
                            } else if (!await avatar.IsExistsAsync()) {
                                Storage.ImageRepository.DeleteImage(image);
                                Model.AvatarSource = "../Assets/Avatars/person.png";
                                Model.Rebind();
                            }
                        } else {
                            Storage.ImageRepository.DeleteImage(image);
                            Model.AvatarSource = AvatarResolver.Resolve(Profile);
                            Model.Rebind();
                        }
                    }
                }
            }
            if (backupImage != null) {
                Storage.ImageRepository.DeleteImage(backupImage);
            }
        }

        /// <summary>
        /// The limit counts Contacts.Count - 1 entries. For example, with a limit of 5 and 6
        /// entries, 5 &lt; 5 is false, so the user is notified and nothing is added. Enum.Parse
        /// throws for a name that is not a ContactTypes member.
        /// </summary>
        private async void OnAddContactExecute(string type) {
            var maxCount = Limits.MaxConfirmedContactsOfUser;
            if (!(Contacts.Count - 1 < maxCount)) {
                NotificationCenter.Notify(NotificationTypes.MaxConfirmedContactsOfUser);
                return;
            }

            var contactType = (ContactTypes)Enum.Parse(typeof(ContactTypes), type);
            switch (contactType) {
                case ContactTypes.Phone: {
                        var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
                        navigationService.Navigate("AddPhone");
                        break;
                    }
                case ContactTypes.Email: {
                        var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
                        navigationService.Navigate("AddEmail");
                        break;
                    }
                case ContactTypes.Facebook:
                case ContactTypes.Twitter:
                case ContactTypes.Google:
                // Social networks are authorized in place and added directly as confirmed,
                // deletable entries, while phone and email entries are added on separate pages.
                case ContactTypes.Vk: {
                        var socialProvider = ServiceLocator.Current.GetInstance<ISocialInfoProvider>();
                        var result = await socialProvider.AuthorizeAsync(contactType);
                        if (result.HasResult) {
                            UpdateSocialContact(new UserContactModel { Type = contactType, Value = result.Result, CanDelete = true, IsConfirmed = true });
                            // Profile is re-read from the settings store after authorization so
                            // that later edits compare against the stored version.
                            Profile = Storage.SettingsRepository.GetSettings<PBProfile, PBProfile.Builder>();
                        }
                        break;
                    }
            }
            // Re-queried so the add button for the network just added becomes disabled.
            UpdateCommands();
        }

        private void OnCopyContactExecute(UserContactModel contact) {
            Clipboard.SetText(contact.Value);
        }

        /// <summary>
        /// Confirmed entries must first be deleted on the server, and social ones are also
        /// deauthorized. Unconfirmed entries exist only in local settings, so they are removed
        /// without a server call.
        /// </summary>
        private async void OnDeleteContactExecute(UserContactModel contact) {
            if (NotificationCenter.Notify(NotificationTypes.ConfirmContactDeleteAction) == NotificationResult.Yes) {
                var isDelete = !contact.IsConfirmed;
                if (contact.IsConfirmed) {
                    var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                    var result = await actionManager.DeleteContactAsync(new ConfirmContactRequest { Type = (PBContactType)contact.Type, Contact = contact.Value });
                    isDelete = result.Success;
                    if (isDelete) {
                        switch (contact.Type) {
                            case ContactTypes.Facebook:
                            case ContactTypes.Twitter:
                            case ContactTypes.Google:
                            case ContactTypes.Vk: {
                                    var socialProvider = ServiceLocator.Current.GetInstance<ISocialInfoProvider>();
                                    await socialProvider.DeauthorizeAsync(contact.Type);
                                    break;
                                }
                        }
                    }
                }
                if (isDelete) {
                    // Local storage and the tooltip change only if the entry was actually in the
                    // displayed list.
                    if (Contacts.Remove(contact)) {
                        DeleteContact(contact);
                        UpdateTooltip();
                    }
                }
            }
        }

        /// <summary>
        /// Only phone and email entries can be confirmed; other types do nothing.
        /// </summary>
        private void OnConfirmContactExecute(UserContactModel contact) {
            var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
            switch (contact.Type) {
                case ContactTypes.Phone: {
                        var phoneUtil = PhoneNumbers.PhoneNumberUtil.GetInstance();
                        // With an empty default region, libphonenumber requires the value to start
                        // with + and a country code. For example, +15551234567 gives country code
                        // 1, so the page gets 5551234567 as Contact and US as CountryCode.
                        var phone = phoneUtil.Parse(contact.Value, string.Empty);
                        navigationService.Navigate("AddPhone", new NavigationParameters { { "Contact", contact.Value.Replace("+" + phone.CountryCode, string.Empty) }, { "CountryCode", phoneUtil.GetRegionCodeForCountryCode(phone.CountryCode) } });
                        break;
                    }
                case ContactTypes.Email: {
                        navigationService.Navigate("AddEmail", new NavigationParameters { { "Contact", contact.Value } });
                        break;
                    }
            }
        }

        /// <summary>
        /// App users pass their Profile, social contacts pass the model, and the own or contact
        /// profile passes its Uid plus the edit flag.
        /// </summary>
        private void OnShowAvatarExecute(bool? isEdit) {
            var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
            if (IsAppUser) {
                navigationService.Navigate("Avatar", new NavigationParameters { { "Profile", Profile } });
            } else if (IsSocialUser) {
                navigationService.Navigate("Avatar", new NavigationParameters { { "Avatar", Model } });
            } else {
                navigationService.Navigate("Avatar", new NavigationParameters { { "ProfileId", Profile.Uid }, { "Edit", isEdit.Value } });
            }
        }

        /// <summary>
        /// The client disconnects only after the server confirms that the account was deleted.
        /// </summary>
        private async void OnDeleteAccountExecute() {
            if (NotificationCenter.Notify(NotificationTypes.ConfirmAccountDeleteAction) == NotificationResult.Yes) {
                var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                var result = await actionManager.DeleteUserAsync();
                if (result) {
                    await actionManager.DisconnectAsync(true);
                }
            }
        }

        /// <summary>
        /// Edit mode is entered first because the imported names and status are only placed into
        /// the model and still need Save to reach the server. Blank fields from the social profile
        /// are skipped, so existing values are kept, while the avatar is updated and stored at
        /// once.
        /// </summary>
        private async void OnImportContactDataExecute(string type) {
            var contactType = (ContactTypes)Enum.Parse(typeof(ContactTypes), type);
            switch (contactType) {
                case ContactTypes.Facebook:
                case ContactTypes.Twitter:
                case ContactTypes.Google:
                case ContactTypes.Vk: {
                        OnEditExecute();
                        var socialProvider = ServiceLocator.Current.GetInstance<ISocialInfoProvider>();
                        var result = await socialProvider.GetProfileAsync(contactType);
                        if (result.HasResult) {
                            UpdateSocialContact(new UserContactModel { Type = contactType, Value = result.Result.ContactId, CanDelete = true, IsConfirmed = true });
                            Profile = Storage.SettingsRepository.GetSettings<PBProfile, PBProfile.Builder>();
       
                            var contactModel = Mapper.Map<SocialContact, ContactModel>(result.Result);
                            if (!string.IsNullOrWhiteSpace(contactModel.ContactFirstName)) {
                                Model.ContactFirstName = contactModel.ContactFirstName;
                            }
                            if (!string.IsNullOrWhiteSpace(contactModel.ContactLastName)) {
                                Model.ContactLastName = contactModel.ContactLastName;
                            }
                            if (!string.IsNullOrWhiteSpace(contactModel.ContactCompanyName)) {
                                Model.ContactCompanyName = contactModel.ContactCompanyName;
                            }
                            if (!string.IsNullOrWhiteSpace(contactModel.ContactStatus)) {
                                Model.ContactStatus = contactModel.ContactStatus;
                            }
                            if (!string.IsNullOrWhiteSpace(contactModel.AvatarSource)) {
                                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                                await actionCenter.UpdateAvatar(contactModel.AvatarSource, Profile.Uid, true);
                                Model.AvatarSource = AvatarResolver.GetAvatarUrl(Profile.Uid, true);
                                Model.Rebind();
                            }
                        }
                        break;
                    }
            }
        }

        private async void OnInviteUserContactExecute() {
            // Searches Model.Contacts rather than the filtered Contacts, and takes the first entry
            // that is neither a phone nor an email as the invite target.
            var contact = Model.Contacts.Where(c => c.Type != ContactTypes.Phone && c.Type != ContactTypes.Email).FirstOrDefault();
            if (contact != null) {
                var socialProvider = ServiceLocator.Current.GetInstance<ISocialInfoProvider>();
                await socialProvider.InviteContactAsync(new ATInviteRequest { ContactId = contact.Value, ContactFirstName = Model.ContactFirstName, ContactLastName = Model.ContactLastName, ContactFullName = Model.ContactFullName }, contact.Type);
            }
        }

        /// <summary>
        /// When a dialog already exists, the profile is first refreshed from the server; the dialog
        /// profile is then stored before the user is added to the contacts list. The page is then
        /// rebuilt as a contact page the same way ProcessUserAddAction does.
        /// </summary>
        private async void OnAddUserContactExecute() {
            var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();

            var dialog = actionManager.Storage.DialogRepository.GetDialog(Profile.Uid);
            if (dialog != null) {
                Profile = await actionManager.GetUserProfileAsync(Profile.Uid);
            }
            await actionManager.UpdateDialogProfileAsync(Profile, false);

            await actionManager.AddUserToListAsync(PBUserListId.Contacts, Profile.Uid, ViewId);

            _isInitialized = false;
            Contacts.Clear();
            IsAppUser = false;
            Initialize(Profile);
        }

        /// <summary>
        /// Unblocking needs no confirmation, but blocking does. An app user who is not a contact
        /// has the dialog profile stored first. The button text and flag flip after the list call
        /// returns.
        /// </summary>
        private async void OnBlockUserContactExecute() {
            var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
            if (Model.IsBlocked) {
                await actionManager.DeleteUserFromListAsync(PBUserListId.Blocked, Profile.Uid, ViewId);
                BlockUserButtonText = AppResources.ProfileButtonBlockUser;
                Model.IsBlocked = !Model.IsBlocked;
            } else {
                if (NotificationCenter.Notify(NotificationTypes.ConfirmUserContactBlockAction) == NotificationResult.Yes) {
                    if (IsAppUser) {
                        await actionManager.UpdateDialogProfileAsync(Profile, false);
                    }
                    await actionManager.AddUserToListAsync(PBUserListId.Blocked, Profile.Uid, ViewId);
                    BlockUserButtonText = AppResources.ProfileButtonUnblockUser;
                    Model.IsBlocked = !Model.IsBlocked;
                }
            }
        }

        /// <summary>
        /// Deleting a contact means adding the user to the Deleted list. Only on success is the
        /// page rebuilt and DialogDeletedEvent published for other views.
        /// </summary>
        private async void OnDeleteUserContactExecute() {
            if (NotificationCenter.Notify(NotificationTypes.ConfirmUserContactDeleteAction) == NotificationResult.Yes) {
                var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                var result = await actionManager.AddUserToListAsync(PBUserListId.Deleted, Profile.Uid, ViewId);
                if (result.Success) {
                    ProcessUserDeleteAction();
                    EventAggregator.GetEvent<DialogDeletedEvent>().Publish(new DialogDeletedEventArgs { SenderId = ViewId, DialogId = Profile.Uid});
                }
            }
        }

        /// <summary>
        /// App users who are not contacts get their dialog profile stored first, so the dialog view
        /// can find a dialog for this Uid.
        /// </summary>
        private async void OnOpenDialogExecute() {
            if (IsAppUser) {
                var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                await actionManager.UpdateDialogProfileAsync(Profile, false);
            }
            EventAggregator.GetEvent<DialogSelectedEvent>().Publish(new DialogSelectedEventArgs { DialogId = Profile.Uid, SenderId = ViewId });
        }

        private void OnOpenDialogAttachmentsExecute() {
            OnNotImplementedExecute();
        }

        private void OnOpenDialogEncryptionKeyListExecute() {
            var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
            // The encryption key list page is opened for this dialog, whose id is the profile Uid.
            navigationService.Navigate("EncryptionKeyList", new NavigationParameters { { "DialogId", Profile.Uid } });
        }

        /// <summary>
        /// Only updates for the shown profile count. The encryption field is written through
        /// SetProperty on the field, bypassing the IsEncrypted setter so that no prompt or
        /// TurnEncryption call is triggered. During edit mode the rebind waits for OnSaveExecute,
        /// so the user's unsaved input is not overwritten.
        /// </summary>
        private void ProcessProfileUpdateEvent(ProfileUpdatedEventArgs args) {
            if (Profile != null && args.Profile.Uid == Profile.Uid) {
                Profile = args.Profile;
                if (IsInContactList) {
                    var dialog = Storage.DialogRepository.GetDialog(Profile.Uid);
                    SetProperty(ref _isEncrypted, dialog.IsEncrypted(), "IsEncrypted");
                    WasEncrypted = dialog.KeyCount > 0;
                }
                _isProfileUpdated = IsInEditMode;
                if (!IsInEditMode) {
                    Rebind();
                }
            }
        }

        private void ProcessAvatarChangedEvent(ulong profileId) {
            if (Profile != null && Profile.Uid == profileId) {
                // The per-user avatar URL is assigned again and Model.Rebind makes the view reload
                // the changed image.
                Model.AvatarSource = AvatarResolver.GetAvatarUrl(Profile.Uid, true);
                Model.Rebind();
            }
        }

        /// <summary>
        /// Arrives when a contact is confirmed or newly added. An existing unconfirmed entry can
        /// only become confirmed, never the reverse. New entries are placed by type order and
        /// saved. The event is about the user's own contacts, so only the own page acts on it.
        /// </summary>
        private void ProcessUserContactsUpdatedEvent(UserContactsUpdatedEventArgs args) {
            if (!IsUserProfile) {
                return;
            }
            // Entries are matched by both type and value, so a second address of the same type
            // becomes a new entry.
            var contact = Contacts.Where(c => c.Type == args.Type && c.Value == args.Contact).FirstOrDefault();
            if (contact != null) {
                if (!contact.IsConfirmed) {
                    contact.IsConfirmed = args.IsConfirmed;
                    if (contact.IsConfirmed) {
                        SaveContact(contact);
                    }
                }
            } else {
                contact = new UserContactModel { Type = args.Type, Value = args.Contact, CanDelete = true, IsConfirmed = args.IsConfirmed };
                contact.Name = LocalizationService.GetContactTypeName(contact.Type);

                // FindPos keeps entries grouped in ContactTypes order.
                var pos = FindPos(args.Type);
                Contacts.Insert(pos, contact);
                SaveContact(contact);

                UpdateTooltip();

                if (args.Type == ContactTypes.Phone) {
                    // Adding a phone can make every phone deletable once there is more than one.
                    UpdateCanDelete();
                }
            }
        }

        private void ProcessUserListUpdatedEvent(UserListUpdatedEventArgs args) {
            // IsProcess(ViewId) filters events by sender, and the user's own page and a social
            // contact's page, which has no Profile, ignore list changes.
            if (args.IsProcess(ViewId) && !IsUserProfile && Profile != null) {
                // Membership in the Blocked list sets the flag in both directions. For other
                // lists, the page acts only when this Uid is among the listed users.
                if (args.ListId == PBUserListId.Blocked) {
                    Model.IsBlocked = args.List.Contains(Profile.Uid);
                    if (Model.IsBlocked) {
                        BlockUserButtonText = AppResources.ProfileButtonUnblockUser;
                    } else {
                        BlockUserButtonText = AppResources.ProfileButtonBlockUser;
                    }
                } else if (args.List.Contains(Profile.Uid)) {
                    if (args.ListId == PBUserListId.Contacts) {
                        ProcessUserAddAction();
                    } else if (args.ListId == PBUserListId.Deleted) {
                        ProcessUserDeleteAction();
                    }
                }
            }
        }

        /// <summary>
        /// The field is set directly through SetProperty to skip the confirmation prompt and to
        /// avoid publishing the event again from TurnEncryption.
        /// </summary>
        private void ProcessEncryptionEnabledEvent(EncryptionEnabledEventArgs args) {
            if (args.IsProcess(ViewId) && args.DialogId == Profile.Uid) {
                SetProperty(ref _isEncrypted, args.IsEnabled, "IsEncrypted");
            }
        }

        private void ProcessPropertyListUpdatedEvent(PropertyListUpdatedEventArgs args) {
            if (args.User != null && Profile != null && args.User.Uid == Profile.Uid) {
                // Written to the field, not the property, so the setter does not send the value
                // straight back to the server.
                SetProperty(ref _showNotifications, args.User.EnableNotification, "ShowNotifications");
            }
        }

        /// <summary>
        /// Returns the index after the last entry of the same type, or otherwise falls back to the
        /// next lower type value, down to 0. For example, with entries of type values 0, 0 and 1
        /// and a new type 3, neither 3 nor 2 is present, so the recursion reaches 1 and returns
        /// index 3; with no lower type present it returns 0.
        /// </summary>
        private int FindPos(ContactTypes type) {
            var c = Contacts.Where(x => x.Type == type).LastOrDefault();
            if (c != null) {
                return Contacts.IndexOf(c) + 1;
            } else if (type > 0) {
                return FindPos(--type);
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Applies only to the user's own profile. With two or more phones each one can be deleted,
        /// and with exactly one the remaining phone is locked.
        /// </summary>
        private void UpdateCanDelete() {
            if (IsUserProfile) {
                var phones = Contacts.Where(c => c.Type == ContactTypes.Phone);
                if (phones.Count() > 1) {
                    foreach (var phone in phones) {
                        phone.CanDelete = true;
                    }
                } else {
                    phones.Single().CanDelete = false;
                }
            }
        }

        private void UpdateTooltip() {
            var maxCount = Limits.MaxConfirmedContactsOfUser;
            // Formats the shown count as Contacts.Count - 1 against the limit; for example, 4
            // entries and a limit of 5 give 3 and 5 in the tooltip text.
            AddContactButtonTooltip = string.Format(AppResources.AddContactButtonTooltipText, Contacts.Count - 1, maxCount);
        }

        /// <summary>
        /// Maps Profile into the existing Model and then refills Contacts in full from
        /// Model.Contacts, refreshing the tooltip, the command states and the avatar URL.
        /// </summary>
        private void Rebind() {
            Mapper.Map(Profile, Model);

            Contacts.Clear();
            Contacts.AddRange(Model.Contacts);

            UpdateTooltip();

            UpdateCommands();

            Model.AvatarSource = AvatarResolver.GetAvatarUrl(Profile.Uid, true);
            Model.Rebind();
        }

        /// <summary>
        /// Only one entry per social network is allowed, so an entry of an existing type is dropped
        /// without any change.
        /// </summary>
        private void UpdateSocialContact(UserContactModel contact) {
            var c = Contacts.Where(x => x.Type == contact.Type).FirstOrDefault();
            if (c == null) {
                contact.Name = LocalizationService.GetContactTypeName(contact.Type);
                var pos = FindPos(contact.Type);
                Contacts.Insert(pos, contact);

                UpdateTooltip();
                UpdateCommands();
            }
        }

        /// <summary>
        /// Called only for the user's own page, where Settings is loaded. A confirmed entry is
        /// added to Profile.Contacts and saved. If the same entry was stored as unconfirmed in
        /// Settings, it is removed from there; otherwise a new phone entry refreshes the CanDelete
        /// flags. An unconfirmed entry is added to Settings.
        /// </summary>
        private void SaveContact(UserContactModel contact) {
            if (contact.IsConfirmed) {
                var contactsBuilder = Profile.Contacts.ToBuilder();
                contactsBuilder.AddContact(new PBAuthorizedContact.Builder { Type = (uint)contact.Type, Contact = contact.Value }.Build());

                Profile = Profile.ToBuilder().SetContacts(contactsBuilder.Build()).Build();
                Storage.SettingsRepository.SaveSettings<PBProfile, PBProfile.Builder>(Profile);

                var savedContact = Settings.Contacts.ContactList.Where(c => c.Type == (uint)contact.Type && c.Contact == contact.Value).FirstOrDefault();
                if (savedContact != null) {
                    var c = Mapper.Map<PBAuthorizedContact, UserContactModel>(savedContact);
                    // The copy is marked unconfirmed so that DeleteContact removes it from
                    // Settings instead of from Profile.
                    c.IsConfirmed = false;
                    DeleteContact(c);
                } else if (contact.Type == ContactTypes.Phone) {
                    UpdateCanDelete();
                }
            } else {
                var contactsBuilder = Settings.Contacts.ToBuilder();
                contactsBuilder.AddContact(new PBAuthorizedContact.Builder { Type = (uint)contact.Type, Contact = contact.Value }.Build());
                Settings = Settings.ToBuilder().SetContacts(contactsBuilder.Build()).Build();
                Storage.SettingsRepository.SaveSettings<ATUserSettings, ATUserSettings.Builder>(Settings);
            }
        }

        /// <summary>
        /// A confirmed entry is removed from Profile.Contacts, and for social networks the stored
        /// authorization data is removed too. An unconfirmed entry is removed from Settings.
        /// Nothing is saved when no stored entry matches both type and value.
        /// </summary>
        private void DeleteContact(UserContactModel contact) {
            if (contact.IsConfirmed) {
                var contactsBuilder = Profile.Contacts.ToBuilder();
                
                var savedContact = contactsBuilder.ContactList.Where(c => c.Type == (uint)contact.Type && c.Contact == contact.Value).FirstOrDefault();
                if (savedContact != null) {
                    contactsBuilder.ContactList.Remove(savedContact);

                    Profile = Profile.ToBuilder().SetContacts(contactsBuilder.Build()).Build();
                    Storage.SettingsRepository.SaveSettings<PBProfile, PBProfile.Builder>(Profile);
                }

                switch (contact.Type) {
                    case ContactTypes.Facebook:
                    case ContactTypes.Twitter:
                    case ContactTypes.Google:
                    case ContactTypes.Vk: {
                            Storage.DeleteSocialAuthorizationData(contact.Type);
                            break;
                        }
                }
            } else {
                var contactsBuilder = Settings.Contacts.ToBuilder();
                var savedContact = contactsBuilder.ContactList.Where(c => c.Type == (uint)contact.Type && c.Contact == contact.Value).FirstOrDefault();
                if (savedContact != null) {
                    contactsBuilder.ContactList.Remove(savedContact);
                    // When the last entry is removed, the contacts field is cleared instead of
                    // being stored as an empty list.
                    if (contactsBuilder.ContactCount > 0) {
                        Settings = Settings.ToBuilder().SetContacts(contactsBuilder.Build()).Build();
                    } else {
                        Settings = Settings.ToBuilder().ClearContacts().Build();
                    }
                    Storage.SettingsRepository.SaveSettings<ATUserSettings, ATUserSettings.Builder>(Settings);
                }
            }

            if (contact.Type == ContactTypes.Phone) {
                UpdateCanDelete();
            }

            // Re-queried so that deleting a social entry re-enables the add command for its
            // network.
            UpdateCommands();
        }

        #endregion Private Methods

        #region IDisposable

        /// <summary>
        /// Drops every subscription taken in the constructor, so the aggregator stops calling into
        /// a page that is gone.
        /// </summary>
        public void Dispose() {
            EventAggregator.GetEvent<UserContactsUpdatedEvent>().Unsubscribe(ProcessUserContactsUpdatedEvent);
            EventAggregator.GetEvent<AvatarChangedEvent>().Unsubscribe(ProcessAvatarChangedEvent);
            EventAggregator.GetEvent<ProfileUpdatedEvent>().Unsubscribe(ProcessProfileUpdateEvent);
            EventAggregator.GetEvent<UserListUpdatedEvent>().Unsubscribe(ProcessUserListUpdatedEvent);
            EventAggregator.GetEvent<PropertyListUpdatedEvent>().Unsubscribe(ProcessPropertyListUpdatedEvent);
            // Mirrors Initialize, which subscribes the encryption handler only for contacts.
            if (IsInContactList) {
                EventAggregator.GetEvent<EncryptionEnabledEvent>().Unsubscribe(ProcessEncryptionEnabledEvent);
            }
        }

        #endregion IDisposable
    }
}
