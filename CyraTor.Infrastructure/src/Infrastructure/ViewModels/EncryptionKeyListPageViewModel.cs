/*
 * Shows a dialog's encryption keys newest first and lets the user generate another. Initialize
 * loads the keys from storage, selects the newest and refreshes the generate command. A confirmed
 * generate request inserts the new key at the top, turns encryption on and publishes that change.
 * Profile updates for the same dialog add keys created elsewhere, and Dispose drops that
 * subscription.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using CyraTor.Data.Extensions;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Events;
using Newtonsoft.Json;
using Prism.Commands;
using System.Windows.Input;
using CommonServiceLocator;

namespace CyraTor.Infrastructure.ViewModels {
    public class EncryptionKeyListPageViewModel : ViewModel, IDisposable {
        private ulong DialogId { get; set; }
        private bool IsPrivate { get; set; }

        public ObservableCollection<EncryptionKeyModel> Keys { get; private set; }
        private EncryptionKeyModel _selectedKey;
        public EncryptionKeyModel SelectedKey {
            get { return _selectedKey; }
            set {
                // A newly selected key gets UpdateCommand as its IsValidAction, so it can make the
                // generate command re-check whether it is allowed.
                if (SetProperty(ref _selectedKey, value, "SelectedKey")) {
                    _selectedKey.IsValidAction = UpdateCommand;
                }
            }
        }


        public ICommand GenerateNewKeyCommand { get; private set; }

        public EncryptionKeyListPageViewModel()
        {
            Keys = new ObservableCollection<EncryptionKeyModel>();

            // Generating is allowed only for a dialog with a profile whose newest key, at index 0,
            // has HasKey true.
            GenerateNewKeyCommand = new Prism.Commands.DelegateCommand(OnGenerateNewKeyExecuted,
                () => (Keys.Count > 0 && IsPrivate && Keys.First().HasKey == true));

            EventAggregator.GetEvent<ProfileUpdatedEvent>().Subscribe(ProcessProfileUpdateEvent, Prism.Events.ThreadOption.UIThread);
        }

        public void Initialize(ulong dialogId)
        {
            DialogId = dialogId;
            var dialog = Storage.DialogRepository.GetDialog(DialogId);
            IsPrivate = dialog.HasProfile;

            // Sorting by Ctime descending puts the newest key first, which both the command check
            // and the initial selection rely on.
            foreach (var key in dialog.KeyList.OrderByDescending(k => k.Ctime).ToList()) {
                Keys.Add(new EncryptionKeyModel(dialog.Did, key));
            }

            // First throws on an empty collection, so the dialog must have at least one key.
            SelectedKey = Keys.First();

            // IsPrivate and Keys are set after construction, so the command's enabled state is
            // re-evaluated here.
            UpdateCommand();
        }

        private async void OnGenerateNewKeyExecuted()
        {
            if (NotificationCenter.Notify(NotificationTypes.EncryptionAddKeyAction) == NotificationResult.Yes) {
                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                var key = await actionCenter.GenerateEncryptionKey(DialogId);

                var keyModel = new EncryptionKeyModel(DialogId, key);
                // Inserting at index 0 keeps the newest-first order.
                Keys.Insert(0, keyModel);
                SelectedKey = Keys.First();

                await actionCenter.TurnEncryption(DialogId, true);

                // Notify that encryption is enabled
                EventAggregator.GetEvent<EncryptionEnabledEvent>().Publish(new EncryptionEnabledEventArgs() {
                    SenderId = this.ViewId,
                    DialogId = this.DialogId,
                    IsEnabled = true
                });
            }
        }

        public void UpdateCommand() => (GenerateNewKeyCommand as DelegateCommand)?.RaiseCanExecuteChanged();
        
        private void ProcessProfileUpdateEvent(ProfileUpdatedEventArgs args)
        {
            // Only updates for the profile whose Uid matches this dialog are handled.
            if (args.Profile.Uid == this.DialogId) {

                var dialog = Storage.DialogRepository.GetDialog(DialogId);

                // Check if a new key has been created
                if (Keys.Count < dialog.KeyCount) {

                    // Takes only the missing count: with 3 keys shown and KeyCount 5, the 2 newest
                    // are taken.
                    var incomingKeys = dialog.KeyList.OrderByDescending(k => k.Ctime).Take(dialog.KeyCount - Keys.Count);

                    foreach (var key in incomingKeys) {
                        Keys.Insert(0, new EncryptionKeyModel(dialog.Did, key));
                    }
                }
            }
        }

        public void Dispose()
        {
            // Stops profile updates from reaching this instance after disposal.
            EventAggregator.GetEvent<ProfileUpdatedEvent>().Unsubscribe(ProcessProfileUpdateEvent);
        }
    }
}
