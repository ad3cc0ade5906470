/*
 * Adapts the phone validation base to adding a phone contact by requesting and confirming a PIN
 * for Model.RealPhoneNumberE164, with voice delivery chosen by the caller. It starts with country
 * code "BY" and both the SMS and call options disabled. AutoInitialize fills in a number and
 * country, skips the first step, enables both options and sends an SMS at once. Dispose releases
 * the country list held by the model.
 */
using CyraTor.Data.Providers;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Models;
using CyraTor.Protocol.Application;
using Prism.Commands;
using System;

namespace CyraTor.Infrastructure.ViewModels
{
    public class AddPhonePageViewModel : PhoneValidationViewModel, IDisposable
    {
        public AddPhonePageViewModel(ICountryInfoProvider countryInfo)
            : base(countryInfo)
        {
            this.Model.CountryCode = "BY";
            this.Model.CanSms = false;
            this.Model.CanCall = false;
        }

        public void AutoInitialize(string contact, string countryCode)
        {
            this.Model.CountryCode = countryCode;
            this.Model.PhoneNumber = contact;
            this.Model.IsValidNumber = this.IsValidPhoneNumber();
            // IsUserNumber is set to the opposite of the validity result.
            this.Model.IsUserNumber = !this.Model.IsValidNumber;
            this.Model.IsFirstStep = false;
            this.Model.CanCall = true;
            this.Model.CanSms = true;
            // Executing directly sends the SMS at once, whatever state the command's enabled check
            // would report.
            this.SendSmsCommand.Execute(null);
        }

        protected override async System.Threading.Tasks.Task<ExecutionResult<Data.Entities.ATPinBan>> ValidateContactAsync(bool isVoice = false)
        {
            var result = await base.ValidateContactAsync(new GetPinToConfirmContactRequest
            {
                Type = PBContactType.Phone_,
                Contact = Model.RealPhoneNumberE164,
                IsVoice = isVoice
            });

            return result;
        }

        protected override async System.Threading.Tasks.Task<ExecutionResult<Data.Entities.ATPinBan>> ValidatePinAsync()
        {
            var result = await base.ValidatePinAsync(new ConfirmContactRequest
            {
                Type = PBContactType.Phone_,
                Contact = Model.RealPhoneNumberE164,
                Pin = Model.Pin
            });

            return result;
        }

        public void Dispose()
        {
            // Disposes only the country list, and the rest of the model is left as is.
            this.Model.Countries.Dispose();
        }
    }
}
