/*
 * Backs a dialog's message list: an observable collection of MessageModel plus a map from user id
 * to ContactModel for message authors. Rebind reloads messages from storage. Outside create mode
 * it also marks received messages as read, sends one read notification and fills Members,
 * subscribing to group members' PropertyChanged so their messages re-render. UI-thread event
 * handlers append new messages, update statuses, clear the list, and refresh encrypted messages
 * when someone enters a chat key. Opening the key popup for an undecrypted message publishes that
 * message's encryption stamp for the header view model.
 */
using CyraTor.Data.Mapping.Resolvers;
using CyraTor.Infrastructure.Events;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Models;
using CyraTor.Protocol.Application;
using AutoMapper;
using CommonServiceLocator;
using Org.BouncyCastle.Utilities;
using Prism.Commands;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CyraTor.Data.Repositories;
using CyraTor.Data.Extensions;

namespace CyraTor.Infrastructure.ViewModels {
    public class DialogPageViewModel : DialogDependentViewModel<DialogModel> {
        public DialogPageViewModel() {
            OpenEncriptionPopupCommand = new DelegateCommand<MessageModel>(OnOpenEncriptionPopupExecute);
            Messages = new ObservableCollection<MessageModel>();
            Members = new Dictionary<ulong, ContactModel>();

            EventAggregator.GetEvent<DialogClearedEvent>().Subscribe(ProcessDialogClearedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<NewMessageEvent>().Subscribe(ProcessNewMessageEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<MessageStatusUpdatedEvent>().Subscribe(ProcessMessageStatusUpdatedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<EnterChatEncryptionEvent>().Subscribe(ProcessEnterChatEncryptionEvent, ThreadOption.UIThread);
        }
        #region properties
        public ICommand OpenEncriptionPopupCommand { get; private set; }

        public ObservableCollection<MessageModel> Messages { get; private set; }
        /// <summary>
        /// Keyed by user id. A private dialog holds only the peer's profile, with no change
        /// handler; a group holds members and other authors, each with MemberPropertyChanged
        /// attached.
        /// </summary>
        public Dictionary<ulong, ContactModel> Members { get; private set; }
        #endregion

        private void OnOpenEncriptionPopupExecute(RoutedEventArgs args) {
            OnOpenEncriptionPopupExecute(args.OriginalSource as MessageModel);
        }

        /// <summary>
        /// Ignores null or already decrypted items. The stamp is read from the stored message, not
        /// from the view model.
        /// </summary>
        private void OnOpenEncriptionPopupExecute(MessageModel item) {
            if (item != null && !item.Content.IsDecrypted) {
                ATMessage message = Storage.GetMessage(DialogId, item.MessageId);
                EventAggregator.GetEvent<OpenEncriptionPopupEvent>().Publish(message.Message.EncryptionStamp.ToByteArray());
            }
        }


        private void ProcessDialogClearedEvent(DialogClearedEventArgs args) {
            if (DialogId == args.Dialog.Did) {
                Messages.Clear();
            }
        }

        /// <summary>
        /// Appends the mapped message. A read notification, stamped with the message's own Ctime,
        /// is sent only for messages written by someone other than the current user.
        /// </summary>
        private void ProcessNewMessageEvent(ATMessage message) {
            if (message.IsInDialog(DialogId)) {
                Messages.Add(Mapper.Map<ATMessage, MessageModel>(message));
                ActionCenter actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                if (message.Message.AuthorId != actionCenter.ShellContext.UserId) {
                    actionCenter.SendMessageReadNotification(DialogId, message.Message.IsPrivate, message.Message.Ctime);
                }
            }
        }

        /// <summary>
        /// Only messages of this dialog whose ids are listed are touched. Received, Read and
        /// Deleted are copied onto them, and any other status is ignored.
        /// </summary>
        private void ProcessMessageStatusUpdatedEvent(MessageStatusUpdatedEventArgs args) {
            if (DialogId == args.DialogId) {
                var messages = Messages.Where<MessageModel>(m => args.Messages.Contains(m.MessageId));
                foreach (var message in messages) {
                    switch (args.Status) {
                        case MessageStatus.Received:
                        case MessageStatus.Read:
                            message.MessageStatus = args.Status;
                            break;
                        case MessageStatus.Deleted:
                            message.MessageStatus = args.Status;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// For a private dialog, canDecrypt means the peer (the dialog id) has entered the key. For
        /// a group it means every member has. For example, members {1,2,3} against entered {1,2}
        /// leaves {3} after Except, so the result is false.
        /// </summary>
        private void ProcessEnterChatEncryptionEvent(EnterChatEncryptionEventArgs args) {
            if (DialogId == args.Message.Dest) {
                bool canDecrypt = false;
                if (args.Message.IsPrivate) {
                    canDecrypt = args.EncryptionKey.EncryptionKeyEnteredMemberList.Contains(DialogId);
                }
                else {
                    ATDialog dialog = Storage.DialogRepository.GetDialog(DialogId.ToString());
                    if (dialog.HasGroup) {
                        canDecrypt = !dialog.Group.Members.MemberList.Except(args.EncryptionKey.EncryptionKeyEnteredMemberList).Any();
                    }
                }

                if (canDecrypt) {
                    // Only TurnOnEncryption messages that carry a key with the same stamp are
                    // reset.
                    var items = Messages.Where(m => m.HasKey == true && m.MessageType == MessageType.TurnOnEncryption && Arrays.AreEqual(m.Stamp, args.Message.EncryptionStamp.ToByteArray()));
                    foreach (var item in items) {
                        item.ResetEncryptionKey();
                    }
                }
                ActionCenter actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                // This runs independently of canDecrypt: once the current user has entered the
                // key, undecrypted messages with that stamp are refreshed.
                if (args.EncryptionKey.EncryptionKeyEnteredMemberList.Contains(actionCenter.ShellContext.UserId)) {
                    var undecrypted = Messages.Where(m => !m.Content.IsDecrypted && Arrays.AreEqual(m.Stamp, args.Message.EncryptionStamp.ToByteArray()));
                    foreach (var model in undecrypted) {
                        ATMessage stored = actionCenter.Storage.GetMessage(DialogId, model.MessageId);
                        // Maps into the existing instance, so the collection keeps the same
                        // objects and their bindings.
                        Mapper.Map<ATMessage, MessageModel>(stored, model);
                    }
                }
            }
        }

        /// <summary>
        /// Handlers are detached before Members is cleared, so discarded contacts no longer trigger
        /// re-rendering. In create mode, only the messages and Model are reloaded.
        /// </summary>
        protected override void Rebind() {
            Messages.Clear();
            foreach (var member in Members.Values) {
                member.PropertyChanged -= MemberPropertyChanged;
            }
            Members.Clear();
            ATDialog dialog = Storage.DialogRepository.GetDialog(DialogId);
            Model = Mapper.Map<ATDialog, DialogModel>(dialog);
            Messages.AddRange(Mapper.Map<IEnumerable<ATMessage>, IEnumerable<MessageModel>>(Storage.GetMessageList(DialogId)));

            if (!IsInCreateMode) {
                ActionCenter actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                Model.IsUnread = false;
                actionCenter.ProcessMarkAsReadAction(Model.DialogId, Model.IsPrivate, Model.IsUnread);
                // Collects received messages written by others. They all become Read locally, and
                // a single notification stamped with the current time is sent for them.
                var list = Messages.Where(m => m.MessageStatus == MessageStatus.Received && m.AuthorId != actionCenter.ShellContext.UserId).ToList();
                if (list.Count > 0) {
                    foreach (var message in list) {
                        message.MessageStatus = MessageStatus.Read;
                    }
                    actionCenter.SendMessageReadNotification(DialogId, dialog.HasProfile, CTime.CTNow);
                }
                if (dialog.HasProfile) {
                    Members.Add(dialog.Profile.Uid, Mapper.Map<PBProfile, ContactModel>(dialog.Profile));
                }
                else {
                    // Starts with contacts that are group members, then looks up authors who are
                    // neither the current user nor already present. Lookups that return null are
                    // skipped.
                    var members = Mapper.Map<IEnumerable<ContactModel>>(Storage.DialogRepository.GetContactList().Where(c => dialog.Group.Members.MemberList.Contains(c.Uid)));
                    foreach (var member in members) {
                        Members.Add(member.ContactId, member);
                        member.PropertyChanged += MemberPropertyChanged;
                    }
                    // Distinct keeps Members.Add from throwing on the duplicate key that repeated
                    // authors would produce.
                    var ids = Messages.Where(m => m.AuthorId != Storage.UserId && !Members.Keys.Contains(m.AuthorId)).Select(m => m.AuthorId).Distinct().ToList();
                    if (ids.Count > 0) {
                        foreach (var id in ids) {
                            var member = Storage.DialogRepository.GetContactEntityModel<ContactModel>(id);
                            if (member != null) {
                                Members.Add(id, member);
                                member.PropertyChanged += MemberPropertyChanged;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-renders every message written by the contact that changed, so the author's displayed
        /// details follow profile updates.
        /// </summary>
        private void MemberPropertyChanged(object sender, PropertyChangedEventArgs e) {
            var contact = sender as ContactModel;
            var messages = Messages.Where(m => m.AuthorId == contact.ContactId).ToList();
            foreach (var message in messages) {
                message.Rebind();
            }
        }
    }
}
