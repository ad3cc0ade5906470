/*
 * Localized text: Strings holds the resources and Get<T> reads one entry by key. Through
 * INotifyPropertyChanged, bound views can be told about changes such as those after
 * RefreshLanguage.
 */
namespace CyraTor.Infrastructure.Services
{
    using CyraTor.Infrastructure.Resources;
    using System.ComponentModel;

    public interface ILocalizationService : INotifyPropertyChanged
    {
        AppResources Strings { get; }

        T Get<T>(string key);

        void RefreshLanguage();
    }
}
