/*
 * Code-behind for a header control that supplies a fixed popup position and closes the
 * add-participant popup when asked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace CyraTor.Views
{
    public partial class DialogHeaderPage : UserControl
    {
        public DialogHeaderPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores both sizes and the offset, so the popup is always placed at the same spot: 223
        /// units left of and 29 below the target's origin.
        /// </summary>
        public CustomPopupPlacement[] PlacePopup(Size popupSize, Size targetSize, Point offset)
        {
            return new[]
            {
                new CustomPopupPlacement(new Point(-223, 29), PopupPrimaryAxis.Horizontal)
            };
        }

        private void OnParticipantPopupClosed(object sender, RoutedEventArgs e)
        {
            // SetCurrentValue changes IsOpen without removing any binding on it.
            AddParticipantPopup.SetCurrentValue(Popup.IsOpenProperty, false);
        }
    }
}
