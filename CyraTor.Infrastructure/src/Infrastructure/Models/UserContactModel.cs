/*
 * One of the user's own contact entries, such as a phone or email, with bindable flags for
 * confirmed, deletable and copyable. Type, Name and Value are plain properties, so a bound view
 * does not see later changes to them.
 */
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{
    public class UserContactModel : BindableBase
    {
        private bool _isConfirmed;
        private bool _canDelete;
        private bool _canCopy;

        public ContactTypes Type { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public bool IsConfirmed
        {
            get { return _isConfirmed; }
            set { SetProperty(ref _isConfirmed, value); }
        }

        public bool CanDelete
        {
            get { return _canDelete; }
            set { SetProperty(ref _canDelete, value); }
        }

        public bool CanCopy
        {
            get { return _canCopy; }
            set { SetProperty(ref _canCopy, value); }
        }
    }
}
