/*
 * Bindable message body: the text plus a flag that tells whether it is in decrypted form. Each
 * setter raises notification only on change.
 */
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{
    public class MessageContentModel : BindableBase
    {
        private bool _isDecrypted;
        private string _messageText;

        public bool IsDecrypted
        {
            get { return _isDecrypted; }
            set { SetProperty(ref _isDecrypted, value); }
        }

        public string MessageText
        {
            get { return _messageText; }
            set { SetProperty(ref _messageText, value); }
        }
    }
}
