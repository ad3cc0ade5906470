// Stand-in for Prism 6 (Prism.Wpf): Prism.Mvvm.ViewModelLocator.AutoWireViewModel attached property.
using System.Windows;

namespace Prism.Mvvm
{
    /// <summary>
    /// Setting AutoWireViewModel to true on a view gives it its view model as DataContext,
    /// found and created through ViewModelLocationProvider.
    /// </summary>
    public static class ViewModelLocator
    {
        public static readonly DependencyProperty AutoWireViewModelProperty =
            DependencyProperty.RegisterAttached("AutoWireViewModel", typeof(bool), typeof(ViewModelLocator), new PropertyMetadata(false, OnAutoWireViewModelChanged));

        public static bool GetAutoWireViewModel(DependencyObject obj)
        {
            return (bool)obj.GetValue(AutoWireViewModelProperty);
        }

        public static void SetAutoWireViewModel(DependencyObject obj, bool value)
        {
            obj.SetValue(AutoWireViewModelProperty, value);
        }

        private static void OnAutoWireViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                ViewModelLocationProvider.AutoWireViewModelChanged(d, (view, viewModel) => ((FrameworkElement)view).DataContext = viewModel);
            }
        }
    }
}
