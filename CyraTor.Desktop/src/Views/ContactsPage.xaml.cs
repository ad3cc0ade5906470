/*
 * Code-behind for a WPF user control whose only logic clears any selection made in a list box.
 */
using System.Windows.Controls;
using CyraTor.Infrastructure.Services;
using IoC = CommonServiceLocator.ServiceLocator;
using System.Windows;

namespace CyraTor.Views
{
    public partial class ContactsPage : UserControl
    {
        public ContactsPage()
        {
            InitializeComponent();
        }

        private void PotentialContactsItemsControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var listBox = sender as ListBox;
            // Clearing at once means a clicked item never stays selected.
            listBox.UnselectAll();
        }   
    }
}
