/*
 * Drives phone registration: the user picks a country, enters a number, requests a PIN by SMS or
 * call, and then authorizes with it. The base phone validation flow calls ValidateContactAsync and
 * ValidatePinAsync, which send the PIN request and the authorization through CyraTorClient. After
 * a valid PIN it calls OnValidPinAction, which moves on to the main page. IsInFilter filters and
 * ranks the country list using CountryFilter, and setting the filter refreshes the list.
 * OnNavigatedTo prepares the model on every arrival: the country code, filter, sort order, SMS and
 * call flags, and command states.
 */
using CyraTor.Data.Entities;
using CyraTor.Data.Providers;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Protocol.Application;
using CommonServiceLocator;
using Prism.Commands;
using Prism.Regions;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Input;

namespace CyraTor.Infrastructure.ViewModels
{
    public class RegistrationPageViewModel : PhoneValidationViewModel, IRegionMemberLifetime, INavigationAware
    {
        private string _countryFilter;

        public string CountryFilter
        {
            get
            {
                // The filter is lower-cased on read, so IsInFilter compares it with lower-cased
                // country names.
                return _countryFilter?.ToLower();
            }
            set
            {
                if (SetProperty(ref _countryFilter, value))
                {
                    // Refresh runs IsInFilter again over every country.
                    Model.Countries.Refresh();
                }
            }
        }

        public ICommand GetPinCommand { get; private set; }

        public ICommand ShowTOSCommand { get; private set; }

        public ICommand ShowPolicyCommand { get; private set; }

        public ICommand BackCommand { get; private set; }

        public CommandProvider Commands { get; private set; }

        /// <summary>
        /// Gets the value that indicates whether the object should be kept alive when it is deactivated.
        /// </summary>
        /// <value>
        /// <c>true</c> if the object should be kept alive when it is deactivated; otherwise, <c>false</c>.
        /// </value>
        public bool KeepAlive
        {
            get { return false; }
        }

        public RegistrationPageViewModel(AppShellViewModel appShell, ICountryInfoProvider countryInfo)
            : base(countryInfo)
        {
            // The commands are shared from the app shell rather than created here.
            Commands = appShell.Commands;
            GetPinCommand = new DelegateCommand(
                OnGetPinExecuted,
                () =>
                {
                    // A PIN can be requested only when a country is selected and the number is not
                    // blank.
                    return Model.Country != null && !string.IsNullOrWhiteSpace(Model.PhoneNumber);
                });
            BackCommand = new DelegateCommand(
                OnBackExecuted,
                () =>
                {
                    // Going back is allowed until the PIN has been accepted.
                    return !Model.IsValidPin;
                });
        }

        protected override async System.Threading.Tasks.Task<ExecutionResult<ATPinBan>> ValidateContactAsync(bool isVoice = false)
        {
            return await RequestPin(isVoice);
        }

        protected override async System.Threading.Tasks.Task<ExecutionResult<ATPinBan>> ValidatePinAsync()
        {
            return await TryAuthorize();
        }

        protected override void OnValidPinAction()
        {
            // The country list is released before navigating away to the main region.
            Model.Countries.Dispose();
            var regionManager = ServiceLocator.Current.GetInstance<IRegionManager>();
            regionManager.RequestNavigateEx("MainRegion", "Main");
        }

        protected override void UpdateCommands()
        {
            // Besides the base commands, both page commands check CanExecute again after model
            // changes.
            base.UpdateCommands();
            (GetPinCommand as DelegateCommand).RaiseCanExecuteChanged();
            (BackCommand as DelegateCommand).RaiseCanExecuteChanged();
        }

        #region Commands action

        private void OnGetPinExecuted()
        {
            OnSendSmsExecuted();
        }

        private void OnBackExecuted()
        {
            GoToFirstStep();
        }

        #endregion Commands action

        // Helpers
        private async System.Threading.Tasks.Task<ExecutionResult<ATPinBan>> RequestPin(bool isVoice = false)
        {
            var result = new ExecutionResult<ATPinBan>();
            // A number fails only when it is neither a valid number nor the user's own number.
            // This check and the limit check can both set the same error.
            if (!Model.IsValidNumber && !Model.IsUserNumber)
            {
                Logger.Info("Phone number is not valid!");
                result.Error = ErrorTypes.Failed;
            }

            if (Model.IsLimit)
            {
                Logger.Info("Pin ban!");
                result.Error = ErrorTypes.Failed;
            }

            // The server is contacted only when no local check failed, and its result then
            // replaces the local one.
            if (!result.HasError)
            {
                var client = ServiceLocator.Current.GetInstance<CyraTorClient>();
                // The number is sent in E.164 form with the two-letter language of the current
                // culture, for example en.
                var getPinRequest = new GetPinToAuthorizeRequest { PhoneNumber = Model.RealPhoneNumberE164, Locale = CultureInfo.CurrentCulture.TwoLetterISOLanguageName, IsVoice = isVoice };
                Logger.Info("Request pin for number: {0} by {1}", Model.RealPhoneNumberE164, (isVoice ? "call" : "sms"));
                result = await client.GetPinToAuthorizeAsync(getPinRequest);
            }
            return result;
        }

        private async System.Threading.Tasks.Task<ExecutionResult<ATPinBan>> TryAuthorize()
        {
            var client = ServiceLocator.Current.GetInstance<CyraTorClient>();
            var deviceInfo = ServiceLocator.Current.GetInstance<IDeviceInfoProvider>();

            // Authorization sends the same E.164 number together with the entered PIN and the
            // device details.
            var authRequest = new AuthorizeRequest(deviceInfo) { PhoneNumber = Model.RealPhoneNumberE164, Pin = Model.Pin };
            return await client.AuthorizeAsync(authRequest);
        }

        private bool IsInFilter(object item)
        {
            var model = item as Models.CountryModel;
            // An empty or blank filter shows every country in sort group 0.
            if (string.IsNullOrWhiteSpace(CountryFilter))
            {
                model.SortGroup = 0;
                return true;
            }

            // A name prefix or an exact country code ranks first. With the filter ger, Germany
            // gets group 0.
            var isResult = model.Name.ToLower().StartsWith(CountryFilter) ||
                model.PhoneNumber.CountryCode.Equals(CountryFilter);
            if (isResult)
            {
                model.SortGroup = 0;
            }
            else
            {
                // Otherwise a substring match ranks second. With the filter ger, Niger gets group
                // 1. A country with neither kind of match is hidden, and its SortGroup is left
                // unchanged.
                isResult = model.Name.ToLower().Contains(CountryFilter) ||
                    model.PhoneNumber.CountryCode.Contains(CountryFilter);

                if (isResult)
                {
                    model.SortGroup = 1;
                }
            }
            return isResult;
        }

        #region INavigationAware Members

        public virtual bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this instance for any navigation to the page.
            return true;
        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
            EventAggregator.GetEvent<ShellUpdateContextEvent>().Publish(new ShellUpdateContextEventArgs
            {
                ProgressVisibility = false,
                IsMainMenuActive = false
            });

            // The CountryCode navigation parameter must be supplied.
            Model.CountryCode = navigationContext.Parameters["CountryCode"].ToString();
            // The filter and order are set again on each arrival, after the country code.
            Model.Countries.Filter = IsInFilter;
            Model.Countries.Order = entry => entry.Name;
            Model.CanSms = false;
            Model.CanCall = true;
            // Command states are refreshed for the newly set country and flags.
            UpdateCommands();
        }

        #endregion INavigationAware Members
    }
}
