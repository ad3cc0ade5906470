/*
 * Turns reflection properties of parameters, properties, events and types into extension methods
 * that return each property's value unchanged.
 */
namespace System.Reflection
{
    public static class TypeExtensions
    {
        public static bool HasDefaultValueProperty(this ParameterInfo parameterInfo) => parameterInfo.HasDefaultValue;

        /// <summary>
        /// Returns null when the property has no getter, and SetMethodProperty returns null when
        /// there is no setter.
        /// </summary>
        public static MethodInfo GetMethodProperty(this PropertyInfo propertyInfo) => propertyInfo.GetMethod;

        public static MethodInfo SetMethodProperty(this PropertyInfo propertyInfo) => propertyInfo.SetMethod;

        public static MethodInfo AddMethodProperty(this EventInfo eventInfo) => eventInfo.AddMethod;

        public static MethodInfo RemoveMethodProperty(this EventInfo eventInfo) => eventInfo.RemoveMethod;

        public static bool IsConstructedGenericTypeProperty(this Type type) => type.IsConstructedGenericType;

        /// <summary>
        /// Returns an empty array for a non-generic type or a generic type definition.
        /// </summary>
        public static Type[] GenericTypeArgumentsProperty(this Type type) => type.GenericTypeArguments;
    }
}
