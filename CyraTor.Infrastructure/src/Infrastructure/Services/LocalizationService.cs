/*
 * Serves app resource strings through one static object for binding and converts single entries to
 * a requested type; RefreshLanguage tells bindings to reread Strings.
 */
using CyraTor.Infrastructure.Resources;
using System;
using System.ComponentModel;

namespace CyraTor.Infrastructure.Services
{
    public class LocalizationService: ILocalizationService, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private static AppResources _localizedResources = new AppResources();
        public AppResources Strings
        {
            get { return _localizedResources; }
        }

        public T Get<T>(string key)
        {
            var type = typeof(T);
            var value = AppResources.ResourceManager.GetString(key);
            
            // An unknown key yields null, which converts to null for reference types but throws
            // for value types.
            return (T)Convert.ChangeType(value, type);
        }

        public void RefreshLanguage() 
        {
            // The name must match the Strings property.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Strings"));
        }
    }
}
