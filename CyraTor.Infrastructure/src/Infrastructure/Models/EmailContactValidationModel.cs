/*
 * Email verification state. Email is stored as entered and returned in lower case. Each change
 * either fully resets the model, if the last attempt ended in an error or hit the limit, or just
 * resets the email timer. Either way the flow returns to the first step. Reset extends the base by
 * also clearing the request count and the timer and re-enabling CanEmail.
 */
using CyraTor.Infrastructure.Extensions;
using Prism.Mvvm;
using System.Windows.Threading;

namespace CyraTor.Infrastructure.Models
{
    public class EmailContactValidationModel : ContactValidationModel
    {
        private string _email;
        private string _buttonTimerText;

        private bool _isInputError;
        private string _inputErrorText;

        public string Email
        {
            // "User@Mail" is returned as "user@mail". The comparison in the setter uses the stored
            // value, so a change in case alone still counts as a change. Null or empty is returned
            // as is.
            get { return string.IsNullOrEmpty(_email) ? _email : _email.ToLower(); }
            set
            {
                if (SetProperty(ref _email, value))
                {
                    if (IsError || IsLimit)
                    {
                        Reset();
                    }
                    else
                    {
                        ResetTimer();
                    }
                    // Set after the reset, so any change to the address sends the flow back to the
                    // first step.
                    IsFirstStep = true;
                }
            }
        }

        public string ButtonTimerText
        {
            get { return _buttonTimerText; }
            set { SetProperty(ref _buttonTimerText, value); }
        }

        public bool IsInputError
        {
            get { return _isInputError; }
            set { SetProperty(ref _isInputError, value); }
        }

        public string InputErrorText
        {
            get { return _inputErrorText; }
            set { SetProperty(ref _inputErrorText, value); }
        }

        public bool CanEmail { get; set; }

        public uint RequestCount { get; set; }

        public DispatcherTimer EmailTimer { get; private set; }

        public EmailContactValidationModel()
        {
            EmailTimer = new DispatcherTimer();
        }

        public override void Reset()
        {
            base.Reset();
            RequestCount = 0;
            ResetTimer();
            CanEmail = true;
        }

        /// <summary>
        /// async void, so callers do not wait for the timer reset to finish.
        /// </summary>
        public async void ResetTimer()
        {
            await EmailTimer.Reset();
        }
    }
}
