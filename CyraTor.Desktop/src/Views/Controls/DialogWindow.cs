/*
 * Base window for dialogs that centers on the application's main window, stays out of the taskbar
 * and fits its content. It disposes a disposable DataContext when closing goes ahead, and lets
 * derived windows close on a confirmed contacts update.
 */
using System;
using System.ComponentModel;
using System.Windows;
using CyraTor.Infrastructure.Events;

namespace CyraTor.Views.Controls
{
    public class DialogWindow : Window
    {
        #region Constructor

        public DialogWindow() 
        {
            // Owner is read at construction, so Application.Current.MainWindow must already be
            // set.
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowInTaskbar = false;
            ResizeMode = ResizeMode.CanMinimize;
            SizeToContent = SizeToContent.WidthAndHeight;
    }

        #endregion

        #region Event handling

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // A canceled close returns before disposing, so the data context stays usable while
            // the window stays open.
            if (e.Cancel)
            {
                return;
            }

            var disposable = DataContext as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
    }
}

        #endregion

        #region UserContactsUpdated

        protected void ProcessUserContactsUpdatedEvent(UserContactsUpdatedEventArgs args)
        {
            if(args.IsConfirmed)
            {
                Close();
            }
        }

        #endregion
    }
}
