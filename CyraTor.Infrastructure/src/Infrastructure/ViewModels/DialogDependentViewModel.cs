/*
 * Base for view models tied to one dialog. On navigation it reads the DialogId and optional
 * MessageId parameters. Only when the dialog differs from the current one does it store them, set
 * create mode for system-created ids, ask ActionCenter for the dialog and call the subclass's
 * Rebind.
 */
using CyraTor.Data.Entities;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Services;
using CommonServiceLocator;
using Prism.Mvvm;
using Prism.Regions;

namespace CyraTor.Infrastructure.ViewModels
{
    public abstract class DialogDependentViewModel<TModel> : NavigationViewModelT<TModel>
        where TModel : BindableBase, new()
    {
        private bool _isInCreateMode;

        public ulong DialogId { get; private set; }
        public ulong MessageId { get; private set; }

        public bool IsInCreateMode
        {
            get { return this._isInCreateMode; }
            set { this.SetProperty(ref _isInCreateMode, value); }
        }

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            var dialogId = navigationContext.Parameters["DialogId"];
            // Returning to the same dialog does nothing, so MessageId is not updated either. The
            // cast unboxes and throws unless the parameter is a boxed ulong.
            if (dialogId != null && (ulong)dialogId != this.DialogId)
            {
                this.DialogId = (ulong)dialogId;

                var messageId = navigationContext.Parameters["MessageId"];
                // A missing MessageId becomes 0.
                this.MessageId = messageId != null ? (ulong)messageId : 0;

                this.IsInCreateMode = this.DialogId.IsSystemCreated();
                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                actionCenter.GetDialog(this.DialogId);

                this.Rebind();
            }
        }


        protected abstract void Rebind();
    }
}
