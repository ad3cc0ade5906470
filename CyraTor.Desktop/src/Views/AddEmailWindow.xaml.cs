/*
 * Code-behind for an add-email dialog that listens for UserContactsUpdatedEvent while it is open.
 * The constructor subscribes ProcessUserContactsUpdatedEvent on the UI thread, and OnClosing
 * removes it.
 */
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.ViewModels;
using CyraTor.Views.Controls;
using CommonServiceLocator;
using Prism.Events;
using System.ComponentModel;
using Xceed.Wpf.Toolkit;
using DialogWindow = CyraTor.Views.Controls.DialogWindow;

namespace CyraTor.Views
{

    /// <summary>
    /// Interaction logic for AddEmailWindow.xaml
    /// </summary>
    public sealed partial class AddEmailWindow : DialogWindow
    {
        public AddEmailWindow()
        {
            InitializeComponent();
            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            eventAggregator.GetEvent<UserContactsUpdatedEvent>().Subscribe(ProcessUserContactsUpdatedEvent, ThreadOption.UIThread);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // Unsubscribing on close stops the aggregator from calling the handler of a window
            // that is closing.
            eventAggregator.GetEvent<UserContactsUpdatedEvent>().Unsubscribe(ProcessUserContactsUpdatedEvent);

        }
    }
}
