/*
 * Shows a message's delivery status by moving the control into the visual state named after its
 * Status dependency property, which defaults to Sent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CyraTor.Infrastructure;
using CyraTor.Views;
using CommonServiceLocator;

namespace CyraTor.Views
{
    /// <summary>
    /// Interaction logic for MessageStatusControl.xaml
    /// </summary>
    public sealed partial class MessageStatusControl : UserControl
    {
        public MessageStatusControl()
        {
            InitializeComponent();
            // The change callback does not run for the default value, so the initial visual state
            // has to be applied here.
            ChangeState(Status);
        }

        public static readonly DependencyProperty StatusProperty =
            DependencyProperty.Register(
                "Status",
                typeof (MessageStatus),
                typeof (MessageStatusControl),
                new PropertyMetadata(MessageStatus.Sent, OnStatusChanged));

        public MessageStatus Status
        {
            get { return (MessageStatus)GetValue(StatusProperty); }
            set { SetValue(StatusProperty, value); }
        }

        /// <summary>
        /// Runs on every Status change, including changes made through bindings, and passes the new
        /// value to the visual state switch.
        /// </summary>
        private static void OnStatusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MessageStatusControl)d).ChangeState((MessageStatus)e.NewValue);
        }

        private void ChangeState(MessageStatus status)
        {
            string stateName;
            switch (status)
            {
                case MessageStatus.Sent:
                    stateName = "Sent";
                    break;
                case MessageStatus.Read:
                    stateName = "Read";
                    break;
                // Any status other than Sent or Read shows the Received state.
                default:
                    stateName = "Received"; 
                    break;
            }
            // Passing false jumps straight to the state without playing transitions.
            VisualStateManager.GoToState(this, stateName, false);
        }
    }
}
