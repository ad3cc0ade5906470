/*
 * Backs a dialog's header: the encryption switch, the encryption key popup, the add-participant
 * popup and navigation to the dialog's profile or key list. Rebind reloads the dialog from storage
 * into Model. It then recomputes CanAddUser and CanEncrypt, copies the encryption flag without
 * prompting, rebuilds the list of contacts that can be added, and re-queries every command's
 * CanExecute. Event handlers, all run on the UI thread, either call Rebind or change only the
 * dialog name or encryption flag. Toggling encryption goes through ActionCenter and publishes
 * EncryptionEnabledEvent, which other header instances take in through
 * ProcessEncryptionEnabledEvent.
 */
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
using CommonServiceLocator;
using MyToolkit.Collections;
using Prism.Commands;
using Prism.Events;
using Prism.Regions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace CyraTor.Infrastructure.ViewModels {
    public class DialogHeaderPageViewModel : DialogDependentViewModel<DialogModel> {
        public DialogHeaderPageViewModel()
            : base() {
            AddParticipantPopup = new SlimContactListViewModel();
            // The CanExecute predicates read Model and CanEncrypt each time they are queried. WPF
            // re-queries them only when UpdateCommands raises CanExecuteChanged, which Rebind does
            // as its last step.
            OpenKeyListWindowCommand = new DelegateCommand(OnOpenKeyListWindowExecute,
                                                        () => Model.IsPrivate);
            TurnEncryptionCommand = new DelegateCommand(OnTurnEncryptionExecute,
                                                        () => CanEncrypt);
            AddUserToDialogCommand = new DelegateCommand(OnAddUserToDialogExecute,
                                                        () => !Model.IsReadOnly);
            OpenDialogProfileCommand = new DelegateCommand(OnOpenDialogProfileExecute,
                                                        () => !Model.IsReadOnly);
            // The popup can open to change encryption when CanEncrypt holds, or just to view the
            // key of an encrypted dialog that is not read-only.
            OpenEncryptionPopupCommand = new DelegateCommand(OnOpenEncryptionPopupExecute,
                                                        () => CanEncrypt || (Model.IsEncrypted && !Model.IsReadOnly));

            // ThreadOption.UIThread lets every handler below change bound properties and the
            // popup's contact collection directly.
            EventAggregator.GetEvent<ProfileUpdatedEvent>().Subscribe(ProcessProfileUpdatedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Subscribe(ProcessGroupProfileUpdatedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<OpenEncriptionPopupEvent>().Subscribe(ProcessOpenEncriptionPopupEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<UserListUpdatedEvent>().Subscribe(ProcessUserListUpdatedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<EncryptionEnabledEvent>().Subscribe(ProcessEncryptionEnabledEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<EnterChatEncryptionEvent>().Subscribe(ProcessEnterChatEncryptionEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<ContactSelectedEvent>().Subscribe(ProcessContactSelectedEvent, ThreadOption.UIThread);
        }

        #region properties
        private bool _isEncrypted;
        public bool IsEncrypted {
            get { return _isEncrypted; }
            set {
                // Whenever the current value is true, the user is asked to confirm before any
                // change, and a No answer leaves the field as it was. Code that must not prompt,
                // such as Rebind and ProcessEncryptionEnabledEvent, writes _isEncrypted through
                // SetProperty instead.
                if (_isEncrypted && NotificationCenter.Notify(NotificationTypes.ConfirmEncryptionTurnOffAction) == NotificationResult.No) {
                }
                else
                    SetProperty(ref _isEncrypted, value);
            }
        }

        private bool _canAddUser;
        public bool CanAddUser {
            get { return _canAddUser; }
            set { SetProperty(ref _canAddUser, value); }
        }

        private bool _canEncrypt;
        public bool CanEncrypt {
            get { return _canEncrypt; }
            set { SetProperty(ref _canEncrypt, value); }
        }

        /// <summary>
        /// Holds candidate contacts for the add-user action. Rebind clears and refills it, and
        /// OnAddUserToDialogExecute removes each contact once it has been added.
        /// </summary>
        public SlimContactListViewModel AddParticipantPopup { get; set; }



        private bool _isEncryptionPopupOpened;
        public bool IsEncryptionPopupOpened {
            get { return _isEncryptionPopupOpened; }
            set {
                if (SetProperty(ref _isEncryptionPopupOpened, value)) {
                }
            }
        }

        /// <summary>
        /// Rebind replaces this with a fresh EncryptionKeyModel for the current DialogId. The popup
        /// handlers then load a concrete key into that instance through Rebind(key).
        /// </summary>
        private EncryptionKeyModel _encryptionKeyPopup;

        public EncryptionKeyModel EncryptionKeyPopup {
            get { return _encryptionKeyPopup; }
            set { SetProperty(ref _encryptionKeyPopup, value); }
        }

        private ContactModel _selectedContact;
        public ContactModel SelectedContact {
            get { return _selectedContact; }
            set { SetProperty(ref _selectedContact, value); }
        }

        #endregion

        public ICommand ScanQRCodeCommand { get; private set; }
        public ICommand OpenKeyListWindowCommand { get; private set; }
        public ICommand OpenEncryptionPopupCommand { get; private set; }
        public ICommand TurnEncryptionCommand { get; private set; }
        public ICommand AddUserToDialogCommand { get; private set; }
        public ICommand OpenDialogProfileCommand { get; private set; }


        /// <summary>
        /// Each of the five commands built in the constructor is a DelegateCommand, so every cast
        /// here succeeds.
        /// </summary>
        private void UpdateCommands() {
            (OpenKeyListWindowCommand as DelegateCommand).RaiseCanExecuteChanged();
            (OpenDialogProfileCommand as DelegateCommand).RaiseCanExecuteChanged();
            (OpenEncryptionPopupCommand as DelegateCommand).RaiseCanExecuteChanged();
            (AddUserToDialogCommand as DelegateCommand).RaiseCanExecuteChanged();
            (TurnEncryptionCommand as DelegateCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Closes the popup first so it is not left open over the key list page, which receives the
        /// dialog id.
        /// </summary>
        private void OnOpenKeyListWindowExecute() {
            IsEncryptionPopupOpened = false;
            ServiceLocator.Current.GetInstance<INavigationService>().Navigate("EncryptionKeyList", new NavigationParameters { { "DialogId", Model.DialogId } });
        }

        private void OnScanQRCodeExecuted() {
            OnNotImplementedExecute();
        }

        /// <summary>
        /// Toggles the popup. A key is fetched only when the popup is opening and the dialog has
        /// been encrypted before; otherwise the popup shows whatever its model already holds.
        /// </summary>
        private void OnOpenEncryptionPopupExecute() {
            IsEncryptionPopupOpened = !IsEncryptionPopupOpened;

            if (IsEncryptionPopupOpened) {
                if (Model.WasEncrypted) {
                    ActionCenter actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                    EncryptionKey encryptionKey = actionManager.GetEncryptionKey(DialogId);
                    EncryptionKeyPopup.Rebind(encryptionKey);
                }
            }
        }

        /// <summary>
        /// Acts only for private dialogs whose bound IsEncrypted no longer matches Model. Model is
        /// updated before the await, so a second invocation during the call finds both equal and
        /// does nothing. The returned key is loaded into the popup, and the event carries ViewId as
        /// sender so the other views can sync.
        /// </summary>
        private async void OnTurnEncryptionExecute() {
            if (Model.IsPrivate && Model.IsEncrypted != IsEncrypted) {
                Model.IsEncrypted = IsEncrypted;
                ActionCenter actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                var key = await actionManager.TurnEncryption(DialogId, Model.IsEncrypted);
                EncryptionKeyPopup.Rebind(key);
                EventAggregator.GetEvent<EncryptionEnabledEvent>().Publish(new EncryptionEnabledEventArgs {
                    SenderId = ViewId,
                    DialogId = Model.DialogId,
                    IsEnabled = Model.IsEncrypted
                });
            }
        }

        /// <summary>
        /// Does nothing in create mode. A private dialog navigates by its id, while a group passes
        /// the whole Model to the group profile page.
        /// </summary>
        private void OnOpenDialogProfileExecute() {
            if (!IsInCreateMode) {
                INavigationService navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
                if (Model.IsPrivate)
                    navigationService.Navigate("Profile", new NavigationParameters { { "ProfileId", Model.DialogId } });
                else
                    navigationService.Navigate("GroupProfile", new NavigationParameters { { "Contact", Model } });
            }
        }

        /// <summary>
        /// Adds the selected contact to the group. Only a group without a title gets its name
        /// regenerated from the returned group. The contact leaves the candidate list, and the
        /// selection is cleared whether or not a result came back.
        /// </summary>
        private async void OnAddUserToDialogExecute() {
            if (SelectedContact != null) {
                ActionCenter actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                var result = await actionManager.JoinGroupAsync(DialogId, SelectedContact.ContactId);
                if (result.HasResult && !result.Result.HasTitle) {
                    UpdateDialogName(result.Result);
                }
                AddParticipantPopup.Contacts.Items.Remove(SelectedContact);
                SelectedContact = null;
            }
        }

        /// <summary>
        /// Receives the encryption stamp of an undecrypted message from the message list. It loads
        /// the key matching that stamp, then opens the popup. No dialog id is checked here.
        /// </summary>
        private void ProcessOpenEncriptionPopupEvent(byte[] stamp) {
            ActionCenter actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
            EncryptionKey encryptionKey = actionManager.GetEncryptionKey(DialogId, stamp);
            EncryptionKeyPopup.Rebind(encryptionKey);
            IsEncryptionPopupOpened = true;
        }

        /// <summary>
        /// There are three cases. The first is this private dialog's own profile: the encryption
        /// flags are refreshed, WasEncrypted is set once a key update arrives with encryption on,
        /// and the view is rebound. The second is create mode, where the name is regenerated. The
        /// third is an untitled group that contains the updated user, where the name is regenerated
        /// because it is built from member profiles.
        /// </summary>
        private void ProcessProfileUpdatedEvent(ProfileUpdatedEventArgs args) {
            if (DialogId == args.Profile.Uid) {
                Model.IsEncrypted = args.IsEncrypted;
                if (args.IsEncrypted && args.IsEncryptionKeyUpdated) {
                    if (!Model.WasEncrypted)
                        Model.WasEncrypted = true;
                }
                Rebind();
            }
            else if (IsInCreateMode) {
                UpdateCreateDialogName();
            }
            else if (!Model.IsPrivate) {
                ATDialog dialog = Storage.DialogRepository.GetDialog(DialogId);
                if (!dialog.HasTitle() && dialog.Group.HasMembers && dialog.Group.Members.MemberList.Contains(args.Profile.Uid))
                    UpdateDialogName(dialog.Group);
            }
        }

        private void ProcessGroupProfileUpdatedEvent(GroupProfileUpdatedEventArgs args) {
            if (DialogId == args.Group.Gid) {
                Rebind();
            }
        }

        /// <summary>
        /// Rebinds unconditionally, because CanEncrypt and the candidate contacts both depend on
        /// the Contacts user list.
        /// </summary>
        private void ProcessUserListUpdatedEvent(UserListUpdatedEventArgs args) {
            Rebind();
        }

        private void ProcessEncryptionEnabledEvent(EncryptionEnabledEventArgs args) {
            // Writes the field directly so the setter's confirmation prompt is not shown for a
            // change made elsewhere.
            if (args.IsProcess(ViewId) && args.DialogId == DialogId && Model.IsPrivate) {
                Model.IsEncrypted = args.IsEnabled;
                SetProperty(ref _isEncrypted, Model.IsEncrypted, "IsEncrypted");
            }
        }

        private void ProcessEnterChatEncryptionEvent(EnterChatEncryptionEventArgs args) {
            // Rebinds only when the key entry targets this dialog and lists the current user.
            if (args.Message.Dest == DialogId && args.Message.UidList.Contains(Storage.UserId)) {
                Rebind();
            }
        }

        private void ProcessContactSelectedEvent(ContactSelectedEventArgs args) {
            if (!args.IsShowDialog && IsInCreateMode) {
                UpdateCreateDialogName();
            }
        }

        private void UpdateCreateDialogName() {
            ATDialog dialog = Storage.DialogRepository.GetDialog(DialogId);
            UpdateDialogName(dialog.Group);
        }

        /// <summary>
        /// A null group leaves the current name unchanged.
        /// </summary>
        private void UpdateDialogName(PBGroup group) {
            if (group != null) {
                GroupNameResolver resolver = ServiceLocator.Current.GetInstance<GroupNameResolver>();
                Model.DialogName = resolver.Resolve(group);
            }
        }

        /// <summary>
        /// The popup model is recreated before anything else, because handlers call
        /// EncryptionKeyPopup.Rebind on it. The flags are computed from the freshly mapped Model.
        /// If CanAddUser is false (private, read-only or create mode), the candidate list stays
        /// empty.
        /// </summary>
        protected override void Rebind() {
            EncryptionKeyPopup = new EncryptionKeyModel(DialogId);
            ATDialog dialog = Storage.DialogRepository.GetDialog(DialogId);
            Model = Mapper.Map<ATDialog, DialogModel>(dialog);
            CanAddUser = !Model.IsPrivate && !Model.IsReadOnly && !IsInCreateMode;
            // Encryption requires a dialog that is not a system dialog, is not read-only, and
            // whose id is in the Contacts user list.
            CanEncrypt = !Model.IsSystem && !Model.IsReadOnly && Storage.GetUserList(PBUserListId.Contacts).Contains(DialogId);
            SetProperty(ref _isEncrypted, Model.IsEncrypted, "IsEncrypted");
            Model.Rebind();
            AddParticipantPopup.ContactFilter = string.Empty;
            AddParticipantPopup.Contacts.Items.Clear();
            if (CanAddUser) {
                // Candidates are contacts other than uid 911 that are not already group members
                // and are in the Contacts user list.
                var contacts = Mapper.Map<IEnumerable<ContactModel>>(Storage.DialogRepository.GetContactList().Where(c => c.Uid != 911ul && !dialog.Group.Members.MemberList.Contains(c.Uid) && Storage.GetUserList(PBUserListId.Contacts).Contains(c.Uid)));
                AddParticipantPopup.Contacts.AddRange(contacts);
            }
            // Runs last so that CanExecute sees the new Model and CanEncrypt.
            UpdateCommands();
        }

    }
}
