/*
 * Shows user-facing notifications chosen by type, and runs a background loop that pulls
 * notifications from the server and applies them locally. StartListenForNotifications starts
 * NotificationsLoop with Task.Run. Each pass sends a pull request carrying
 * LastKnownNotificationId, and each returned notification is sent by its message type to a
 * handler. The handlers parse the payload, update storage directly or through ActionCenter, then
 * publish Prism events so subscribers see the new state. The cancellation source is kept on the
 * Client, so StopListenForNotifications, restarts after a reconnect and an empty pull response all
 * work on the same source.
 */
using CyraTor.Data.Extensions;
using CyraTor.Data.Providers;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Resources;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using Google.ProtocolBuffers;
using CommonServiceLocator;
using Prism.Events;
using Prism.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace CyraTor.Infrastructure
{
    /// <summary>
    /// Notify is static and reads no instance state; every other member works through the
    /// ActionCenter given to the constructor, so that object must already have a Client when the
    /// constructor runs.
    /// </summary>
    public sealed class NotificationCenter
    {
        #region Public methods

        /// <summary>
        /// Maps each NotificationTypes value to a message, a button set and an optional caption,
        /// and returns whatever the resolved INotificationService returns. Only
        /// PhoneNumberIsNotValid and DeviceAuthorized use args, as String.Format arguments; any
        /// type not listed shows nothing and returns NotificationResult.None.
        /// </summary>
        public static NotificationResult Notify(NotificationTypes type, params object[] args) 
        {
            // The service is resolved on every call rather than stored, so Notify works from
            // static callers and from instance handlers such as
            // ProcessDeviceAuthorizedNotification alike.
            var notificationService = ServiceLocator.Current.GetInstance<INotificationService>();
            switch (type)
            {
                case NotificationTypes.NotImplemented:
                    return notificationService.ShowNotification("This functionality is not implemented yet!", NotificationButtons.OK);
                case NotificationTypes.ConfirmLogoutAction:
                    return notificationService.ShowNotification(AppResources.MainMenuLogoutConfirmationMessage, NotificationButtons.YesNo, AppResources.MainMenuLogoutConfirmationCaption);
                case NotificationTypes.ConfirmContactDeleteAction:
                    return notificationService.ShowNotification(AppResources.ConfirmUserContactDeleteMessage, NotificationButtons.YesNo);
                case NotificationTypes.ConfirmDeviceDeleteAction:
                    return notificationService.ShowNotification(AppResources.ConfirmDeviceDeleteMessage, NotificationButtons.YesNo);
                case NotificationTypes.PhoneNumberIsNotValid:
                    // args is passed as the format array, so args[0] fills {0}; if the resource
                    // has more placeholders than args supplies, String.Format throws
                    // FormatException.
                    return notificationService.ShowNotification(String.Format(AppResources.RegistrationNumberFormatErrorMessage, args), NotificationButtons.YesNo, AppResources.RegistrationNumberFormatErrorCaption);
                case NotificationTypes.MaxConfirmedContactsOfUser:
                    return notificationService.ShowNotification(AppResources.ProfileMaxConfirmedContactsOfUserMessage, NotificationButtons.OK);
                case NotificationTypes.ConfirmEncryptionTurnOffAction:
                    return notificationService.ShowNotification(AppResources.EncryptionTurnOffMessage, NotificationButtons.YesNo);
                case NotificationTypes.EncryptionAddKeyAction:
                    return notificationService.ShowNotification(AppResources.EncryptionAddKeyMessage, NotificationButtons.YesNo);
                case NotificationTypes.ConfirmReconnectAction:
                    return notificationService.ShowNotification(AppResources.ReconnectMessage, NotificationButtons.YesNo);
                case NotificationTypes.ConfirmPerformUpdateAction:
                    return notificationService.ShowNotification(AppResources.SettingsPerformUpdateMessage, NotificationButtons.YesNo);
                case NotificationTypes.ExternalContactExist:
                    return notificationService.ShowNotification(AppResources.ExternalContactExistMessage, NotificationButtons.OK);
                case NotificationTypes.ExternalContactInvalid:
                    return notificationService.ShowNotification(AppResources.ExternalContactInvalidMessage, NotificationButtons.OK);
                case NotificationTypes.DeviceAuthorized:
                    return notificationService.ShowNotification(String.Format(AppResources.DeviceAuthorizedMessage, args), NotificationButtons.OK);
                case NotificationTypes.ConfirmResetNotificationSettingsAction:
                    return notificationService.ShowNotification(AppResources.SettingsResetNotificationsMessage, NotificationButtons.YesNo);
                case NotificationTypes.BadServerConnection:
                    // These two cases use a literal instead of a resource string and show the same
                    // text; they differ only in the style argument, which is the enum name, so the
                    // service can tell them apart.
                    return notificationService.ShowNotification("Не удается проверить удостоверение сервера", NotificationButtons.YesNoCancel, style: type.ToString());
                case NotificationTypes.BadServerConnectionDetails:
                    return notificationService.ShowNotification("Не удается проверить удостоверение сервера", NotificationButtons.YesNoCancel, style: type.ToString());
                case NotificationTypes.MigrationFailedAction:
                    return notificationService.ShowNotification(AppResources.MigrationFailedMessage, NotificationButtons.YesNo);
                case NotificationTypes.ConfirmUserContactBlockAction:
                    return notificationService.ShowNotification(AppResources.ConfirmUserContactBlockMessage, NotificationButtons.YesNo);
                case NotificationTypes.ConfirmUserContactDeleteAction:
                    return notificationService.ShowNotification(AppResources.ConfirmUserContactDeleteMessage, NotificationButtons.YesNo);
                case NotificationTypes.ConfirmDialogLeaveAction:
                    return notificationService.ShowNotification(AppResources.ConfirmDialogLeaveMessage, NotificationButtons.YesNo);
                case NotificationTypes.ConfirmDialogClearAction:
                    return notificationService.ShowNotification(AppResources.ConfirmDialogClearMessage, NotificationButtons.YesNo);
                case NotificationTypes.ConfirmDialogClearForeverAction:
                    return notificationService.ShowNotification(AppResources.ConfirmDialogClearForeverMessage, NotificationButtons.YesNo);
                case NotificationTypes.ConfirmDialogDeleteAction:
                    return notificationService.ShowNotification(AppResources.ConfirmDialogDeleteMessage, NotificationButtons.YesNo);
                case NotificationTypes.ConfirmDialogDeleteForeverAction:
                    return notificationService.ShowNotification(AppResources.ConfirmDialogDeleteForeverMessage, NotificationButtons.YesNo);
                case NotificationTypes.InviteSendSuccess:
                    return notificationService.ShowNotification(AppResources.InviteSendMessage, NotificationButtons.OK);
                case NotificationTypes.InviteSendFailed:
                    return notificationService.ShowNotification(AppResources.InviteNotSendMessage, NotificationButtons.OK);
                case NotificationTypes.ConfirmAccountDeleteAction:
                    return notificationService.ShowNotification(AppResources.ConfirmAccountDeleteMessage, NotificationButtons.YesNo, AppResources.ConfirmAccountDeleteMessageCaption);
                // Unknown or unmapped types fall through silently, so adding an enum value without
                // a case here means it is never shown.
                default:
                    return NotificationResult.None;
            }
        }

        #endregion

        #region Private properties

        private ILoggerFacade Logger { get; set; }
        private ActionCenter ActionCenter { get; set; }
        /// <summary>
        /// These properties read through ActionCenter on every access rather than caching, so they
        /// always reflect ActionCenter's current Client, Storage, event aggregator and shell
        /// context.
        /// </summary>
        private CyraTorClient Client { get { return ActionCenter.Client; } }
        private IStorageProvider Storage { get { return ActionCenter.Storage; } }
        private IEventAggregator EventAggregator { get { return ActionCenter.EventAggregator; } }
        /// <summary>
        /// The signed-in user's id; handlers use it to tell the user's own profile and messages
        /// from other users'.
        /// </summary>
        private ulong UserId { get { return ActionCenter.ShellContext.UserId; } }
        /// <summary>
        /// Holds the running loop task; null before the first start and after a completed stop.
        /// </summary>
        private Task NotificationPuller { get; set; }
        /// <summary>
        /// Cursor sent as LastNid on every pull. Only ProcessPullNotificationsResponse advances it,
        /// and stop or restart never resets it, so a loop restarted after a reconnect resumes from
        /// the last handled notification.
        /// </summary>
        private ulong LastKnownNotificationId { get; set; }
        /// <summary>
        /// Backed by the Client instead of a field, so the loop, the stop method and the
        /// empty-response path in GetPullNotificationsAsync all cancel the same source.
        /// </summary>
        private CancellationTokenSource NotificationCenterCancellationTokenSource
        {
            get { return Client.NotificationCenterCancellationTokenSource; }
            set { Client.NotificationCenterCancellationTokenSource = value; }
        }

        #endregion

        #region Constructors

        public NotificationCenter(ActionCenter actionCenter, ILoggerFacade logger)
        {
            ActionCenter = actionCenter;
            Logger = logger;

            // A fresh instance begins with cursor 0 in its first request.
            LastKnownNotificationId = 0;

            // Subscribing here means every reconnect of the Client calls
            // StartListenForNotifications, which starts a loop only when none is running.
            Client.OnReconnected += OnClientReconnected;
        }

        #endregion

        #region Private methods

        private void OnClientReconnected()
        {
            StartListenForNotifications();
        }

        #endregion

        #region Notifications loop

        public void StartListenForNotifications()
        {
            // Starting is idempotent. Reconnects call this again, and it does nothing while a
            // running puller exists. A later start creates a new loop once
            // StopListenForNotifications has cleared NotificationPuller or the loop has ended.
            if (NotificationPuller == null || NotificationPuller.IsCompleted)
            {
                // A new source is made on each start because a cancelled CancellationTokenSource
                // cannot be reset for reuse.
                var tokenSource = new CancellationTokenSource();
                NotificationCenterCancellationTokenSource = tokenSource;
                var token = tokenSource.Token;
                // The lambda uses the token captured here. The source is stored on the Client, so
                // it is shared with whatever else reads Client.NotificationCenterCancellationTokenSource.
                NotificationPuller = Task.Run(() => NotificationsLoop(token), token);
            }
        }

        public void StopListenForNotifications()
        {
            // This guard makes a second stop, or a stop after the loop cancelled itself, a no-op.
            if (NotificationCenterCancellationTokenSource != null && !NotificationCenterCancellationTokenSource.IsCancellationRequested)
            {
                // Cancel only sets the flag. The loop sees it at the top of its next pass, so a
                // pull already waiting on SendMessageAsync keeps running until it returns.
                NotificationCenterCancellationTokenSource.Cancel();
                try
                {
                    // Waits at most 10000 ms (10 seconds); if the loop has not ended by then, Wait
                    // returns false and the method goes on to clean up anyway. AggregateException
                    // is caught because a task cancelled through the token passed to Task.Run
                    // throws it from Wait.
                    NotificationPuller.Wait(10000);
                }
                catch (AggregateException) { }
                finally
                {
                    // The disposed source stays assigned on the Client until the next
                    // StartListenForNotifications replaces it.
                    NotificationCenterCancellationTokenSource.Dispose();
                    // Clearing the task lets the next start build a new loop even if the old one
                    // did not finish within the timeout.
                    NotificationPuller = null;
                }
            }
        }

        /// <summary>
        /// Any failure in a single pull is caught, logged and published as UnhandledExceptionEvent,
        /// and the loop keeps pulling. Cancellation is checked only between pulls, never during one.
        /// </summary>
        private async Task NotificationsLoop(CancellationToken token)
        {
            Logger.Log("Notifications pulling has been started", Category.Debug, Priority.Low);
            while (true)
            {
                // This is the only cancellation check; a cancel made during a pull takes effect
                // after that pull and its processing finish.
                if (token.IsCancellationRequested)
                {
                    Logger.Log("Notifications pulling has been stopped by CancellationToken request", Category.Info, Priority.Low);
                    break;
                }
                try
                {
                    // Each pass is one request, response and processing step; with no delay
                    // between passes, the next request goes out as soon as the previous one is
                    // handled.
                    await GetPullNotificationsAsync();
                }
                catch (Exception ex)
                {
                    // After an error the loop retries at once with the current cursor. Because the
                    // cursor advances after each handled notification, a failure partway through a
                    // batch resumes just after the last notification that succeeded.
                    Logger.Log("Notifications pulling experienced an error", Category.Exception, Priority.High);
                    EventAggregator.GetEvent<UnhandledExceptionEvent>().Publish(ex);
                }
            }
        }

        private async Task GetPullNotificationsAsync()
        {
            // The request carries the cursor, with BackgroundMode and ReturnImmediately both
            // false.
            var request = new TalkRequest<PBPullNotificationsRequest>
            {
                Type = PBMessageType.PullNotificationsRequest,
                Message = new PBPullNotificationsRequest.Builder
                {
                    LastNid = LastKnownNotificationId,
                    BackgroundMode = false,
                    ReturnImmediately = false,
                }
                .Build()
            };

            var response = await Client.SendMessageAsync<PBPullNotificationsRequest, PBPullNotificationsResponse, PBPullNotificationsResponse.Builder>(request);

            // A response without a message cancels the shared source, so the loop exits at its
            // next check. The task then completes, and a later start or reconnect can create a new
            // loop. StopListenForNotifications does nothing in this state because cancellation was
            // already requested.
            if (response.HasMessage)
            {
                await ProcessPullNotificationsResponse(response.Message);
            }
            else
            {
                NotificationCenterCancellationTokenSource.Cancel();
            }
        }

        private async Task ProcessPullNotificationsResponse(PBPullNotificationsResponse notifications)
        {
            // The cursor first jumps to LastPushedNid, then follows each handled notification.
            // Example: LastPushedNid 120 with notifications 118 and 119 gives 120, then 118, then
            // 119, ending at 119. With an empty list it stays at 120. If the handler for 119
            // throws, it stays at 118.
            LastKnownNotificationId = notifications.LastPushedNid;
            foreach (var notification in notifications.NotifyList)
            {
                // Handlers are awaited one at a time, so notifications are applied in list order,
                // and the cursor moves past one only after its handler returns without throwing.
                await ProcessNotificationAsync(notification);
                LastKnownNotificationId = notification.Id;
            }

            // The count logged is the response's NotifyCount, not the number of handlers that ran.
            Logger.Info("{0} notification(s) was successfully processed", notifications.NotifyCount);
        }

        private async Task ProcessNotificationAsync(PBBaseMessage notification)
        {
            // The raw numeric type on the wrapper picks the payload type that the chosen handler
            // parses from notification.Message.
            var type = (PBMessageType)notification.Type;
            Logger.Info("Process notification: {0}", type);

            #region Process notification action
            
            // Types with no case leave action null and are skipped, but the caller still advances
            // the cursor past them, so they are never pulled again.
            Func<PBBaseMessage, Task> action = null;
            switch (type)
	        {
                case PBMessageType.UserListUpdatedNotify:
                    action = ProcessUserListUpdatedNotification;
                    break;
                case PBMessageType.UserProfileUpdatedNotify:
                    action = ProcessUserProfileUpdatedNotification;
                    break;
                case PBMessageType.UserDeletedNotify:
                    action = ProcessUserDeletedNotification;
                    break;
                case PBMessageType.NewMessageNotify:
                    action = ProcessNewMessageNotification;
                    break;
                case PBMessageType.MessageReceivedNotify:
                    action = ProcessMessageReceivedNotification;
                    break;
                case PBMessageType.MessageReadNotify:
                    action = ProcessMessageReadNotification;
                    break;
                case PBMessageType.MessageDeletedNotify:
                    action = ProcessMessageDeletedNotification;
                    break;
                case PBMessageType.NewGroupNotify:
                    action = ProcessNewGroupNotification;
                    break;
                case PBMessageType.GroupProfileUpdatedNotify:
                    action = ProcessGroupProfileUpdatedNotification;
                    break;
                case PBMessageType.ChatDeletedNotify:
                    action = ProcessChatDeletedNotification;
                    break;
                case PBMessageType.ChatHistoryCleanedNotify:
                    action = ProcessChatHistoryCleanedNotification;
                    break;
                case PBMessageType.PropertyListUpdatedNotify:
                    action = ProcessPropertyListUpdatedNotification;
                    break;
                case PBMessageType.ChatActivityUpdatedNotify:
                    action = ProcessChatActivityUpdatedNotification;
                    break;
                case PBMessageType.ResetGroupNotificationPropertiesNotify:
                    action = ProcessResetGroupNotificationPropertiesNotification;
                    break;
                case PBMessageType.DeviceAuthorizedNotify:
                    action = ProcessDeviceAuthorizedNotification;
                    break;
                case PBMessageType.ChatUnreadNotify:
                    action = ProcessChatUnreadNotification;
                    break;
                case PBMessageType.EnterChatEncryptionNotify:
                    action = ProcessEnterChatEncryptionNotification;
                    break;
	        }

            #endregion

            if (action != null)
                await action.Invoke(notification);
        }

        /// <summary>
        /// Changes no storage and only forwards the dialog and user ids to subscribers.
        /// </summary>
        private async Task ProcessChatActivityUpdatedNotification(PBBaseMessage notification)
        {
            var message = PBChatActivityUpdatedNotify.ParseFrom(notification.Message);

            EventAggregator.GetEvent<DialogActivityUpdatedEvent>().Publish(new DialogActivityUpdatedEventArgs
            {
                DialogId = message.Dest,
                UserId = message.Uid
            });

            // The handlers have no other awaits on this path; awaiting a completed task lets them
            // keep the common Func<PBBaseMessage, Task> signature used by the dispatcher.
            await TaskExt.CompletedTask;
        }

        private async Task ProcessChatUnreadNotification(PBBaseMessage notification)
        {
            var message = PBChatUnreadNotify.ParseFrom(notification.Message);

            // Storage is updated through ActionCenter before the event is published, so
            // subscribers that read storage see the new unread state.
            ActionCenter.ProcessMarkAsReadAction(message.Dest, message.IsPrivate, message.Unread, notification.Ctime);
            EventAggregator.GetEvent<DialogMarkAsReadEvent>().Publish(new DialogMarkAsReadEventArgs
            {
                DialogId = message.Dest,
                IsUnread = message.Unread
            });

            await TaskExt.CompletedTask;
        }

        private async Task ProcessChatHistoryCleanedNotification(PBBaseMessage notification)
        {
            var message = PBChatHistoryCleanedNotify.ParseFrom(notification.Message);

            // The cleared dialog returned by ActionCenter is what subscribers receive, not the raw
            // notification.
            var dialog = ActionCenter.ProcessClearDialogAction(message.Dest);
            EventAggregator.GetEvent<DialogClearedEvent>().Publish(new DialogClearedEventArgs
            {
                Dialog = dialog
            });

            await TaskExt.CompletedTask;
        }

        private async Task ProcessChatDeletedNotification(PBBaseMessage notification)
        {
            var message = PBChatDeletedNotify.ParseFrom(notification.Message);

            // The published id comes from the dialog returned by ProcessDeleteDialogAction, not
            // straight from message.Dest.
            var dialog = ActionCenter.ProcessDeleteDialogAction(message.Dest);
            EventAggregator.GetEvent<DialogDeletedEvent>().Publish(new DialogDeletedEventArgs
            {
                DialogId = dialog.Did
            });

            await TaskExt.CompletedTask;
        }

        private async Task ProcessPropertyListUpdatedNotification(PBBaseMessage notification)
        {
            var message = PBPropertyListUpdatedNotify.ParseFrom(notification.Message);

            // Group properties are applied first, then user properties. Each one is written into
            // its stored dialog and gets its own event, with either Group or User set.
            foreach (var property in message.GroupPropertyList)
            {
                var dialog = ActionCenter.GetDialog(property.Gid);

                Storage.DialogRepository.UpdateDialog(dialog
                    .ToBuilder()
                    .SetGroupProperty(property)
                    .Build());

                EventAggregator.GetEvent<PropertyListUpdatedEvent>().Publish(new PropertyListUpdatedEventArgs
                {
                    Group = property
                });
            }

            foreach (var property in message.UserPropertyList)
            {
                var dialog = ActionCenter.GetDialog(property.Uid);

                Storage.DialogRepository.UpdateDialog(dialog
                    .ToBuilder()
                    .SetUserProperty(property)
                    .Build());

                EventAggregator.GetEvent<PropertyListUpdatedEvent>().Publish(new PropertyListUpdatedEventArgs
                {
                    User = property
                });
            }

            await TaskExt.CompletedTask;
        }

        private async Task ProcessResetGroupNotificationPropertiesNotification(PBBaseMessage notification)
        {
            var message = PBResetGroupNotificationPropertiesNotify.ParseFrom(notification.Message);

            // Replaces the device property in the stored device settings with its default and
            // saves it. The event carries no payload, so subscribers must read the settings again.
            var settings = Storage.SettingsRepository.GetSettings<ATDeviceSettings, ATDeviceSettings.Builder>();
            settings = settings.SetDeviceProperty(settings.DeviceProperty.ToDefault());
            Storage.SettingsRepository.SaveSettings<ATDeviceSettings, ATDeviceSettings.Builder>(settings);

            EventAggregator.GetEvent<GroupNotificationsResetedEvent>().Publish();

            await TaskExt.CompletedTask;
        }

        private async Task ProcessDeviceAuthorizedNotification(PBBaseMessage notification)
        {
            var message = PBDeviceAuthorizedNotify.ParseFrom(notification.Message);

            // The device is added to the device repository each time; only the user-settings list
            // below decides whether the event and popup happen.
            Storage.DeviceRepository.AddDevice(message.Device);

            var settings = Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();

            // Example: with stored device ids A and B, a notification for B changes nothing more,
            // while one for C appends C, saves, publishes NewDeviceEvent and shows the popup. With
            // no Devices set, any device counts as new.
            if (!settings.HasDevices || !settings.Devices.DeviceList.Contains(message.Device.DeviceId))
            {
                // When HasDevices is false, the protobuf getter gives the default empty device
                // list, so the builder starts from nothing.
                var devices = settings.Devices.ToBuilder().AddDevice(message.Device.DeviceId).Build();
                Storage.SettingsRepository.SaveSettings<ATUserSettings, ATUserSettings.Builder>(settings.ToBuilder().SetDevices(devices).Build());

                EventAggregator.GetEvent<NewDeviceEvent>().Publish(message.Device);

                // The popup goes through TaskExt.RunOnUIAsync because this handler runs on the
                // Task.Run thread, not on the UI thread.
                await TaskExt.RunOnUIAsync(() =>
                {
                    NotificationCenter.Notify(NotificationTypes.DeviceAuthorized, message.Device.Name);
                });
            }
        }

        private async Task ProcessUserListUpdatedNotification(PBBaseMessage notification)
        {
            var message = PBUserListUpdatedNotify.ParseFrom(notification.Message);

            var listId = (PBUserListId)message.Lid;

            // For Contacts and Blocked, only ids not already in the stored list get profiles
            // fetched, before the stored list is replaced.
            if (listId == PBUserListId.Contacts || listId == PBUserListId.Blocked)
            {
                // Example: stored list 1, 2 and notified list 2, 3, 4 gives 3 and 4 to fetch;
                // Except also drops duplicates, and an empty result skips the request.
                var users = message.UidList.Except(Storage.GetUserList(listId)).ToList();
                if (users.Count > 0)
                {
                    await ActionCenter.GetUserProfilesAsync(users);
                }
            }
            else if (listId == PBUserListId.Deleted)
            {
                ActionCenter.ProcessUsersDeleteAction(message.UidList);
            }

            // The stored list is replaced for every list id, including ones not handled above. A
            // null List in the returned args means there is nothing to publish.
            var eventArgs = Storage.UpdateUserList(listId, message.UidList);
            if(eventArgs.List != null)
            {
                EventAggregator.GetEvent<UserListUpdatedEvent>().Publish(eventArgs);
                // After publishing, the handler waits 100 ms before the next notification in the
                // batch is processed; the same pause follows ProcessUserDeletedNotification.
                await TaskExt.Delay(100);
            }
        }

        private async Task ProcessUserProfileUpdatedNotification(PBBaseMessage notification)
        {
            var message = PBUserProfileUpdatedNotify.ParseFrom(notification.Message);

            var eventArgs = new ProfileUpdatedEventArgs { Profile = message.User };

            // There are three cases. If the user edited their own profile, it is saved locally. If
            // it is another user's profile, their dialog is updated. If someone else changed the
            // user's own profile, neither branch runs and only the event is published.
            if (message.Author == UserId && message.User.Uid == UserId)
            {
                var profile = Storage.SettingsRepository.GetSettings<PBProfile, PBProfile.Builder>();
                // Contact removal is detected by a drop in count only. Example: the stored profile
                // has an email and one social contact and the new one has only the email, so 2 >
                // 1. The social contact is in the Except result, and its saved authorization data
                // is deleted.
                if (profile.Contacts.ContactCount > message.User.Contacts.ContactCount)
                {
                    // Only these four contact types have authorization data removed; other removed
                    // contacts are ignored here.
                    var contactTypesToCheck = new List<uint> { (uint)ContactTypes.Google, (uint)ContactTypes.Twitter, (uint)ContactTypes.Facebook, (uint)ContactTypes.Vk };
                    var contacts = profile.Contacts.ContactList.Except(message.User.Contacts.ContactList).Where(c => contactTypesToCheck.Contains(c.Type)).ToList();
                    foreach (var contact in contacts)
                    {
                        Storage.DeleteSocialAuthorizationData((ContactTypes)contact.Type);
                    }
                }

                // The new profile is saved only after the authorization cleanup, which needs the
                // old stored profile for the comparison.
                Storage.SettingsRepository.SaveSettings<PBProfile, PBProfile.Builder>(message.User);
                await ActionCenter.LoadAvatarAsync(message.User);
            }
            else if (message.User.Uid != UserId)
            {
                var dialog = ActionCenter.GetDialog(message.User.Uid);

                // The encryption state is read before UpdateDialogProfileAsync so that it can be
                // compared with the new profile to find an off-to-on or on-to-off change.
                var isEncrypted = dialog.IsEncrypted();

                await ActionCenter.UpdateDialogProfileAsync(message.User);
                // Encryption counts as on when at least one member has entered the key.
                eventArgs.IsEncrypted = message.User.EncryptionKeyEnteredMemberCount > 0;
                if (eventArgs.IsEncrypted && !isEncrypted)
                {
                    if (message.User.EncryptionKeyEnteredMemberCount > 0)
                    {
                        eventArgs.IsEncryptionKeyUpdated = ActionCenter.TryAddEncryptionStamp(message.User, notification.Ctime);
                    }

                    // On the change to encrypted, a TurnOnEncryption system message carrying the
                    // encryption stamp bytes is added to the dialog.
                    ActionCenter.AddSystemMessage(message.User.Uid, message.Author, MessageType.TurnOnEncryption, message.User.EncryptionStamp.ToByteArray(), true);
                }
                else if(!eventArgs.IsEncrypted& isEncrypted)
                {
                    // On the change to unencrypted, the TurnOffEncryption message is added only
                    // when a key is stored locally for that user.
                    var encryptionKey = ActionCenter.GetEncryptionKey(message.User.Uid);
                    if (encryptionKey != null)
                    {
                        ActionCenter.AddSystemMessage(message.User.Uid, message.Author, MessageType.TurnOffEncryption, null, true);
                    }
                }
            }

            // Published in every branch, including the case where neither branch ran.
            EventAggregator.GetEvent<ProfileUpdatedEvent>().Publish(eventArgs);
        }

        private async Task ProcessEnterChatEncryptionNotification(PBBaseMessage notification)
        {
            var message = PBEnterChatEncryptionNotify.ParseFrom(notification.Message);
            // The destination, stamp bytes, notification time and member ids go to ActionCenter.
            // The key it returns is published together with the raw message.
            var key = ActionCenter.UpdateEncryptionKey(message.Dest, message.EncryptionStamp.ToByteArray(), notification.Ctime, message.UidList);

            EventAggregator.GetEvent<EnterChatEncryptionEvent>().Publish(new EnterChatEncryptionEventArgs
            {
                Message = message,
                EncryptionKey = key
            });

            await TaskExt.CompletedTask;
        }

        private async Task ProcessNewGroupNotification(PBBaseMessage notification)
        {
            var message = PBNewGroupNotify.ParseFrom(notification.Message);
            var group = message.Group;

            // The dialog comes from ActionCenter for this group, and the event is published with
            // whatever that returns.
            var dialog = await ActionCenter.GetDialogAsync(group);

            EventAggregator.GetEvent<NewDialogEvent>().Publish(dialog);
        }

        private async Task ProcessGroupProfileUpdatedNotification(PBBaseMessage notification)
        {
            var message = PBGroupProfileUpdatedNotify.ParseFrom(notification.Message);

            // The stored dialog is updated and the avatar reloaded only if the group is already
            // known locally; the event is published either way.
            var dialog = Storage.DialogRepository.GetDialog(message.Group.Gid);
            if (dialog != null)
            {
                dialog = dialog.ToBuilder().SetGroup(message.Group).Build();
                Storage.DialogRepository.UpdateDialog(dialog);
                await ActionCenter.LoadAvatarAsync(message.Group);
            }

            EventAggregator.GetEvent<GroupProfileUpdatedEvent>().Publish(new GroupProfileUpdatedEventArgs
            {
                Author = message.Author,
                Group = message.Group
            });
        }

        private async Task ProcessUserDeletedNotification(PBBaseMessage notification)
        {
            var message = PBUserDeletedNotify.ParseFrom(notification.Message);

            // Adds the user to the locally stored Deleted list; the event follows only when the
            // returned args carry a list.
            var args = Storage.AddUserToList(PBUserListId.Deleted, message.Uid, default(Guid));
            if (args.List != null)
            {
                EventAggregator.GetEvent<UserListUpdatedEvent>().Publish(args);
                await TaskExt.Delay(100);
            }
        }

        private async Task ProcessNewMessageNotification(PBBaseMessage notification)
        {
            var baseMessage = PBNewMessageNotify.ParseFrom(notification.Message).Msg;
            // The server message is wrapped as a local ATMessage with status Received, keeping the
            // server Mid as its id.
            var message = new ATMessage.Builder
            {
                Mid = baseMessage.Mid,
                Message = baseMessage,
                Status = ATMessage.Types.ATMessageStatus.Received
            }.Build();

            // If no dialog can be obtained, the message is dropped: it is neither stored nor
            // published, while the cursor still moves past it.
            var dialog = await ActionCenter.GetDialogAsync(message);
            if (dialog != null)
            {
                // The dialog key is worked out relative to Storage.UserId, so the same message is
                // filed under the other party's dialog whichever side wrote it.
                Storage.AddMessage(message.DialogId(Storage.UserId), message);
                EventAggregator.GetEvent<NewMessageEvent>().Publish(message);
            }
        }

        private async Task ProcessMessageReceivedNotification(PBBaseMessage notification)
        {
            var message = PBMessageReceivedNotify.ParseFrom(notification.Message);

            // Selects the user's own Sent messages in the dialog whose Ctime is not after the
            // notification timestamp. Example: with timestamp 500, messages created at 400 and 600
            // give only the one at 400, which becomes Received.
            var messages = Storage.GetMessageList(message.Dest).Where(m => m.Status == ATMessage.Types.ATMessageStatus.Sent && m.Message.AuthorId == UserId && !(m.Message.Ctime > message.Timestamp));
            foreach (var msg in messages)
            {
                Storage.UpdateMessage(msg.DialogId(Storage.UserId), msg.ToBuilder().SetStatus(ATMessage.Types.ATMessageStatus.Received).Build());
            }

            var args = new MessageStatusUpdatedEventArgs
            {
                DialogId = message.Dest,
                Status = MessageStatus.Received,
                Messages = messages.Select(m => m.Mid)
            };

            EventAggregator.GetEvent<MessageStatusUpdatedEvent>().Publish(args);

            await TaskExt.CompletedTask;
        }

        private async Task ProcessMessageReadNotification(PBBaseMessage notification)
        {
            var message = PBMessageReadNotify.ParseFrom(notification.Message);

            // Same rule as the received case, but only messages already in Received move to Read;
            // messages still in Sent are not touched by this handler.
            var messages = Storage.GetMessageList(message.Dest).Where(m => m.Status == ATMessage.Types.ATMessageStatus.Received && m.Message.AuthorId == UserId && !(m.Message.Ctime > message.Timestamp));
            foreach (var msg in messages)
            {
                Storage.UpdateMessage(msg.DialogId(Storage.UserId), msg.ToBuilder().SetStatus(ATMessage.Types.ATMessageStatus.Read).Build());
            }

            var args = new MessageStatusUpdatedEventArgs
            {
                DialogId = message.Dest,
                Status = MessageStatus.Read,
                Messages = messages.Select(m => m.Mid)
            };

            EventAggregator.GetEvent<MessageStatusUpdatedEvent>().Publish(args);

            await TaskExt.CompletedTask;
        }

        private async Task ProcessMessageDeletedNotification(PBBaseMessage notification)
        {
            var message = PBMessageDeletedNotify.ParseFrom(notification.Message);

            // Deletion only sets the status to Deleted and keeps the record. An unknown Mid
            // produces no update and no event.
            var msg = Storage.GetMessage(message.Mid);
            if (msg != null)
            {
                Storage.UpdateMessage(msg.DialogId(Storage.UserId), msg.ToBuilder().SetStatus(ATMessage.Types.ATMessageStatus.Deleted).Build());

                var args = new MessageStatusUpdatedEventArgs
                {
                    DialogId = ActionCenter.GetDialogId(msg),
                    Status = MessageStatus.Deleted,
                    Messages = new List<ulong> { message.Mid }
                };

                EventAggregator.GetEvent<MessageStatusUpdatedEvent>().Publish(args);
            }

            await TaskExt.CompletedTask;
        }

        #endregion
    }
}
