/*
 * Drives a page where the user builds a new dialog by ticking contacts. A DialogSelectedEvent
 * carrying a system-created id makes that stored dialog the working dialog, loads the user's
 * contacts and subscribes to four update events. Each tick, or the select-all switch, rewrites the
 * working dialog's member list in storage and fills Dialogs with existing dialogs that already
 * have those members. Picking one of them, cancelling, or a DialogCreatedEvent ends in
 * OnCancelExecute, which undoes those four subscriptions, deletes the working dialog and asks for
 * the Dialogs view.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CyraTor.Data.Extensions;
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

namespace CyraTor.Infrastructure.ViewModels
{
    public class CreateDialogPageViewModel : ContactListBaseViewModel
    {
        /// <summary>
        /// Id of the stored working dialog; member edits, select-all and cancel all look the dialog
        /// up again by this id.
        /// </summary>
        private ulong _dialogId;
        private bool _canSelectAll;
        private bool _isSelectAll;
        private DialogModel _selectedDialog;

        public ulong DialogId
        {
            get { return _dialogId; }
            set
            {
                // CanSelectAll is recomputed only when the id actually changes, and is true only
                // for ATDialogExtensions.GroupDialog.
                if (SetProperty(ref _dialogId, value))
                {
                    CanSelectAll = _dialogId == ATDialogExtensions.GroupDialog;
                }
            }

        }

        public bool CanSelectAll
        {
            get { return _canSelectAll; }
            private set { SetProperty(ref _canSelectAll, value); }
        }

        public bool IsSelectAll
        {
            get { return _isSelectAll; }
            set
            {
                // Only a real change runs the update, so assigning the same value again neither
                // touches storage nor publishes.
                if (SetProperty(ref _isSelectAll, value))
                {
                    var dialog = Storage.DialogRepository.GetDialog(DialogId);
                    var buider = dialog.Group.Members.ToBuilder();

                    // ToList turns the items into a List so its ForEach can be used; every contact
                    // then gets the new flag.
                    Contacts.Items.ToList().ForEach(contact =>
                    {
                        contact.IsSelected = _isSelectAll;

                        if (contact.IsSelected)
                        {
                            // The Contains checks keep ids unique and remove only ids that are
                            // present. Example: members {A, B}, contacts B and C, select-all on
                            // gives {A, B, C}; off gives {A}.
                            if (!buider.MemberList.Contains(contact.ContactId))
                            {
                                buider.AddMember(contact.ContactId);
                            }
                        }
                        else
                        {
                            if (buider.MemberList.Contains(contact.ContactId))
                            {
                                buider.MemberList.Remove(contact.ContactId);
                            }
                        }
                    });


                    // The protocol buffer messages are immutable, so the members, group and dialog
                    // are each rebuilt through builders and the new dialog is stored.
                    dialog = dialog.ToBuilder().SetGroup(dialog.Group.ToBuilder().SetMembers(buider)).Build();
                    Storage.DialogRepository.UpdateDialog(dialog);

                    // Listeners get the current user's id here, not the id of a contact.
                    EventAggregator.GetEvent<ContactSelectedEvent>().Publish(new ContactSelectedEventArgs { Id = Storage.UserId, IsShowDialog = false });
                }
            }
        }

        public DialogModel SelectedDialog
        {
            get { return _selectedDialog; }
            set
            {
                // Only a non-null selection acts; the id is read first, then the page is torn
                // down, then the chosen dialog is announced with this view as sender.
                if (SetProperty(ref _selectedDialog, value))
                {
                    if (_selectedDialog != null)
                    {
                        var dialogId = _selectedDialog.DialogId;

                        OnCancelExecute();

                        EventAggregator.GetEvent<DialogSelectedEvent>().Publish(new DialogSelectedEventArgs { DialogId = dialogId, SenderId = ViewId });
                    }
                }
            }
        }

        public ObservableCollectionView<DialogModel> Dialogs { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand SelectContactCommand { get; private set; }

        public ICommand ShowProfileCommand { get; private set; }

        #region Constructor
        public CreateDialogPageViewModel()
        {
            // Candidate dialogs are sorted by name, contacts by first name.
            Dialogs = new ObservableCollectionView<DialogModel>
            {
                Order = entry => entry.DialogName
            };

            Contacts.Order = entry => entry.ContactFirstName;

            CancelCommand = new DelegateCommand(OnCancelExecute);
            SelectContactCommand = new DelegateCommand<ContactModel>(OnSelectContactExecute);
            ShowProfileCommand = new DelegateCommand<ContactModel>(OnShowProfileExecute);

            // Subscribe to events
            EventAggregator.GetEvent<DialogSelectedEvent>().Subscribe(ProcessDialogSelectedEvent, ThreadOption.UIThread);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Contacts are cleared before IsSelectAll is reset, so if that setter runs it finds no
        /// contacts and only stores the dialog unchanged. It reads the dialog from storage, so it
        /// must run before the delete below.
        /// </summary>
        private void OnCancelExecute()
        {
            Dialogs.Items.Clear();

            Contacts.IsTracking = false;
            Contacts.Items.Clear();

            IsSelectAll = false;

            EventAggregator.GetEvent<DialogCreatedEvent>().Unsubscribe(ProcessDialogCreatedEvent);
            EventAggregator.GetEvent<ProfileUpdatedEvent>().Unsubscribe(ProcessProfileUpdatedEvent);
            EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Unsubscribe(ProcessGroupProfileUpdatedEvent);
            EventAggregator.GetEvent<UserListUpdatedEvent>().Unsubscribe(ProcessUserListUpdatedEvent);

            var dialog = Storage.DialogRepository.GetDialog(DialogId);
            Storage.DialogRepository.DeleteDialog(dialog);
            
            EventAggregator.GetEvent<ShowViewEvent>().Publish(new ShowViewEventArgs { SenderId = ViewId, ViewType = ViewTypes.Dialogs });
        }

        /// <summary>
        /// The contact's IsSelected flag decides whether its id is added to or removed from the
        /// working dialog's members; unlike select-all, the add has no duplicate check.
        /// </summary>
        private void OnSelectContactExecute(ContactModel contact)
        {
            var dialog = Storage.DialogRepository.GetDialog(DialogId);
            var b = dialog.Group.Members.ToBuilder();

            if (contact.IsSelected)
            {
                b.AddMember(contact.ContactId);
            }
            else
            {
                b.MemberList.Remove(contact.ContactId);
            }

            dialog = dialog.ToBuilder().SetGroup(dialog.Group.ToBuilder().SetMembers(b)).Build();
            Storage.DialogRepository.UpdateDialog(dialog);

            // Probably dialog members has bee modified so update the view
            // (i.e todialog appears or group dialog is reborn etc.)
            Dialogs.Items.Clear();

            // With exactly two members this looks for an existing one-to-one dialog. Example:
            // members {me, X} finds the first dialog whose Did is X and that has both a profile
            // and a message. Only the first member other than the user is tried, because of the
            // break.
            if (dialog.Group.Members.MemberCount == 2)
            {
                foreach (var member in dialog.Group.Members.MemberList)
                {
                    if (member != Storage.UserId) // a system message can also be located in this dialog
                    {
                        var peerDialog = Storage.DialogRepository.GetDialogList().Where(d => d.Did == member && d.HasProfile && d.HasMessage).FirstOrDefault();
                        if (peerDialog != null)
                        {
                            Dialogs.Items.Add(Mapper.Map<ATDialog, DialogModel>(peerDialog));
                        }

                        break;
                    }
                }
            }
            else if (dialog.Group.Members.MemberCount > 2)
            {
                var groups = Storage.DialogRepository.GetDialogList().Where(d =>
                                        d.HasGroup && d.Group.HasMembers
                                        && d.Group.Members.MemberCount == dialog.Group.Members.MemberCount
                                        && d.Group.Members.MemberList.Except(dialog.Group.Members.MemberList).Count() == 0);
                var peerDialogs = groups.ToList();
                if (peerDialogs.Count > 0)
                {
                    Dialogs.AddRange(Mapper.Map<IEnumerable<ATDialog>, IEnumerable<DialogModel>>(peerDialogs));
                }
            }

            // Notify target view models
            EventAggregator.GetEvent<ContactSelectedEvent>().Publish(new ContactSelectedEventArgs { Id = contact.ContactId, IsShowDialog = false });
        }

        /// <summary>
        /// The shell view model's profile command is run only when it reports that it can run for
        /// this contact id.
        /// </summary>
        private void OnShowProfileExecute(ContactModel contact)
        {
            var instance = ServiceLocator.Current.GetInstance<AppShellViewModel>();
            if (instance.Commands.ShowUserProfileCommand.CanExecute(contact.ContactId))
            {
                instance.Commands.ShowUserProfileCommand.Execute(contact.ContactId);
            }
        }

        /// <summary>
        /// Only system-created dialog ids are handled; any other selection is ignored by this page.
        /// </summary>
        private void ProcessDialogSelectedEvent(DialogSelectedEventArgs args)
        {
            if (args.DialogId.IsSystemCreated())
            {
                DialogId = args.DialogId;
                
                // Only for id 903 a new key is generated and added to the dialog with the current
                // user marked as having entered it. The group's encryption stamp is set to the
                // same stamp, so the group and the key point to each other.
                if (DialogId == 903ul)
                {
                    var dialog = Storage.DialogRepository.GetDialog(DialogId);
                    var securityService = ServiceLocator.Current.GetInstance<ISecurityService>();

                    // Generate the security key and default encryption key, it is stored as encrypted in the profile
                    var key = securityService.GenerateEncryptionKey();
                    var stamp = ByteString.CopyFrom(key.Stamp);
                    var dbuilder = dialog.ToBuilder();

                    dbuilder.AddKey(new ATEncryptionKey.Builder { Key = key.ToString(), Stamp = stamp, Ctime = CTime.FromDateTime(key.CTime) }
                                        // Group is open so accept encrypted conversation automatically
                                        .AddEncryptionKeyEnteredMember(Storage.UserId)
                                    );

                    dbuilder.SetGroup(dialog.Group.ToBuilder().SetEncryptionStamp(stamp));

                    dialog = dbuilder.Build();
                    Storage.DialogRepository.UpdateDialog(dialog);
                }

                // Tracking is switched on before the contacts are added; OnCancelExecute switches
                // it off again.
                Contacts.IsTracking = true;

                // Only profiles whose uid is in the user's Contacts list are shown.
                var contacts = Mapper
                                .Map<IEnumerable<CyraTor.Protocol.Application.PBProfile>, IEnumerable<UserProfileModel>>(
                                                    Storage.DialogRepository.GetContactList().Where(c =>
                                                                c.Uid != 911ul // Exclude the system contact
                                                                && Storage.GetUserList(PBUserListId.Contacts).Contains(c.Uid))); // Exclude not my contacts eg {__default__}
                Contacts.AddRange(contacts);

                // These four subscriptions are paired with the four Unsubscribe calls in
                // OnCancelExecute.
                EventAggregator.GetEvent<DialogCreatedEvent>().Subscribe(ProcessDialogCreatedEvent, ThreadOption.UIThread);
                EventAggregator.GetEvent<ProfileUpdatedEvent>().Subscribe(ProcessProfileUpdatedEvent, ThreadOption.UIThread);
                EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Subscribe(ProcessGroupProfileUpdatedEvent, ThreadOption.UIThread);
                EventAggregator.GetEvent<UserListUpdatedEvent>().Subscribe(ProcessUserListUpdatedEvent, ThreadOption.UIThread);
            }
        }

        /// <summary>
        /// OnCancelExecute does not reset DialogId, so the check below still sees the page's id. A
        /// created dialog whose id equals the user's own id is not selected.
        /// </summary>
        private void ProcessDialogCreatedEvent(ulong dialogId)
        {
            OnCancelExecute();

            if (DialogId == ATDialogExtensions.GroupDialog || DialogId == 903ul)
            {
                if (dialogId != Storage.UserId)
                {
                    EventAggregator.GetEvent<DialogSelectedEvent>().Publish(new DialogSelectedEventArgs { DialogId = dialogId, SenderId = ViewId });
                }
            }
        }

        /// <summary>
        /// The base handling runs first, then the same update is applied to the candidate Dialogs.
        /// </summary>
        protected override void ProcessProfileUpdatedEvent(ProfileUpdatedEventArgs args)
        {
            base.ProcessProfileUpdatedEvent(args);

            ProcessProfileUpdatedEvent(args, Dialogs);
        }

        private void ProcessGroupProfileUpdatedEvent(GroupProfileUpdatedEventArgs args)
        {
            ProcessGroupProfileUpdatedEvent(args, Dialogs);
        }
        #endregion
    }
}
