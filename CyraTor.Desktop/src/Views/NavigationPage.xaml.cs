using System.Windows;
using System.Windows.Controls;

namespace CyraTor.Views
{
    /// <summary>
    /// Interaction logic for NavigationPage.xaml
    /// </summary>
    public partial class NavigationPage : UserControl
    {
        /// <summary>
        /// a string that will be the header.
        /// </summary>
        private string _inClipboard;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationPage"/> class.
        /// </summary>
        public NavigationPage()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Events handler
        /// <summary>
        /// Set the header of the context menu in the clipboard.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event.</param>
        private void ContextMenu_Click(object sender, RoutedEventArgs e)
        {
            // Copies the label saved by the most recent ContextMenuOpening. Nothing sets the field
            // before a menu has opened.
            Clipboard.SetText(this._inClipboard);
        }

        /// <summary>
        /// Get the header of the context menu.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event.</param>
        private void MenuItem_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // e.Source must be a MenuItem with a non-null Header, or this line throws. The label
            // is saved when the menu opens so the later Click can copy it.
            MenuItem item = (MenuItem)e.Source;
            this._inClipboard = item.Header.ToString();
        }
        #endregion
    }
}
