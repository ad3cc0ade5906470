/*
 * Binds one dialog's encryption key. Key text typed by the user is reformatted to a mask of seven
 * four-character groups. Once the text is 34 characters long, it is submitted to ActionCenter. A
 * valid key is read back and mapped into this model; then IsValidAction runs and an enter-chat
 * notification is sent. An invalid key sets HasError and runs IsInvalidAction. Rebind maps a key
 * object in through AutoMapper while key handling is switched off, so mapped values never start
 * validation.
 */
using CyraTor.Infrastructure.Extensions;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using CommonServiceLocator;
using Prism.Mvvm;
using System;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace CyraTor.Infrastructure.Models
{
    public class EncryptionKeyModel : BindableBase
    {
        private ulong DialogId { get; set; }

        /// <summary>
        /// Gates the formatting and checking in the Key setter. It is false until the first Rebind,
        /// so a model built with only a dialog id ignores key edits until Rebind has run.
        /// </summary>
        private bool IsHandlingPropertyChanged { get; set; }

        public Action IsValidAction { get; set; }

        public Action IsInvalidAction { get; set; }

        public byte[] Stamp { get; set; }

        private bool? _hasKey;
        public bool? HasKey
        {
            get { return _hasKey; }
            set { SetProperty(ref _hasKey, value); }
        }

        private string _key;
        public string Key
        {
            get { return _key; }
            set
            {
                if (SetProperty(ref _key, value))
                {
                    if (IsHandlingPropertyChanged)
                    {
                        // The formatted text goes straight into the field after the change
                        // notification has already been raised for the raw text, so no second
                        // notification is sent for it.
                        _key = _key.FormatRegex("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");
                        if (!string.IsNullOrWhiteSpace(_key))
                        {
                            CheckKey();
                        }
                    }
                }
            }
        }

        private WriteableBitmap _qrCode;
        public WriteableBitmap QRCode
        {
            get { return _qrCode; }
            set { SetProperty(ref _qrCode, value); }
        }

        private string _time;
        public string Time
        {
            get { return _time; }
            set { SetProperty(ref _time, value); }
        }

        private bool? _hasError;
        public bool? HasError
        {
            get { return _hasError; }
            set { SetProperty(ref _hasError, value); }
        }

        public EncryptionKeyModel(ulong dialogId)
        {
            DialogId = dialogId;
        }

        public EncryptionKeyModel(ulong dialogId, ATEncryptionKey key) : this(dialogId)
        {
            Rebind(key);
        }

        public EncryptionKeyModel(ulong dialogId, EncryptionKey key) : this(dialogId)
        {
            Rebind(key);
        }

        /// <summary>
        /// Clears everything, including DialogId; Rebind with a null key saves and restores the id
        /// around this call.
        /// </summary>
        public void Reset()
        {
            DialogId = 0;
            HasError = null;
            HasKey = null;
            Key = null;
            Time = string.Empty;
            QRCode = null;
            Stamp = null;
        }

        /// <summary>
        /// async void wrapper, so the synchronous Key setter can start Check without awaiting it.
        /// </summary>
        private async void CheckKey()
        {
            if (IsHandlingPropertyChanged)
            {
                await Check();
            }
        }

        private async Task Check()
        {
            // The mask is 34 characters long (7 groups × 4 + 6 hyphens), so only a complete key is
            // submitted. Any other length sets HasError back to null, which is neither error nor
            // success.
            if (Key.Length == 34)
            {
                var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                var isValid = await actionManager.TryAddEncryptionKey(DialogId, Key);
                HasError = !isValid;
                if (isValid)
                {
                    await Task.Delay(1000);
                    var key = actionManager.GetEncryptionKey(DialogId, Stamp);
                    // Rebind switches the handling flag off while mapping, so the Key it writes
                    // does not start another Check.
                    Rebind(key);
                    InvokeValidAction(actionManager, key.ToString());
                }
                else
                {
                    IsInvalidAction?.Invoke();
                }
            }
            else
            {
                HasError = null;
            }
        }

        /// <summary>
        /// IsValidAction runs before the notification is sent.
        /// </summary>
        private void InvokeValidAction(ActionCenter actionManager, string key)
        {
            IsValidAction?.Invoke();
            actionManager.SendEnterChatEncryptionNotification(DialogId, key);
        }

        /// <summary>
        /// A null key resets the model but keeps its dialog. The handling flag is switched off
        /// during mapping or reset and back on afterwards.
        /// </summary>
        public void Rebind<T>(T key = default(T))
        {
            // HasError is cleared before mapping, so a stale error state does not survive a
            // rebind. For a value-type T, key is never null, so mapping always runs.
            IsHandlingPropertyChanged = false;
            HasError = null;
            if (key != null)
            {
                AutoMapper.Mapper.Map(key, this);
            }
            else
            {
                var dialogId = DialogId;
                Reset();
                DialogId = dialogId;
            }
            IsHandlingPropertyChanged = true;
        }
    }
}
