/*
 * Code-behind for a WPF user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace CyraTor.Views
{
    public partial class ConfirmationPage : UserControl
    {
        public ConfirmationPage()
        {
            InitializeComponent();
        }
    }
}
