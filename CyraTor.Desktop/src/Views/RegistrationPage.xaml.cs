/*
 * Manages a registration view with a country choice closed by unchecking CountryToggleButton and a
 * LoopingListBox stepped by a button. Key and item-click handlers close the country choice, and
 * visibility and enablement handlers focus controls as they appear. When the popup opens, focus is
 * placed later through the dispatcher, based on the last input device.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using CyraTor.Views.Controls;

namespace CyraTor.Views
{
    /// <summary>
    /// Interaction logic for RegistrationPage.xaml
    /// </summary>
    public partial class RegistrationPage : UserControl
    {
        #region Constructors
        public RegistrationPage()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// A preview handler runs before child controls, so Return closes the country choice
        /// wherever focus is.
        /// </summary>
        protected void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.CountryToggleButton.IsChecked = false;
            }
        }

        /// <summary>
        /// Give the focus to the element when it becomes visible.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event</param>
        private void OnTextBoxIsVisibleChanged(
            object sender,
            DependencyPropertyChangedEventArgs e)
        {
            // Focus is only taken when the element turns visible on a loaded page, not during
            // construction or hiding.
            if ((bool)e.NewValue && this.IsLoaded)
            {
                ((UIElement)sender).Focus();
            }
        }

        /// <summary>
        /// Event when the user has selected a new country.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event.</param>
        private void OnListBoxItemPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListBoxItem)
            {
                // close the CountryToggleButton
                this.CountryToggleButton.IsChecked = false;
            }
        }

        private void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Same rule as the visibility handler, applied when a control becomes enabled.
            if ((bool)e.NewValue && this.IsLoaded)
            {
                ((UIElement)sender).Focus();
            }
        }

        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            // The index wraps: with 3 items, 2 becomes (2+1)%3 = 0, and no selection (-1) becomes
            // 0.
            this.LoopingListBox.SelectedIndex =
                (this.LoopingListBox.SelectedIndex + 1) % this.LoopingListBox.Items.Count;
        }

        private void OnPopupOpened(object sender, EventArgs e)
        {
            // Queued at Input priority so focus moves only after the popup has finished opening.
            this.Dispatcher.BeginInvoke(
                DispatcherPriority.Input,
                new DispatcherOperationCallback(delegate
                {
                    // Keyboard users land on the first focusable element inside OverflowPanel,
                    // while others focus the panel itself.
                    if (InputManager.Current.MostRecentInputDevice is KeyboardDevice)
                    {
                        this.OverflowPanel.MoveFocus(
                            new TraversalRequest(FocusNavigationDirection.Next));
                    }
                    else
                    {
                        this.OverflowPanel.Focus();
                    }
                    return null;
                }),
                null);
        }
        #endregion
    }
}
