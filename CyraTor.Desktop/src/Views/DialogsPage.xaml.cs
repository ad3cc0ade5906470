/*
 * Code-behind for a list page that moves focus into its overflow panel when a popup opens and
 * changes how the mouse selects list items. A mouse-down on ordinary content is swallowed whenever
 * the list has items. Selection then happens on mouse-up, set to the data item under the pointer.
 * Clicks on buttons pass through, so their commands still run.
 */
#pragma warning disable 114
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace CyraTor.Views
{
    public partial class DialogsPage : UserControl
    {
        public DialogsPage()
        {
            InitializeComponent();
        }
        
        private void OnPopupOpened(object sender, EventArgs e)
        {
            // Deferred to Input priority, so focus moves after the open has finished. Keyboard
            // users land on the panel's first focusable child, and mouse users on the panel
            // itself.
            this.Dispatcher.BeginInvoke(DispatcherPriority.Input, new DispatcherOperationCallback(delegate
            {
                if (InputManager.Current.MostRecentInputDevice is KeyboardDevice)
                {
                    this.OverflowPanel.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
                else
                {
                    OverflowPanel.Focus();
                }
                return null;
            }), null);
        }

        private void ListBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource is FrameworkElement)
            {
                FrameworkElement source = e.OriginalSource as FrameworkElement;
                // Template parts have their control as TemplatedParent, so this catches clicks
                // inside ToggleButton or Button templates.
                bool isButton = source.TemplatedParent != null && (source.TemplatedParent is ToggleButton || source.TemplatedParent is Button);

                if (!isButton)
                {
                    Button button = ControlHelper.FindVisualParent<Button>(source);
                    // Failing that, the click still counts as a button click if some visual
                    // ancestor Button has a command bound.
                    isButton = button != null && button.Command != null;
                }

                if (isButton)
                {
                    e.Handled = false;
                }
                else
                {
                    ListBox listBox = sender as ListBox;
                    if (listBox.HasItems)
                    {
                        // Marking it handled stops the ListBox from selecting on mouse-down, and
                        // ListBox_MouseUp selects instead.
                        e.Handled = true;
                    }
                }
            }
        }

        private void ListBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            ListBox listBox = sender as ListBox;
            if (e.ChangedButton == MouseButton.Left)
            {
                ListBoxItem item = listBox.ContainerFromElement((Visual)e.OriginalSource) as ListBoxItem;
                // The Items check skips containers whose DataContext is not one of this list's
                // items.
                if (item != null && listBox.Items.Contains(item.DataContext))
                {
                    listBox.SelectedItem = item.DataContext;
                }
            }
        }
    }
}
