/*
 * Picks each item container's style: DialogSearchModel items get AlternativeStyle, all other items
 * get DefaultStyle, both assigned from outside and possibly null.
 */
using System.Windows;
using System.Windows.Controls;
using CyraTor.Infrastructure.Models;

namespace CyraTor.Views
{
    public sealed class ItemContainerStyleSelector : StyleSelector
    {
        public Style DefaultStyle { get; set; }
        public Style AlternativeStyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is DialogSearchModel)
            {
                return AlternativeStyle;
            }

            return DefaultStyle;
        }
    }
}
