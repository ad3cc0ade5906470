/*
 * Keeps the message list's scroll position in step with the selected dialog. The constructor
 * subscribes to DialogSelectedEvent on the UI thread through the Prism event aggregator, and
 * Dispose removes that subscription. The ScrollChanged handler jumps to a stored message or the
 * end when the view model shows a new dialog. Otherwise it keeps the list pinned to the bottom
 * while the user stays there.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using CommonServiceLocator;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.ViewModels;

namespace CyraTor.Views
{
    public partial class DialogPage : IDisposable
    {
        private bool _isAutoScroll = true;
        private ulong _dialogId;

        private DialogPageViewModel Model { get; set; }

        public DialogPage()
        {
            InitializeComponent();

            Model = DataContext as DialogPageViewModel;

            var eventAggregator = ServiceLocator.Current.GetInstance<Prism.Events.IEventAggregator>();
            eventAggregator.GetEvent<DialogSelectedEvent>().Subscribe(
                ProcessDialogSelectedEvent, Prism.Events.ThreadOption.UIThread);
        }

        private void ProcessDialogSelectedEvent(DialogSelectedEventArgs args)
        {
            if (args.MessageId != 0)
            {
                // Uses the first ScrollViewer in the list's visual tree; if none exists yet the
                // request is dropped.
                var control = ControlHelper.FindVisualChildren<ScrollViewer>(MessageListControl).FirstOrDefault();
                if (control != null)
                {
                    ScrollToItem(control, args.MessageId);
                }
            }
        }

        private void ScrollToItem(ScrollViewer scrollViewer, ulong messageId)
        {
            // No match yields null, IndexOf then returns -1 and nothing scrolls; the index itself
            // is used as the offset, so the fourth message gives 3.
            var message = MessageListControl.Items.Cast<MessageModel>().Where(m => m.MessageId == messageId).FirstOrDefault();
            int pos = MessageListControl.Items.IndexOf(message);

            if (pos != -1)
            {
                scrollViewer.ScrollToVerticalOffset(pos);
            }
        }
        
        private void dialogScroll_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var restoreScrollState = Model.DialogId != _dialogId;

            var dialogScroll = sender as ScrollViewer;

            if (restoreScrollState)
            {
                _dialogId = Model.DialogId;
                if (Model.MessageId != 0)
                {
                    ScrollToItem(dialogScroll, Model.MessageId);
                }
                else
                {
                    dialogScroll.ScrollToEnd();
                }
            }
            else
            {
                // A zero extent change means the user scrolled, and auto-scroll stays on only
                // while the offset is at the very bottom.
                if (Math.Abs(e.ExtentHeightChange) < Double.Epsilon)
                {
                    if (dialogScroll.VerticalOffset == dialogScroll.ScrollableHeight)
                    {
                        _isAutoScroll = true;
                    }
                    else
                    {
                        _isAutoScroll = false;
                    }
                }

                // Content grew while pinned to the bottom, so follow it to the new end.
                if (_isAutoScroll && !(Math.Abs(e.ExtentHeightChange) < Double.Epsilon))
                {
                    dialogScroll.ScrollToVerticalOffset(dialogScroll.ExtentHeight);
                }
            }
        }

        public void Dispose()
        {
            var eventAggregator = ServiceLocator.Current.GetInstance<Prism.Events.IEventAggregator>();
            eventAggregator.GetEvent<DialogSelectedEvent>().Unsubscribe(ProcessDialogSelectedEvent);
        }
    }
}
