/*
 * Bindable description of a country's phone-number format: a mask, the country code, the
 * international prefix, a national number, and the lengths of the prefix and number. Each setter
 * raises notification only when the value changes. PhoneContactValidationModel reads CountryCode
 * from here when it builds the full number.
 */
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{
    public class PhoneNumberModel : BindableBase
    {
        private string mask;
        private string countryCode;
        private string internationalPrefix;
        private string nationalPhoneNumber;

        private int internationalPrefixLength;
        private int nationalPhoneNumberLength;

        public string Mask
        {
            get { return mask; }
            set { SetProperty(ref mask, value); }
        }

        public string CountryCode
        {
            get { return countryCode; }
            set { SetProperty(ref countryCode, value); }
        }

        public string InternationalPrefix
        {
            get { return internationalPrefix; }
            set { SetProperty(ref internationalPrefix, value); }
        }

        public string NationalPhoneNumber
        {
            get { return nationalPhoneNumber; }
            set { SetProperty(ref nationalPhoneNumber, value); }
        }

        /// <summary>
        /// Lengths are stored as given; nothing here checks them against the prefix or number
        /// strings.
        /// </summary>
        public int InternationalPrefixLength
        {
            get { return internationalPrefixLength; }
            set { SetProperty(ref internationalPrefixLength, value); }
        }

        public int NationalPhoneNumberLength
        {
            get { return nationalPhoneNumberLength; }
            set { SetProperty(ref nationalPhoneNumberLength, value); }
        }
    }
}
