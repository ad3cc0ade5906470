/*
 * Hosts the main two-column layout: it restores the first column's saved width, keeps that column
 * at most half the page width, and saves the width again after each splitter drag. The constructor
 * also registers four page types for navigation with the Unity container. Dispose releases the
 * view models of the contained UserControls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using CommonServiceLocator;
using CyraTor.Desktop.Properties;
using Prism.Unity;

namespace CyraTor.Views
{
    /// <summary>
    /// Interaction logic for MainPage.xaml
    /// </summary>
    public partial class MainPage : UserControl, IDisposable
    {
        public MainPage()
        {
            InitializeComponent();

            // A stored width is applied only when it is above the column's minimum, so a first run
            // or a too-small saved value keeps the XAML width.
            if (Settings.Default.MainWindowGridSplitter > FirstColumn.MinWidth)
                FirstColumn.Width = new GridLength(Settings.Default.MainWindowGridSplitter, GridUnitType.Pixel);

            var container = ServiceLocator.Current.GetInstance<Unity.IUnityContainer>();
            container.RegisterTypeForNavigation<NavigationPage>();
            container.RegisterTypeForNavigation<DialogHeaderPage>();
            container.RegisterTypeForNavigation<DialogPage>();
            container.RegisterTypeForNavigation<InputMessagePage>();
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.WidthChanged)
            {
                // For example, resizing the page to 1000 pixels wide lets the first column grow to
                // at most 500.
                FirstColumn.MaxWidth = (e.NewSize.Width/2);
            }
        }
        
        private void GridSplitter_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            Settings.Default.MainWindowGridSplitter = FirstColumn.ActualWidth;
        }

        public void Dispose()
        {
            // Disposes every DataContext that implements IDisposable among the UserControls that
            // FindLogicalChildren returns for this page.
            foreach (var uc in ControlHelper.FindLogicalChildren<UserControl>(this))
            {
                var frameworkElement = uc as FrameworkElement;
                if (frameworkElement != null && frameworkElement.DataContext is IDisposable)
                    (frameworkElement.DataContext as IDisposable).Dispose();
            }
        }
    }
}
