/*
 * Maps a bool to Visible for true and Collapsed for false. Any non-null converter parameter,
 * whatever its value, inverts this, and converting back leaves the source unchanged.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace CyraTor.Views.Converters
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BooleanToVisibilityConverter : ValueConverterBase
    {
        #region [ Processing ]

        protected override object ConvertTo(object value, Type targetType, object parameter, string language)
        {
            // The value must be a bool, since the unboxing cast throws on null or any other type.
            if(parameter != null)
                return (bool) value ? Visibility.Collapsed : Visibility.Visible;

            return (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        protected override object ConvertFrom(object value, Type targetType, object parameter, string language)
        {
            return Binding.DoNothing;
        }

        #endregion
    }
}
