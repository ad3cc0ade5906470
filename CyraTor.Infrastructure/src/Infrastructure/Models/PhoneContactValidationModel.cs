/*
 * Phone verification state. The user picks a country, directly or by CountryCode, and types a
 * national number. RealPhoneNumber is then derived as "<country code> <number>", or with spaces
 * and hyphens removed when IsUserNumber is set. Editing the number either fully resets the model,
 * if the last attempt ended in an error or hit the limit, or only resets the SMS and call timers
 * and updates CanSms. Choosing a different country clears the number, which runs that same path.
 * Reset extends the base with the number flags, the SMS counter, both timers and the SMS and call
 * permissions.
 */
using CyraTor.Infrastructure.Extensions;
using MyToolkit.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Threading;

namespace CyraTor.Infrastructure.Models
{
    public class PhoneContactValidationModel : ContactValidationModel
    {
        private ObservableCollectionView<CountryModel> _countries;
        private CountryModel _country;
        private bool _isCounrtySelected;
        private string _phoneNumber;
        private string _realPhoneNumber;
        private string _smsButtonText;
        private string _smsButtonTimerText;
        private string _callButtonText;
        private string _callButtonTimerText;
        private bool _isUserNumber;

        public ObservableCollectionView<CountryModel> Countries
        {
            get { return _countries; }
            set { SetProperty(ref _countries, value); }
        }

        public CountryModel Country
        {
            get { return _country; }
            set
            {
                // Null is ignored and the previous country kept. Choosing a new country clears the
                // number, which in turn rebuilds RealPhoneNumber.
                if (value != null && SetProperty(ref _country, value))
                {
                    IsCounrtySelected = true;
                    PhoneNumber = string.Empty;
                }
            }
        }

        public bool IsCounrtySelected
        {
            get { return _isCounrtySelected; }
            private set { SetProperty(ref _isCounrtySelected, value); }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                if (SetProperty(ref _phoneNumber, value))
                {
                    if (IsError || IsLimit)
                    {
                        Reset();
                    }
                    else
                    {
                        // If CanSms is false, any non-empty number turns it on. An empty number
                        // always turns it off. Otherwise it is left as it is. For example, false
                        // with "5" typed becomes true, and clearing the field makes it false.
                        if (!CanSms || _phoneNumber.Length == 0)
                            CanSms = _phoneNumber.Length > 0;
                        ResetTimers();
                    }
                    // Runs after either branch, so the derived number always follows the typed
                    // one.
                    UpdateRealPhoneNember();
                }
            }
        }

        public string RealPhoneNumber
        {
            // The stripped form is computed from the same stored value, so both forms come from
            // one source.
            get { return IsUserNumber ? RealPhoneNumberE164 : _realPhoneNumber; }
            private set { SetProperty(ref _realPhoneNumber, value); }
        }

        public string RealPhoneNumberE164
        {
            // Removes every run of hyphens or spaces: "7 123-45" becomes "712345".
            get { return Regex.Replace(_realPhoneNumber, "[- ]+", string.Empty); }

        }

        public string SmsButtonText
        {
            get { return _smsButtonText; }
            set { SetProperty(ref _smsButtonText, value); }
        }

        public string SmsButtonTimerText
        {
            get { return _smsButtonTimerText; }
            set { SetProperty(ref _smsButtonTimerText, value); }
        }

        public string CallButtonText
        {
            get { return _callButtonText; }
            set { SetProperty(ref _callButtonText, value); }
        }

        public string CallButtonTimerText
        {
            get { return _callButtonTimerText; }
            set { SetProperty(ref _callButtonTimerText, value); }
        }

        public bool IsValidNumber { get; set; }

        public bool IsUserNumber
        {
            get
            {
                return _isUserNumber;
            }
            set
            {
                if (SetProperty(ref _isUserNumber, value))
                {
                    // The field is emptied silently, so the recomputation below counts as a change
                    // and notifies RealPhoneNumber. The view then reads the other format, unless
                    // the result is empty.
                    _realPhoneNumber = string.Empty;
                    UpdateRealPhoneNember();
                }
            }
        }

        public string CountryCode
        {
            // Write-only. When no country matches, the result is null and the Country setter
            // ignores it. More than one match makes SingleOrDefault throw
            // InvalidOperationException.
            set { Country = Countries.OfType<CountryModel>().Where(c => c.CountryCode == value).SingleOrDefault(); }
        }

        public bool CanSms { get; set; }

        public bool CanCall { get; set; }

        public uint SmsRequestCount { get; set; }

        public DispatcherTimer SmsTimer { get; private set; }

        public DispatcherTimer CallTimer { get; private set; }

        public PhoneContactValidationModel()
        {
            SmsTimer = new DispatcherTimer();
            CallTimer = new DispatcherTimer();
        }

        private void UpdateRealPhoneNember()
        {
            if (Country != null && !string.IsNullOrWhiteSpace(_phoneNumber))
            {
                // Country code "7" and number "123-45" give "7 123-45". Without a country, or with
                // a blank number, the result is empty.
                RealPhoneNumber = string.Format("{0} {1}", Country.PhoneNumber.CountryCode, _phoneNumber);
            }
            else
            {
                RealPhoneNumber = string.Empty;
            }
        }

        public override void Reset()
        {
            base.Reset();
            // Turning IsUserNumber off here also rebuilds RealPhoneNumber in the spaced form, if
            // the flag was on.
            IsUserNumber = false;
            IsValidNumber = false;
            SmsRequestCount = 0;
            ResetTimers();
            CanSms = true;
            CanCall = true;
        }

        /// <summary>
        /// The call timer reset starts only after the SMS timer reset has completed. Callers are
        /// not made to wait for either.
        /// </summary>
        public async void ResetTimers()
        {
            await SmsTimer.Reset();
            await CallTimer.Reset();
        }
    }
}
