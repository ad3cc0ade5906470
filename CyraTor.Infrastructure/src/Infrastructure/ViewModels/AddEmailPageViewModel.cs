/*
 * Drives the add-e-mail page: it checks the typed address, requests a PIN for it, and confirms the
 * PIN through the ContactValidationViewModel base. Changes to the address arrive in
 * HandlePropertyChanged, and CheckEmail then sets Model.CanEmail and refreshes SendEmailCommand.
 * Sending marks the flow as past its first step and passes the returned ban info to the base. If
 * the server reports an e-mail timeout, sending is disabled and Model.EmailTimer shows a countdown
 * until it expires. Addresses already held as contacts on the profile are rejected as duplicates.
 */
using CyraTor.Infrastructure.Models;
using CyraTor.Protocol.Application;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;

using Resources = CyraTor.Infrastructure.Resources;

namespace CyraTor.Infrastructure.ViewModels
{
    public class AddEmailPageViewModel : ContactValidationViewModel<EmailContactValidationModel>
    {
        /// <summary>
        /// Filled once in the constructor from the stored profile and not refreshed afterward.
        /// </summary>
        private readonly List<string> _emails;

        public ICommand SendEmailCommand { get; private set; }

        public AddEmailPageViewModel()
            : base(ContactTypes.Email)
        {
            this._emails = new List<string>();
            // Sending is allowed only while CanEmail is true, the limit is not reached and
            // Model.IsValidPin is false.
            this.SendEmailCommand = new DelegateCommand(this.OnSendEmailExecuted, () => this.Model.CanEmail && !Model.IsLimit && !Model.IsValidPin);
            var profile = Storage.GetProfile(0);
            if (profile.HasContacts)
            {
                // Existing e-mail contacts are collected so a duplicate address is rejected
                // before any request.
                this._emails.AddRange(profile.Contacts.ContactList.Where(c => c.Type == (uint)ContactTypes.Email).Select(c => c.Contact));
            }
        }

        public void AutoInitialize(string contact)
        {
            this.Model.Email = contact;
            // Execute is called directly rather than through the enabled state, and
            // OnSendEmailExecuted repeats the format and limit checks itself.
            this.SendEmailCommand.Execute(null);
        }

        /// <summary>
        /// The isVoice argument is ignored, because an e-mail PIN request always sends IsVoice as
        /// false.
        /// </summary>
        protected override async Task<ExecutionResult<Data.Entities.ATPinBan>> ValidateContactAsync(bool isVoice = false)
        {
            var result = await base.ValidateContactAsync(new GetPinToConfirmContactRequest
            {
                Type = PBContactType.Email,
                Contact = Model.Email,
                IsVoice = false
            });

            return result;
        }

        protected override async Task<ExecutionResult<Data.Entities.ATPinBan>> ValidatePinAsync()
        {
            if (IsValidContactFormat())
            {
                var result = await base.ValidatePinAsync(new ConfirmContactRequest
                {
                    Type = PBContactType.Email,
                    Contact = Model.Email,
                    Pin = Model.Pin
                });

                return result;
            }

            // An address that fails the format or duplicate check returns Canceled without sending
            // any request.
            return new ExecutionResult<Data.Entities.ATPinBan> { Error = ErrorTypes.Canceled };
        }

        protected override void UpdateCommands()
        {
            ((DelegateCommand)this.SendEmailCommand).RaiseCanExecuteChanged();
        }


        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Email changes are handled here, and all other properties fall through to the
            // base.
            if (e.PropertyName == "Email")
            {
                CheckEmail();
            }
            else
            {
                base.HandlePropertyChanged(sender, e);
            }
        }

        private void CheckEmail()
        {
            var isValid = this.IsValidContactFormat();

            // A valid address with a running timer leaves CanEmail as it is, and the timer's
            // completion callback turns it back on.
            if (isValid && (Model.IsFirstStep || !Model.EmailTimer.IsEnabled))
            {
                Model.CanEmail = true;
                this.UpdateCommands();
            }
            else if (!isValid)
            {
                Model.CanEmail = false;
                this.UpdateCommands();
            }
        }

        private bool IsValidContactFormat()
        {
            var isValid = Model.Email != null && Regex.IsMatch(Model.Email, ".+@.+\\..+");
            if (isValid)
            {
                Model.IsInputError = false;
                // List.Contains matches exactly and is case-sensitive, so only an identical
                // address counts as a duplicate.
                if (_emails.Contains(Model.Email))
                {
                    isValid = false;
                    Model.InputErrorText = Resources.AppResources.ErrorContactAlreadyExists;
                    Model.IsInputError = true;
                }
            }

            return isValid;
        }

        private async void OnSendEmailExecuted()
        {
            if (IsValidContactFormat() && !Model.IsLimit)
            {
                Model.IsFirstStep = false;

                var result = await this.ValidateContactAsync(isVoice: false);
                if (result.HasResult)
                {
                    base.CheckPinBan(result.Result.BanInfo);

                    if (result.Result.BanInfo.HasEmailTimeout)
                    {
                        // The countdown starts only for a positive timeout and when no countdown
                        // is already running.
                        if (result.Result.BanInfo.EmailTimeout > 0 && !Model.EmailTimer.IsEnabled)
                        {
                            Model.CanEmail = false;

                            Action<ulong> tickAction = interval =>
                            {
                                // Intervals of 60 seconds or more are split into minutes and
                                // seconds, so 125 becomes 2 and 5. Shorter intervals pass seconds
                                // alone.
                                if (interval > 59)
                                {
                                    Model.ButtonTimerText = string.Format(Infrastructure.Resources.AppResources.RegistrationButtonBanTimer, interval / 60, interval - interval / 60 * 60);
                                }
                                else
                                {
                                    Model.ButtonTimerText = string.Format(Infrastructure.Resources.AppResources.RegistrationButtonSendTimer, interval);
                                }
                            };

                            // The timeout is treated as milliseconds, and integer division
                            // truncates it, so 90000 gives 90 while anything under 1000 gives 0.
                            var timeout = result.Result.BanInfo.EmailTimeout / 1000;
                            // Called once up front so the label shows before the timer's first
                            // tick.
                            tickAction(timeout);
                            this.StartTimer(Model.EmailTimer, timeout, tickAction, () => 
                            {
                                // When the timer ends, sending is re-enabled only if the current
                                // address still passes validation.
                                Model.CanEmail = IsValidContactFormat();
                                Model.ButtonTimerText = string.Empty;
                                UpdateCommands();
                            });

                            this.UpdateCommands();
                        }
                    }
                }
                else
                {
                    base.ProcessError(result);
                }
            }
        }
    }
}
