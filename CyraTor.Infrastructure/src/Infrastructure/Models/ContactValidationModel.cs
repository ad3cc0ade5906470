/*
 * Shared verification state for a contact: entered pin, step, error and limit flags, message
 * texts, and a DispatcherTimer used for a pin ban. Reset clears the error, limit and valid-pin
 * flags and then resets that timer through an extension method. The email and phone subclasses
 * override Reset to clear their own counters and timers on top of this.
 */
using CyraTor.Infrastructure.Extensions;
using Prism.Mvvm;
using System.Windows.Threading;

namespace CyraTor.Infrastructure.Models
{
    public class ContactValidationModel : BindableBase
    {
        private string _pin;
        private bool _isFirstStep;
        private bool _isError;
        private string _errorText;
        private string _messageText;

        private bool _isLimit;
        private bool _isValidPin;

        /// <summary>
        /// Created once in the constructor and never replaced here, so handlers attached to it
        /// remain in place.
        /// </summary>
        public DispatcherTimer PinBanTimer { get; private set; }

        public string Pin
        {
            get { return _pin; }
            // All spaces are removed before the comparison, so "12 34" is stored as "1234" and
            // re-entering the same digits with different spacing raises no notification.
            set { SetProperty(ref _pin, value.Replace(" ", string.Empty)); }
        }

        public bool IsFirstStep
        {
            get { return _isFirstStep; }
            set { SetProperty(ref _isFirstStep, value); }
        }

        public bool IsError
        {
            get { return _isError; }
            set { SetProperty(ref _isError, value); }
        }

        public string ErrorText
        {
            get { return _errorText; }
            set { SetProperty(ref _errorText, value); }
        }

        public string MessageText
        {
            get { return _messageText; }
            set { SetProperty(ref _messageText, value); }
        }

        public bool IsLimit
        {
            get { return _isLimit; }
            set { SetProperty(ref _isLimit, value); }
        }

        public bool IsValidPin
        {
            get { return _isValidPin; }
            set { SetProperty(ref _isValidPin, value); }
        }

        public uint PinLength { get; set; }

        public ContactTypes Type { get; set; }

        public ContactValidationModel()
        {
            PinBanTimer = new DispatcherTimer();
        }

        /// <summary>
        /// async void, so callers continue as soon as the first await is reached. The three flags
        /// are always cleared synchronously before that point; the timer reset may finish later.
        /// </summary>
        public virtual async void Reset()
        {
            IsError = false;
            IsLimit = false;
            IsValidPin = false;
            await PinBanTimer.Reset();
        }
    }
}
