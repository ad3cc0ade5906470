namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Data.Providers;
    using CyraTor.Extensions;
    using CyraTor.Infrastructure.Extensions;
    using CyraTor.Infrastructure.Services;
    using CyraTor.Protocol.Application;

    using CommonServiceLocator;

    using Prism.Commands;
    using Prism.Regions;

    using KeyValue = System.Collections.Generic.KeyValuePair<ulong, string>;

    /// <summary>
    /// The add phone view model.
    /// </summary>
    public class AddPhoneWindowViewModel : AddPhonePageViewModel
    {
        #region Constructors and Destructors

        /// <summary>
        /// The add phone view model.
        /// </summary>
        /// <param name="countryInfo">
        /// The country info.
        /// </param>
        public AddPhoneWindowViewModel(ICountryInfoProvider countryInfo)
            : base(countryInfo)
        {
        }

        #endregion
    }
}
