/*
 * Country list entry: language data plus a flag image URI, the country's phone-number format, and
 * an integer sort group.
 */
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{
    public class CountryModel : LanguageModel
    {
        private string _flagUri;
        private PhoneNumberModel _phoneNumber;

        public string FlagUri
        {
            get { return _flagUri; }
            set { SetProperty(ref _flagUri, value); }
        }

        public PhoneNumberModel PhoneNumber
        {
            get { return _phoneNumber; }
            set { SetProperty(ref _phoneNumber, value); }
        }

        /// <summary>
        /// A plain property with no change notification; it starts at 0.
        /// </summary>
        public int SortGroup { get; set; }

        public CountryModel()
        {
            SortGroup = 0;
        }
    }
}
