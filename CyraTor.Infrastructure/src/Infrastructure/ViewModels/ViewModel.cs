/*
 * Base of every view model here: its constructor takes the logger, storage, event aggregator and
 * localization service from the service locator, so the locator must be configured before any view
 * model is built. Each instance gets its own ViewId, and NotImplementedCommand shows a
 * not-implemented notification.
 */
namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Data.Providers;
    using CyraTor.Infrastructure.Resources;
    using CyraTor.Infrastructure.Services;
    using CommonServiceLocator;
    using Prism.Commands;
    using Prism.Events;
    using Prism.Logging;
    using Prism.Mvvm;
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Application base view model.
    /// </summary>
    public class ViewModel : BindableBase
    {
        protected Guid ViewId { get; private set; }

        public ILoggerFacade Logger { get; private set; }
        public IStorageProvider Storage { get; private set; }
        public IEventAggregator EventAggregator { get; private set; }
        public ILocalizationService LocalizationService { get; private set; }
        
        public ICommand NotImplementedCommand { get; private set; }

        public ViewModel() : base() 
        {
            ViewId = Guid.NewGuid();
            Logger = ServiceLocator.Current.GetInstance<ILoggerFacade>();
            Storage = ServiceLocator.Current.GetInstance<IStorageProvider>();
            EventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            LocalizationService = ServiceLocator.Current.GetInstance<ILocalizationService>();

            NotImplementedCommand = new DelegateCommand(OnNotImplementedExecute);
        }       

        /// <summary>
        /// Also called directly by subclasses for features that are not available yet.
        /// </summary>
        protected void OnNotImplementedExecute()
        {
            NotificationCenter.Notify(NotificationTypes.NotImplemented);
        }                
    }
}
