/*
 * Search result for one dialog: the dialog's own data plus an observable list of matching
 * messages, created empty.
 */
using System.Collections.ObjectModel;

namespace CyraTor.Infrastructure.Models
{
    public class DialogSearchModel : DialogModel
    {
        public ObservableCollection<MessageSearchModel> Messages { get; private set; }

        public DialogSearchModel()
        {
            Messages = new ObservableCollection<MessageSearchModel>();
        }
    }
}
