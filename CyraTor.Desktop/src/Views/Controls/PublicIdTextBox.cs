/*
 * Watermark text box that drops any typed text containing a character other than a digit or a
 * Latin letter. The ranges a-n, p-z, A-N and P-Z leave out o and O.
 */
using System.Text.RegularExpressions;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;

namespace CyraTor.Views.Controls
{
    public class PublicIdTextBox : WatermarkTextBox
    {
        #region Constructor

        public PublicIdTextBox()
        {
            PreviewTextInput += OnPreviewTextInput;
        }

        #endregion

        #region Event handling

        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var regex = new Regex("[^0-9a-np-zA-NP-Z]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        #endregion
    }
}
