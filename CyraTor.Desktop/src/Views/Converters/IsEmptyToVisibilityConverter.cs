/*
 * Shows the target only for a non-empty string.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace CyraTor.Views.Converters
{
    [ValueConversion(typeof(object), typeof(Visibility))]
    public sealed class IsEmptyToVisibilityConverter : ValueConverterBase
    {
        #region [ Processing ]

        protected override object ConvertTo(object value, Type targetType, object parameter, string language)
        {
            // Any non-string value, such as a number, becomes null here and collapses the target.
            // A string of spaces counts as non-empty and stays Visible.
            string data = value as string;
            return !string.IsNullOrEmpty(data) ? Visibility.Visible : Visibility.Collapsed;
        }

        protected override object ConvertFrom(object value, Type targetType, object parameter, string language)
        {
            return Binding.DoNothing;
        }

        #endregion
    }
}
