// Stand-in for Prism 6 (Prism.Core): Prism.Mvvm.ViewModelLocationProvider.
using System;

namespace Prism.Mvvm
{
    /// <summary>
    /// Finds the view model type for a view type and creates it. The type resolver has no default:
    /// until one is set, views are left without a view model.
    /// </summary>
    public static class ViewModelLocationProvider
    {
        private static Func<Type, Type> viewTypeToViewModelTypeResolver;

        private static Func<Type, object> viewModelFactory = Activator.CreateInstance;

        public static void SetDefaultViewTypeToViewModelTypeResolver(Func<Type, Type> viewTypeToViewModelTypeResolver)
        {
            ViewModelLocationProvider.viewTypeToViewModelTypeResolver = viewTypeToViewModelTypeResolver;
        }

        public static void SetDefaultViewModelFactory(Func<Type, object> viewModelFactory)
        {
            ViewModelLocationProvider.viewModelFactory = viewModelFactory;
        }

        /// <summary>
        /// Resolves the view model for the view's type, creates it with the factory and hands it
        /// to setDataContext; does nothing when no view model type is found.
        /// </summary>
        public static void AutoWireViewModelChanged(object view, Action<object, object> setDataContext)
        {
            var viewModelType = viewTypeToViewModelTypeResolver?.Invoke(view.GetType());
            if (viewModelType == null)
            {
                return;
            }

            setDataContext(view, viewModelFactory(viewModelType));
        }
    }
}
