/*
 * Adapts WPF's IValueConverter to two abstract methods, ConvertTo and ConvertFrom, that take the
 * culture's name, e.g. "en-US", instead of the CultureInfo. Each converter deriving from it
 * implements just those two.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace CyraTor.Views.Converters
{
    public abstract class ValueConverterBase : IValueConverter
    {
        #region [ Processing ]

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var language = culture.Name;
            return ConvertTo(value, targetType, parameter, language);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var language = culture.Name;
            return ConvertFrom(value, targetType, parameter, language);
        }

        protected abstract object ConvertTo(object value, Type targetType, object parameter, string language);

        protected abstract object ConvertFrom(object value, Type targetType, object parameter, string language);

        #endregion
    }
}
