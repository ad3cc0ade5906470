/*
 * Checks whether an object's runtime type carries a given attribute, returning only a yes or no.
 */
using System.Reflection;

namespace System
{
    public static class AttributeEx
    {
        public static bool IsDefined(object element, Type attributeType)
        {
            // The lookup uses the runtime type, so a null element throws before any attribute
            // check.
            var elementType = element.GetType();
            var elementTypeInfo = elementType.GetTypeInfo();
            var customAttribute = elementTypeInfo.GetCustomAttribute(attributeType);
            return customAttribute != null;
        }
    }
}
