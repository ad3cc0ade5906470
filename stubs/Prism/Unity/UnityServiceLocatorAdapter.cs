// Stand-in for Prism 6 (Prism.Unity): the CommonServiceLocator adapter over a Unity container.
using System;
using System.Collections.Generic;
using CommonServiceLocator;
using Unity;

namespace Prism.Unity
{
    /// <summary>
    /// Answers ServiceLocator.Current from the Unity container.
    /// </summary>
    public class UnityServiceLocatorAdapter : ServiceLocatorImplBase
    {
        private readonly IUnityContainer container;

        public UnityServiceLocatorAdapter(IUnityContainer container)
        {
            this.container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            return container.Resolve(serviceType, key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return container.ResolveAll(serviceType);
        }
    }
}
