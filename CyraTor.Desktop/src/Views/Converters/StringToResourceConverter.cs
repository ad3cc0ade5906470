/*
 * Returns Binding.DoNothing in both directions whatever the input, so a binding using it leaves
 * its target and source at their current values.
 */
using System;
using System.Windows.Data;

namespace CyraTor.Views.Converters
{
    public class StringToResourceConverter : ValueConverterBase
    {
        #region [ Processing ]

        protected override object ConvertTo(object value, Type targetType, object parameter, string language)
        {
            return Binding.DoNothing;
        }

        protected override object ConvertFrom(object value, Type targetType, object parameter, string language)
        {
            return Binding.DoNothing;
        }

        #endregion
    }
}
