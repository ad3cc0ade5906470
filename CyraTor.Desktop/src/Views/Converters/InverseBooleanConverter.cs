/*
 * Returns the negation of a bool for one-way bindings. Converting back leaves the source
 * unchanged, and a null or non-bool value makes the cast throw.
 */
using System;
using System.Windows.Data;

namespace CyraTor.Views.Converters
{
    public class InverseBooleanConverter : ValueConverterBase
    {
        #region [ Processing ]

        protected override object ConvertTo(object value, Type targetType, object parameter, string language)
        {
            return !(bool) value;
        }

        protected override object ConvertFrom(object value, Type targetType, object parameter, string language)
        {
            return Binding.DoNothing;
        }

        #endregion
    }
}
