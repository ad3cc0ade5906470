/*
 * Drives a two-step confirmation of a phone or email contact: request a PIN, then confirm the
 * typed PIN. Subclasses build the concrete requests through the abstract methods and refresh their
 * commands in UpdateCommands, while the shared helpers send the requests through ActionCenter and
 * publish UserContactsUpdatedEvent on success. Each change to the model's Pin is checked, and
 * validation starts once it reaches PinLength. A ban reply starts a one-second countdown on
 * PinBanTimer that keeps IsLimit set until it ends.
 */
#region

using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Threading;
using CyraTor.Data.Entities;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Resources;
using CyraTor.Protocol.Application;
using CommonServiceLocator;
using Prism.Events;

#endregion

namespace CyraTor.Infrastructure.ViewModels {
  public abstract class ContactValidationViewModel<TModel> : ViewModelT<TModel>
    where TModel : ContactValidationModel, new() {
    /// <summary>
    /// PinLength is set only for Phone and Email, so other types keep the model's default. The
    /// PropertyChanged subscription is what makes Pin edits run CheckPin.
    /// </summary>
    public ContactValidationViewModel(ContactTypes type) {
      Model.Type = type;

      if (Model.Type == ContactTypes.Phone) {
        Model.PinLength = Limits.PhonePinLength;
      }
      else if (Model.Type == ContactTypes.Email) {
        Model.PinLength = Limits.EmailPinLength;
      }

      Model.IsFirstStep = true;
      Model.IsValidPin = false;

      Model.PropertyChanged += HandlePropertyChanged;
    }

    protected abstract Task<ExecutionResult<ATPinBan>> ValidateContactAsync(bool isVoice = false);
    protected abstract Task<ExecutionResult<ATPinBan>> ValidatePinAsync();
    protected abstract void UpdateCommands();

    protected async Task<ExecutionResult<ATPinBan>> ValidateContactAsync(GetPinToConfirmContactRequest request) {
      var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
      Logger.Info("Request pin for number: {0} by {1}", request.Contact,
        request.Type == PBContactType.Phone_ ? (request.IsVoice ? "call" : "sms") : "email");

      var result = await actionManager.ValidateContactAsync(request);

      // The contact is published as unconfirmed whenever a result object came back, which is
      // tested with HasResult rather than Success.
      if (result.HasResult) {
        PublishContact(Model.Type, request.Contact);
      }

      return result;
    }

    protected async Task<ExecutionResult<ATPinBan>> ValidatePinAsync(ConfirmContactRequest request) {
      var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
      var result = await actionManager.ConfirmContactAsync(request);

      // Only a successful confirmation publishes the contact with IsConfirmed set.
      if (result.Success) {
        PublishContact(Model.Type, request.Contact, true);
      }

      return result;
    }

    protected virtual void OnValidPinAction() { }

    protected virtual async void HandlePropertyChanged(object sender, PropertyChangedEventArgs e) {
      // Changes are matched by name, so other property changes, including those CheckPin itself
      // makes, do nothing here.
      if (e.PropertyName == "Pin") {
        await CheckPin();
      }
    }

    private void PublishContact(ContactTypes type, string contact, bool isConfirmed = false) {
      var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
      eventAggregator.GetEvent<UserContactsUpdatedEvent>().Publish(new UserContactsUpdatedEventArgs {
        Type = type,
        Contact = contact,
        IsConfirmed = isConfirmed
      });
    }

    protected void GoToFirstStep() {
      // Pin and IsValidPin are reset only when leaving the second step, but UpdateCommands runs in
      // either case.
      if (!Model.IsFirstStep) {
        Model.IsFirstStep = true;
        Model.Pin = string.Empty;
        Model.IsValidPin = false;
      }
      UpdateCommands();
    }

    private async Task CheckPin() {
      // A PIN of any other length is not sent. It only clears the error, unless a ban countdown is
      // active.
      if (Model.Pin.Length == Model.PinLength) {
        var result = await ValidatePinAsync();
        if (result.Success) {
          // The handler is detached before the state changes, so later Pin edits never trigger
          // validation again.
          Model.PropertyChanged -= HandlePropertyChanged;
          Model.IsValidPin = true;

          UpdateCommands();

          await Model.PinBanTimer.Reset();

          // The valid state stays visible for one second before the subclass action runs.
          await TaskExt.Delay(1000);

          OnValidPinAction();
        }
        else {
          ProcessError(result);
        }
      }
      else {
        if (!Model.IsLimit) {
          Model.IsError = false;
        }
      }
    }

    /// <summary>
    /// Counts down from interval in one-second ticks, keeping the remaining count in Tag. For
    /// example, with interval 3, tickAction receives 2, 1 and 0, and at 0 the handler is detached,
    /// the timer stops and elapsedAction runs.
    /// </summary>
    protected async void StartTimer(DispatcherTimer timer, ulong interval, Action<ulong> tickAction = null,
      Action elapsedAction = null) {
      await timer.Reset();

      timer.Interval = TimeSpan.FromSeconds(1);
      timer.Tag = interval;

      EventHandler handler = null;
      handler = (s, e) => {
        var i = (ulong) timer.Tag;
        i--;

        if (tickAction != null) {
          tickAction(i);
        }
        if (i == 0) {
          timer.Tick -= handler;

          timer.Stop();

          if (elapsedAction != null) {
            elapsedAction();
          }
        }

        timer.Tag = i;
      };

      timer.Tick += handler;

      timer.Start();
    }


    protected void ProcessError(ExecutionResult<ATPinBan> result) {
      // A result without an error leaves the model untouched.
      if (result.HasError) {
        Model.IsError = true;
        switch (result.Error) {
          case ErrorTypes.IncorrectPin:
            Model.ErrorText = AppResources.RegistrationErrorIncorrectPin;
            break;
          case ErrorTypes.Exception:
            Model.ErrorText = AppResources.ErrorDisconnected;
            break;
          case ErrorTypes.PinBan:
            // For a ban, the error text comes from the ban info carried in the result rather than
            // from a fixed resource.
            CheckPinBan(result.Result.BanInfo);
            break;
          case ErrorTypes.ContactExists:
            Model.ErrorText = AppResources.RegistrationErrorContactExists;
            break;
          default:
            Model.ErrorText = AppResources.RegistrationErrorAuthorization;
            break;
        }
      }
    }

    protected void CheckPinBan(PBPinBanInfo banInfo) {
      if (banInfo.HasConfirmTimeout && banInfo.ConfirmTimeout != 0) {
        // ConfirmTimeout is in milliseconds. For example, 125000 gives 125 seconds, shown as 2
        // minutes and 5 seconds.
        var seconds = banInfo.ConfirmTimeout/1000;
        Model.IsLimit = true;
        Model.IsError = true;
        Model.ErrorText = string.Format(AppResources.RegistrationErrorMinutesTimeout, seconds/60,
          seconds - seconds/60*60);

        Model.Pin = string.Empty;

        UpdateCommands();

        StartTimer(Model.PinBanTimer, seconds, i => {
          // Above 59 seconds the text shows minutes and seconds, otherwise only seconds.
          if (i > 59) {
            Model.ErrorText = string.Format(AppResources.RegistrationErrorMinutesTimeout, i/60,
              i - i/60*60);
          }
          else {
            Model.ErrorText = string.Format(AppResources.RegistrationErrorTimeout, i);
          }
        }, () => {
          // When the countdown ends, the limit and error flags clear and the commands are
          // refreshed.
          Model.IsLimit = false;
          Model.IsError = false;
          UpdateCommands();
        });
      }
    }
  }
}
