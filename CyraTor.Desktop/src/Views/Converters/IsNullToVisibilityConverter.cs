/*
 * Maps whether a value is null to Visibility, one way only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace CyraTor.Views.Converters
{
    [ValueConversion(typeof(object), typeof(Visibility))]
    public sealed class IsNullToVisibilityConverter : ValueConverterBase
    {
        #region [ Processing ]

        protected override object ConvertTo(object value, Type targetType, object parameter, string language)
        {
            // Without a parameter, null collapses and non-null shows. Any non-null parameter swaps
            // this, so null shows and non-null collapses.
            return (parameter == null ? value == null : value != null) ? Visibility.Collapsed : Visibility.Visible;
        }

        protected override object ConvertFrom(object value, Type targetType, object parameter, string language)
        {
            return Binding.DoNothing;
        }

        #endregion
    }
}
