/*
 * Maps true to Collapsed and false to Visible, matching BooleanToVisibilityConverter with a
 * parameter set. Converting back leaves the source unchanged, and a non-bool value makes the cast
 * throw.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace CyraTor.Views.Converters
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class InverseBooleanToVisibilityConverter : ValueConverterBase
    {
        #region [ Processing ]

        protected override object ConvertTo(object value, Type targetType, object parameter, string language)
        {
            return (bool) value ? Visibility.Collapsed : Visibility.Visible;
        }

        protected override object ConvertFrom(object value, Type targetType, object parameter, string language)
        {
            return Binding.DoNothing;
        }

        #endregion
    }
}
