/*
 * Toggle button whose user toggling can be blocked by setting the LockToggle dependency property,
 * which defaults to false.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace CyraTor.Views.Controls
{
    public class LockableToggleButton : ToggleButton
    {
       #region Lock

        public static readonly DependencyProperty LockToggleProperty =
            DependencyProperty.Register("LockToggle", typeof(bool), typeof(LockableToggleButton), new UIPropertyMetadata(false));

        public bool LockToggle
        {
            get { return (bool)GetValue(LockToggleProperty); }
            set { SetValue(LockToggleProperty, value); }
        }

        #endregion

        #region Event handling

        protected override void OnToggle()
        {
            // Only the toggle is skipped. IsChecked can still change through code or a binding,
            // which don't go through OnToggle.
            if (!LockToggle)
            {
                base.OnToggle();
            }
        }

        #endregion
    }
}
