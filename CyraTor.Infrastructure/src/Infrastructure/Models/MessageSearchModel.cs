/*
 * Plain search hit: dialog id, message id, time and text.
 */
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{
    public class MessageSearchModel : BindableBase
    {
        public ulong DialogId { get; set; }

        public ulong Id { get; set; }

        public string Time { get; set; }

        public string Text { get; set; }
    }
}
