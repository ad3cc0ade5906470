/*
 * A settings dialog that closes itself when a DialogSelectedEvent is published, subscribing in the
 * constructor and unsubscribing while closing. Callers choose the visible tab through a write-only
 * property. Releasing the right mouse button on an expander runs the blocked page's open-profile
 * command for the item bound to that expander.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.ViewModels;
using CyraTor.Views.Controls;
using CommonServiceLocator;
using Prism.Events;

namespace CyraTor.Views
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public sealed partial class SettingsWindow : DialogWindow
    {
        public SettingPageTypes ActiveTab
        {
            set
            {
                // Selects the tab whose Name matches the enum value's name, and if no tab matches,
                // the current tab stays selected. Every item must be a TabItem, or the cast in the
                // foreach throws.
                foreach (TabItem tabItem in this.tabControl.Items)
                {
                    if (tabItem.Name == value.ToString())
                    {
                        this.tabControl.SelectedItem = tabItem;
                        break;
                    }
                }
            }
        }

        public SettingsWindow()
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
            // The Contains check avoids unsubscribing a handler that has already been removed.
            if (ea.GetEvent<DialogSelectedEvent>().Contains(ProcessDialogSelectedEvent))
            {
                ea.GetEvent<DialogSelectedEvent>().Unsubscribe(ProcessDialogSelectedEvent);
            }
        }

        void ProcessDialogSelectedEvent (DialogSelectedEventArgs args)
        {
            this.Close();
        }

        /// <summary>
        /// Depends on the window's DataContext being a SettingsPageViewModel. It passes the clicked
        /// element's DataContext, the bound item, as the command parameter without checking
        /// CanExecute.
        /// </summary>
        private void Expander_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            (DataContext as SettingsPageViewModel).BlockedPage.OpenProfileCommand.Execute((sender as FrameworkElement).DataContext);
        }
    }
}
