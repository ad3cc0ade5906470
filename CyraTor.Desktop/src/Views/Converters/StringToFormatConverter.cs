/*
 * Converts a value to its string form and, when a mask parameter is given, reshapes it through the
 * FormatRegex extension. Converting back leaves the source unchanged.
 */
using System;
using System.Windows.Data;
using CyraTor.Infrastructure.Extensions;

namespace CyraTor.Views.Converters
{
    public class StringToFormatConverter : ValueConverterBase
    {
        #region [ Processing ]

        protected override object ConvertTo(object value, Type targetType, object parameter, string language)
        {
            // A null value yields an empty string rather than null, and the mask is then not
            // applied.
            var target = string.Empty;
            if (value != null)
            {
                var sourceStr = value.ToString();
                target = sourceStr;
                if (parameter != null)
                {
                    var targetMask = parameter.ToString();
                    target = sourceStr.FormatRegex(targetMask);
                }
            }

            return target;
        }

        protected override object ConvertFrom(object value, Type targetType, object parameter, string language)
        {
            return Binding.DoNothing;
        }

        #endregion
    }
}
