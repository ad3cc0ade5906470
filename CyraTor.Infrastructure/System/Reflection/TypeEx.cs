/*
 * Exposes the shared empty Type array through a static property.
 */
namespace System.Reflection
{
    public static class TypeEx
    {
        public static Type[] EmptyTypes => Type.EmptyTypes;
    }
}
