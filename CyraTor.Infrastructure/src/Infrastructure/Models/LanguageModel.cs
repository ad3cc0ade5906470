/*
 * Holds a language entry's country code, culture and name as bindable strings. Each setter goes
 * through SetProperty, so bound views are notified only when a value actually differs.
 */
using Newtonsoft.Json;
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{

    public class LanguageModel : BindableBase
    {
        private string _countryCode;
        private string _culture;
        private string _name;

        public string CountryCode { get { return _countryCode; } set { SetProperty(ref _countryCode, value); } }
        public string Culture { get { return _culture; } set { SetProperty(ref _culture, value); } }
        public string Name { get { return _name; } set { SetProperty(ref _name, value); } }
    }
}
