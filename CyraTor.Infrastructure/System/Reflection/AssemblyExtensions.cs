/*
 * Exposes an assembly's publicly visible types through an extension method call.
 */
namespace System.Reflection
{
    using System.Collections.Generic;

    public static class AssemblyExtensions
    {
        public static IEnumerable<Type> ExportedTypesProperty(this Assembly assembly) => assembly.ExportedTypes;
    }
}
