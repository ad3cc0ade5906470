/*
 * Exposes the list of country models the application can look up.
 */
using CyraTor.Infrastructure.Models;
using System.Collections.Generic;

namespace CyraTor.Data.Providers
{
    public interface ICountryInfoProvider
    {
        IList<CountryModel> Countries { get; }
    }
}
