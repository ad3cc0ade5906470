/*
 * Code-behind for an About dialog. When it is built, it asks the shell view model to subscribe to
 * AboutWindowClosedEvent. When it closes, it publishes that event with the IsDownloaded flag from
 * its AboutWindowViewModel.
 */
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.ViewModels;
using CyraTor.Views.Controls;
using CommonServiceLocator;
using Prism.Events;

namespace CyraTor.Views
{

    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public sealed partial class AboutWindow : DialogWindow
    {


        public AboutWindow()
        {
            InitializeComponent();

            var viewModel = ServiceLocator.Current.GetInstance<AppShellViewModel>();
            viewModel.SubscribeToAboutWindowClosedEvent();
        }

        private bool OnProgress(DownloadProgressInformation progress)
        {
            return false;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            var viewModel = DataContext as AboutWindowViewModel;
            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // The event is published after base.OnClosing, so the shell subscribed in the
            // constructor receives the flag.
            eventAggregator.GetEvent<AboutWindowClosedEvent>().Publish(viewModel.IsDownloaded);
        }
    }
}
