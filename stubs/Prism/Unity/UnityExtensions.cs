// Stand-in for Prism 6 (Prism.Unity): Prism.Unity.UnityExtensions.RegisterTypeForNavigation.
using Unity;

namespace Prism.Unity
{
    public static class UnityExtensions
    {
        /// <summary>
        /// Registers the view as object under its name (the type name unless one is given), the
        /// name region navigation resolves; each navigation that needs a new view gets a new one.
        /// </summary>
        public static IUnityContainer RegisterTypeForNavigation<T>(this IUnityContainer container, string name = null)
        {
            return container.RegisterType(typeof(object), typeof(T), name ?? typeof(T).Name);
        }
    }
}
