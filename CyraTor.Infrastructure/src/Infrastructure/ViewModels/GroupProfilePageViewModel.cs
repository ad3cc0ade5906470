/*
 * Backs a group-dialog profile page. It loads a stored group dialog and shows its creation date,
 * notification switch, editability and member list, and it lets the user rename the group, change
 * its avatar, remove members, leave the group, or open related pages. Dialog is only set by
 * Initialize, so commands and handlers that read it depend on Initialize having run. A change is
 * sent through ActionCenter, folded into Dialog with protobuf builders, saved in DialogRepository
 * and announced with GroupProfileUpdatedEvent. Events from other views reload Dialog and call
 * Rebind, and Dispose removes the four subscriptions made in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyraTor.Data.Extensions;
using CyraTor.Data.Mapping.Resolvers;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using AutoMapper;
using Google.ProtocolBuffers;
using CommonServiceLocator;
using MyToolkit.Collections;
using Prism.Commands;
using Prism.Events;
using Prism.Regions;

namespace CyraTor.Infrastructure.ViewModels
{
    public class GroupProfilePageViewModel : ViewModelT<DialogModel>, IDisposable
    {
        /// <summary>
        /// Set only at the end of Initialize, so setting ShowNotifications during Initialize does
        /// not call UpdateNotificationSettings.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Set when another view updated this group while edit mode was open, so that a later
        /// cancel rebinds from the stored dialog instead of restoring the old name.
        /// </summary>
        private bool _isProfileUpdated;
        /// <summary>
        /// Name captured by OnEditExecute so that a cancel or a rejected new name can restore it.
        /// </summary>
        private string _oldDialogName;
        private string _creationDate;
        private bool _showNotifications;
        private bool _isInEditMode;
        private bool _canEdit;

        /// <summary>
        /// Immutable protobuf record; each change rebuilds it through ToBuilder and replaces this
        /// reference.
        /// </summary>
        private ATDialog Dialog { get; set; }

        public string CreationDate
        {
            get { return _creationDate; }
            set { SetProperty(ref _creationDate, value); }
        }

        public bool ShowNotifications
        {
            get { return _showNotifications; }
            set
            {
                // SetProperty returns true only when the value actually changes, so setting the
                // current value again sends nothing.
                if (SetProperty(ref _showNotifications, value))
                {
                    if (_isInitialized)
                    {
                        UpdateNotificationSettings();
                    }
                }
            }
        }

        public bool IsInEditMode
        {
            get { return _isInEditMode; }
            set { SetProperty(ref _isInEditMode, value); }
        }

        public bool CanEdit
        {
            get { return _canEdit; }
            private set { SetProperty(ref _canEdit, value); }
        }

        /// <summary>
        /// Write-only binding target for a list selection. A negative index, such as a cleared
        /// selection, is ignored; any other index opens the profile of the contact at that
        /// position.
        /// </summary>
        public int SelectedIndex
        {
            set
            {
                if (value >= 0)
                {
                    OpenUserProfile(Contacts[value].ContactId);
                }
            }
        }

        public ObservableCollectionView<GroupContactModel> Contacts { get; private set; }

        public System.Windows.Input.ICommand EditCommand { get; private set; }

        public System.Windows.Input.ICommand SaveCommand { get; private set; }

        public System.Windows.Input.ICommand OpenDialogCommand { get; private set; }

        public System.Windows.Input.ICommand LeaveDialogCommand { get; private set; }

        public System.Windows.Input.ICommand ShowAvatarCommand { get; private set; }

        public System.Windows.Input.ICommand DeleteDialogMemberCommand { get; private set; }

        public System.Windows.Input.ICommand OpenDialogAttachmentsCommand { get; private set; }

        public System.Windows.Input.ICommand OpenDialogEncryptionKeyListCommand { get; private set; }

        public GroupProfilePageViewModel()
        {
            _isInitialized = false;
            _isProfileUpdated = false;

            Contacts = new ObservableCollectionView<GroupContactModel>();
            // Contacts are sorted by full name.
            Contacts.Order = entry => entry.ContactFullName;

            EditCommand = new DelegateCommand(OnEditExecute);
            // The parameter is true for save; false or null means cancel (see OnSaveExecute).
            SaveCommand = new DelegateCommand<bool?>(OnSaveExecute);
            ShowAvatarCommand = new DelegateCommand<bool?>(OnShowAvatarExecute);

            LeaveDialogCommand = new DelegateCommand(OnLeaveDialogExecute);
            DeleteDialogMemberCommand = new DelegateCommand<GroupContactModel>(OnDeleteDialogMemberExecute);
            OpenDialogCommand = new DelegateCommand(OnOpenDialogExecute);
            OpenDialogAttachmentsCommand = new DelegateCommand(OnOpenDialogAttachmentsExecute);
            OpenDialogEncryptionKeyListCommand = new DelegateCommand(OnOpenDialogEncryptionKeyListExecute);

            // Handlers run on the UI thread because they change bound properties and the Contacts
            // collection. Dispose must remove each of these subscriptions.
            EventAggregator.GetEvent<AvatarChangedEvent>().Subscribe(ProcessAvatarChangedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Subscribe(ProcessGroupProfileUpdatedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<EnterChatEncryptionEvent>().Subscribe(ProcessEnterChatEncryptionEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<PropertyListUpdatedEvent>().Subscribe(ProcessPropertyListUpdatedEvent, ThreadOption.UIThread);
        }

        public void Initialize(DialogModel model)
        {
            Dialog = Storage.DialogRepository.GetDialog(model.DialogId);

            CreationDate = CTime.ToDateTime(Dialog.Group.Ctime).ToShortDateString();
            // Notifications default to on unless the group property explicitly carries
            // EnableNotification. For example, no GroupProperty gives true, and a property with
            // EnableNotification false gives false.
            ShowNotifications = Dialog.HasGroupProperty ? (Dialog.GroupProperty.HasEnableNotification ? Dialog.GroupProperty.EnableNotification : true) : true;
            Model = model;

            // In an encrypted group, editing is allowed only when a local key with a key value
            // exists for the group's encryption stamp, because new titles and avatars are
            // encrypted with it.
            if (Model.IsEncrypted)
            {
                var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                var key = actionManager.GetEncryptionKey(Dialog.Did, Dialog.Group.EncryptionStamp.ToByteArray());
                CanEdit = (key != null && key.HasKey);
            }
            else
            {
                CanEdit = true;
            }

            // Add contacts to dialog
            var contactsList = Mapper.Map<IEnumerable<PBProfile>, IEnumerable<GroupContactModel>>(Storage.DialogRepository.GetContactList().Where((c) => Dialog.Group.Members.MemberList.Contains(c.Uid)));
            Contacts.AddRange(contactsList);

            // Adding myself to our chatlist
            var myselfAsContact = Mapper.Map<PBProfile, GroupContactModel>(Storage.GetProfile(0));
            myselfAsContact.CanDelete = false;
            Contacts.Items.Add(myselfAsContact);

            _isInitialized = true;
        }

        private async void UpdateNotificationSettings()
        {
            // Rebuilds GroupProperty with the group id and the new flag and saves it locally
            // before sending it to the server.
            Dialog = Dialog.ToBuilder().SetGroupProperty(Dialog.GroupProperty.ToBuilder().SetGid(Dialog.Did).SetEnableNotification(_showNotifications).Build()).Build();
            Storage.DialogRepository.UpdateDialog(Dialog);

            var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
            await actionManager.SetGroupPropertyAsync(Dialog.GroupProperty);
        }

        private void OpenUserProfile(ulong userId)
        {
            var navService = ServiceLocator.Current.GetInstance<INavigationService>();
            navService.Navigate("Profile", new NavigationParameters { { "ProfileId", userId } });
        }

        private void OnEditExecute()
        {
            // Keeps the current name so that OnSaveExecute can restore it.
            IsInEditMode = true;
            _oldDialogName = Model.DialogName;

            // If the dialog has no title of its own, the edit box starts empty rather than showing
            // the displayed name.
            if (!Dialog.HasTitle())
            {
                Model.DialogName = string.Empty;
            }
        }

        private async void OnSaveExecute(bool? isSave)
        {
            // Edit mode ends on both save and cancel.
            IsInEditMode = false;
            // A backup avatar image under a fixed key. A cancel may restore it, and it is deleted
            // at the end of either branch.
            var backupImage = Storage.ImageRepository.GetImage("../Assets/Avatars/backup.png");
            if (isSave.HasValue && isSave.Value)
            {
                var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                EncryptionKey encryptionKey = null;
                // The group key is fetched once and reused to encrypt both the title and the
                // avatar.
                if (Model.IsEncrypted)
                {
                    encryptionKey = actionManager.GetEncryptionKey(Dialog.Did, Dialog.Group.EncryptionStamp.ToByteArray());
                }

                if (Model.DialogName != _oldDialogName)
                {
                    // A changed name is sent only if it is not blank and is at most
                    // Limits.MaxGroupTitleLength long. A name of only spaces, for example, is
                    // reverted to the old name.
                    if (!String.IsNullOrWhiteSpace(Model.DialogName) &&
                        Model.DialogName.Length <= Limits.MaxGroupTitleLength)
                    {
                        byte[] name;
                        if (Model.IsEncrypted)
                        {
                            name = actionManager.SecurityService.Encrypt(Model.DialogName.GetBytes(), encryptionKey);
                        }
                        else
                        {
                            name = Model.DialogName.GetBytes();
                        }

                        // The title is sent as bytes, encrypted in an encrypted group. Dialog
                        // takes the new title only when the server reports success.
                        var result = await actionManager.SetGroupNameAsync(Dialog.Did, name);
                        if (result.Success)
                        {
                            Dialog = Dialog.ToBuilder().SetGroup(Dialog.Group.ToBuilder().SetTitle(ByteString.CopyFrom(name))).Build();
                        }
                    }
                    else
                    {
                        Model.DialogName = _oldDialogName;
                    }
                }

                if (Model.HasAvatar)
                {
                    // For a default avatar the image key switches to the dialog's own avatar URL.
                    var imageKey = AvatarResolver.Resolve(Dialog.Group);
                    if (AvatarResolver.IsDefault(Dialog.Group))
                    {
                        imageKey = AvatarResolver.GetAvatarUrl(Dialog.Did, false);
                    }

                    var image = Storage.ImageRepository.GetImage(imageKey);
                    // An image whose RemoteUrl equals its LocalUri is treated as a locally picked
                    // avatar that still needs uploading.
                    if (image.RemoteUrl == image.LocalUri)
                    {
                        var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                        // A fresh salted key is made for the avatar and its salt is stored in
                        // PBAvatar.EncryptionKey. If the upload returns no result, the local URIs
                        // go into the avatar record.
                        var avatarEncryptionKey = actionCenter.SecurityService.GenerateEncryptionKeyWithSalt();

                        var imageUri = image.LocalUri;
                        var imageThumbUri = image.ThumbLocalUri;

                        var uploadResult = await actionCenter.Client.UploadAvatarAsync(image, avatarEncryptionKey);
                        if (uploadResult.HasResult)
                        {
                            imageUri = uploadResult.Result.RemoteUrl;
                            imageThumbUri = uploadResult.Result.ThumbRemoteUrl;

                            Storage.ImageRepository.UpdateImage(uploadResult.Result);
                        }

                        var avatar = new PBAvatar.Builder
                        {
                            AvatarUrl = imageUri,
                            ThumbAvatarUrl = imageThumbUri,
                            EncryptionKey = ByteString.CopyFrom(avatarEncryptionKey.Salt)
                        }.Build();

                        byte[] avatarData;
                        // In an encrypted group, the whole serialized PBAvatar record is encrypted
                        // with the group key.
                        if (Model.IsEncrypted)
                        {
                            avatarData = actionManager.SecurityService.Encrypt(avatar.ToByteArray(), encryptionKey);
                        }
                        else
                        {
                            avatarData = avatar.ToByteArray();
                        }

                        var result = await actionCenter.SetGroupAvatarAsync(Dialog.Did, avatarData);
                        if (result.Success)
                        {
                            Dialog = Dialog.ToBuilder().SetGroup(Dialog.Group.ToBuilder().SetAvatar(ByteString.CopyFrom(avatarData))).Build();
                        }
                    }
                }

                // Saved and published even when a server call failed. Dialog then holds only the
                // changes that succeeded.
                Storage.DialogRepository.UpdateDialog(Dialog);
                EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Publish(new GroupProfileUpdatedEventArgs { SenderId = ViewId, Author = Storage.UserId, Group = Dialog.Group });
            }
            else
            {
                // Cancel: if the group changed elsewhere during editing, the stored dialog
                // replaces the edited values.
                if (_isProfileUpdated)
                {
                    _isProfileUpdated = false;
                    Rebind();
                }
                else
                {
                    // Otherwise the old name comes back. An unuploaded local avatar is restored
                    // from the backup if the group already had an avatar, or is deleted and
                    // replaced by the resolved avatar if it did not.
                    Model.DialogName = _oldDialogName;
                    if (Model.HasAvatar)
                    {
                        var imageKey = AvatarResolver.Resolve(Dialog.Group);
                        if (AvatarResolver.IsDefault(Dialog.Group))
                        {
                            imageKey = AvatarResolver.GetAvatarUrl(Dialog.Did, false);
                        }

                        var image = Storage.ImageRepository.GetImage(imageKey);
                        if (image.RemoteUrl == image.LocalUri)
                        {
                            // Restore from backup or delete if not exist
                            var avatar = Dialog.Group.HasAvatar ? Dialog.Group.Avatar : null;
                            if (avatar != null)
                            {
                                if (backupImage != null)
                                {
                                    Storage.ImageRepository.AddImage(backupImage.ToBuilder().SetLocalUri(imageKey).Build());
                                    Model.Rebind();
                                }
                            }
                            else
                            {
                                Storage.ImageRepository.DeleteImage(image);
                                Model.AvatarSource = AvatarResolver.Resolve(Dialog.Group);
                                Model.Rebind();
                            }
                        }
                    }
                }
            }

            // The backup is removed after either branch.
            if (backupImage != null)
            {
                Storage.ImageRepository.DeleteImage(backupImage);
            }
        }

        private async void OnLeaveDialogExecute()
        {
            var dialogResult = NotificationCenter.Notify(NotificationTypes.ConfirmDialogLeaveAction);
            // Only a Yes confirmation leaves the group.
            if (dialogResult == NotificationResult.Yes)
            {
                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                await actionCenter.LeaveGroupAsync(Dialog.Group.Gid);

                // After the server call, the own id is removed from the local member list, the
                // change is saved and published, and the page goes back.
                var builder = Dialog.Group.Members.ToBuilder();
                builder.MemberList.Remove(Storage.UserId);
                Dialog = Dialog.ToBuilder().SetGroup(Dialog.Group.ToBuilder().SetMembers(builder)).Build();

                Storage.DialogRepository.UpdateDialog(Dialog);
                EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Publish(new GroupProfileUpdatedEventArgs { SenderId = ViewId, Author = Storage.UserId, Group = Dialog.Group });

                var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
                navigationService.NavigateBack();
            }
        }

        private void OnShowAvatarExecute(bool? isEdit)
        {
            var navService = ServiceLocator.Current.GetInstance<INavigationService>();
            // Passes the dialog id and the edit flag to the Avatar page.
            navService.Navigate("Avatar", new NavigationParameters {{"ProfileId", Dialog.Did}, {"Edit", isEdit.Value}});
        }

        private async void OnDeleteDialogMemberExecute(GroupContactModel model)
        {
            // Entries with CanDelete false, such as the own entry, are ignored. The entry leaves
            // the view only after the server call returns.
            if (model.CanDelete)
            {
                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                await actionCenter.DeleteGroupMemberAsync(Dialog.Group.Gid, model.ContactId);
                Contacts.Items.Remove(model);

                // Removes the member id from Dialog's member list so that the stored record
                // matches the view.
                var builder = Dialog.Group.Members.ToBuilder();
                builder.MemberList.Remove(model.ContactId);
                Dialog = Dialog.ToBuilder().SetGroup(Dialog.Group.ToBuilder().SetMembers(builder)).Build();

                Storage.DialogRepository.UpdateDialog(Dialog);
                EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Publish(new GroupProfileUpdatedEventArgs { SenderId = ViewId, Author = Storage.UserId, Group = Dialog.Group });
            }
        }

        private void OnOpenDialogExecute()
        {
            // Asks other views to open this dialog's chat.
            EventAggregator.GetEvent<DialogSelectedEvent>().Publish(new DialogSelectedEventArgs { DialogId = Dialog.Did, SenderId = ViewId });
        }

        private void OnOpenDialogAttachmentsExecute()
        {
            OnNotImplementedExecute();
        }

        private void OnOpenDialogEncryptionKeyListExecute()
        {
            var navService = ServiceLocator.Current.GetInstance<INavigationService>();
            navService.Navigate("EncryptionKeyList", new NavigationParameters {{"DialogId", Dialog.Did}});
        }

        private void ProcessGroupProfileUpdatedEvent(GroupProfileUpdatedEventArgs args)
        {
            // Acts only on updates that pass IsProcess for this view and concern this group. The
            // dialog is reloaded from storage.
            if (args.IsProcess(ViewId) && args.Group.Gid == Dialog.Did)
            {
                Dialog = Storage.DialogRepository.GetDialog(Dialog.Did);
                // In edit mode the rebind is postponed and the flag makes a later cancel apply it.
                // Outside edit mode the flag is cleared and the rebind runs at once.
                _isProfileUpdated = IsInEditMode;

                if (!IsInEditMode)
                {
                    Rebind();
                }
            }
        }

        private void ProcessAvatarChangedEvent(ulong profileId)
        {
            // Points the model at this dialog's avatar URL when its avatar changes.
            if (Dialog.Did == profileId)
            {
                Model.AvatarSource = AvatarResolver.GetAvatarUrl(Dialog.Did, false);
                Model.Rebind();
            }
        }

        private void ProcessEnterChatEncryptionEvent(EnterChatEncryptionEventArgs args)
        {
            // Applies only when the message targets this dialog and lists the current user. The
            // dialog is reloaded, for its new encryption stamp, and CanEdit is recomputed.
            if (args.Message.Dest == Dialog.Did && args.Message.UidList.Contains(Storage.UserId))
            {
                Dialog = Storage.DialogRepository.GetDialog(Dialog.Did);

                // Check if we have encyption key
                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                var key = actionCenter.GetEncryptionKey(Dialog.Did, Dialog.Group.EncryptionStamp.ToByteArray());
                CanEdit = (key != null && key.HasKey);

                Rebind();
            }
        }

        private void ProcessPropertyListUpdatedEvent(PropertyListUpdatedEventArgs args)
        {
            if (args.Group != null && args.Group.Gid == Dialog.Did)
            {
                // Sets the field through SetProperty with the property name instead of the public
                // setter. The UI updates, but UpdateNotificationSettings is not called, so the
                // received value is not sent back.
                SetProperty(ref _showNotifications, args.Group.EnableNotification, "ShowNotifications");
            }
        }

        /// <summary>
        /// Maps Dialog onto Model and reconciles Contacts using counts only. With more entries than
        /// members, entries whose id is not in the member list are removed. With fewer, stored
        /// contacts in the member list that are not shown yet are added. For example, 5 shown
        /// against 3 members drops every shown entry outside those 3.
        /// </summary>
        private void Rebind()
        {
            Mapper.Map(Dialog, Model);

            if (Contacts.Count != Dialog.Group.Members.MemberCount)
            {
                if (Contacts.Count > Dialog.Group.Members.MemberCount)
                {
                    var departed = Contacts.Where((c) => !Dialog.Group.Members.MemberList.Contains(c.ContactId)).ToList();
                    foreach (var c in departed)
                    {
                        Contacts.Items.Remove(c);
                    }
                }
                else
                {
                    var missed = Storage.DialogRepository.GetContactList().Where((c1) => Dialog.Group.Members.MemberList.Contains(c1.Uid) && !Contacts.Select((c2) => c2.ContactId).Contains(c1.Uid));
                    foreach (var c in missed)
                    {
                        Contacts.Items.Add(Mapper.Map<PBProfile, GroupContactModel>(c));
                    }
                }
            }

            Model.Rebind();
        }

        /// <summary>
        /// Removes the four subscriptions made in the constructor so that these handlers stop
        /// running for this instance.
        /// </summary>
        public void Dispose()
        {
            EventAggregator.GetEvent<AvatarChangedEvent>().Unsubscribe(ProcessAvatarChangedEvent);
            EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Unsubscribe(ProcessGroupProfileUpdatedEvent);
            EventAggregator.GetEvent<EnterChatEncryptionEvent>().Unsubscribe(ProcessEnterChatEncryptionEvent);
            EventAggregator.GetEvent<PropertyListUpdatedEvent>().Unsubscribe(ProcessPropertyListUpdatedEvent);
        }
    }
}
