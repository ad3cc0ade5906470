/*
 * Drives phone verification by SMS or voice call. Editing Country or PhoneNumber returns the flow
 * to its first step. Sending an SMS first checks the number and may ask the user to keep a number
 * that fails validation. After a successful request, the ban info from the server can start a
 * countdown that disables the matching button and shows the remaining time in its text.
 * UpdateCommands must run after the flags change, because the commands re-read them only then.
 */
namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Data.Entities;
    using CyraTor.Data.Providers;
    using CyraTor.Infrastructure.Models;
    using CyraTor.Infrastructure.Resources;
    using PhoneNumbers;
    using Prism.Commands;
    using System;
    using System.ComponentModel;
    using System.Windows.Input;

    /// <summary>
    /// Allows pin validation by sms/voice
    /// </summary>
    public abstract class PhoneValidationViewModel : ContactValidationViewModel<PhoneContactValidationModel>
    {
        private string _callButonText;
        private string _smsButonText;

        public ICommand SendSmsCommand { get; private set; }
        public ICommand CallCommand { get; private set; }

        public PhoneValidationViewModel(ICountryInfoProvider countryInfo)
            : base(ContactTypes.Phone)
        {
            // These predicates are evaluated only when UpdateCommands raises CanExecuteChanged,
            // not on every Model change.
            SendSmsCommand = new DelegateCommand(OnSendSmsExecuted, () => {
                return Model.CanSms && !Model.IsLimit && !Model.IsValidPin;
            });
            CallCommand = new DelegateCommand(OnCallExecuted, () => {
                return Model.CanCall && !Model.IsLimit && !Model.IsValidPin;
            });

            _smsButonText = AppResources.RegistrationButtonSendSms;
            _callButonText = AppResources.RegistrationButtonSendCall;

            Model.Countries = new MyToolkit.Collections.ObservableCollectionView<CountryModel>(countryInfo.Countries);      

            Model.SmsButtonText = _smsButonText;
            // Both buttons start disabled; the first SMS request enables the call button.
            Model.CanSms = false;
            Model.CallButtonText = _callButonText;
            Model.CanCall = false;
        }

        protected override void UpdateCommands()
        {
            (CallCommand as DelegateCommand).RaiseCanExecuteChanged();
            (SendSmsCommand as DelegateCommand).RaiseCanExecuteChanged();
        }

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // update page if some property is changed
            base.HandlePropertyChanged(sender, e);
            // Property names are compared as plain strings; any edit to them clears the error and
            // restarts at the first step.
            if (e.PropertyName == "Country" || e.PropertyName == "PhoneNumber")
            {
                GoToFirstStep();

                Model.IsError = false;
            }
        }

        /// <summary>
        /// Parses the E.164 text with the country code as the default region; a parse exception
        /// counts as invalid. As a side effect the result is stored in Model.IsValidNumber.
        /// </summary>
        protected bool IsValidPhoneNumber()
        {
            try
            {
                PhoneNumber number = PhoneNumberUtil.GetInstance().Parse(Model.RealPhoneNumberE164, Model.Country.CountryCode);
                Model.IsValidNumber = PhoneNumberUtil.GetInstance().IsValidNumber(number);
            }
            catch (Exception)
            {
                Model.IsValidNumber = false;
            }
            
            return Model.IsValidNumber;
        }

        private bool IsValidContactFormat()
        {
            //correct format yet
            if (!Model.IsFirstStep && (Model.IsUserNumber || Model.IsValidNumber)) return true;

            if (string.IsNullOrWhiteSpace(Model.RealPhoneNumberE164)) return false;

            // check phone number format
            if (!IsValidPhoneNumber())
            {
                // A Yes answer keeps the invalid number as the user's own and the flow goes on;
                // any other answer stops here.
                if (NotificationCenter.Notify(NotificationTypes.PhoneNumberIsNotValid, Model.RealPhoneNumberE164) == NotificationResult.Yes)
                {
                    Model.IsUserNumber = true;
                }
                else
                {
                    return false;
                }
            }

            // The return value is therefore true whenever this point is reached.
            Model.IsFirstStep = false;
            return !Model.IsFirstStep;
        }

        protected async void OnSendSmsExecuted()
        {
            // verify phone number and send sms
            if (IsValidContactFormat() && !Model.IsLimit)
            {
                // The call option unlocks only on the first SMS attempt.
                if (Model.SmsRequestCount == 0) Model.CanCall = true;

                Model.MessageText = AppResources.RegistrationMessageSendPin;
                var result = await ValidateContactAsync();
                if (result.HasResult)
                {
                    Model.SmsRequestCount++;
                    CheckPinBan(result.Result.BanInfo);
                    // A countdown starts only for a positive timeout and only when no SMS timer is
                    // already running.
                    if (result.Result.BanInfo.HasSmsTimeout && result.Result.BanInfo.SmsTimeout > 0 && !Model.SmsTimer.IsEnabled)
                    {
                        Model.CanSms = false; // disable send sms button
                        Action<ulong> tickAction = interval =>
                                            {
                                                // 125 seconds gives the ban-timer text with 2 and 5;
                                                // 59 seconds or less uses the send-timer text with
                                                // the raw count.
                                                if (interval > 59)
                                                {
                                                    Model.SmsButtonTimerText = string.Format(AppResources.RegistrationButtonBanTimer, interval / 60, interval - (interval / 60) * 60);
                                                }
                                                else
                                                {
                                                    Model.SmsButtonTimerText = string.Format(AppResources.RegistrationButtonSendTimer, interval);
                                                }

                                                Model.SmsButtonText = string.Format("{0}\r\n{1}", _smsButonText, Model.SmsButtonTimerText);
                                            };

                        // The server value is in milliseconds and is cut to whole seconds, so
                        // 90500 becomes 90.
                        ulong timeout = result.Result.BanInfo.SmsTimeout / 1000;
                        // Shows the starting text at once instead of waiting for the first tick.
                        tickAction(timeout);

                        StartTimer(Model.SmsTimer, timeout, tickAction,
                            () =>
                            {
                                // On expiry the SMS button comes back only if a phone number is
                                // still entered.
                                Model.CanSms = Model.PhoneNumber.Length > 0;  // enable send sms button
                                Model.SmsButtonText = _smsButonText;
                                Model.SmsButtonTimerText = string.Empty;

                                UpdateCommands();
                            });

                        // Refreshes both commands right away so the disabled SMS button shows now.
                        UpdateCommands();
                    }                    
                }
                else
                {
                    ProcessError(result);
                }
            }
        }

        /// <summary>
        /// Works like the SMS path but asks ValidateContactAsync with true and uses the voice
        /// timeout and CallTimer.
        /// </summary>
        private async void OnCallExecuted()
        {
            if (!Model.IsLimit)
            {
                Model.MessageText = AppResources.RegistrationCallPin;
                var result = await ValidateContactAsync(true);
                if (result.HasResult)
                {
                    CheckPinBan(result.Result.BanInfo);
                    if (result.Result.BanInfo.HasVoiceTimeout && result.Result.BanInfo.VoiceTimeout > 0 && !Model.CallTimer.IsEnabled)
                    {
                        Model.CanCall = false; // disable call button
                        Action<ulong> tickAction = interval =>
                                            {
                                                if (interval > 59)
                                                {
                                                    Model.CallButtonTimerText = string.Format(AppResources.RegistrationButtonBanTimer, interval / 60, interval - (interval / 60) * 60);
                                                }
                                                else
                                                {
                                                    Model.CallButtonTimerText = string.Format(AppResources.RegistrationButtonSendTimer, interval);
                                                }

                                                Model.CallButtonText = string.Format("{0}\r\n{1}", _callButonText, Model.CallButtonTimerText);
                                            };

                        ulong timeout = result.Result.BanInfo.VoiceTimeout / 1000;
                        tickAction(timeout);

                        StartTimer(Model.CallTimer, timeout, tickAction,
                            () =>
                            {
                                // On expiry the call button is enabled with no check of the phone
                                // number.
                                Model.CanCall = true; // enable call button
                                Model.CallButtonText = _callButonText;
                                Model.CallButtonTimerText = string.Empty;

                                UpdateCommands();
                            });

                        UpdateCommands();
                    }                    
                }
                else
                {
                    ProcessError(result);
                }
            }
        }
    }
}
