/*
 * Builds the country list for phone input from libphonenumber's supported regions. Each region's
 * example number becomes a digit mask, a dialing code and a prefix/national length split. Only
 * regions with a localized name are kept. The list is built on the first read of Countries, sorted
 * by that name, and then reused.
 */
using System.Collections.Generic;
using System.Linq;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Services;
using CommonServiceLocator;
using PhoneNumbers;

namespace CyraTor.Data.Providers
{
  public class CountryInfoProvider : ICountryInfoProvider
  {
    private List<CountryModel> _countries = new List<CountryModel>();
    public IList<CountryModel> Countries
    {
      get
      {
        // An empty list is the only "not yet built" marker, so if no region has a localized name
        // the whole list is rebuilt on every read.
        if (_countries.Count == 0)
        {
          FillCountries();
        }
        return _countries;
      }
    }

    private void FillCountries()
    {
      if (_countries.Count > 0) _countries.Clear();

      var countries = new List<CountryModel>();
      HashSet<string> supportedRegions = PhoneNumberUtil.GetInstance().GetSupportedRegions();
      ILocalizationService localization = ServiceLocator.Current.GetInstance<ILocalizationService>();
      // The example number is taken from the personal, mobile, general description and fixed line
      // descriptions, in that order of preference.
      foreach (string supportedRegion in supportedRegions)
      {
        var mdr = PhoneNumberUtil.GetInstance().GetMetadataForRegion(supportedRegion);
        var exampleNumber = string.Empty;
        if(mdr.HasPersonalNumber && mdr.PersonalNumber.HasExampleNumber)
        {
          exampleNumber = mdr.PersonalNumber.ExampleNumber;
        }
        else if (mdr.HasMobile && mdr.Mobile.HasExampleNumber)
        {
          exampleNumber = mdr.Mobile.ExampleNumber;
        }
        else if(mdr.HasGeneralDesc && mdr.GeneralDesc.HasExampleNumber)
        {
          exampleNumber = mdr.GeneralDesc.ExampleNumber;
        }
        else if (mdr.HasFixedLine && mdr.FixedLine.HasExampleNumber)
        {
          exampleNumber = mdr.FixedLine.ExampleNumber;
        }
        var phoneNumber = PhoneNumberUtil.GetInstance().Parse(exampleNumber, supportedRegion);
        // For example, an international form "+44 7400 123456" loses everything up to the first
        // space to become "7400 123456", then "7400-123456", and finally the mask "XXXX-XXXXXX".
        var format = PhoneNumberUtil.GetInstance().Format(phoneNumber, PhoneNumberFormat.INTERNATIONAL);
        var pos = format.IndexOf(" ");
        format = format.Remove(0, pos+1);// Убираем префикс
        format = format.Replace(" ", "-");
        format = System.Text.RegularExpressions.Regex.Replace(format, "[0-9]", "X");

        // Length of the raw example string, checking personal, then mobile, then general
        // description; fixed line is not consulted here.
        int nationalLength = mdr.PersonalNumber.HasExampleNumber ? mdr.PersonalNumber.ExampleNumber.Length : mdr.Mobile.HasExampleNumber ? mdr.Mobile.ExampleNumber.Length : mdr.GeneralDesc.ExampleNumber.Length;
        // Digits beyond seven count as prefix. A 10-character example gives prefix 3 and national
        // length 7, while a 6-character one gives prefix 0 and national length 6.
        int internationalPrefixLength = System.Math.Max(0, nationalLength - 7);

        // For example, region "DE" looks up "CountryNameDE"; a missing or empty translation drops
        // that region from the list.
        var key = $"CountryName{supportedRegion}";
        var countryName = localization.Get<string>(key);
        if (!string.IsNullOrEmpty(countryName))
        {
          // Each kept region stores its dialing code as "+" followed by the metadata's numeric
          // country code, plus a flag image path named after the region code.
          countries.Add(new CountryModel()
          {
            Name = countryName,
            FlagUri = $"../Assets/Flags/{supportedRegion}.png",
            CountryCode = supportedRegion,
            PhoneNumber = new PhoneNumberModel()
            {
              Mask = format,
              CountryCode = "+" + mdr.CountryCode,
              InternationalPrefixLength = internationalPrefixLength,
              NationalPhoneNumberLength = nationalLength - internationalPrefixLength
            }
          });
        }
      }
      // Sorted with the default string comparer on the localized name, so the order follows the
      // current culture.
      _countries.AddRange(countries.OrderBy(c => c.Name));
    }
  }
}
