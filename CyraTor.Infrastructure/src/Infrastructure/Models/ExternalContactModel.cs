/*
 * Contact from an external source, with its source type, external id, phone and email. The invite
 * flag is one-way: once it is true, it stays true.
 */
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{
    public class ExternalContactModel : ContactModel
    {
        private bool _isInviteSent;

        public ContactTypes SourceType { get; set; }

        public string ExternalContactId { get; set; }

        public string ContactPhone { get; set; }

        public string ContactEmail { get; set; }

        public bool IsInviteSent
        {
            get { return _isInviteSent; }
            // After true is stored, later assignments are ignored, so setting true and then false
            // leaves it true.
            set { if (!_isInviteSent) { SetProperty(ref _isInviteSent, value); } }
        }
    }
}
