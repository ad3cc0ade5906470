/*
 * Ignores the bound value and returns the string constant named by the converter parameter,
 * resolved by reflection.
 */
using System;
using System.Reflection;
using CyraTor.Infrastructure;

namespace CyraTor.Views.Converters
{
    public class StringToConstantConverter : ValueConverterBase
    {
        #region [ Processing ]

        protected override object ConvertTo(object value, Type targetType, object parameter, string language)
        {
            try
            {
                var constantPath = parameter.ToString();
                // The parameter splits at its last dot, e.g. "A.B.C" gives type "A.B" and field
                // "C". Any failure returns null, such as no dot, an unresolved type or field, a
                // non-constant field or a non-string value.
                var lastdotPos = constantPath.LastIndexOf(".");
                var className = constantPath.Substring(0, lastdotPos);
                var fieldName = constantPath.Substring(lastdotPos + 1);
                var classType = Type.GetType(className);
                var constantFi = classType.GetField(fieldName);
                return (string)constantFi.GetRawConstantValue();
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected override object ConvertFrom(object value, Type targetType, object parameter, string language)
        {
            return null;
        }

        #endregion
    }
}
