/*
 * Closes the group profile window when any DialogSelectedEvent is published. It subscribes on the
 * UI thread in the constructor and unsubscribes in OnClosing, and it clears list selection
 * immediately so that items never stay selected.
 */
using CyraTor.Infrastructure.Events;
using System.ComponentModel;
using System.Windows.Controls;
using CommonServiceLocator;
using Prism.Events;

namespace CyraTor.Views
{
    /// <summary>
    /// Interaction logic for GroupProfileWindow.xaml
    /// </summary>
    public sealed partial class GroupProfileWindow
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupProfileWindow" /> class.
        /// </summary>
        public GroupProfileWindow()
        {
            InitializeComponent();

            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // Paired with the Unsubscribe in OnClosing, which also runs when
            // ProcessDialogSelectedEvent closes the window itself.
            eventAggregator.GetEvent<DialogSelectedEvent>().Subscribe(ProcessDialogSelectedEvent, ThreadOption.UIThread);
        }

        #endregion Constructors

        #region Event Handlers

        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ListBox;
            // Clearing the selection raises SelectionChanged once more; UnselectAll then finds
            // nothing selected and raises no further change.
            box.UnselectAll();
        }

        #endregion Event Handlers

        #region Protected Methods

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // Contains is checked first so that Unsubscribe runs only while this handler is
            // registered.
            if (eventAggregator.GetEvent<DialogSelectedEvent>().Contains(ProcessDialogSelectedEvent))
            {
                eventAggregator.GetEvent<DialogSelectedEvent>().Unsubscribe(ProcessDialogSelectedEvent);
            }
        }

        #endregion Protected Methods

        #region Private Members

        private void ProcessDialogSelectedEvent(DialogSelectedEventArgs args)
        {
            // Any published dialog selection closes the window; the content of args is not
            // examined.
            Close();
        }

        #endregion Private Members
    }
}
