/*
 * Drives the message input bar of a dialog: it holds the typed text, switches the input mode
 * between Common, Text and Voice, and decides through CanSend when the send command is enabled.
 * Sending either posts the text to the current dialog through ActionCenter or, in create mode,
 * first builds or reuses a dialog from the selected group members, then publishes aggregator
 * events for other view models. Voice input records microphone audio with NAudio into a temporary
 * WAV file, paced by a one-second countdown that stops the recording after five minutes. Rebind
 * resets the bar and reloads the dialog model, and runs again when this dialog's group profile
 * updates. Dispose stops the timers and any recording and unsubscribes the four aggregator events.
 */
namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Data.Extensions;
    using CyraTor.Data.Providers;
    using CyraTor.Extensions;
    using CyraTor.Infrastructure.Events;
    using CyraTor.Infrastructure.Models;
    using CyraTor.Infrastructure.Resources;
    using CyraTor.Protocol.Application;
    using CyraTor.Protocol.Security;
    using AutoMapper;
    using NAudio.Wave;
    using CommonServiceLocator;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Input;
    using System.Windows.Threading;
    using System.Text.RegularExpressions;
    using Prism.Commands;

    public class InputMessagePageViewModel : DialogDependentViewModel<DialogModel>, IDisposable
    {
        /// <summary>
        /// Path of the WAV file the current recording writes to; set when a recording starts and
        /// read by DeleteRecord to remove that file.
        /// </summary>
        string _recordPath;
        bool _isRecordStopped;
        string _beginRecordTimerText;
        string _endRecordTimerText;
        /// <summary>
        /// Insertion point in MessageText; OnAddSmileExecute reads and advances it, and nothing
        /// else in this class sets it.
        /// </summary>
        int _indexPosition;
        string _buttonText;
        string _watermark;
        bool? _hasError;
        string _messageText;
        bool _isWritable;
        MessageInputMode _mode;

        /// <summary>
        /// Typing throttle: while it is enabled, further keystrokes send no activity notification.
        /// Its tick only stops it, so it acts as a one-shot five-second window.
        /// </summary>
        DispatcherTimer ActivityTimer { get; set; }
        /// <summary>
        /// Created anew on each start of recording and ticks once a second. It is non-null for a
        /// whole recording session and disabled while paused; CanSend and OnPauseRecordExecute both
        /// read IsEnabled.
        /// </summary>
        DispatcherTimer RecordTimer { get; set; }

        /// <summary>
        /// Seconds left in the recording, counted down from 300 by RecordTimerTick. The recording
        /// stops when it reaches zero, so the unsigned value is not decremented past zero while
        /// that timer runs.
        /// </summary>
        uint RecordTimerInterval { get; set; }

        public bool IsRecordStopped
        {
            get { return _isRecordStopped; }
            set { SetProperty(ref _isRecordStopped, value); }
        }

        public string BeginRecordTimerText
        {
            get { return _beginRecordTimerText; }
            set { SetProperty(ref _beginRecordTimerText, value); }
        }

        public string EndRecordTimerText
        {
            get { return _endRecordTimerText; }
            set { SetProperty(ref _endRecordTimerText, value); }
        }

        public int IndexPosition
        {
            get { return _indexPosition; }
            set { SetProperty(ref _indexPosition, value); }
        }

        public string ButtonText
        {
            get { return _buttonText; }
            set { SetProperty(ref _buttonText, value); }
        }

        public string Watermark
        {
            get { return _watermark; }
            set { SetProperty(ref _watermark, value); }
        }

        public bool? HasError
        {
            get { return _hasError; }
            set { SetProperty(ref _hasError, value); }
        }

        public string MessageText
        {
            get { return _messageText; }
            set 
            {
                // SetProperty returns true only when the value changed, so assigning the same text
                // again skips the mode switching and the command refresh.
                if (SetProperty(ref _messageText, value))
                {
                    // Outside create mode the text drives the mode: non-blank text moves Common to
                    // Text and sends a throttled typing notification, and blank text moves Text
                    // back to Common. Voice mode is left unchanged.
                    if (!IsInCreateMode)
                    {
                        if (!string.IsNullOrWhiteSpace(_messageText))
                        {
                            if (Mode == MessageInputMode.Common)
                            {
                                this.Mode = MessageInputMode.Text;
                            }

                            // With keystrokes at 0 s, 2 s and 6 s, notifications go out at 0 s and
                            // 6 s only, because the five-second ActivityTimer is still enabled at
                            // 2 s.
                            SendActivityNotifiication();
                        }
                        else
                        {
                            if (Mode == MessageInputMode.Text)
                            {
                                this.Mode = MessageInputMode.Common;
                            }
                        }
                    }
                    else
                        if (DialogId == ATDialogExtensions.GroupDialog || DialogId == 903ul)
                        {
                            // In create mode for the group dialog id or 903, the button label
                            // follows the text: Send once something is typed, Create while it is
                            // blank.
                            if (!string.IsNullOrWhiteSpace(this.MessageText))
                                this.ButtonText = AppResources.MainInputButtonSend;
                            else
                                this.ButtonText = AppResources.MainInputButtonCreate;
                        }

                    (this.SendCommand as DelegateCommand).RaiseCanExecuteChanged();
                }
            }
        }

        public bool IsWritable
        {
            get { return _isWritable; }
            set { SetProperty(ref _isWritable, value); }
        }

        public MessageInputMode Mode
        {
            get { return _mode; }
            set { SetProperty(ref _mode, value); }
        }

        public List<EmojiGroupModel> Emojies { get; private set; }

        public ICommand AddSmileCommand { get; private set; }

        public ICommand StartRecordCommand { get; private set; }

        public ICommand PauseRecordCommand { get; private set; }

        public ICommand StopRecordCommand { get; private set; }

        public ICommand SendCommand { get; private set; }

        public ICommand SendCallCommand { get; private set; }

        public ICommand SendFileCommand { get; private set; }

        public ICommand SendMediaCommand { get; private set; }

        public ICommand SendContactCommand { get; private set; }

        public ICommand SendLocationCommand { get; private set; }

        #region Fields for record

        /// <summary>
        /// Microphone source; it lives from the start of recording until StopRecord disposes it,
        /// and a paused recording keeps it.
        /// </summary>
        WaveIn _waveSource = null;
        /// <summary>
        /// Open WAV writer for the current recording; Rebind and Dispose treat a non-null value as
        /// a recording in progress.
        /// </summary>
        WaveFileWriter _waveFile = null;

        #endregion Fields for record

        /// <summary>
        /// The emoji groups are copied once into a list of their own. The four subscriptions use
        /// the UI thread so that the handlers can set bound properties, and Dispose unsubscribes
        /// the same four.
        /// </summary>
        public InputMessagePageViewModel(IEmojiInfoProvider emojiInfoProvider)
        {
            this.Emojies = new List<EmojiGroupModel>();
            this.Emojies.AddRange(emojiInfoProvider.Emojies);

            this.ActivityTimer = new DispatcherTimer();
            this.ActivityTimer.Interval = TimeSpan.FromSeconds(5);
            this.ActivityTimer.Tick += ActivityTimerTick;

            this.AddSmileCommand = new DelegateCommand<string>(OnAddSmileExecute);
            this.StartRecordCommand = new DelegateCommand(OnStartRecordExecute);
            this.PauseRecordCommand = new DelegateCommand(OnPauseRecordExecute);
            this.StopRecordCommand = new DelegateCommand(OnStopRecordExecute);
            this.SendCommand = new DelegateCommand(OnSendExecute, () => CanSend());
            this.SendCallCommand = new DelegateCommand(OnSendCallExecute);
            this.SendFileCommand = new DelegateCommand(OnSendFileExecute);
            this.SendMediaCommand = new DelegateCommand(OnSendMediaExecute);
            this.SendContactCommand = new DelegateCommand(OnSendContactExecute);
            this.SendLocationCommand = new DelegateCommand(OnSendLocationExecute);

            this.EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Subscribe(ProcessGroupProfileUpdateEvent, Prism.Events.ThreadOption.UIThread);
            this.EventAggregator.GetEvent<UserListUpdatedEvent>().Subscribe(ProcessUserListUpdatedEvent, Prism.Events.ThreadOption.UIThread);
            this.EventAggregator.GetEvent<ContactSelectedEvent>().Subscribe(ProcessContactSelectedEvent, Prism.Events.ThreadOption.UIThread);
            this.EventAggregator.GetEvent<DialogActivityUpdatedEvent>().Subscribe(ProcessDialogActivityUpdatedEvent, Prism.Events.ThreadOption.UIThread);
        }

        /// <summary>
        /// In create mode only the membership is checked: more than one member, and for dialog id
        /// 902 also non-blank text; writability and mode are not consulted then. Otherwise the
        /// dialog must be writable, Text mode needs non-blank text, and Common mode passes.
        /// </summary>
        private bool CanSend()
        {
            if (IsInCreateMode)
            {
                var dialog = Storage.DialogRepository.GetDialog(this.DialogId);
                var result = dialog.Group.Members.MemberCount > 1;
                if (result && this.DialogId == 902ul)
                    result &= !string.IsNullOrWhiteSpace(this.MessageText);

                return result;
            }

            if (!this.IsWritable)
                return false;

            if (this.Mode == MessageInputMode.Text && string.IsNullOrWhiteSpace(this.MessageText))
            {
                return false;
            }

            // A running RecordTimer means audio is being captured, so voice sending is allowed
            // only while paused or once no timer exists.
            if (this.Mode == MessageInputMode.Voice && this.RecordTimer != null && this.RecordTimer.IsEnabled)
                return false;

            return true;
        }

        protected override void Rebind()
        {
            // Stopping the throttle lets the first keystroke in the rebound dialog send a
            // notification at once.
            this.ActivityTimer.Stop();

            if (IsInCreateMode)
            {
                if (DialogId == ATDialogExtensions.GroupDialog || DialogId == 903ul)
                {
                    ButtonText = AppResources.MainInputButtonCreate;
                    Watermark = AppResources.MainDialogsCreateDialogWatermark;
                }
                else
                {
                    ButtonText = AppResources.MainInputButtonSend;
                    Watermark = AppResources.MainDialogsCreateBroadcastWatermark;
                }

                // The MessageText setter never changes the mode in create mode, so the bar stays
                // in Text mode and OnSendExecute routes to CreateDialog.
                Mode = MessageInputMode.Text;
            }
            else
            {
                ButtonText = AppResources.MainInputButtonSend;
                Watermark = string.Empty;
                Mode = MessageInputMode.Common;
            }

            // A recording still open from the previous binding is stopped and its file deleted.
            if (this._waveFile != null)
            {
                this.OnStopRecordExecute();
            }

            // The model is reloaded from the repository and mapped with AutoMapper before
            // IsWritable is derived from it.
            this.Model = Mapper.Map<ATDialog, DialogModel>(Storage.DialogRepository.GetDialog(DialogId));
            this.IsWritable = !this.Model.IsReadOnly;
            // Cleared after Mode is set, so in normal mode the empty text leaves Common unchanged.
            // If the text was already empty the setter does nothing, which is why the command
            // refresh below is still needed.
            this.MessageText = string.Empty;

            (this.SendCommand as DelegateCommand).RaiseCanExecuteChanged();
        }

        private async void MessageDivide(string messageText, ActionCenter action)
        {
            if (messageText.Length > Limits.MaxMessageLength)
            {
                ATMessage message = await action.SendMessage(DialogId, messageText.Substring(0, Limits.MaxMessageLength));
                this.EventAggregator.GetEvent<NewMessageEvent>().Publish(message);
                
                messageText = messageText.Remove(0, Limits.MaxMessageLength);
                MessageDivide(messageText, action);
            }
            else
            {
                ATMessage message = await action.SendMessage(DialogId, messageText);
                if (message != null)
                {
                    this.MessageText = string.Empty;
                    this.EventAggregator.GetEvent<NewMessageEvent>().Publish(message);
                }

                Logger.Info("Send message: {0}", messageText);
            }
        }

        /// <summary>
        /// Takes a dialog id instead of using DialogId so that CreateDialog can send to a member or
        /// to a new dialog. MessageText is read before the first await and cleared only after a
        /// send returns a message, so a failed send keeps the text.
        /// </summary>
        private async void SendTextMessage(ulong dialogId)
        {
            if (!string.IsNullOrWhiteSpace(this.MessageText))
            {
                string sendMessageText = this.MessageText.Trim();

                // Spaces collapse to one, runs of three or more CR/LF characters become one blank
                // line, and a space after a newline is dropped. Example: "a   b\r\n\r\n\r\n c"
                // becomes "a b\r\n\r\nc".
                sendMessageText = Regex.Replace(sendMessageText, "[ ]+", " ");
                sendMessageText = Regex.Replace(sendMessageText, "[\r\n]{3,}", "\r\n\r\n");
                sendMessageText = sendMessageText.Replace("\n ", "\n");

                // Over-long text is shortened and logged rather than split into several messages.
                if (sendMessageText.Length > Limits.MaxMessageLength)
                {
                    Logger.Info("Truncated message up to {0} symbols", Limits.MaxMessageLength);
                    sendMessageText = sendMessageText.Substring(0, Limits.MaxMessageLength - 1);
                }

                Logger.Info("Send message: {0}", sendMessageText);

                // ActionCenter is resolved from the service locator on each send instead of being
                // injected.
                var action = ServiceLocator.Current.GetInstance<ActionCenter>();
                
                var message = await action.SendMessage(dialogId, sendMessageText);
                if (message != null)
                {
                    this.MessageText = string.Empty;
                    this.EventAggregator.GetEvent<NewMessageEvent>().Publish(message);
                }
            }
        }

        private void SendSoundMessage()
        {
            this.OnNotImplementedExecute();
            DeleteRecord();
        }

        /// <summary>
        /// The timer starts before the await, so a keystroke that arrives while the notification is
        /// still in flight finds it enabled and sends nothing.
        /// </summary>
        private async void SendActivityNotifiication()
        {
            if (!this.ActivityTimer.IsEnabled)
            {
                this.ActivityTimer.Start();

                ActionCenter action = ServiceLocator.Current.GetInstance<ActionCenter>();
                await action.SendUpdateChatActivityNotification(Model.DialogId, Model.IsPrivate);
            }
        }
        
        private void ActivityTimerTick(object sender, EventArgs e)
        {
            this.ActivityTimer.Stop();
        }
        
        /// <summary>
        /// Does nothing unless the dialog has group members that include the current user. Each
        /// branch sends the typed text and then announces the target through DialogCreatedEvent.
        /// </summary>
        private async void CreateDialog()
        {
            var dialog = Storage.DialogRepository.GetDialog(DialogId);
            
            if (dialog.HasGroup && dialog.Group.HasMembers)
            {
                var members = dialog.Group.Members.MemberList;
                if (members.Contains(Storage.UserId))
                {
                    // For dialog id 902 each other member gets a separate text message, addressed
                    // with the member id as dialog id, and the event carries the user's own id.
                    if (DialogId == 902ul)
                    {
                        foreach (var member in members)
                        {
                            // These async calls start one after another; each reads MessageText
                            // before its first await, and the text is cleared only when some send
                            // returns a message.
                            if (member != Storage.UserId) this.SendTextMessage(member);
                        }

                        EventAggregator.GetEvent<DialogCreatedEvent>().Publish(Storage.UserId);
                    }
                    else
                    {
                        ActionCenter action = ServiceLocator.Current.GetInstance<ActionCenter>();
                        // With exactly two members the other member's id is the target, and the
                        // loop stops after the first non-self member.
                        if (members.Count == 2)
                        {
                            foreach (var member in members)
                            {
                                if (member != Storage.UserId)
                                {
                                    // For dialog id 903, encryption with that member is turned on
                                    // and awaited before the text is sent.
                                    if (this.DialogId == 903ul)
                                    {
                                        var secret = await action.TurnEncryption(member, true);
                                    }

                                    SendTextMessage(member);
                                    this.EventAggregator.GetEvent<DialogCreatedEvent>().Publish(member);
                                    break;
                                }
                            }
                        }
                        else if (members.Count > 2)
                        {
                            // A group with more than two members reuses an existing untitled,
                            // unencrypted group with the same member count and no member outside
                            // the new list. Example: new {me, A, B} matches an existing {me, A, B}
                            // but not {me, A, C}.
                            if (DialogId == ATDialogExtensions.GroupDialog)
                            {
                                ATDialog dialogExist = 
                                    Storage.DialogRepository.GetDialogList()
                                        .Where(d => d.HasGroup && 
                                            !d.IsEncrypted() &&
                                            d.Group.HasMembers && 
                                            !d.Group.HasTitle && 
                                            d.Group.Members.MemberCount == dialog.Group.Members.MemberCount &&
                                            d.Group.Members.MemberList.Except(dialog.Group.Members.MemberList).Count() == 0)
                                        .FirstOrDefault();

                                if (dialogExist != null)
                                {
                                    this.SendTextMessage(dialogExist.Did);
                                    EventAggregator.GetEvent<DialogCreatedEvent>().Publish(dialogExist.Did);

                                    return;
                                }
                            }

                            // Without typed text the new dialog is announced through
                            // NewDialogEvent, otherwise the text is sent to its Did; if
                            // CreateDialogAsync returns no result, nothing is published.
                            var result = await action.CreateDialogAsync(dialog);
                            if (result.HasResult)
                            {
                                if (string.IsNullOrWhiteSpace(MessageText))
                                {
                                    this.EventAggregator.GetEvent<NewDialogEvent>().Publish(result.Result);
                                }
                                else
                                {
                                    this.SendTextMessage(result.Result.Did);
                                }

                                this.EventAggregator.GetEvent<DialogCreatedEvent>().Publish(result.Result.Did);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Worked example: at 300 the texts are 0:00 and 5:00; at 299 they are 0:01 and 4:59; at
        /// 240 they are 1:00 and 4:00. At zero the recording is stopped.
        /// </summary>
        private void RecordTimerTick(object sender, EventArgs e)
        {
            this.RecordTimerInterval--;
            this.BeginRecordTimerText = String.Format("{0}:{1:D2}", (300 - this.RecordTimerInterval) / 60, GetSeconds(60 - ((this.RecordTimerInterval) - (this.RecordTimerInterval / 60 * 60))));
            this.EndRecordTimerText = String.Format("{0}:{1:D2}", this.RecordTimerInterval / 60, this.RecordTimerInterval - (this.RecordTimerInterval / 60 * 60));

            if (this.RecordTimerInterval == 0)
            {
                this.OnStopRecordExecute();
            }
        }

        /// <summary>
        /// At whole minutes the elapsed-seconds formula yields 60 - 0 = 60, which is shown as :00.
        /// </summary>
        private uint GetSeconds(uint value)
        {
            return value == 60 ? 0 : value;
        }

        #region Recording

        /// <summary>
        /// Each buffer is written and flushed at once, so the file on disk holds everything
        /// captured so far; buffers arriving after the writer is cleared are ignored.
        /// </summary>
        private void OnRecordDataAvailable(object sender, WaveInEventArgs e)
        {
            if (this._waveFile != null)
            {
                this._waveFile.Write(e.Buffer, 0, e.BytesRecorded);
                this._waveFile.Flush();
            }
        }

        /// <summary>
        /// The source is stopped and released before the writer is closed, and both fields are
        /// nulled, so a second call does nothing.
        /// </summary>
        private void StopRecord()
        {
            if (this._waveSource != null)
            {
                this._waveSource.StopRecording();
                this._waveSource.Dispose();
                this._waveSource = null;
            }

            if (this._waveFile != null)
            {
                this._waveFile.Dispose();
                this._waveFile = null;
            }
        }

        private void DeleteRecord()
        {
            // Stopping first closes the file so that it can be deleted.
            StopRecord();
            File.Delete(this._recordPath);
        }

        #endregion Recording

        #region command handlers

        // AddSmile
        private void OnAddSmileExecute(string code)
        {
            // Example: with IndexPosition 3, text "abcd" and code "xy", the position becomes 5 and
            // the code goes in at 3, giving "abcxyd". The position advances by two whatever the
            // code's length.
            this.IndexPosition += 2;
            this.MessageText = this.MessageText.Insert(IndexPosition - 2, code);
        }

        // StartRecord
        private void OnStartRecordExecute()
        {
            // запуск record таймера
            this.RecordTimerInterval = 301;
            this.RecordTimer = new DispatcherTimer();
            this.RecordTimer.Interval = TimeSpan.FromSeconds(1);
            this.RecordTimer.Tick += RecordTimerTick;
            // This direct tick takes the counter from 301 to 300 and shows 0:00 and 5:00 at once
            // rather than after the first second.
            this.RecordTimerTick(null, null);
            this.RecordTimer.Start();

            (this.SendCommand as DelegateCommand).RaiseCanExecuteChanged();

            // The source and writer are created only when no recording is open; otherwise only the
            // timer restarts.
            if (this._waveFile == null)
            {
                this._waveSource = new WaveIn();
                // 44100 Hz mono capture; the writer takes the same format so the header matches
                // the data.
                this._waveSource.WaveFormat = new WaveFormat(44100, 1);
                this._waveSource.DataAvailable += OnRecordDataAvailable;

                string recordName = string.Format("Audio-Record-{0}-{1}.wav", DialogId, DateTime.Now.Subtract(DateTime.MinValue).TotalMilliseconds.ToString());
                // The file name is the hash of a name built from the dialog id and the
                // milliseconds since DateTime.MinValue. The temporary folder is joined by plain
                // concatenation, so that path must end with a separator.
                this._recordPath = string.Format("{0}{1}", ServiceLocator.Current.GetInstance<IApplicationInfoProvider>().TemporaryFolder, DesktopExtensions.CalculateMD5Hash(recordName));
                this._waveFile = new WaveFileWriter(this._recordPath, this._waveSource.WaveFormat);
                // Capture starts only after the writer exists, so the first buffer has a file to
                // go to.
                this._waveSource.StartRecording();
            }
        }

        // PauseRecord
        private void OnPauseRecordExecute()
        {
            // Toggles pause: a running timer stops along with the capture while the writer stays
            // open, so resumed audio is appended to the same file. Without a timer only the
            // command is refreshed.
            if (this.RecordTimer != null)
            {
                if (this.RecordTimer.IsEnabled)
                {
                    this.RecordTimer.Stop();
                    this.IsRecordStopped = true;

                    if (this._waveSource != null)
                    {
                        this._waveSource.StopRecording();
                    }
                }
                else
                {
                    this.RecordTimer.Start();
                    this.IsRecordStopped = false;

                    if (this._waveSource != null)
                    {
                        this._waveSource.StartRecording();
                    }
                }
            }

            (this.SendCommand as DelegateCommand).RaiseCanExecuteChanged();
        }

        // StopRecord
        private void OnStopRecordExecute()
        {
            // Остановка таймера записи
            this.IsRecordStopped = true;
            // The timer is unhooked and dropped so CanSend no longer sees a recording;
            // DeleteRecord then closes and deletes the file, which discards the captured audio.
            if (this.RecordTimer != null)
            {
                this.RecordTimer.Stop();
                this.RecordTimer.Tick -= RecordTimerTick;
                this.RecordTimer = null;
            }

            this.DeleteRecord();

            (this.SendCommand as DelegateCommand).RaiseCanExecuteChanged();
        }

        // Send
        private void OnSendExecute()
        {
            // Text mode either creates a dialog or sends to the current one. The mode returns to
            // Common right away, before the async sends complete.
            if (Mode == MessageInputMode.Text)
            {
                if (IsInCreateMode)
                {
                    CreateDialog();
                }
                else
                {
                    SendTextMessage(this.DialogId);
                }
            }
            else
            {
                if (Mode == MessageInputMode.Voice)
                {
                    SendSoundMessage();
                }
            }

            Mode = MessageInputMode.Common;
        }

        // SendCallCommand
        private void OnSendCallExecute()
        {
            OnNotImplementedExecute();
        }

        // SendFileCommand
        private void OnSendFileExecute()
        {
            OnNotImplementedExecute();
        }

        // SendMediaCommand
        private void OnSendMediaExecute()
        {
            OnNotImplementedExecute();
        }

        // SendContactCommand
        private void OnSendContactExecute()
        {
            OnNotImplementedExecute();
        }

        // SendLocationCommand
        private void OnSendLocationExecute()
        {
            OnNotImplementedExecute();
        }

        #endregion comand handlers

        #region event handlers

        private void ProcessGroupProfileUpdateEvent(GroupProfileUpdatedEventArgs args)
        {
            // Rebinds only when the updated group's Gid equals this view model's DialogId.
            if (DialogId == args.Group.Gid)
            {
                Rebind();
            }
        }

        private void ProcessUserListUpdatedEvent(UserListUpdatedEventArgs args)
        {
            // Any user list change refreshes the dialog model, whatever the dialog.
            this.Model = Mapper.Map<ATDialog, DialogModel>(Storage.DialogRepository.GetDialog(DialogId));
            this.IsWritable = !this.Model.IsReadOnly;
            (this.SendCommand as DelegateCommand).RaiseCanExecuteChanged();
        }

        private void ProcessContactSelectedEvent(ContactSelectedEventArgs args)
        {
            // In create mode, a contact selection that opens no dialog re-runs CanSend, whose
            // member-count check reads the current group.
            if (!args.IsShowDialog && IsInCreateMode)
            {
                (SendCommand as DelegateCommand).RaiseCanExecuteChanged();
            }            
        }

        private void ProcessDialogActivityUpdatedEvent(DialogActivityUpdatedEventArgs args)
        {
            if (DialogId == args.DialogId)
            {
            }
        }

        #endregion event handlers

        /// <summary>
        /// Stops the throttle first, then any recording (which deletes its file), treating an open
        /// writer or an existing timer as a recording, and finally unsubscribes the handlers added
        /// in the constructor.
        /// </summary>
        public void Dispose()
        {
            this.ActivityTimer.Stop();
            this.ActivityTimer.Tick -= this.ActivityTimerTick;
            this.ActivityTimer = null;

            if (this._waveFile != null || this.RecordTimer != null)
            {
                this.OnStopRecordExecute();
            }

            this.EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Unsubscribe(this.ProcessGroupProfileUpdateEvent);
            this.EventAggregator.GetEvent<UserListUpdatedEvent>().Unsubscribe(this.ProcessUserListUpdatedEvent);
            this.EventAggregator.GetEvent<ContactSelectedEvent>().Unsubscribe(this.ProcessContactSelectedEvent);
            this.EventAggregator.GetEvent<DialogActivityUpdatedEvent>().Unsubscribe(this.ProcessDialogActivityUpdatedEvent);
        }
    }
}
