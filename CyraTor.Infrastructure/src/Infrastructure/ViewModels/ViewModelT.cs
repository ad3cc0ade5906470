/*
 * Adds a typed Model, created with new() in the constructor and replaceable with change
 * notification.
 */
namespace CyraTor.Infrastructure.ViewModels
{
    using Prism.Mvvm;

    public class ViewModelT<TModel> : ViewModel
        where TModel : BindableBase, new()
    {
        private TModel _model;
        public TModel Model { 
            get { return _model; } 
            set { SetProperty(ref _model, value); }
        }

        public ViewModelT() : base() 
        {
            _model = new TModel();
        }
    }
}
