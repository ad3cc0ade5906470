/*
 * Keeps the searchable list of dialogs on the dialogs page in sync with storage and with the rest
 * of the app through Prism events. RefreshDialogList rebuilds the Dialogs collection, either from
 * the full dialog list or from a cancellable text search over names, member names and message
 * texts. Selection changes are published as DialogSelectedEvent, while incoming events adjust
 * single entries in place instead of reloading. Handlers that react to another view's selection
 * write the _selectedDialog field directly, so the setter does not publish the event again. Every
 * event subscribed in the constructor is unsubscribed in Dispose, and the two lists must stay in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

using CyraTor.Data;
using CyraTor.Data.Extensions;
using CyraTor.Data.Mapping.Resolvers;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Resources;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;

using AutoMapper;

using CommonServiceLocator;

using MyToolkit.Collections;

using Prism.Commands;
using Prism.Events;
using Prism.Regions;

namespace CyraTor.Infrastructure.ViewModels
{
    /// <summary>
    /// View model for the dialog list page; it owns the Dialogs collection and the event
    /// subscriptions, and releases both in Dispose.
    /// </summary>
    public class DialogsPageViewModel : ListBaseViewModel, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Message to jump to when the selection is published; it is non-zero only while
        /// OnOpenDialogExecute is running, so ordinary selections publish a zero message id.
        /// </summary>
        private ulong _selectedMessageId;
        /// <summary>
        /// Source for the filtered search now running, or null when none runs; a new refresh
        /// cancels it so an older search cannot overwrite newer results.
        /// </summary>
        private CancellationTokenSource _filterCts;
        private bool _isCreateDialogPopupOpened;
        /// <summary>
        /// Backing field that event handlers also set through SetProperty, bypassing the setter's
        /// publish step.
        /// </summary>
        private DialogModel _selectedDialog;
        private string _dialogFilter;

        #endregion Private Fields


        #region Public Properties

        public bool IsCreateDialogPopupOpened
        {
            get => _isCreateDialogPopupOpened;
            set => SetProperty(ref _isCreateDialogPopupOpened, value);
        }

        /// <summary>
        /// Assigning a new, non-null dialog marks it read and publishes DialogSelectedEvent with
        /// this view as sender; assigning the same dialog again or null publishes nothing.
        /// </summary>
        public DialogModel SelectedDialog
        {
            get => _selectedDialog;
            set
            {
                // SetProperty returns false when the value is unchanged, which is why
                // OnOpenDialogExecute clears the selection first to force a second publish.
                if (SetProperty(ref _selectedDialog, value))
                {
                    if (_selectedDialog != null)
                    {
                        _selectedDialog.IsUnread = false;
                        EventAggregator.GetEvent<DialogSelectedEvent>().Publish(new DialogSelectedEventArgs
                        {
                            DialogId = _selectedDialog.DialogId,
                            MessageId = _selectedMessageId,
                            SenderId = ViewId
                        });
                    }
                }
            }
        }

        public string DialogFilter
        {
            get => _dialogFilter;
            set
            {
                // Trimming makes a whitespace-only filter such as "   " become "", which
                // RefreshDialogList treats as no filter and loads the full list.
                value = value?.Trim();

                if (SetProperty(ref _dialogFilter, value))
                {
                    // Every real change of the filter starts a new refresh, which cancels any
                    // search still running.
                    RefreshDialogList();
                }
            }
        }

        /// <summary>
        /// Bound list of dialogs; when a filter is active it holds DialogSearchModel items, which
        /// can be stored here because GetDialogList's search results are assigned to
        /// IEnumerable&lt;DialogModel&gt;.
        /// </summary>
        public ObservableCollectionView<DialogModel> Dialogs { get; private set; }

        #endregion Public Properties


        #region Commands

        public ICommand OpenDialogCommand { get; private set; }
        public ICommand CreateDialogCommand { get; private set; }
        public ICommand CreateEncryptedDialogCommand { get; private set; }
        public ICommand CreateBroadcastDialogCommand { get; private set; }
        public ICommand OpenCreateDialogPopupCommand { get; private set; }
        public ICommand SetDialogAsReadCommand { get; private set; }
        public ICommand OpenDialogProfileCommand { get; private set; }
        public ICommand ClearDialogCommand { get; private set; }
        public ICommand ClearDialogForeverCommand { get; private set; }
        public ICommand DeleteDialogCommand { get; private set; }
        public ICommand DeleteDialogForeverCommand { get; private set; }

        #endregion Commands


        #region Constructors

        public DialogsPageViewModel()
        {
            // Initializes commands
            OpenDialogCommand = new DelegateCommand<MessageSearchModel>(OnOpenDialogExecute);
            CreateDialogCommand = new DelegateCommand(OnCreateDialogExecute);
            CreateEncryptedDialogCommand = new DelegateCommand(OnCreateEncryptedDialogExecute);
            CreateBroadcastDialogCommand = new DelegateCommand(OnCreateBroadcastDialogExecute);
            OpenCreateDialogPopupCommand = new DelegateCommand(OnOpenCreateDialogPopupExecute);
            SetDialogAsReadCommand = new DelegateCommand<DialogModel>(OnSetDialogAsReadExecute);
            OpenDialogProfileCommand = new DelegateCommand<DialogModel>(OnOpenDialogProfileExecute);
            ClearDialogCommand = new DelegateCommand<DialogModel>(OnClearDialogExecute);
            ClearDialogForeverCommand = new DelegateCommand<DialogModel>(OnClearDialogForeverExecute);
            DeleteDialogCommand = new DelegateCommand<DialogModel>(OnDeleteDialogExecute);
            DeleteDialogForeverCommand = new DelegateCommand<DialogModel>(OnDeleteDialogForeverExecute);

            // Initializes Dialogs collection and prepopulates it with dialog data
            Dialogs = new ObservableCollectionView<DialogModel>();
            // The list is loaded before the subscriptions below; being async void, the call
            // returns at its first await and the list fills later on the calling context.
            RefreshDialogList();

            // Subscribes to events
            EventAggregator.GetEvent<DialogSelectedEvent>().Subscribe(ProcessDialogSelectedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<DialogClearedEvent>().Subscribe(ProcessDialogClearedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<DialogDeletedEvent>().Subscribe(ProcessDialogDeletedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<DialogMarkAsReadEvent>().Subscribe(ProcessDialogMarkAsReadEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<ContactSelectedEvent>().Subscribe(ProcessContactSelectedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<NewMessageEvent>().Subscribe(ProcessNewMessageEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<NewDialogEvent>().Subscribe(ProcessNewDialogEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<UserListUpdatedEvent>().Subscribe(ProcessUserListUpdatedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<ProfileUpdatedEvent>().Subscribe(ProcessProfileUpdatedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Subscribe(ProcessGroupProfileUpdatedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<MessageStatusUpdatedEvent>().Subscribe(ProcessMessageStatusUpdatedEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<EnterChatEncryptionEvent>().Subscribe(ProcessEnterChatEncryptionEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<EncryptionEnabledEvent>().Subscribe(ProcessEncryptionEnabledEvent, ThreadOption.UIThread);
        }

        #endregion Constructors


        #region Private Methods

        /// <summary>
        /// Loads either the full dialog list or the search results for _dialogFilter off the
        /// calling thread, then replaces the contents of Dialogs.
        /// </summary>
        private async void RefreshDialogList()
        {
            IEnumerable<DialogModel> dialogs;

            // Cancels the search of an earlier refresh; that refresh then sees its own token
            // cancelled and returns without touching Dialogs.
            _filterCts?.Cancel();
            _filterCts?.Dispose();
            _filterCts = null;

            // Without a filter there is nothing to cancel, so this path runs with no token and
            // _filterCts stays null.
            if (string.IsNullOrEmpty(_dialogFilter))
            {
                dialogs = await TaskExt.RunAsync(() => GetDialogList());
            }
            else
            {
                // Each filtered run keeps its own source in a local so its finally block disposes
                // the source it created, not a newer one.
                var cts = new CancellationTokenSource();
                _filterCts = cts;

                try
                {
                    dialogs = await TaskExt.RunAsync<IEnumerable<DialogSearchModel>, string, CancellationToken>(GetDialogList, _dialogFilter, cts.Token);
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                finally
                {
                    // Only clear the field if no later refresh has already replaced it with its
                    // own source.
                    if (_filterCts == cts)
                    {
                        _filterCts = null;
                    }

                    cts.Dispose();
                }

                // A cancel that arrives after the search finished but before this point still
                // drops the results.
                if (cts.IsCancellationRequested)
                {
                    return;
                }
            }

            // Items are cleared and then refilled, so the view sees the whole list replaced rather
            // than merged.
            Dialogs.Items.Clear();

            // ReSharper disable once ImplicitlyCapturedClosure
            Dialogs.AddRange(dialogs);
        }

        /// <summary>
        /// Builds the unfiltered list: group dialogs, plus private dialogs that have a profile,
        /// have a message or a creation time, and whose id is not in the Deleted user list, newest
        /// Ctime first.
        /// </summary>
        private async Task<IEnumerable<DialogModel>> GetDialogList()
        {
            // Gets the list of dialogs
            var dialogs = Mapper.Map<IEnumerable<ATDialog>, IEnumerable<DialogModel>>(
                from d in Storage.DialogRepository.GetDialogList()
                where d.HasGroup || (d.HasProfile && (d.HasMessage || d.HasCtime) &&
                    !Storage.GetUserList(PBUserListId.Deleted).Contains(d.Did))
                orderby d.Ctime descending
                select d
            );

            // Sets the count of unread messages for each dialog
            foreach (var dialog in dialogs)
            {
                // Unread count is the number of stored messages that another user wrote and whose
                // status is still Received; for example, 3 such messages from a contact and 2 of
                // one's own give 3.
                dialog.UnreadMessageCount = (uint)Storage.GetMessageList(dialog.DialogId).Where(m =>
                    m.Message.AuthorId != Storage.UserId &&
                    m.Status == ATMessage.Types.ATMessageStatus.Received).Count();
            }

            return dialogs;
        }

        /// <summary>
        /// Search over the same dialog selection as the unfiltered list; a dialog is returned if
        /// its name, the name of a group member or the text of one of its messages contains the
        /// filter, compared ordinal and case-insensitively.
        /// </summary>
        private async Task<IEnumerable<DialogSearchModel>> GetDialogList(string filter, CancellationToken cancellationToken)
        {
            var securityService = ServiceLocator.Current.GetInstance<ISecurityService>();
            var nameResolver = ServiceLocator.Current.GetInstance<GroupNameResolver>();

            var contacts = Storage.DialogRepository.GetContactList().ToList();
            // The profile fetched with id 0 is added to the contacts so that name matching on
            // group members also covers it.
            var ownProfile = Storage.GetProfile(0ul);
            contacts.Add(ownProfile);

            // The token is checked between each costly step so that a newer filter stops this
            // search quickly; the thrown exception is caught in RefreshDialogList.
            cancellationToken.ThrowIfCancellationRequested();

            var dialogs = from d in Storage.DialogRepository.GetDialogList()
                          where d.HasGroup || (d.HasProfile && (d.HasMessage || d.HasCtime) &&
                          !Storage.GetUserList(PBUserListId.Deleted).Contains(d.Did))
                          orderby d.Ctime descending
                          select d;

            cancellationToken.ThrowIfCancellationRequested();

            // Keyed by dialog id, so a dialog matched both by name and by messages yields one
            // result; the dictionary's own order of values is what gets returned.
            var result = new Dictionary<ulong, DialogSearchModel>();

            foreach (var dialog in dialogs)
            {
                cancellationToken.ThrowIfCancellationRequested();

                var names = new List<string>();
                var name = string.Empty;

                // Private dialogs are matched only on the resolved profile name; group dialogs are
                // matched on the group name and also on the resolved names of contacts in the
                // member list.
                if (dialog.HasProfile)
                {
                    name = nameResolver.Resolve(dialog.Profile);
                }
                else
                {
                    name = nameResolver.Resolve(dialog.Group);
                    names.AddRange(contacts
                        .Where(c => dialog.Group.Members.MemberList.Contains(c.Uid))
                        .Select(c => nameResolver.Resolve(c)));
                }

                // For example, the filter "an" matches the names "Anna" and "DAN" alike because
                // the comparison ignores case.
                if (name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0 ||
                    names.Where(n => n.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0).Any())
                {
                    result.Add(dialog.Did, Mapper.Map<ATDialog, DialogSearchModel>(dialog));
                }

                cancellationToken.ThrowIfCancellationRequested();

                // System messages are left out of the text search.
                var allMessages = Storage.GetMessageList(dialog.Did).Where(m => !m.IsSystem()).ToList();
                cancellationToken.ThrowIfCancellationRequested();

                // Encrypted messages are paired with the dialog key whose Stamp equals the
                // message's EncryptionStamp; messages with no matching key or an empty key text
                // are left out.
                var encryptedMessages = from m in allMessages
                                        join k in dialog.KeyList on m.Message.EncryptionStamp equals k.Stamp into g
                                        where g.SingleOrDefault() != null && g.Single().HasKey && !string.IsNullOrEmpty(g.Single().Key)
                                        select new { m, t = g.Single() };

                // Messages without a stamp, or with an empty or zero stamp, are paired with the
                // default key, whose HasKey takes them to the plain-parse branch below.
                var messages = (from m in allMessages
                                where !m.Message.HasEncryptionStamp || m.Message.EncryptionStamp.IsEmptyOrZero()
                                select new { m, t = ATEncryptionKey.DefaultInstance }).Concat(encryptedMessages);

                cancellationToken.ThrowIfCancellationRequested();

                foreach (var message in messages)
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    var text = string.Empty;

                    // Encrypted content is decrypted with the paired key and parsed only when
                    // decryption returns data; otherwise the message stays with empty text and
                    // cannot match.
                    if (message.t.HasKey)
                    {
                        var key = new EncryptionKey(message.t.Key, false);
                        var data = securityService.Decrypt(message.m.Message.Content.ToByteArray(), key);
                        if (data != null)
                        {
                            var content = PBMessageContent.ParseFrom(data);
                            if (content.HasText)
                            {
                                text = content.Text;
                            }
                        }
                    }
                    else
                    {
                        var content = PBMessageContent.ParseFrom(message.m.Message.Content);
                        if (content.HasText)
                        {
                            text = content.Text;
                        }
                    }

                    cancellationToken.ThrowIfCancellationRequested();

                    // A match on message text adds the dialog if the name did not already add it,
                    // then records the message with its text formatted by FormatBold for the
                    // filter and its Ctime as a date string.
                    if (!string.IsNullOrEmpty(text) && text.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        if (!result.Keys.Contains(dialog.Did))
                        {
                            result.Add(dialog.Did, Mapper.Map<ATDialog, DialogSearchModel>(dialog));
                        }

                        result[dialog.Did].Messages.Add(new MessageSearchModel
                        {
                            Id = message.m.Mid,
                            DialogId = dialog.Did,
                            Text = text.FormatBold(filter),
                            Time = CTime.ToDateTime(message.m.Message.Ctime).ToString()
                        });
                    }
                }

                // Sets the summary line shown under a matched dialog; private dialogs get only the
                // message-count text, and only when messages matched.
                if (result.Keys.Contains(dialog.Did))
                {
                    var current = result[dialog.Did];
                    if (current.IsPrivate)
                    {
                        if (current.Messages.Count > 0)
                        {
                            current.DialogMessage = string.Format(AppResources.DialogSearchConjunctionText, current.Messages.Count);
                        }
                    }
                    else
                    {
                        // For groups, member names that match win over the message count; names
                        // ["Ann", "Bob"] build "Ann, Bob, ", and the last two characters are cut
                        // to give "Ann, Bob".
                        var nameList = names.Where(n => n.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
                        if (nameList.Count > 0)
                        {
                            var title = new System.Text.StringBuilder();
                            foreach (var contactName in nameList)
                            {
                                title.AppendFormat("{0}, ", contactName);
                            }

                            title.Remove(title.Length - 2, 2);

                            current.DialogMessage = title.ToString().FormatBold(filter);
                        }
                        else if (current.Messages.Count > 0)
                        {
                            current.DialogMessage = string.Format(AppResources.DialogSearchConjunctionText, current.Messages.Count);
                        }
                    }
                }
            }

            return result.Values;
        }

        /// <summary>
        /// Opens the dialog of a message search hit and passes the message id along with the
        /// published selection.
        /// </summary>
        private void OnOpenDialogExecute(MessageSearchModel model)
        {
            var toCheck = Dialogs.Where(d => d.DialogId == model.DialogId).FirstOrDefault();

            _selectedMessageId = model.Id;

            // When the target is already selected, clearing it first makes the next assignment a
            // real change, so the setter publishes again with the new message id.
            if (SelectedDialog == toCheck)
            {
                SelectedDialog = null;
            }

            SelectedDialog = Dialogs.Where(d => d.DialogId == model.DialogId).FirstOrDefault();

            // Reset after the setter has published so later selections do not carry this message
            // id.
            _selectedMessageId = default(ulong);
        }

        private void OnOpenCreateDialogPopupExecute()
        {
            IsCreateDialogPopupOpened = true;
        }

        /// <summary>
        /// Publishes a selection of the fixed id ATDialogExtensions.GroupDialog instead of a stored
        /// dialog; ProcessDialogSelectedEvent clears the selection for ids that IsSystemCreated
        /// accepts.
        /// </summary>
        private void OnCreateDialogExecute()
        {
            EventAggregator.GetEvent<DialogSelectedEvent>().Publish(new DialogSelectedEventArgs
            {
                DialogId = ATDialogExtensions.GroupDialog,
                SenderId = ViewId
            });
        }

        /// <summary>
        /// Same pattern as OnCreateDialogExecute, using the fixed id 903.
        /// </summary>
        private void OnCreateEncryptedDialogExecute()
        {
            EventAggregator.GetEvent<DialogSelectedEvent>().Publish(new DialogSelectedEventArgs
            {
                DialogId = 903ul,
                SenderId = ViewId
            });
        }

        /// <summary>
        /// Same pattern as OnCreateDialogExecute, using the fixed id 902.
        /// </summary>
        private void OnCreateBroadcastDialogExecute()
        {
            EventAggregator.GetEvent<DialogSelectedEvent>().Publish(new DialogSelectedEventArgs
            {
                DialogId = 902ul,
                SenderId = ViewId
            });
        }

        /// <summary>
        /// Toggles the dialog's unread mark and stores the new state through ActionCenter.
        /// </summary>
        private async void OnSetDialogAsReadExecute(DialogModel model)
        {
            var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();

            // A read notification is sent only when the dialog is not the one open, is marked
            // unread and has a non-zero unread count, so the toggle is about to mark it read.
            if ((SelectedDialog == null || (SelectedDialog != null && model.DialogId != SelectedDialog.DialogId)) &&
                model.IsUnread && model.UnreadMessageCount != 0)
            {
                actionCenter.SendMessageReadNotification(model.DialogId, model.IsPrivate, CTime.CTNow);
            }

            // The flag flips before the await, so the list shows the new state at once.
            model.IsUnread = !model.IsUnread;
            await actionCenter.MarkAsUnreadDialogAsync(model.DialogId, model.IsPrivate, model.IsUnread);
        }

        private void OnOpenDialogProfileExecute(DialogModel model)
        {
            var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
            // Private dialogs navigate by id to the user profile; group dialogs pass the whole
            // model to the group profile page.
            if (model.IsPrivate)
            {
                navigationService.Navigate("Profile", new NavigationParameters
                {
                    { "ProfileId", model.DialogId },
                });
            }
            else
            {
                navigationService.Navigate("GroupProfile", new NavigationParameters
                {
                    { "Contact", model }
                });
            }
        }

        /// <summary>
        /// After the user confirms, clears the dialog (false flag) and copies the returned dialog
        /// onto the shown model.
        /// </summary>
        private async void OnClearDialogExecute(DialogModel model)
        {
            if (NotificationCenter.Notify(NotificationTypes.ConfirmDialogClearAction) == NotificationResult.Yes)
            {
                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                var dialog = await actionCenter.ClearDialog(model.DialogId, false);
                Mapper.Map(dialog, model);

                // The event tells other views; this view's own handler is gated by IsProcess on
                // its ViewId.
                EventAggregator.GetEvent<DialogClearedEvent>().Publish(new DialogClearedEventArgs
                {
                    SenderId = ViewId,
                    Dialog = dialog
                });
            }
        }

        /// <summary>
        /// Same as OnClearDialogExecute, except that it asks with the forever confirmation and
        /// passes true to ClearDialog.
        /// </summary>
        private async void OnClearDialogForeverExecute(DialogModel model)
        {
            if (NotificationCenter.Notify(NotificationTypes.ConfirmDialogClearForeverAction) == NotificationResult.Yes)
            {
                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                var dialog = await actionCenter.ClearDialog(model.DialogId, true);
                Mapper.Map(dialog, model);

                EventAggregator.GetEvent<DialogClearedEvent>().Publish(new DialogClearedEventArgs
                {
                    SenderId = ViewId,
                    Dialog = dialog
                });
            }
        }

        /// <summary>
        /// After the user confirms, deletes the dialog (false flag), removes it from the list at
        /// once and publishes DialogDeletedEvent for other views.
        /// </summary>
        private void OnDeleteDialogExecute(DialogModel model)
        {
            if (NotificationCenter.Notify(NotificationTypes.ConfirmDialogDeleteAction) == NotificationResult.Yes)
            {
                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                actionCenter.DeleteDialog(model.DialogId, false);
                Dialogs.Items.Remove(model);

                EventAggregator.GetEvent<DialogDeletedEvent>().Publish(new DialogDeletedEventArgs
                {
                    SenderId = ViewId,
                    DialogId = model.DialogId
                });
            }
        }

        /// <summary>
        /// Same as OnDeleteDialogExecute, except that it asks with the forever confirmation and
        /// passes true to DeleteDialog.
        /// </summary>
        private void OnDeleteDialogForeverExecute(DialogModel model)
        {
            if (NotificationCenter.Notify(NotificationTypes.ConfirmDialogDeleteForeverAction) == NotificationResult.Yes)
            {
                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                actionCenter.DeleteDialog(model.DialogId, true);
                Dialogs.Items.Remove(model);

                EventAggregator.GetEvent<DialogDeletedEvent>().Publish(new DialogDeletedEventArgs
                {
                    SenderId = ViewId,
                    DialogId = model.DialogId
                });
            }
        }

        /// <summary>
        /// Follows a selection made elsewhere; ids that IsSystemCreated accepts clear this view's
        /// selection.
        /// </summary>
        private void ProcessDialogSelectedEvent(DialogSelectedEventArgs args)
        {
            if (args.DialogId.IsSystemCreated())
            {
                SelectedDialog = null;
            }

            if (args.IsProcess(ViewId))
            {
                var toCheck = Dialogs.Where(d => d.DialogId == args.DialogId).FirstOrDefault();
                if (toCheck != null)
                {
                    toCheck.IsUnread = false;
                    // Writes the field so the selection shows without the setter publishing the
                    // event again, which would bounce it back to its sender.
                    SetProperty(ref _selectedDialog, toCheck, nameof(SelectedDialog));
                }
            }
        }

        /// <summary>
        /// When a contact is opened as a dialog, selects that dialog here and zeroes its unread
        /// count; if no dialog is listed for it, the selection is cleared, which the setter does
        /// not publish because the value is null.
        /// </summary>
        private void ProcessContactSelectedEvent(ContactSelectedEventArgs args)
        {
            if (args.IsShowDialog)
            {
                var toCheck = Dialogs.Where(d => d.DialogId == args.Id).FirstOrDefault();
                if (toCheck != null)
                {
                    toCheck.UnreadMessageCount = 0;
                    SetProperty(ref _selectedDialog, toCheck, nameof(SelectedDialog));
                }
                else
                {
                    SelectedDialog = null;
                }
            }
        }

        /// <summary>
        /// Copies a cleared dialog sent by another view onto the matching model, if this view lists
        /// it.
        /// </summary>
        private void ProcessDialogClearedEvent(DialogClearedEventArgs args)
        {
            if (args.IsProcess(ViewId))
            {
                var toBind = Dialogs.Where(d => d.DialogId == args.Dialog.Did).FirstOrDefault();
                if (toBind != null)
                {
                    Mapper.Map(args.Dialog, toBind);
                }
            }
        }

        /// <summary>
        /// Removes a dialog deleted in another view; ids not in the list are ignored.
        /// </summary>
        private void ProcessDialogDeletedEvent(DialogDeletedEventArgs args)
        {
            if (args.IsProcess(ViewId))
            {
                var toRemove = Dialogs.Where(d => d.DialogId == args.DialogId).FirstOrDefault();
                if (toRemove != null)
                {
                    Dialogs.Items.Remove(toRemove);
                }
            }
        }

        /// <summary>
        /// Applies the unread mark for the dialog without checking the sender, so it also runs for
        /// changes this view started.
        /// </summary>
        private void ProcessDialogMarkAsReadEvent(DialogMarkAsReadEventArgs args)
        {
            var toCheck = Dialogs.Where(d => d.DialogId == args.DialogId).FirstOrDefault();
            if (toCheck != null)
            {
                toCheck.IsUnread = args.IsUnread;
            }
        }

        /// <summary>
        /// Updates the dialog a new message belongs to and moves it to the top of the list.
        /// </summary>
        private void ProcessNewMessageEvent(ATMessage message)
        {
            var dialogId = default(ulong);

            if (message.Message.IsPrivate)
            {
                // A private dialog is keyed by the other party: when user 5 receives from 7,
                // DestId is 5, so the id is the author 7; when 5 sends to 7, it is DestId 7.
                dialogId = Storage.UserId == message.Message.DestId ? message.Message.AuthorId : message.Message.DestId;
            }
            else
            {
                dialogId = message.Message.DestId;
            }

            var dialog = Dialogs.Where(d => d.DialogId == dialogId).FirstOrDefault();

            if (dialog != null)
            {
                // System messages neither change the unread count nor the preview, but they still
                // move the dialog to the top.
                if (!message.IsSystem())
                {
                    // The dialog that is open gets no count change; for others, a message by the
                    // current user resets the count to 0 and a message by anyone else adds 1.
                    if (dialog != SelectedDialog)
                    {
                        if (message.Message.AuthorId == Storage.UserId)
                        {
                            dialog.UnreadMessageCount = 0;
                        }
                        else
                        {
                            dialog.UnreadMessageCount++;
                        }
                    }

                    dialog.DialogMessage = MessageContentResolver.Resolve(message).MessageText;
                    dialog.DialogMessageTime = CTime.ToShortTimeString(message.Message.Ctime);
                }

                // Remove and insert move the item to index 0; the selection is saved first and
                // written back through the field so a selection cleared by the removal returns
                // without publishing DialogSelectedEvent.
                if (Dialogs.Items.IndexOf(dialog) != 0)
                {
                    var selectedDialog = SelectedDialog;
                    Dialogs.Items.Remove(dialog);
                    Dialogs.Items.Insert(0, dialog);

                    if (selectedDialog != null)
                    {
                        SetProperty(ref _selectedDialog, selectedDialog, nameof(SelectedDialog));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new dialog at the top unless a model with the same id is already listed.
        /// </summary>
        private void ProcessNewDialogEvent(ATDialog dialog)
        {
            var toCheck = Dialogs.Where(d => d.DialogId == dialog.Did).Any();
            if (!toCheck)
            {
                var newDialog = Mapper.Map<ATDialog, DialogModel>(dialog);
                Dialogs.Items.Insert(0, newDialog);
            }
        }

        /// <summary>
        /// Any status update for a listed dialog resets its unread count to 0, whatever the new
        /// status is.
        /// </summary>
        private void ProcessMessageStatusUpdatedEvent(MessageStatusUpdatedEventArgs args)
        {
            var dialog = Dialogs.Where(d => d.DialogId == args.DialogId).FirstOrDefault();
            if (dialog != null)
            {
                dialog.UnreadMessageCount = 0;
            }
        }

        private void ProcessProfileUpdatedEvent(ProfileUpdatedEventArgs args)
        {
            ProcessProfileUpdatedEvent(args, Dialogs);
        }

        private void ProcessGroupProfileUpdatedEvent(GroupProfileUpdatedEventArgs args)
        {
            ProcessGroupProfileUpdatedEvent(args, Dialogs);
        }

        /// <summary>
        /// Contacts updates append dialogs, at the end, for ids not yet listed whose stored dialog
        /// has a message; Deleted updates remove every listed dialog whose id is in the list.
        /// </summary>
        private void ProcessUserListUpdatedEvent(UserListUpdatedEventArgs args)
        {
            if (args.ListId == PBUserListId.Contacts)
            {
                var dialogIds = args.List.Where(id => !Dialogs.Select(d => d.DialogId).Contains(id)).ToList();

                var addedDialogs = Mapper.Map<IEnumerable<ATDialog>, IEnumerable<DialogModel>>(
                        Storage.DialogRepository.GetDialogList()
                            .Where(d => dialogIds.Contains(d.Did) && d.HasMessage)).ToList();

                if (addedDialogs.Count > 0)
                {
                    Dialogs.AddRange(addedDialogs);
                }
            }
            else if (args.ListId == PBUserListId.Deleted)
            {
                var toRemove = Dialogs.Where(d => args.List.Contains(d.DialogId)).ToList();

                foreach (var dialog in toRemove)
                {
                    Dialogs.Items.Remove(dialog);
                }
            }
        }

        /// <summary>
        /// Only applies when the current user is in the message's UidList: refreshes the dialog
        /// from storage, sets the preview to the last stored message and calls Rebind.
        /// </summary>
        private void ProcessEnterChatEncryptionEvent(EnterChatEncryptionEventArgs args)
        {
            var dialog = Dialogs.Where(d => d.DialogId == args.Message.Dest).FirstOrDefault();
            if (dialog != null && args.Message.UidList.Contains(Storage.UserId))
            {
                var dialogProto = Storage.DialogRepository.GetDialog(args.Message.Dest);

                Mapper.Map(dialogProto, dialog);

                var message = Storage.GetMessageList(args.Message.Dest).LastOrDefault();
                if (message != null)
                {
                    dialog.DialogMessage = MessageContentResolver.Resolve(message).MessageText;
                }

                dialog.Rebind();
            }
        }

        /// <summary>
        /// Copies the encryption state onto the listed dialog; unknown ids are ignored.
        /// </summary>
        private void ProcessEncryptionEnabledEvent(EncryptionEnabledEventArgs args)
        {
            var dialog = Dialogs.Where(d => d.DialogId == args.DialogId).FirstOrDefault();
            if (dialog != null)
            {
                dialog.IsEncrypted = args.IsEnabled;
            }
        }

        #endregion Private Methods


        #region IDisposable

        /// <summary>
        /// Removes each handler added in the constructor, then empties and disposes the collection;
        /// the view model must not be used afterwards.
        /// </summary>
        public void Dispose()
        {
            // Unsubscribes from events
            EventAggregator.GetEvent<DialogSelectedEvent>().Unsubscribe(ProcessDialogSelectedEvent);
            EventAggregator.GetEvent<DialogClearedEvent>().Unsubscribe(ProcessDialogClearedEvent);
            EventAggregator.GetEvent<DialogDeletedEvent>().Unsubscribe(ProcessDialogDeletedEvent);
            EventAggregator.GetEvent<DialogMarkAsReadEvent>().Unsubscribe(ProcessDialogMarkAsReadEvent);
            EventAggregator.GetEvent<ContactSelectedEvent>().Unsubscribe(ProcessContactSelectedEvent);
            EventAggregator.GetEvent<NewMessageEvent>().Unsubscribe(ProcessNewMessageEvent);
            EventAggregator.GetEvent<NewDialogEvent>().Unsubscribe(ProcessNewDialogEvent);
            EventAggregator.GetEvent<UserListUpdatedEvent>().Unsubscribe(ProcessUserListUpdatedEvent);
            EventAggregator.GetEvent<ProfileUpdatedEvent>().Unsubscribe(ProcessProfileUpdatedEvent);
            EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Unsubscribe(ProcessGroupProfileUpdatedEvent);
            EventAggregator.GetEvent<MessageStatusUpdatedEvent>().Unsubscribe(ProcessMessageStatusUpdatedEvent);
            EventAggregator.GetEvent<EnterChatEncryptionEvent>().Unsubscribe(ProcessEnterChatEncryptionEvent);
            EventAggregator.GetEvent<EncryptionEnabledEvent>().Unsubscribe(ProcessEncryptionEnabledEvent);

            Dialogs.Items.Clear();
            Dialogs.Dispose();
        }

        #endregion IDisposable
    }
}
