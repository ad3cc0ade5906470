/*
 * A dialog window that closes itself when a DialogSelectedEvent is published. It subscribes on the
 * UI thread when it is constructed and unsubscribes when it closes. When its overflow popup opens,
 * it places focus inside the popup in a way that depends on whether the keyboard or the mouse was
 * used last.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using CyraTor.Infrastructure.Events;
using CyraTor.Views.Controls;
using CommonServiceLocator;
using Prism.Events;

namespace CyraTor.Views
{
    /// <summary>
    /// Interaction logic for ProfileWindow.xaml
    /// </summary>
    public sealed partial class ProfileWindow : DialogWindow
    {
        public ProfileWindow ()
        {
            InitializeComponent();
            
            IEventAggregator ea = ServiceLocator.Current.GetInstance<IEventAggregator>();
            ea.GetEvent<DialogSelectedEvent>()
                .Subscribe(ProcessDialogSelectedEvent, ThreadOption.UIThread);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            IEventAggregator ea = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // Unsubscribing stops a closed window from reacting to later dialog selections. The
            // Contains check skips the call when the handler is no longer registered.
            if (ea.GetEvent<DialogSelectedEvent>().Contains(ProcessDialogSelectedEvent))
            {
                ea.GetEvent<DialogSelectedEvent>().Unsubscribe(ProcessDialogSelectedEvent);
            }
        }

        void ProcessDialogSelectedEvent(DialogSelectedEventArgs args)
        {
            this.Close();
        }

        private void OnPopupOpened(object sender, EventArgs e)
        {
            // The focus change is queued at Input priority so it runs after the popup has finished
            // opening, not inside the Opened handler.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, new DispatcherOperationCallback(
            delegate
            {
                if (InputManager.Current.MostRecentInputDevice is KeyboardDevice)
                {
                    // Keyboard users get focus on the first focusable element in the panel.
                    this.OverflowPanel.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
                else // Mouse input
                {
                    this.OverflowPanel.Focus();
                }
                return null;
            }), null);
        }
    }
}
