/*
 * Contact in a group list, adding a bindable CanDelete flag.
 */
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{
    public class GroupContactModel : ContactModel
    {
        private bool _canDelete;

        public bool CanDelete
        {
            get { return _canDelete; }
            set { SetProperty(ref _canDelete, value); }
        }
    }
}
