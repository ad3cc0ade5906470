// Stand-in for Prism 6 (Prism.Unity): Prism.Unity.UnityBootstrapper.
using System;
using System.Windows;
using CommonServiceLocator;
using Prism.Events;
using Prism.Logging;
using Prism.Mvvm;
using Prism.Regions;
using Unity;
using Unity.Lifetime;

namespace Prism.Unity
{
    /// <summary>
    /// Starts the application: logger, Unity container and its registrations, service locator,
    /// view model creation through the container, shell and its region manager.
    /// </summary>
    public abstract class UnityBootstrapper
    {
        private bool useDefaultConfiguration;

        protected ILoggerFacade Logger { get; set; }

        public IUnityContainer Container { get; protected set; }

        protected DependencyObject Shell { get; set; }

        public void Run()
        {
            Run(true);
        }

        /// <summary>
        /// With runWithDefaultConfiguration false, ConfigureContainer leaves out the event
        /// aggregator, region manager and logger registrations.
        /// </summary>
        public virtual void Run(bool runWithDefaultConfiguration)
        {
            useDefaultConfiguration = runWithDefaultConfiguration;

            Logger = CreateLogger();
            Container = new UnityContainer();
            ConfigureContainer();
            ConfigureServiceLocator();
            ViewModelLocationProvider.SetDefaultViewModelFactory(type => Container.Resolve(type));

            Shell = CreateShell();
            if (Shell != null)
            {
                RegionManager.SetRegionManager(Shell, Container.Resolve<IRegionManager>());
                InitializeShell();
            }
        }

        protected abstract ILoggerFacade CreateLogger();

        protected abstract DependencyObject CreateShell();

        protected virtual void InitializeShell()
        {
        }

        protected virtual void ConfigureContainer()
        {
            if (useDefaultConfiguration)
            {
                if (!Container.IsRegistered(typeof(ILoggerFacade)))
                {
                    Container.RegisterInstance(typeof(ILoggerFacade), Logger);
                }

                RegisterTypeIfMissing(typeof(IEventAggregator), typeof(EventAggregator), true);
                RegisterTypeIfMissing(typeof(IRegionManager), typeof(RegionManager), true);
            }
        }

        protected virtual void ConfigureServiceLocator()
        {
            var locator = new UnityServiceLocatorAdapter(Container);
            ServiceLocator.SetLocatorProvider(() => locator);
        }

        /// <summary>
        /// Registers fromType as toType unless fromType is registered already. As a singleton,
        /// resolving fromType and resolving toType give the same one instance.
        /// </summary>
        protected void RegisterTypeIfMissing(Type fromType, Type toType, bool registerAsSingleton)
        {
            if (Container.IsRegistered(fromType))
            {
                Logger.Log("Type '" + fromType.Name + "' was already registered.", Category.Debug, Priority.Low);
                return;
            }

            if (!registerAsSingleton)
            {
                Container.RegisterType(fromType, toType);
                return;
            }

            if (!Container.IsRegistered(toType))
            {
                Container.RegisterType(toType, new ContainerControlledLifetimeManager());
            }

            if (fromType != toType)
            {
                Container.RegisterFactory(fromType, container => container.Resolve(toType), new TransientLifetimeManager());
            }
        }
    }
}
