/*
 * Selects all text when the box gains keyboard focus or is double-clicked, and turns the first
 * click on an unfocused box into a plain focus so that selection survives.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace CyraTor.Views.Controls
{
    public class AutoSelectTextBox : TextBox
    {
        #region Constructors

        public AutoSelectTextBox()
        {
            // The trailing true registers each handler for already-handled events too, so it runs
            // even after the base TextBox handles them.
            AddHandler(PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(SelectivelyIgnoreMouseButton), true);
            AddHandler(GotKeyboardFocusEvent, new RoutedEventHandler(SelectAllText), true);
            AddHandler(MouseDoubleClickEvent, new RoutedEventHandler(SelectAllText), true);
        }

        #endregion
        #region Event handling

        private static void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            DependencyObject parent = e.OriginalSource as UIElement;
            // Walks up to the nearest TextBox. A source that isn't a UIElement leaves parent null,
            // and the click proceeds normally.
            while (parent != null && !(parent is TextBox))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            if (parent != null)
            {
                var textBox = (TextBox) parent;
                if (!textBox.IsKeyboardFocusWithin)
                {
                    textBox.Focus();
                    // Marking it handled stops the click from placing the caret, which would
                    // otherwise undo the select-all done on focus.
                    e.Handled = true;
                }
            }
        }

        private static void SelectAllText(object sender, RoutedEventArgs e)
        {
            var textBox = e.OriginalSource as TextBox;

            if (textBox != null)
        {
                textBox.SelectAll();
            }
        }

        #endregion
    }
}
