/*
 * Code-behind for an add-contact dialog that closes itself when ShowContactSourceViewEvent or
 * DialogSelectedEvent is published through the Prism event aggregator. The constructor subscribes
 * both handlers on the UI thread, so Close runs on the thread that owns the window. OnClosing
 * removes them again so that a closed window no longer reacts to either event.
 */
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Views.Controls;
using CommonServiceLocator;
using Prism.Events;
using System.ComponentModel;

namespace CyraTor.Views
{

    /// <summary>
    /// Interaction logic for AddContactWindow.xaml
    /// </summary>
    public sealed partial class AddContactWindow : DialogWindow
    {


        public AddContactWindow()
        {
            InitializeComponent();
            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            eventAggregator.GetEvent<ShowContactSourceViewEvent>().Subscribe(ProcessShowContactSourceViewEvent, ThreadOption.UIThread);
            eventAggregator.GetEvent<DialogSelectedEvent>().Subscribe(ProcessDialogSelectedEvent, ThreadOption.UIThread);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // Each event is checked with Contains before it is unsubscribed, and the two events
            // are handled separately.
            if (eventAggregator.GetEvent<ShowContactSourceViewEvent>().Contains(ProcessShowContactSourceViewEvent))
            {
                eventAggregator.GetEvent<ShowContactSourceViewEvent>().Unsubscribe(ProcessShowContactSourceViewEvent);
            }

            if (eventAggregator.GetEvent<DialogSelectedEvent>().Contains(ProcessDialogSelectedEvent))
            {
                eventAggregator.GetEvent<DialogSelectedEvent>().Unsubscribe(ProcessDialogSelectedEvent);
            }
        }

        /// <summary>
        /// The view type is ignored here, and the selection details are ignored below. Any
        /// publication of either event closes the window.
        /// </summary>
        private void ProcessShowContactSourceViewEvent(ContactSourceViewTypes viewId)
        {
            Close();
        }

        private void ProcessDialogSelectedEvent(DialogSelectedEventArgs args)
        {
            Close();
        }
    }
}
