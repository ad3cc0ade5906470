/*
 * ActionCenter turns user actions and startup work into server requests and keeps local storage in
 * step with the answers. Most public methods build a TalkRequest, send it through
 * Client.SendMessageAsync, and on success write the result into Storage repositories (dialogs,
 * settings, images, devices, messages) and publish events on the EventAggregator. Dialogs are
 * immutable protocol messages: each change reads the stored copy, edits it through ToBuilder,
 * builds it and calls UpdateDialog, so a method must read the dialog again after any helper that
 * stores a newer copy. StartDataMigration must run before SynchronizeAsync, which finishes the
 * migration, loads storage and, when not yet authorized, fetches the whole account.
 * DisconnectAsync undoes the session and navigates back to Registration on a fresh connection.
 */
using CyraTor.Data.Entities;
using CyraTor.Data.Extensions;
using CyraTor.Data.Mapping;
using CyraTor.Data.Mapping.Resolvers;
using CyraTor.Data.Providers;
using CyraTor.Data.Providers.Social;
using CyraTor.Data.Repositories;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using Google.ProtocolBuffers;
using CommonServiceLocator;
using Org.BouncyCastle.Utilities;
using Prism.Events;
using Prism.Logging;
using Prism.Regions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace CyraTor.Infrastructure
{
    /// <summary>
    /// Keeps no session data of its own beyond the injected services. Storage, EventAggregator and
    /// the caller's id are read through Client and ShellContext on each use, so every method sees
    /// whatever those objects currently hold.
    /// </summary>
    public class ActionCenter
    {
        #region Properties
        /// <summary>
        /// Source of Storage and EventAggregator below; both are read through this client each
        /// time, not captured at construction.
        /// </summary>
        public CyraTorClient Client { get; private set; }
        private ILoggerFacade Logger { get; set; }
        public IStorageProvider Storage { get { return Client.Storage; } }
        public IShellContext ShellContext { get; private set; }
        public IEventAggregator EventAggregator { get { return Client.EventAggregator; } }
        public ISecurityService SecurityService { get; private set; }
        public IImageProcessingService ImageService { get; private set; }
        /// <summary>
        /// Used throughout to tell the caller's own id from other users: to keep the own profile
        /// out of dialogs, to filter entered-member lists and to work out dialog ids for private
        /// messages.
        /// </summary>
        private ulong UserId { get { return ShellContext.UserId; } }
        #endregion
        #region Constructors
        /// <summary>
        /// Only stores the dependencies; no request is sent and no storage is touched until a
        /// method is called.
        /// </summary>
        public ActionCenter(CyraTorClient client, 
            ILoggerFacade logger,
            IShellContext shellContext,
            ISecurityService securityService,
            IImageProcessingService imageProcessingService)
        {
            Client = client;
            Logger = logger;
            ShellContext = shellContext;
            SecurityService = securityService;
            ImageService = imageProcessingService;
        }
        #endregion

        /// <summary>
        /// Runs the pending data migration first, then loads local storage. The full account fetch
        /// runs only while the Authorize setting is false, so it happens once after login or after
        /// PerformDisconnectAsync clears the flag.
        /// </summary>
        public async Task<bool> SynchronizeAsync()
        {
            // When the migration reports failure, storage is not loaded and the method returns
            // false with no account fetch.
            var success = await FinishDataMigrationAsync();
            if (success)
            {
                // Storage must be loaded before the settings read below, so that the Authorize
                // flag reflects what was saved in earlier sessions.
                Storage.LoadData();
                var settings = Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
                if (!settings.Authorize)
                {
                    Logger.Info("Getting account data...");
                    Logger.Info("Getting user profile");
                    // The own profile comes first; GetUserProfileAsync stores it as a setting
                    // instead of a dialog, and the profile read further down depends on it.
                    await GetUserProfileAsync(UserId);

                    Logger.Info("Getting contact lists");
                    // Each list call fetches the profiles of the listed users before storing the
                    // list, so contacts and blocked users arrive as dialogs with profiles.
                    await GetContactListAsync(PBUserListId.Contacts);

                    Logger.Info("Getting blocked contact lists");
                    await GetContactListAsync(PBUserListId.Blocked);

                    Logger.Info("Getting device list");
                    await GetDeviceListAsync();

                    Logger.Info("Getting device settings");
                    // Settings come last; GetSettingsAsync also fetches the profiles of groups
                    // that have properties, so group dialogs can appear here too.
                    await GetSettingsAsync();

                    // Settings are read again before the flag is set, because the fetches above
                    // may have saved settings in the meantime. Saving the copy read at the start
                    // could overwrite those changes.
                    settings = Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
                    Storage.SettingsRepository.SaveSettings(settings.ToBuilder().SetAuthorize(true).Build());

                    Logger.Info("Getting account data completed");
                }
                // This is the profile setting saved by GetUserProfileAsync for the caller's own
                // id.
                var profile = Storage.SettingsRepository.GetSettings<PBProfile, PBProfile.Builder>();
                // A phone contact is taken as the login identity; it is used only for the
                // debug line below.
                var contact = profile.Contacts.ContactList.Where(c => c.Type == (uint)ContactTypes.Phone).FirstOrDefault();
                if (contact != null)
                {
                    // When Authorize was already true, settings here is still the copy read at the
                    // start, which is enough for the Uid in this debug line.
                    Logger.Debug("------- Authorized user id='{0}', publicId='{1}', loginId='{2}' -------",
                        settings.Uid, profile.PublicId, contact.Contact);
                }
            }
            return success;
        }

        /// <summary>
        /// Records the running version on first start. When the stored version differs, it sets
        /// Migrate so that FinishDataMigrationAsync completes the work after connecting.
        /// </summary>
        public async Task<bool> StartDataMigration()
        {
            // The application info is resolved through the service locator at call time, not
            // injected through the constructor.
            var appInfo = ServiceLocator.Current.GetInstance<IApplicationInfoProvider>();
            var migration = Storage.SettingsRepository.GetSettings<ATMigration, ATMigration.Builder>();
            // A missing migration record means a first start on this storage.
            if (migration == null)
            {
                // With no stored migration record there is nothing to convert, so the current
                // version is stored with Migrate off.
                Storage.SettingsRepository.SaveSettings(new ATMigration.Builder() { Migrate = false, Version = appInfo.Version }.Build());
            }
            else if (!appInfo.Version.Equals(migration.Version))
            {
                // Migrate is saved at once, before the dialog clear below, so that
                // FinishDataMigrationAsync sees the flag even if the application stops in between.
                // An unchanged version saves nothing.
                Storage.SettingsRepository.SaveSettings(migration.ToBuilder().SetMigrate(true).Build());
                Logger.Info("Perform data migration from {0} to {1} version", migration.Version, appInfo.Version);
                // System.Version parsing throws when the stored text is not a valid dotted
                // version.
                var migrationVersion = new Version(migration.Version);
                if (migrationVersion.CompareTo(new Version("0.3.1.396")) <= 0)
                {
                    Logger.Info("Migrate dialogs...");
                    // Cleared dialogs are rebuilt by the refetch in FinishDataMigrationAsync.
                    Storage.DialogRepository.Clear();
                }
            }
            // No asynchronous work is done; the task completes at once with true.
            return await TaskExt.FromResult(true);
        }

        /// <summary>
        /// Performs the server side of the migration, then always stamps the current version and
        /// clears Migrate, so the refetch runs at most once per upgrade. This reads migration
        /// without a null check, so StartDataMigration must have run first.
        /// </summary>
        private async Task<bool> FinishDataMigrationAsync()
        {
            var result = true;
            // Read without a null check, relying on StartDataMigration having stored a record
            // earlier in the session.
            var migration = Storage.SettingsRepository.GetSettings<ATMigration, ATMigration.Builder>();
            if (migration.Migrate)
            {
                Logger.Info("Complete data migaration...");
                // The same version test as in StartDataMigration. The two must stay in step, or
                // dialogs cleared there are never refetched.
                var migrationVersion = new Version(migration.Version);
                if (migrationVersion.CompareTo(new Version("0.3.1.396")) <= 0)
                {
                    // The refetch covers the own profile, both contact lists and settings; the
                    // device list is not requested here.
                    await GetUserProfileAsync(UserId);
                    await GetContactListAsync(PBUserListId.Contacts);
                    await GetContactListAsync(PBUserListId.Blocked);
                    await GetSettingsAsync();
                }
            }
            if (result)
            {
                // Saving the running version makes the next StartDataMigration find equal versions
                // and do nothing until the next upgrade.
                var appInfo = ServiceLocator.Current.GetInstance<IApplicationInfoProvider>();
                Storage.SettingsRepository.SaveSettings(
                    migration.ToBuilder().SetMigrate(false).SetVersion(appInfo.Version).Build());
            }
            return result;
        }

        public async Task<bool> LogoutAsync()
        {
            // The confirmation is shown first; any answer other than Yes returns false and leaves
            // the session as it is.
            if (NotificationCenter.Notify(NotificationTypes.ConfirmLogoutAction) == NotificationResult.Yes)
            {
                // A plain logout passes false, so the local chat data stays on disk.
                return await DisconnectAsync(false);
            }
            return false;
        }

        /// <summary>
        /// Closes every owned window except the main window before disconnecting, so no dialog
        /// stays bound to the old session. It then shows progress and empties MainRegion before the
        /// work moves off the UI thread.
        /// </summary>
        public async Task<bool> DisconnectAsync(bool isCleanup)
        {
            var windowList = Application.Current.Windows;
            for (int i = 0; i < windowList.Count; i++)
            {
                if (windowList[i] != Application.Current.MainWindow)
                {
                    // Only owned windows are closed; a window without an owner stays open.
                    if (windowList[i].Owner != null)
                    {
                        windowList[i].Close();
                    }
                }
            }
            // The shell switches off the main menu and shows progress while the disconnect runs.
            EventAggregator.GetEvent<ShellUpdateContextEvent>().Publish(new ShellUpdateContextEventArgs
            {
                IsMainMenuActive = false,
                ProgressVisibility = true,
            });
            var regionManager = ServiceLocator.Current.GetInstance<IRegionManager>();
            // The same region name is used for the navigation to Registration at the end of
            // PerformDisconnectAsync.
            regionManager.DeactivateAll("MainRegion");
            // The result is the success of the reconnect made at the end of
            // PerformDisconnectAsync, not of the disconnect itself.
            return await TaskExt.RunAsync(PerformDisconnectAsync, isCleanup);
        }

        /// <summary>
        /// Clears Authorize first, so the next SynchronizeAsync performs a full fetch again. Social
        /// logins are revoked one after another before the client disconnects.
        /// </summary>
        private async Task<bool> PerformDisconnectAsync(bool isCleanup)
        {
            var settings = Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
            settings = settings.ToBuilder().SetAuthorize(false).Build();
            Storage.SettingsRepository.SaveSettings(settings);
            // The social provider is resolved at call time through the service locator.
            var socialProvider = ServiceLocator.Current.GetInstance<ISocialInfoProvider>();
            // The calls are awaited in turn; if one throws, the later ones, the disconnect and the
            // navigation are skipped and the exception reaches the caller.
            await socialProvider.DeauthorizeAsync(ContactTypes.Facebook);
            await socialProvider.DeauthorizeAsync(ContactTypes.Google);
            await socialProvider.DeauthorizeAsync(ContactTypes.Twitter);
            await socialProvider.DeauthorizeAsync(ContactTypes.Vk);
            // The client is disconnected before storage is cleared, so no incoming update can
            // write into data that is being wiped.
            await Client.DisconnectAsync();
            // Local data is wiped only on cleanup; a plain logout keeps the stored chats.
            if (isCleanup)
            {
                Storage.ClearData();
            }
            // The client reconnects so the Registration view has a live connection. Navigation has
            // to run on the UI thread.
            var result = await Client.ConnectAsync();
            await TaskExt.RunOnUIAsync(() =>
            {
                var regionManager = ServiceLocator.Current.GetInstance<IRegionManager>();
                regionManager.RequestNavigateEx("MainRegion", "Registration");
            });
            // True means the fresh connection for Registration succeeded; the user is logged out
            // either way.
            return result.Success;
        }

        /// <summary>
        /// Fetches the per-chat properties kept on the server and copies them into the matching
        /// dialogs. Returns whether the server answered with a message; on an error response no
        /// dialog is touched.
        /// </summary>
        private async Task<bool> GetSettingsAsync()
        {
            var request = new TalkRequest<PBGetPropertyListRequest>()
            {
                Type = PBMessageType.GetPropertyListRequest,
                Message = new PBGetPropertyListRequest.Builder().Build()
            };
            var response = await Client.SendMessageAsync<PBGetPropertyListRequest, PBGetPropertyListResponse, PBGetPropertyListResponse.Builder>(request);
            if (response.HasMessage)
            {
                if (response.Message.HasDeviceProperty)
                {
                }
                // Groups whose profile the server does not return still get a dialog through
                // GetDialog below.
                if (response.Message.GroupPropertyCount > 0)
                {
                    // Group profiles are fetched before their properties are applied, so each
                    // dialog already holds its group when the property is stored.
                    await GetGroupProfilesAsync(response.Message.GroupPropertyList.Select(p => p.Gid).ToList());
                    foreach (var property in response.Message.GroupPropertyList)
                    {
                        // GetDialog creates an empty dialog when none exists, so a property for an
                        // unknown id still yields a stored dialog.
                        var dialog = GetDialog(property.Gid);
                        Storage.DialogRepository.UpdateDialog(dialog.ToBuilder().SetGroupProperty(property).Build());
                    }
                }
                // No profile is fetched for user properties; a dialog for an unknown id is created
                // empty and gets only the property.
                if (response.Message.UserPropertyCount > 0)
                {
                    foreach (var property in response.Message.UserPropertyList)
                    {
                        var dialog = GetDialog(property.Uid);
                        // Each property replaces the dialog's stored user property as a whole.
                        Storage.DialogRepository.UpdateDialog(dialog.ToBuilder().SetUserProperty(property).Build());
                    }
                }
            }
            return response.HasMessage;
        }

        /// <summary>
        /// Asks the server to reset notification properties. Returns true when the server answered;
        /// local dialog properties are not changed here and stay as they were until the next
        /// settings fetch.
        /// </summary>
        public async Task<bool> ResetNotificationsSettingsAsync()
        {
            var request = new TalkRequest<PBResetNotificationPropertiesRequest>()
            {
                Type = PBMessageType.ResetNotificationPropertiesRequest,
                Message = new PBResetNotificationPropertiesRequest.Builder().Build(),
            };
            var response = await Client.SendMessageAsync<PBResetNotificationPropertiesRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            return response.HasMessage;
        }

        /// <summary>
        /// Looks a user up by public id. On success Result holds the found profile; otherwise Error
        /// carries the server code and Result stays unset. Nothing is stored locally.
        /// </summary>
        public async Task<ExecutionResult<PBProfile>> SearchUserAsync(string publicId)
        {
            var request = new TalkRequest<PBSearchUserRequest>()
            {
                Type = PBMessageType.SearchUserRequest,
                Message = new PBSearchUserRequest.Builder { PublicId = publicId }.Build()
            };
            var response = await Client.SendMessageAsync<PBSearchUserRequest, PBSearchUserResponse, PBSearchUserResponse.Builder>(request);
            var result = new ExecutionResult<PBProfile>();
            if (response.HasMessage)
            {
                result.Result = response.Message.User;
            }
            else
            {
                // The server error code becomes ErrorTypes by a plain numeric cast, as in the
                // other methods here.
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Asks the server for an invitation text for one contact. Type and contact id are always
        /// sent; the other fields go out only when non-blank, so their Has flags stay false when
        /// empty.
        /// </summary>
        public async Task<ExecutionResult<ATInviteResponse>> GetInviteText(ATInviteRequest inviteRequest)
        {
            var result = new ExecutionResult<ATInviteResponse>();
            var builder = new PBGetInviteTextRequest.Builder()
            {
                Type = (uint)inviteRequest.Type,
                Contact = inviteRequest.ContactId,
            };
            // An empty or whitespace sender id is not sent at all.
            if (!String.IsNullOrWhiteSpace(inviteRequest.SenderId))
            {
                builder.SetSource(inviteRequest.SenderId);
            }
            if (!string.IsNullOrWhiteSpace(inviteRequest.ContactFirstName))
            {
                builder.SetFirstName(inviteRequest.ContactFirstName);
            }
            if (!string.IsNullOrWhiteSpace(inviteRequest.ContactLastName))
            {
                builder.SetLastName(inviteRequest.ContactLastName);
            }
            // When either the first or the last name is missing, a non-blank full name is sent in
            // the first-name field instead. It replaces any first name that was set above.
            if ((!builder.HasFirstName || !builder.HasLastName)
                && !string.IsNullOrWhiteSpace(inviteRequest.ContactFullName))
            {
                // Example: first name "Ann", blank last name, full name "Ann Lee": HasLastName is
                // false, so the first-name field becomes "Ann Lee" and no last name is sent.
                builder.SetFirstName(inviteRequest.ContactFullName);
            }
            var request = new TalkRequest<PBGetInviteTextRequest>()
            {
                Type = PBMessageType.GetInviteTextRequest,
                Message = builder.Build()
            };
            var response = await Client.SendMessageAsync<PBGetInviteTextRequest, PBGetInviteTextResponse, PBGetInviteTextResponse.Builder>(request);
            if (response.HasMessage)
            {
                // UserId is taken from the request's contact id, not from the server reply, so the
                // caller can match the text to the contact it asked for.
                result.Result = new ATInviteResponse
                {
                    UserId = inviteRequest.ContactId,
                    Subject = response.Message.Subject,
                    Text = response.Message.Text,
                };
            }
            else
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Requests one shared invitation URL. On success the URL is placed in Text and the other
        /// response fields stay unset.
        /// </summary>
        public async Task<ExecutionResult<ATInviteResponse>> GetMultipleInviteUrl()
        {
            var result = new ExecutionResult<ATInviteResponse>();
            var request = new TalkRequest<PBGetMultipleInviteUrlRequest>()
            {
                Type = PBMessageType.GetMultipleInviteUrlRequest,
                Message = new PBGetMultipleInviteUrlRequest.Builder().Build()
            };
            var response = await Client.SendMessageAsync<PBGetMultipleInviteUrlRequest, PBGetMultipleInviteUrlResponse, PBGetMultipleInviteUrlResponse.Builder>(request);
            if (response.HasMessage)
            {
                result.Result = new ATInviteResponse
                {
                    Text = response.Message.Url,
                };
            }
            else
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        #region Users
        /// <summary>
        /// Returns null for the Deleted and Hidden lists, which are never requested from the
        /// server. Callers must handle that null.
        /// </summary>
        private async Task<UserListUpdatedEventArgs> GetContactListAsync(PBUserListId listType)
        {
            // The log line appears for every list type, including those that return early.
            Logger.Info("Send PBGetUserListRequest PBUserListId = {0}", listType);
            // The list type is logged before this check, so skipped lists still show up in the
            // log.
            if (listType == PBUserListId.Deleted || listType == PBUserListId.Hidden)
                return null;
            var userListRequest = new TalkRequest<PBGetUserListRequest>
            {
                Type = PBMessageType.GetUserListRequest,
                Message = new PBGetUserListRequest.Builder().SetLid((int)listType).Build()
            };
            // The list is requested by its numeric id from PBUserListId.
            var userListResponse = await Client.SendMessageAsync<PBGetUserListRequest, PBGetUserListResponse, PBGetUserListResponse.Builder>(userListRequest);
            Logger.Info("Recieved PBGetUserListResponse PBUserListId = {0}, Count = {1}", listType, userListResponse.Message.UidCount);
            // Profiles are fetched first, so each listed user already has a dialog with a profile
            // when the list is stored.
            if (userListResponse.Message.UidCount > 0)
            {
                await GetUserProfilesAsync(userListResponse.Message.UidList);
            }
            // The event arguments describe the stored change; callers decide whether to publish
            // them. SynchronizeAsync discards them.
            return Storage.UpdateUserList(listType, userListResponse.Message.UidList.ToList());
        }

        /// <summary>
        /// Applies the local deletion cleanup to each id in order. No server request is sent.
        /// </summary>
        internal void ProcessUsersDeleteAction(IList<ulong> users)
        {
            foreach (var userId in users)
            {
                ProcessUserDeleteAction(userId);
            }
        }

        /// <summary>
        /// Wipes a deleted user's local traces: keys, last message, friend name, avatar,
        /// entered-key members and message history. The stamp is set to zero. Ctime is set back to
        /// its old value so the dialog keeps its position.
        /// </summary>
        private void ProcessUserDeleteAction(ulong userId)
        {
            // GetDialog creates an empty dialog when none exists, so the cleanup also runs for
            // unknown ids.
            var dialog = GetDialog(userId);
            var builder = dialog.ToBuilder();
            // ClearKey removes every stored key, so earlier encrypted messages can no longer be
            // decrypted locally.
            builder.ClearKey().ClearMessage().SetCtime(dialog.Ctime);
            builder.SetProfile(dialog.Profile.ToBuilder()
                .ClearFriendFullName()
                .ClearGlobalAvatar()
                .ClearEncryptionKeyEnteredMember()
                .SetEncryptionStamp(ByteStringExtensions.Zero));
            // The message history is cleared before the dialog is updated.
            Storage.ClearMessageRepository(userId);
            Storage.DialogRepository.UpdateDialog(builder.Build());
        }

        /// <summary>
        /// Adds a user to a server list. senderId is handed to Storage with the list change and
        /// defaults to the empty Guid.
        /// </summary>
        public async Task<ExecutionResult> AddUserToListAsync(PBUserListId listType, ulong userId, Guid senderId = default(Guid))
        {
            // Local cleanup happens before the request and is not undone if the server rejects it.
            if (listType == PBUserListId.Deleted)
            {
                ProcessUserDeleteAction(userId);
            }
            var request = new TalkRequest<PBAddUserToListRequest>
            {
                Type = PBMessageType.AddUserToListRequest,
                Message = new PBAddUserToListRequest.Builder().SetLid((int)listType).SetUid(userId).Build()
            };
            var response = await Client.SendMessageAsync<PBAddUserToListRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            var result = new ExecutionResult();
            if (response.HasMessage)
            {
                // The local list changes only after the server confirms; on an error response only
                // Error is set.
                var eventArgs = Storage.AddUserToList(listType, userId, senderId);
                // Publishing goes through ProcessUserListUpdate, which also waits briefly after
                // the event.
                await ProcessUserListUpdate(eventArgs);
            }
            else
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Removes a user from the Blocked list on the server and then locally.
        /// </summary>
        public async Task<ExecutionResult> DeleteUserFromListAsync(PBUserListId listType, ulong userId, Guid senderId = default(Guid))
        {
            var result = new ExecutionResult();
            // Only the Blocked list can be removed from; any other list returns BadCommand without
            // contacting the server.
            if (listType == PBUserListId.Blocked)
            {
                var request = new TalkRequest<PBDeleteUserFromListRequest>
                {
                    Type = PBMessageType.DeleteUserFromListRequest,
                    Message = new PBDeleteUserFromListRequest.Builder().SetLid((int)listType).SetUid(userId).Build()
                };
                var response = await Client.SendMessageAsync<PBDeleteUserFromListRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
                if (response.HasMessage)
                {
                    // As with adding, storage changes only after the server confirms the removal.
                    var eventArgs = Storage.DeleteUserFromList(listType, userId, senderId);
                    await ProcessUserListUpdate(eventArgs);
                }
                else
                {
                    result.Error = (ErrorTypes)response.Error;
                }
            }
            else
            {
                result.Error = ErrorTypes.BadCommand;
            }
            return result;
        }

        /// <summary>
        /// Refetches a whole list from the server and publishes the result. Used when an incoming
        /// message reveals a dialog that was not stored yet.
        /// </summary>
        private async Task ProcessUserListUpdate(PBUserListId listType)
        {
            var eventArgs = await GetContactListAsync(listType);
            await ProcessUserListUpdate(eventArgs);
        }

        /// <summary>
        /// The short delay after publishing gives subscribers time to react before the caller
        /// continues.
        /// </summary>
        private async Task ProcessUserListUpdate(UserListUpdatedEventArgs eventArgs)
        {
            // Nothing is published when the update carries no list.
            if (eventArgs.List != null)
            {
                EventAggregator.GetEvent<UserListUpdatedEvent>().Publish(eventArgs);
                // The 100 ms delay follows every published update, so callers handling several
                // lists run slower in step with it.
                await TaskExt.Delay(100);
            }
        }

        /// <summary>
        /// Fetches one user profile and stores it: as the own profile setting for the caller's id,
        /// or as a dialog for anyone else. Returns the profile, or null when the server returns
        /// none.
        /// </summary>
        public async Task<PBProfile> GetUserProfileAsync(ulong userId)
        {
            Logger.Info("Send PBGetUserProfileRequest UserId = {0}", userId);
            var request = new TalkRequest<PBGetUserProfileRequest>
            {
                Type = PBMessageType.GetUserProfileRequest,
                Message = new PBGetUserProfileRequest.Builder().AddUid(userId).Build()
            };
            var response = await Client.SendMessageAsync<PBGetUserProfileRequest, PBGetUserProfileResponse, PBGetUserProfileResponse.Builder>(request);
            Logger.Info("Received PBGetUserProfileResponse UserId = {0}", userId);
            PBProfile userProfile = null;
            // The caller's own profile is stored as a setting, not as a dialog. Only its avatar is
            // loaded here.
            if (response.Message.UserCount > 0)
            {
                // Only the first profile in the reply is used, matching the single id in the
                // request.
                userProfile = response.Message.UserList[0];
                if (UserId == userId)
                {
                    Storage.SettingsRepository.SaveSettings(userProfile);
                    // The own avatar loads as a thumbnail only, because isThumbOnly defaults to
                    // true.
                    await LoadAvatarAsync(userProfile);
                }
                else
                {
                    // Other users go through UpdateDialogProfileAsync, which also records a new
                    // encryption stamp and loads the avatar thumbnail.
                    await UpdateDialogProfileAsync(userProfile);
                }
            }
            else if (response.Message.NotFoundUidCount > 0)
            {
                // A user not found is only logged; null is returned and no dialog is created.
                Logger.Warn("Unable to find user {0} on server!", userId);
            }
            return userProfile;
        }

        /// <summary>
        /// Fetches many profiles in one request and stores each one as a dialog. Profiles the
        /// server does not return are skipped without a log line.
        /// </summary>
        public async Task GetUserProfilesAsync(IList<ulong> profiles)
        {
            // The caller's own id is removed, so the own profile never becomes a dialog. An empty
            // remainder sends no request.
            var list = profiles.Except(UserId).ToList();
            if (list.Count > 0)
            {
                var request = new TalkRequest<PBGetUserProfileRequest>
                {
                    Type = PBMessageType.GetUserProfileRequest,
                    Message = new PBGetUserProfileRequest.Builder().AddRangeUid(list).Build(),
                };
                var response = await Client.SendMessageAsync<PBGetUserProfileRequest, PBGetUserProfileResponse, PBGetUserProfileResponse.Builder>(request);
                if (response.Message.UserCount > 0)
                {
                    // Each profile is stored and its avatar thumbnail loaded in turn; the next
                    // profile waits for the previous one's download.
                    foreach (var profile in response.Message.UserList)
                    {
                        await UpdateDialogProfileAsync(profile);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the caller's status text. On success Result is the text as the server returned it;
        /// the local profile setting is not updated here.
        /// </summary>
        public async Task<ExecutionResult<string>> SetUserStatusAsync(string status)
        {
            var request = new TalkRequest<PBSetUserStatusRequest>
            {
                Type = PBMessageType.SetUserStatusRequest,
                Message = new PBSetUserStatusRequest.Builder { Text = status }.Build()
            };
            var response = await Client.SendMessageAsync<PBSetUserStatusRequest, PBSetUserStatusResponse, PBSetUserStatusResponse.Builder>(request);
            var result = new ExecutionResult<string>();
            if (response.HasMessage)
            {
                result.Result = response.Message.Text;
            }
            else
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Sets the caller's full name. On success Result is the name the server stored; local
        /// settings are not changed here.
        /// </summary>
        public async Task<ExecutionResult<PBUserFullName>> SetUserNameAsync(PBUserFullName name)
        {
            var request = new TalkRequest<PBSetUserNameRequest>
            {
                Type = PBMessageType.SetUserNameRequest,
                Message = new PBSetUserNameRequest.Builder { FullName = name }.Build()
            };
            var response = await Client.SendMessageAsync<PBSetUserNameRequest, PBSetUserNameResponse, PBSetUserNameResponse.Builder>(request);
            var result = new ExecutionResult<PBUserFullName>();
            if (response.HasMessage)
            {
                result.Result = response.Message.FullName;
            }
            else
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Sets the caller's avatar on the server. Success is judged by the absence of an error, so
        /// a reply with neither message nor error counts as success.
        /// </summary>
        public async Task<ExecutionResult> SetUserAvatarAsync(PBAvatar avatar)
        {
            var request = new TalkRequest<PBSetUserAvatarRequest>
            {
                Type = PBMessageType.SetUserAvatarRequest,
                Message = new PBSetUserAvatarRequest.Builder { Avatar = avatar }.Build()
            };
            var response = await Client.SendMessageAsync<PBSetUserAvatarRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            var result = new ExecutionResult();
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Asks the server to delete the caller's account and returns whether it answered. No local
        /// cleanup or disconnect is done here.
        /// </summary>
        public async Task<bool> DeleteUserAsync()
        {
            var request = new TalkRequest<PBDeleteUserRequest>
            {
                Type = PBMessageType.DeleteUserRequest,
                Message = PBDeleteUserRequest.CreateBuilder().Build()
            };
            var response = await Client.SendMessageAsync<PBDeleteUserRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            return response.HasMessage;
        }

        /// <summary>
        /// Sets the name the caller gives another user. Only the server is updated; the local
        /// profile changes when a later profile fetch brings the new name.
        /// </summary>
        public async Task<ExecutionResult> SetFriendNameAsync(ulong userId, PBUserFullName name)
        {
            var request = new TalkRequest<PBSetFriendNameRequest>
            {
                Type = PBMessageType.SetFriendNameRequest,
                Message = new PBSetFriendNameRequest.Builder { Uid = userId, FullName = name }.Build()
            };
            var response = await Client.SendMessageAsync<PBSetFriendNameRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            var result = new ExecutionResult();
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Sets the avatar the caller gives another user. Only the server is updated; success means
        /// no error in the reply.
        /// </summary>
        public async Task<ExecutionResult> SetFriendAvatarAsync(ulong userId, PBAvatar avatar)
        {
            var request = new TalkRequest<PBSetFriendAvatarRequest>
            {
                Type = PBMessageType.SetFriendAvatarRequest,
                Message = new PBSetFriendAvatarRequest.Builder { Uid = userId, Avatar = avatar }.Build()
            };
            var response = await Client.SendMessageAsync<PBSetFriendAvatarRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            var result = new ExecutionResult();
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Sends one user property to the server. Returns whether the server answered; the dialog's
        /// local property is not changed here.
        /// </summary>
        public async Task<bool> SetUserPropertyAsync(PBUserProperty property)
        {
            var request = new TalkRequest<PBSetUserPropertyRequest>
            {
                Type = PBMessageType.SetUserPropertyRequest,
                Message = new PBSetUserPropertyRequest.Builder().SetProperty(property).Build()
            };
            var response = await Client.SendMessageAsync<PBSetUserPropertyRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            return response.HasMessage;
        }

        /// <summary>
        /// A friend avatar, which is the name the caller assigned, takes precedence over the user's
        /// global avatar. With neither present the method returns true and does nothing.
        /// </summary>
        public async Task<bool> LoadAvatarAsync(PBProfile profile, bool isThumbOnly = true)
        {
            var result = true;
            if (profile.HasFriendAvatar)
            {
                // Profile avatars are stored as private, so the placeholder and storage key are
                // those of a person.
                result = await LoadAvatarAsync(profile.Uid, true, profile.FriendAvatar, isThumbOnly);
            }
            else if (profile.HasGlobalAvatar)
            {
                result = await LoadAvatarAsync(profile.Uid, true, profile.GlobalAvatar, isThumbOnly);
            }
            return result;
        }

        /// <summary>
        /// Loads a group avatar. Returns false when the group has no avatar, and otherwise the
        /// result of the shared loader.
        /// </summary>
        public async Task<bool> LoadAvatarAsync(PBGroup group, bool isThumbOnly = true)
        {
            var result = group.HasAvatar;
            if (result)
            {
                // AvatarResolver picks the avatar object from the group; the group is stored as
                // not private.
                result = await LoadAvatarAsync(group.Gid, false, AvatarResolver.GetAvatar(group), isThumbOnly);
            }
            return result;
        }

        /// <summary>
        /// Avatars are cached under a key derived from the dialog id. A download is skipped while
        /// the stored remote URL still matches the server URL. With isThumbOnly the full image is
        /// stored as a bundled placeholder path with empty data.
        /// </summary>
        private async Task<bool> LoadAvatarAsync(ulong dialogId, bool isPrivate, PBAvatar avatar, bool isThumbOnly = true)
        {
            // A null avatar returns false and stores nothing.
            var result = avatar != null;
            if (result)
            {
                // One key, taken from the avatar's own key bytes, decrypts both the full image and
                // the thumbnail.
                var key = new EncryptionKey(avatar.EncryptionKey.ToByteArray());
                // The same key string is used to look up the cached record and as LocalUri of a
                // new one.
                var imageKey = AvatarResolver.GetAvatarUrl(dialogId, isPrivate);
                var image = Storage.ImageRepository.GetImage(imageKey);
                // builder stays null while nothing needs storing; the later steps test for that.
                var builder = default(ATImage.Builder);
                byte[] data = default(byte[]);
                var isDownload = true;
                if (image != null)
                {
                    // Only when the URL changed is the existing record reused as the builder.
                    // Otherwise builder stays null and the full image is left as it is.
                    isDownload = image.RemoteUrl != avatar.AvatarUrl;
                    if (isDownload)
                    {
                        builder = image.ToBuilder();
                    }
                }
                else
                {
                    builder = new ATImage.Builder();
                    builder.SetLocalUri(imageKey);
                    builder.SetThumbLocalUri(AvatarResolver.GetAvatarThumbUrl(dialogId, isPrivate));
                }
                // Example, first load of a private avatar with isThumbOnly: no record, so a new
                // builder gets the person placeholder with empty Data; the thumbnail is then
                // downloaded, and when it decrypts both Data and ThumbData are set and the record
                // is stored.
                if (isDownload)
                {
                    if (!isThumbOnly)
                    {
                        Logger.Debug("Downloading avatar for dialog: {0}", dialogId);
                        // The full image is downloaded only when the caller asks for more than the
                        // thumbnail.
                        data = await DownloadEncryptedDataAsync(avatar.AvatarUrl, key);
                        if (data != null)
                        {
                            // RemoteUrl is recorded only when data arrived, so after a failed
                            // download the URLs still differ and the next call tries again.
                            builder.SetRemoteUrl(avatar.AvatarUrl).SetData(ByteString.CopyFrom(data));
                        }
                    }
                    else
                    {
                        if (isPrivate)
                        {
                            // The placeholder path is stored as RemoteUrl, so the next call still
                            // finds it different from the server URL and repeats the placeholder
                            // step.
                            builder.SetRemoteUrl("../Assets/Avatars/person.png").SetData(ByteString.Empty);
                        }
                        else
                        {
                            builder.SetRemoteUrl("../Assets/Avatars/group.png").SetData(ByteString.Empty);
                        }
                    }
                }
                if (image != null)
                {
                    // The thumbnail decision is separate from the full-image one, so a changed
                    // thumbnail URL alone triggers a thumbnail download.
                    isDownload = image.ThumbRemoteUrl != avatar.ThumbAvatarUrl;
                }
                if (isDownload)
                {
                    // For a new record the thumbnail is always downloaded, because isDownload is
                    // still true from the full-image step.
                    Logger.Debug("Downloading avatar thumb for dialog: {0}", dialogId);
                    data = await DownloadEncryptedDataAsync(avatar.ThumbAvatarUrl, key);
                    if (data != null)
                    {
                        // builder can be null only when a record exists and its full image was
                        // unchanged, so image is not null here.
                        builder = builder ?? image.ToBuilder();
                        builder.SetThumbRemoteUrl(avatar.ThumbAvatarUrl).SetThumbData(ByteString.CopyFrom(data));
                    }
                }
                // Example: an existing record whose RemoteUrl and ThumbRemoteUrl both match the
                // server leaves builder null and stores nothing.
                if (builder != null)
                {
                    // A record is stored only when both the image and the thumbnail have data. The
                    // placeholder case sets Data to empty, which still counts as set.
                    var hasData = builder.HasData && builder.HasThumbData;
                    if (!hasData)
                    {
                        builder = null;
                    }
                    if (builder != null)
                    {
                        Storage.ImageRepository.AddImage(builder.Build());
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Download failures are logged and not thrown; the null bytes are then passed to Decrypt.
        /// </summary>
        private async Task<byte[]> DownloadEncryptedDataAsync(string uri, EncryptionKey key)
        {
            byte[] bytes = null;
            var webClient = new WebClient();
            try
            {
                bytes = await webClient.DownloadDataTaskAsync(uri);
            }
            catch (WebException)
            {
                Logger.Warn("Unable to download avatar: {0}", uri);
            }
            // The result is whatever Decrypt returns for the downloaded bytes and the avatar key.
            return SecurityService.Decrypt(bytes, key);
        }

        /// <summary>
        /// Stores a locally chosen image as the dialog avatar. Local URIs are used as remote URLs,
        /// so the cached record carries the new data.
        /// </summary>
        public async Task UpdateAvatar(string imageUrl, ulong dialogId, bool isPrivate)
        {
            if (!String.IsNullOrWhiteSpace(imageUrl))
            {
                var imageKey = AvatarResolver.GetAvatarUrl(dialogId, isPrivate);
                var avatar = Storage.ImageRepository.GetImage(imageKey);
                // The service returns both the full data and the thumbnail data for the chosen
                // file.
                var imageData = await ImageService.GetImageWithThumbDataAsync(imageUrl);
                var builder = new ATImage.Builder();
                if (avatar != null)
                {
                    builder = avatar.ToBuilder();
                    // The first existing avatar is copied once under the backup key. Later updates
                    // do not overwrite that backup.
                    var backupImage = Storage.ImageRepository.GetImage("../Assets/Avatars/backup.png");
                    if (backupImage == null)
                    {
                        // The backup is stored under a fixed key, so it is shared by all dialogs,
                        // not kept per dialog.
                        Storage.ImageRepository.AddImage(avatar.ToBuilder().SetLocalUri("../Assets/Avatars/backup.png").Build());
                    }
                }
                else
                {
                    builder.SetLocalUri(imageKey).SetThumbLocalUri(AvatarResolver.GetAvatarThumbUrl(dialogId, isPrivate));
                }
                // With RemoteUrl equal to the local URI, a later LoadAvatarAsync compares the
                // server URL with this local path and downloads again unless the two strings
                // match.
                builder.SetRemoteUrl(builder.LocalUri)
                    .SetData(ByteString.CopyFrom(imageData.Data))
                    .SetThumbRemoteUrl(builder.ThumbLocalUri)
                    .SetThumbData(ByteString.CopyFrom(imageData.ThumbData));
                Storage.ImageRepository.AddImage(builder.Build());
            }
        }

        #endregion

        #region Address Book and Socials
        /// <summary>
        /// Each contact is hashed with SHA-1 and packed into address books of at most
        /// MaxContactsPerAddressBook, with up to MaxAddressBooks per request. Contacts that do not
        /// fit are sent by a recursive call.
        /// </summary>
        public async Task<ExecutionResult> SendAddressBookAsync(ContactTypes type, IList<string> contacts)
        {
            var addressBookRequest = new PBSendAddressBookRequest.Builder();
            var addressBook = new PBAddressBook.Builder();
            // Every book carries the contact type, so all books in one call share the same type.
            addressBook.Type = (uint)type;

            // Example with 2 contacts per book and 3 books: of 7 contacts, books hold {0,1}, {2,3}
            // and {4,5}. The loop stops at i = 6, and contact 6 goes out in the next call.
            int i = 0;
            for (; i < contacts.Count; i++)
            {
                if (addressBook.HashedContactCount < Limits.MaxContactsPerAddressBook)
                {
                    // Only the SHA-1 hash of each contact's bytes is sent, never the raw contact
                    // text.
                    addressBook.AddHashedContact(ByteString.CopyFrom(Hasher.Sha1(contacts[i].GetBytes())));
                }
                else
                {
                    // The +1 keeps the last book slot free for the open book that is added after
                    // the loop.
                    if (addressBookRequest.AddressBookCount + 1 < Limits.MaxAddressBooks)
                    {
                        addressBookRequest.AddAddressBook(addressBook.Build());
                        addressBook = new PBAddressBook.Builder();
                        addressBook.Type = (uint)type;
                        // The contact that found the book full starts the new book, so no contact
                        // is skipped at the boundary.
                        addressBook.AddHashedContact(ByteString.CopyFrom(Hasher.Sha1(contacts[i].GetBytes())));
                    }
                    else break;
                }
            }
            // Skips adding an empty trailing book, which happens when contacts is empty.
            if (addressBookRequest.AddressBookCount < Limits.MaxAddressBooks
                && addressBook.HashedContactCount > 0)
            {
                addressBookRequest.AddAddressBook(addressBook.Build());
            }
            var request = new TalkRequest<PBSendAddressBookRequest>
            {
                Type = PBMessageType.SendAddressBookRequest,
                Message = addressBookRequest.Build()
            };
            // The request is sent even when it holds no address book.
            var response = await Client.SendMessageAsync<PBSendAddressBookRequest, PBSendAddressBookResponse, PBSendAddressBookResponse.Builder>(request);
            var result = new ExecutionResult();
            if (response.HasMessage)
            {
                if (response.Message.UidCount > 0)
                {
                    // Profiles are requested only if the server returned an id that is not yet a
                    // stored contact. The whole returned list is then requested, not just the new
                    // ids.
                    var knownContactList = Storage.DialogRepository.GetContactList().Select(c => c.Uid).ToList();
                    var newContactList = response.Message.UidList.Where(id => !knownContactList.Contains(id)).ToList();
                    if (newContactList.Count > 0)
                    {
                        // Profiles fetched here become dialogs, so new matches appear as contacts
                        // with profiles.
                        await GetUserProfilesAsync(response.Message.UidList);
                    }
                }
                // Stores this batch's ids as the contact list, and it runs before the rest is
                // sent. Each recursive call therefore stores its own batch, and the last batch is
                // what remains stored.
                Storage.UpdateUserList(PBUserListId.Contacts, response.Message.UidList.ToList());
                if (i < contacts.Count)
                {
                    // Example with 2 contacts per book and 3 books: 13 contacts go out as 6, then
                    // 6, then 1, in three requests made by nested calls.
                    var next = await SendAddressBookAsync(type, contacts.Skip(i).ToList());
                    // The result of the last batch replaces this one, so a failure in a later
                    // batch is what the caller sees.
                    result = next;
                }
            }
            else
            {
                // An error in one batch stops the chain: later contacts are not sent.
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }
        
        /// <summary>
        /// Asks the server to send a PIN that confirms a contact, by voice when IsVoice is set.
        /// Result holds ban info and server time on success and also on a PIN ban.
        /// </summary>
        public async Task<ExecutionResult<ATPinBan>> ValidateContactAsync(GetPinToConfirmContactRequest contactRequest)
        {
            var result = new ExecutionResult<ATPinBan>();
            var request = new TalkRequest<PBGetPinToConfirmContactRequest>
            {
                Type = PBMessageType.GetPinToConfirmContactRequest,
                Message = new PBGetPinToConfirmContactRequest.Builder
                {
                    Type = (uint)contactRequest.Type,
                    Contact = contactRequest.Contact,
                    Voice = contactRequest.IsVoice,
                }.Build()
            };
            var response = await Client.SendMessageAsync<PBGetPinToConfirmContactRequest, PBGetPinToConfirmContactResponse, PBGetPinToConfirmContactResponse.Builder>(request);
            if (response.HasMessage)
            {
                // On success the ban info from the reply is returned with the server time, so the
                // caller can show limits before they are reached.
                result.Result = new ATPinBan
                {
                    BanInfo = response.Message.BanInfo,
                    Time = response.Time,
                };
            }
            else
            {
                // When a PIN ban comes with info, the ban details are returned together with the
                // error, so the caller can show how long the ban lasts.
                if (response.HasInfo && response.HasError && response.Error == PBErrorResponse.Types.Error.PIN_BAN)
                {
                    // ParseFrom reads the ban details from the error's Info bytes and throws if
                    // those bytes are not a valid ban message.
                    var banInfo = PBPinBanInfo.ParseFrom(response.Info);
                    result.Result = new ATPinBan
                    {
                        BanInfo = banInfo,
                        Time = response.Time,
                    };
                }
                // Error is set even when Result was filled, so callers check Error first.
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Confirms a contact with the PIN. On success both Result and Error stay as constructed;
        /// on a PIN ban with info, the ban details are returned with the error.
        /// </summary>
        public async Task<ExecutionResult<ATPinBan>> ConfirmContactAsync(ConfirmContactRequest contactRequest)
        {
            var result = new ExecutionResult<ATPinBan>();
            var request = new TalkRequest<PBAddConfirmedContactRequest>
            {
                Type = PBMessageType.AddConfirmedContactRequest,
                Message = new PBAddConfirmedContactRequest.Builder
                {
                    Type = (uint)contactRequest.Type,
                    Contact = contactRequest.Contact,
                    Pin = contactRequest.Pin,
                }.Build()
            };
            var response = await Client.SendMessageAsync<PBAddConfirmedContactRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            if (response.HasError)
            {
                if (response.HasInfo && response.Error == PBErrorResponse.Types.Error.PIN_BAN)
                {
                    var banInfo = PBPinBanInfo.ParseFrom(response.Info);
                    result.Result = new ATPinBan
                    {
                        BanInfo = banInfo,
                        Time = response.Time,
                    };
                }
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Links an external account, sending the contact as login and the PIN field as password.
        /// On success Result holds the authorized contact.
        /// </summary>
        public async Task<ExecutionResult<PBAuthorizedContact>> AddExternalContactAsync(ConfirmContactRequest contactRequest)
        {
            Logger.Info("Authorize social contact: type={0}", contactRequest.Type);
            var request = new TalkRequest<PBAddExternalContactRequest>
            {
                Type = PBMessageType.AddExternalContactRequest,
                Message = new PBAddExternalContactRequest.Builder
                {
                    Type = (uint)contactRequest.Type,
                    Login = contactRequest.Contact,
                    Password = contactRequest.Pin,
                }.Build()
            };
            var response = await Client.SendMessageAsync<PBAddExternalContactRequest, PBAddExternalContactResponse, PBAddExternalContactResponse.Builder>(request);
            var result = new ExecutionResult<PBAuthorizedContact>();
            if (response.HasMessage)
            {
                result.Result = response.Message.Contact;
                // The log line records the contact type and the returned contact id.
                Logger.Info("Authorization successfull: type={0}, id={1}", contactRequest.Type, result.Result.Contact);
            }
            else if (response.HasError)
            {
                // When the reply has neither message nor error, Result and Error both stay as
                // constructed.
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Removes a confirmed contact on the server. Success means no error in the reply; nothing
        /// is changed locally.
        /// </summary>
        public async Task<ExecutionResult> DeleteContactAsync(ConfirmContactRequest contactRequest)
        {
            var request = new TalkRequest<PBDeleteContactRequest>
            {
                Type = PBMessageType.DeleteContactRequest,
                Message = new PBDeleteContactRequest.Builder
                {
                    Type = (uint)contactRequest.Type,
                    Contact = contactRequest.Contact
                }.Build()
            };
            var response = await Client.SendMessageAsync<PBDeleteContactRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            var result = new ExecutionResult();
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }
        #endregion

        #region Groups
        /// <summary>
        /// Stores the group as a dialog and then loads its members' profiles. The own id among them
        /// is filtered out by GetUserProfilesAsync.
        /// </summary>
        private async Task<PBGroup> GetGroupProfileAsync(ulong groupId)
        {
            var groupProfileRequest = new TalkRequest<PBGetGroupProfileRequest>
            {
                Type = PBMessageType.GetGroupProfileRequest,
                Message = new PBGetGroupProfileRequest.Builder().AddGid(groupId).Build(),
            };
            var groupProfileResponse = await Client.SendMessageAsync<PBGetGroupProfileRequest, PBGetGroupProfileResponse, PBGetGroupProfileResponse.Builder>(groupProfileRequest);
            PBGroup groupProfile = null;
            if (groupProfileResponse.Message.GroupCount > 0)
            {
                groupProfile = groupProfileResponse.Message.GroupList[0];
                // The group is stored with its avatar loaded, since loadAvatar defaults to true.
                await UpdateDialogProfileAsync(groupProfile);
                await GetUserProfilesAsync(groupProfile.Members.MemberList);
            }
            else if (groupProfileResponse.Message.NotFoundGidCount > 0)
            {
                Logger.Warn("Unable to find group {0} on server!", groupId);
            }
            return groupProfile;
        }

        /// <summary>
        /// Fetches several groups in one request. Each found group is stored as a dialog with its
        /// avatar, and its members are fetched as profiles.
        /// </summary>
        private async Task GetGroupProfilesAsync(IList<ulong> profiles)
        {
            var groupProfileRequest = new TalkRequest<PBGetGroupProfileRequest>
            {
                Type = PBMessageType.GetGroupProfileRequest,
                Message = new PBGetGroupProfileRequest.Builder().AddRangeGid(profiles).Build(),
            };
            var groupProfileResponse = await Client.SendMessageAsync<PBGetGroupProfileRequest, PBGetGroupProfileResponse, PBGetGroupProfileResponse.Builder>(groupProfileRequest);
            if (groupProfileResponse.Message.GroupCount > 0)
            {
                foreach (var group in groupProfileResponse.Message.GroupList)
                {
                    // Groups are handled one at a time; the next group waits for the previous
                    // one's member profiles and avatar.
                    await UpdateDialogProfileAsync(group);
                    await GetUserProfilesAsync(group.Members.MemberList);
                }
            }
            else if (groupProfileResponse.Message.NotFoundGidCount > 0)
            {
                foreach (var group in groupProfileResponse.Message.NotFoundGidList)
                {
                    Logger.Warn("Unable to find group {0} on server!", group);
                }
            }
        }

        /// <summary>
        /// Leaves a group on the server. Success means no error; the local dialog is not changed
        /// here.
        /// </summary>
        public async Task<ExecutionResult> LeaveGroupAsync(ulong groupId)
        {
            var request = new TalkRequest<PBLeaveGroupRequest>
            {
                Type = PBMessageType.LeaveGroupRequest,
                Message = new PBLeaveGroupRequest.Builder().SetGid(groupId).Build()
            };
            var response = await Client.SendMessageAsync<PBLeaveGroupRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            var result = new ExecutionResult();
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Convenience form that wraps one user id in an array for the list overload.
        /// </summary>
        public async Task<ExecutionResult<PBGroup>> JoinGroupAsync(ulong groupId, ulong userId)
        {
            return await JoinGroupAsync(groupId, new ulong[] { userId });
        }

        /// <summary>
        /// Adds members to a group. On success the returned group replaces the stored group dialog
        /// and is given back as Result.
        /// </summary>
        public async Task<ExecutionResult<PBGroup>> JoinGroupAsync(ulong groupId, IList<ulong> members)
        {
            var request = new TalkRequest<PBJoinGroupRequest>
            {
                Type = PBMessageType.JoinGroupRequest,
                Message = new PBJoinGroupRequest.Builder().SetGid(groupId).AddRangeMember(members).Build()
            };
            var response = await Client.SendMessageAsync<PBJoinGroupRequest, PBJoinGroupResponse, PBJoinGroupResponse.Builder>(request);
            var result = new ExecutionResult<PBGroup>();
            if (response.HasMessage)
            {
                // The avatar is not loaded here, unlike the normal profile update.
                await UpdateDialogProfileAsync(response.Message.Group, false);
                result.Result = response.Message.Group;
            }
            else
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Sends the new title as raw bytes. Only the server is updated; the local group changes
        /// when a later group profile arrives.
        /// </summary>
        public async Task<ExecutionResult> SetGroupNameAsync(ulong groupId, byte[] groupName)
        {
            var request = new TalkRequest<PBSetGroupTitleRequest>
            {
                Type = PBMessageType.SetGroupTitleRequest,
                Message = new PBSetGroupTitleRequest.Builder().SetGid(groupId).SetTitle(ByteString.CopyFrom(groupName)).Build()
            };
            var response = await Client.SendMessageAsync<PBSetGroupTitleRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            var result = new ExecutionResult();
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Sends the new avatar bytes for a group. Success means no error; local images are not
        /// changed here.
        /// </summary>
        public async Task<ExecutionResult> SetGroupAvatarAsync(ulong groupId, byte[] avatar)
        {
            var request = new TalkRequest<PBSetGroupAvatarRequest>
            {
                Type = PBMessageType.SetGroupAvatarRequest,
                Message = new PBSetGroupAvatarRequest.Builder().SetGid(groupId).SetAvatar(ByteString.CopyFrom(avatar)).Build()
            };
            var response = await Client.SendMessageAsync<PBSetGroupAvatarRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            var result = new ExecutionResult();
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Sends one group property to the server and returns whether it answered; the dialog's
        /// stored property is not changed here.
        /// </summary>
        public async Task<bool> SetGroupPropertyAsync(PBGroupProperty property)
        {
            var request = new TalkRequest<PBSetGroupPropertyRequest>
            {
                Type = PBMessageType.SetGroupPropertyRequest,
                Message = new PBSetGroupPropertyRequest.Builder().SetProperty(property).Build()
            };
            var response = await Client.SendMessageAsync<PBSetGroupPropertyRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            return response.HasMessage;
        }

        /// <summary>
        /// Removes one member by building a one-member request. The reply body is not read; only
        /// its error is checked.
        /// </summary>
        public async Task<ExecutionResult> DeleteGroupMemberAsync(ulong groupId, ulong userId)
        {
            var request = new TalkRequest<PBRemoveGroupMembersRequest>
            {
                Type = PBMessageType.RemoveGroupMembersRequest,
                Message = new PBRemoveGroupMembersRequest.Builder().SetGid(groupId).AddMember(userId).Build()
            };
            var response = await Client.SendMessageAsync<PBRemoveGroupMembersRequest, PBRemoveGroupMembersResponse, PBRemoveGroupMembersResponse.Builder>(request);
            var result = new ExecutionResult();
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Removes several members in one request; success means no error in the reply.
        /// </summary>
        public async Task<ExecutionResult> DeleteGroupMembersAsync(ulong groupId, IList<ulong> members)
        {
            var request = new TalkRequest<PBRemoveGroupMembersRequest>
            {
                Type = PBMessageType.RemoveGroupMembersRequest,
                Message = new PBRemoveGroupMembersRequest.Builder().SetGid(groupId).AddRangeMember(members).Build()
            };
            var response = await Client.SendMessageAsync<PBRemoveGroupMembersRequest, PBRemoveGroupMembersResponse, PBRemoveGroupMembersResponse.Builder>(request);
            var result = new ExecutionResult();
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }
        #endregion

        #region Devices
        /// <summary>
        /// Fetches the caller's devices and passes the whole list to the device repository. Returns
        /// whether the server answered.
        /// </summary>
        public async Task<bool> GetDeviceListAsync()
        {
            var request = new TalkRequest<PBGetDeviceListRequest>
            {
                Type = PBMessageType.GetDeviceListRequest,
                Message = new PBGetDeviceListRequest.Builder().Build()
            };
            var response = await Client.SendMessageAsync<PBGetDeviceListRequest, PBGetDeviceListResponse, PBGetDeviceListResponse.Builder>(request);
            if (response.HasMessage)
            {
                Storage.DeviceRepository.AddDevice(response.Message.DeviceList);
            }
            return response.HasMessage;
        }

        /// <summary>
        /// Deletes one device on the server and returns whether it answered. The local device
        /// repository is not changed here.
        /// </summary>
        public async Task<bool> DeleteDeviceAsync(ulong deviceId)
        {
            var request = new TalkRequest<PBDeleteDeviceRequest>
            {
                Type = PBMessageType.DeleteDeviceRequest,
                Message = new PBDeleteDeviceRequest.Builder().SetDeviceId(deviceId).Build()
            };
            var response = await Client.SendMessageAsync<PBDeleteDeviceRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            return response.HasMessage;
        }

        /// <summary>
        /// Sends one device property and returns whether the server answered.
        /// </summary>
        public async Task<bool> SetDevicePropertyAsync(PBDeviceProperty property)
        {
            var request = new TalkRequest<PBSetDevicePropertyRequest>
            {
                Type = PBMessageType.SetDevicePropertyRequest,
                Message = new PBSetDevicePropertyRequest.Builder().SetProperty(property).Build()
            };
            var response = await Client.SendMessageAsync<PBSetDevicePropertyRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            return response.HasMessage;
        }
        #endregion

        #region Dialogs
        /// <summary>
        /// In a private chat the dialog belongs to the other participant. That is the author when
        /// the caller is the destination, and the destination otherwise. Group messages always map
        /// to the group id.
        /// </summary>
        public ulong GetDialogId(ATMessage message)
        {
            // Example with the caller as 5: a private message from 7 to 5 gives 7, a private
            // message from 5 to 7 gives 7, and a group message to 900 gives 900.
            var dialogId = message.Message.IsPrivate
                ? (UserId == message.Message.DestId ? message.Message.AuthorId : message.Message.DestId)
                : message.Message.DestId;
            return dialogId;
        }

        /// <summary>
        /// Never returns null: a missing dialog is created with only its id and stored at once.
        /// </summary>
        public ATDialog GetDialog(ulong dialogId)
        {
            var dialog = Storage.DialogRepository.GetDialog(dialogId);
            if (dialog == null)
            {
                var dialogBuilder = new ATDialog.Builder { Did = dialogId };
                // A chat being created (901-903) starts as a draft group holding the user alone.
                if (dialogId.IsSystemCreated())
                {
                    dialogBuilder.Group = new PBGroup.Builder { Gid = dialogId, Creator = Storage.UserId, Ctime = CTime.CTNow, EncryptionStamp = ByteString.Empty,
                        StatusTrackingEnabled = false, Members = new PBGroupMembers.Builder().AddMember(Storage.UserId).Build() }.Build();
                }
                dialog = dialogBuilder.Build();
                // The new dialog is stored at once, so a later GetDialog for the same id returns
                // this record instead of creating another.
                Storage.DialogRepository.AddDialog(dialog);
            }
            return dialog;
        }

        /// <summary>
        /// Returns the stored dialog unchanged when one exists. Only a group new to storage gets
        /// member profiles, the encryption stamp and its avatar.
        /// </summary>
        public async Task<ATDialog> GetDialogAsync(PBGroup group)
        {
            var dialog = Storage.DialogRepository.GetDialog(group.Gid);
            if (dialog == null && group != null)
            {
                dialog = new ATDialog.Builder { Did = group.Gid, Group = group, Ctime = group.Ctime }.Build();
                Storage.DialogRepository.AddDialog(dialog);
                // Member profiles are fetched after the dialog is stored, so the group dialog
                // exists while its members arrive.
                await GetUserProfilesAsync(group.Members.MemberList);

                // A group that arrives already encrypted gets a placeholder key and a single
                // TurnOnEncryption system message. The message is added only when the stamp is
                // new.
                if (!group.EncryptionStamp.IsEmptyOrZero())
                {
                    if (TryAddEncryptionStamp(group, CTime.CTNow))
                    {
                        AddSystemMessage(group.Gid, group.Creator, MessageType.TurnOnEncryption, group.EncryptionStamp.ToByteArray(), false);
                    }
                    // The dialog is read again because TryAddEncryptionStamp stored a newer copy.
                    dialog = Storage.DialogRepository.GetDialog(group.Gid);
                }
                // The avatar loads as a thumbnail, since isThumbOnly defaults to true.
                await LoadAvatarAsync(group);
            }
            return dialog;
        }

        /// <summary>
        /// Finds or creates the dialog for an incoming message and fetches the missing profile. It
        /// records a new stamp and sets the dialog's last message and time.
        /// </summary>
        public async Task<ATDialog> GetDialogAsync(ATMessage message)
        {
            var dialogId = GetDialogId(message);
            var dialog = Storage.DialogRepository.GetDialog(dialogId);
            if (dialog == null)
            {
                if (message.Message.IsPrivate)
                {
                    // The profile fetch stores the sender's dialog; GetDialog below then reads
                    // that stored copy.
                    var profile = await GetUserProfileAsync(dialogId);
                    // When the server has no such profile, dialog stays null, nothing is stored
                    // and null is returned.
                    if (profile != null)
                    {
                        dialog = GetDialog(dialogId);
                        // Both lists are refetched so that the new sender shows up in whichever
                        // list the server holds it.
                        await ProcessUserListUpdate(PBUserListId.Contacts);
                        await ProcessUserListUpdate(PBUserListId.Blocked);
                    }
                }
                else
                {
                    var profile = await GetGroupProfileAsync(dialogId);
                    if (profile != null)
                    {
                        dialog = GetDialog(dialogId);
                        // Stored contacts that are members of the group.
                        var contacts = Storage.DialogRepository.GetContactList().Where(c => profile.Members.MemberList.Contains(c.Uid));
                        // Every member except the caller should be a known contact. When the count
                        // differs, both contact lists are refreshed.
                        if (contacts.Count() != profile.Members.MemberCount - 1)
                        {
                            await ProcessUserListUpdate(PBUserListId.Contacts);
                            await ProcessUserListUpdate(PBUserListId.Blocked);
                        }
                    }
                }
            }
            if (dialog != null)
            {
                if (!message.Message.EncryptionStamp.IsEmptyOrZero())
                {
                    // The dialog is read again only when a new stamp was stored; otherwise the
                    // held copy is still current.
                    if (TryAddEncryptionStamp(message))
                    {
                        dialog = Storage.DialogRepository.GetDialog(dialogId);
                    }
                }
                // A dialog without a last message is new to the UI, so NewDialogEvent fires before
                // the preview is filled in.
                if (!dialog.HasMessage)
                {
                    EventAggregator.GetEvent<NewDialogEvent>().Publish(dialog);
                    await TaskExt.Delay(100);
                }
                var builder = dialog.ToBuilder();
                // The preview is the resolved message text and the dialog time becomes the message
                // time, so the dialog sorts by its latest message.
                builder.Message = MessageContentResolver.Resolve(message).MessageText;
                builder.Ctime = message.Message.Ctime;
                dialog = builder.Build();
                Storage.DialogRepository.UpdateDialog(dialog);
            }
            return dialog;
        }

        /// <summary>
        /// If the profile carries a stamp the dialog does not know yet, a placeholder key is added.
        /// The TurnOnEncryption system message is written only when the dialog did not exist
        /// before.
        /// </summary>
        public async Task<ATDialog> UpdateDialogProfileAsync(PBProfile profile, bool loadAvatar = true)
        {
            var dialog = Storage.DialogRepository.GetDialog(profile.Uid);
            if (!profile.EncryptionStamp.IsEmptyOrZero())
            {
                // A stamp is recorded only when the profile lists at least one member who entered
                // the key.
                if (TryAddEncryptionStamp(profile, CTime.CTNow))
                {
                    if (dialog == null)
                    {
                        // The system message has the profile's user as author, so the other side
                        // appears to have switched encryption on.
                        AddSystemMessage(profile.Uid, profile.Uid, MessageType.TurnOnEncryption, profile.EncryptionStamp.ToByteArray(), true);
                    }
                    // The dialog is read again after the key was added, so that SetProfile below
                    // keeps the new key.
                    dialog = Storage.DialogRepository.GetDialog(profile.Uid);
                }
            }
            if (dialog == null)
            {
                // GetDialog creates and stores an empty dialog, which SetProfile below then fills.
                dialog = GetDialog(profile.Uid);
            }
            // The incoming profile replaces the stored profile as a whole, including any locally
            // cleared fields.
            dialog = dialog.ToBuilder().SetProfile(profile).Build();
            Storage.DialogRepository.UpdateDialog(dialog);

            if (loadAvatar)
            {
                await LoadAvatarAsync(profile);
            }
            return dialog;
        }

        /// <summary>
        /// Stores a group as a dialog: a new one takes the group's creation time, an existing one
        /// keeps its own time and gets the new group. No encryption stamp is handled here.
        /// </summary>
        private async Task<ATDialog> UpdateDialogProfileAsync(PBGroup group, bool loadAvatar = true)
        {
            var dialog = Storage.DialogRepository.GetDialog(group.Gid);
            if (dialog == null)
            {
                dialog = new ATDialog.Builder { Did = group.Gid, Group = group, Ctime = group.Ctime }.Build();
                Storage.DialogRepository.AddDialog(dialog);
            }
            else
            {
                dialog = dialog.ToBuilder().SetGroup(group).Build();
                Storage.DialogRepository.UpdateDialog(dialog);
            }
            if (loadAvatar)
            {
                await LoadAvatarAsync(group);
            }
            return dialog;
        }

        /// <summary>
        /// Only the two fixed ids checked here create a group, and only with more than one member.
        /// Every other case returns Failed.
        /// </summary>
        public async Task<ExecutionResult<ATDialog>> CreateDialogAsync(ATDialog source)
        {
            var result = new ExecutionResult<ATDialog>();
            // Failed is the starting error, so every path that does not create a group reports it.
            result.Error = ErrorTypes.Failed;
            if (source.Did == ATDialogExtensions.GroupDialog || source.Did == 903ul)
            {
                if (source.HasGroup && source.Group.HasMembers && source.Group.Members.MemberCount > 1)
                {
                    // The members and encryption stamp of the draft dialog are sent as they are.
                    var response = await CreateGroupAsync(source.Group.Members.MemberList, source.Group.EncryptionStamp);
                    if (response.HasResult)
                    {
                        // The created group is stored without loading its avatar.
                        var destination = await UpdateDialogProfileAsync(response.Result, false);
                        // A single prepared key is carried over to the new group with the caller
                        // marked as having entered it.
                        if (source.KeyCount == 1)
                        {
                            destination = destination.ToBuilder().AddKey(source.KeyList.First().ToBuilder().AddEncryptionKeyEnteredMember(UserId)).Build();
                            Storage.DialogRepository.UpdateDialog(destination);
                        }
                        result.Result = destination;
                        // The error is copied from the create call, which holds its default value
                        // on success.
                        result.Error = response.Error;
                    }
                    else
                    {
                        result.Error = response.Error;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Creates a group on the server. On success Result is the new group; nothing is stored
        /// here.
        /// </summary>
        private async Task<ExecutionResult<PBGroup>> CreateGroupAsync(IList<ulong> members, ByteString stamp)
        {
            var result = new ExecutionResult<PBGroup>();
            var request = new TalkRequest<PBCreateGroupRequest>
            {
                Type = PBMessageType.CreateGroupRequest,
                Message = new PBCreateGroupRequest.Builder().AddRangeMember(members).SetEncryptionStamp(stamp).Build()
            };
            var response = await Client.SendMessageAsync<PBCreateGroupRequest, PBCreateGroupResponse, PBCreateGroupResponse.Builder>(request);
            if (response.HasMessage)
            {
                result.Result = response.Message.Group;
            }
            else
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Asks the server to clear a chat's history up to now, on all devices when completely is
        /// set. Success means no error.
        /// </summary>
        private async Task<ExecutionResult> ClearDialogAsync(ulong dialogId, bool isPrivate, bool completely)
        {
            var result = new ExecutionResult();
            var request = new TalkRequest<PBClearChatHistoryRequest>
            {
                Type = PBMessageType.ClearChatHistoryRequest,
                Message = new PBClearChatHistoryRequest.Builder()
                            .SetDest(dialogId)
                            .SetIsPrivate(isPrivate)
                            .SetOnAllDevices(completely)
                            .SetTimestamp(CTime.CTNow)
                            .Build()
            };
            var response = await Client.SendMessageAsync<PBClearChatHistoryRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Asks the server to delete a chat up to now, on all devices when completely is set.
        /// Success means no error.
        /// </summary>
        private async Task<ExecutionResult> DeleteDialogAsync(ulong dialogId, bool isPrivate, bool completely)
        {
            var result = new ExecutionResult();
            var request = new TalkRequest<PBDeleteChatRequest>
            {
                Type = PBMessageType.DeleteChatRequest,
                Message = new PBDeleteChatRequest.Builder()
                            .SetDest(dialogId)
                            .SetIsPrivate(isPrivate)
                            .SetOnAllDevices(completely)
                            .SetTimestamp(CTime.CTNow)
                            .Build()
            };
            var response = await Client.SendMessageAsync<PBDeleteChatRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        public async Task<ExecutionResult> MarkAsUnreadDialogAsync(ulong dialogId, bool isPrivate, bool isUnread)
        {
            // The local unread flag is set before the request and stays set whatever the server
            // answers.
            ProcessMarkAsReadAction(dialogId, isPrivate, isUnread);
            var result = new ExecutionResult();
            var request = new TalkRequest<PBUnreadChatRequest>
            {
                Type = PBMessageType.UnreadChatRequest,
                Message = new PBUnreadChatRequest.Builder()
                            .SetDestId(dialogId)
                            .SetIsPrivate(isPrivate)
                            .SetUnread(isUnread)
                            .Build()
            };
            var response = await Client.SendMessageAsync<PBUnreadChatRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            if (response.HasError)
            {
                result.Error = (ErrorTypes)response.Error;
            }
            return result;
        }

        /// <summary>
        /// Clearing removes messages and the preview but keeps Ctime. Deleting also clears Ctime.
        /// </summary>
        public ATDialog ProcessClearDialogAction(ulong dialogId)
        {
            // Reads the stored dialog and clears its message history before removing the preview.
            var dialog = Storage.DialogRepository.GetDialog(dialogId);
            Storage.ClearMessageRepository(dialogId);
            dialog = dialog.ToBuilder()
                .ClearMessage()
                .Build();
            Storage.DialogRepository.UpdateDialog(dialog);
            return dialog;
        }

        /// <summary>
        /// Clears the chat locally first, then on the server. The server result is not reported;
        /// the cleared dialog is returned.
        /// </summary>
        public async Task<ATDialog> ClearDialog(ulong dialogId, bool completely = false)
        {
            var dialog = ProcessClearDialogAction(dialogId);
            // A dialog counts as private when it has a profile. The local clear has already
            // happened whatever the server answers.
            await ClearDialogAsync(dialogId, dialog.HasProfile, completely);
            return dialog;
        }

        /// <summary>
        /// The dialog record stays in the repository; only its messages, preview and time are
        /// removed.
        /// </summary>
        public ATDialog ProcessDeleteDialogAction(ulong dialogId)
        {
            var dialog = Storage.DialogRepository.GetDialog(dialogId);
            Storage.ClearMessageRepository(dialogId);
            dialog = dialog.ToBuilder()
                .ClearMessage()
                .ClearCtime()
                .Build();
            Storage.DialogRepository.UpdateDialog(dialog);
            return dialog;
        }

        /// <summary>
        /// Returns to its caller at the first await; the server's answer is not reported back.
        /// </summary>
        public async void DeleteDialog(ulong dialogId, bool completely = false)
        {
            var dialog = ProcessDeleteDialogAction(dialogId);
            await DeleteDialogAsync(dialogId, dialog.HasProfile, completely);
        }

        /// <summary>
        /// System messages take ids from a local counter, which is the stored SystemId plus one.
        /// The counter is saved only after the message is stored.
        /// </summary>
        public void AddSystemMessage(ulong dialogId, ulong authorId, MessageType type, byte[] stamp = null, bool isPrivate = true)
        {
            var settings = Storage.SettingsRepository.GetSettings<ATDeviceSettings, ATDeviceSettings.Builder>();
            // Example: a stored SystemId of 41 gives the new message id 42, and 42 is then saved.
            var systemId = settings.SystemId + 1;
            // The text is the enum name of the message type, stored as plain message content.
            var systemMessage = new PBMessageContent.Builder { Text = type.ToString() }.Build();
            var content = systemMessage.ToByteArray();
            var encryptionStamp = ByteStringExtensions.Zero;
            // Without a stamp the message carries the zero stamp, which marks it unencrypted.
            if (stamp != null) {
                encryptionStamp = ByteString.CopyFrom(stamp);
            }
            var baseMessage = new PBMessage.Builder
            {
                Mid = systemId,
                AuthorId = authorId,
                DestId = dialogId,
                IsPrivate = isPrivate,
                Content = ByteString.CopyFrom(content),
                EncryptionStamp = encryptionStamp,
                Ctime = CTime.CTNow,
            }.Build();
            var message = new ATMessage.Builder
            {
                Mid = baseMessage.Mid,
                Message = baseMessage,
                Status = ATMessage.Types.ATMessageStatus.System,
            }.Build();
            // The message goes to the dialog worked out from its own ids and the stored user id.
            Storage.AddMessage(message.DialogId(Storage.UserId), message);
            settings = settings.ToBuilder().SetSystemId(systemId).Build();
            Storage.SettingsRepository.SaveSettings(settings);
            // The event fires after the message and counter are stored, so subscribers can read
            // both.
            EventAggregator.GetEvent<NewMessageEvent>().Publish(message);
        }

        /// <summary>
        /// Sends a text to a dialog, encrypted when a key for the chat's stamp has been entered.
        /// Returns the stored sent message, or null when the server reports an error; then nothing
        /// is stored.
        /// </summary>
        public async Task<ATMessage> SendMessage(ulong dialogId, string messageText)
        {
            var dialog = GetDialog(dialogId);
            // Measured before sending, since the preview set below would make every dialog look
            // old.
            var isNew = !dialog.HasMessage;
            var messageContent = new PBMessageContent.Builder
            {
                Text = messageText
            }.Build();
            var content = messageContent.ToByteArray();
            var encryptionStamp = ByteString.Empty;
            // A group's stamp wins when present; otherwise the profile's stamp is used.
            if (dialog.HasGroup && dialog.Group.HasEncryptionStamp)
            {
                encryptionStamp = dialog.Group.EncryptionStamp;
            }
            else
            {
                encryptionStamp = dialog.Profile.EncryptionStamp;
            }
            // Content is encrypted only when a key matching the stamp has been entered. Otherwise
            // the stamp is set to zero and the message goes out as plain content.
            if (!encryptionStamp.IsEmptyOrZero())
            {
                // The key is looked up by stamp among the dialog's stored keys.
                var key = dialog.KeyList.Where(k => k.Stamp.Equals(encryptionStamp)).FirstOrDefault();
                if (key != null && !string.IsNullOrWhiteSpace(key.Key))
                {
                    var encryptionKey = new EncryptionKey(key.Key, false);
                    content = SecurityService.Encrypt(content, encryptionKey);
                }
                else
                {
                    encryptionStamp = ByteStringExtensions.Zero;
                }
            }
            var request = new TalkRequest<PBSendMessageRequest>
            {
                Type = PBMessageType.SendMessageRequest,
                Message = new PBSendMessageRequest.Builder
                {
                    IsPrivate = !dialog.HasGroup,
                    Dest = dialog.Did,
                    EncryptionStamp = encryptionStamp,
                    Content = ByteString.CopyFrom(content),
                }.Build()
            };
            var response = await Client.SendMessageAsync<PBSendMessageRequest, PBSendMessageResponse, PBSendMessageResponse.Builder>(request);
            ATMessage message = null;
            if (response.HasMessage)
            {
                // The dialog preview stores the plain text, while the stored message keeps the
                // content exactly as it was sent.
                dialog = dialog.ToBuilder().SetMessage(messageText).SetCtime(response.Time).Build();
                Storage.DialogRepository.UpdateDialog(dialog);
                var baseMessage = new PBMessage.Builder
                {
                    AuthorId = UserId,
                    IsPrivate = request.Message.IsPrivate,
                    EncryptionStamp = request.Message.EncryptionStamp,
                    DestId = request.Message.Dest,
                    Content = request.Message.Content,
                    Ctime = response.Time,
                    Mid = response.Message.Mid,
                }.Build();
                message = new ATMessage.Builder
                {
                    Mid = baseMessage.Mid,
                    Message = baseMessage,
                    Status = ATMessage.Types.ATMessageStatus.Sent,
                }.Build();
                // The message is stored under the id it gets from its own author and destination.
                Storage.AddMessage(message.DialogId(Storage.UserId), message);
                if (isNew)
                {
                    // The event fires only for dialogs that had no preview before this message.
                    EventAggregator.GetEvent<NewDialogEvent>().Publish(dialog);
                }
            }
            return message;
        }
        #endregion

        #region Mark As Read/Unread
        /// <summary>
        /// Marks received messages as read and then sets the unread flag, in that order.
        /// </summary>
        internal void ProcessMarkAsReadAction(ulong dialogId, bool isPrivate, bool isUnread, ulong ctime)
        {
            ProcessMarkAsReadAction(dialogId, isPrivate, ctime);
            ProcessMarkAsReadAction(dialogId, isPrivate, isUnread);
        }

        /// <summary>
        /// Only the unread flag is changed here; the message statuses are left as they are.
        /// </summary>
        internal void ProcessMarkAsReadAction(ulong dialogId, bool isPrivate, bool isUnread)
        {
            // GetDialog creates an empty dialog when none exists, so the flag is always stored.
            var dialog = GetDialog(dialogId);
            Storage.DialogRepository.UpdateDialog(dialog.ToBuilder().SetIsUnread(isUnread).Build());
        }

        /// <summary>
        /// Marks every Received message written by someone else as Read. The caller's own messages
        /// keep their status.
        /// </summary>
        private void ProcessMarkAsReadAction(ulong dialogId, bool isPrivate, ulong ctime)
        {
            var messageList = Storage.GetMessageList(dialogId)
                .Where(m => m.Status == ATMessage.Types.ATMessageStatus.Received && m.Message.AuthorId != UserId)
                .ToList();
            foreach (var message in messageList)
            {
                // Each message is updated on its own, with one storage write per message.
                Storage.UpdateMessage(dialogId, message.ToBuilder().SetStatus(ATMessage.Types.ATMessageStatus.Read).Build());
            }
        }

        /// <summary>
        /// Marks the dialog's received messages as read locally and then tells the server with the
        /// given timestamp. Returns to its caller at the first await.
        /// </summary>
        internal async void SendMessageReadNotification(ulong dialogId, bool isPrivate, ulong ctime)
        {
            ProcessMarkAsReadAction(dialogId, isPrivate, ctime);
            var request = new TalkRequest<PBReadMessageRequest>
            {
                Type = PBMessageType.ReadMessageRequest,
                Message = new PBReadMessageRequest.Builder()
                    .AddAuthors(UserId)
                    .SetDestId(dialogId)
                    .SetIsPrivate(isPrivate)
                    .SetTimestamp(ctime)
                    .Build()
            };
            var response = await Client.SendMessageAsync<PBReadMessageRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            if (response.HasMessage && !response.HasError)
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Tells the server the caller is typing in a chat. The reply is not checked.
        /// </summary>
        internal async Task SendUpdateChatActivityNotification(ulong dialogId, bool isPrivate)
        {
            var request = new TalkRequest<PBUpdateChatActivityRequest>
            {
                Type = PBMessageType.UpdateChatActivityRequest,
                Message = new PBUpdateChatActivityRequest.Builder
                    {
                        Dest = dialogId,
                        IsPrivate = isPrivate,
                        ActivityType = (int)PBChatActivityType.Typing,
                    }.Build()
            };
            var response = await Client.SendMessageAsync<PBUpdateChatActivityRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
        }
        #endregion

        #region Encryption
        /// <summary>
        /// Throws when the dialog does not hold exactly one key with this value.
        /// </summary>
        internal async void SendEnterChatEncryptionNotification(ulong dialogId, string key)
        {
            var dialog = GetDialog(dialogId);
            var encKey = dialog.KeyList.Where(k => k.Key == key).Single();
            // A dialog with a profile is reported as private.
            var builder = new PBEnterChatEncryptionNotify.Builder
            {
                Dest = dialogId,
                EncryptionStamp = encKey.Stamp,
                IsPrivate = dialog.HasProfile,
            };
            // The notice lists every member the key records as having entered it.
            builder.AddRangeUid(encKey.EncryptionKeyEnteredMemberList);

            if (dialog.HasGroup)
            {
                await LoadAvatarAsync(dialog.Group);
            }
            // The local event is published before the server request, so subscribers react
            // whatever the server answers.
            EventAggregator.GetEvent<EnterChatEncryptionEvent>().Publish(new EnterChatEncryptionEventArgs
            {
                Message = builder.Build(),
                EncryptionKey = encKey,
            });

            var request = new TalkRequest<PBEnterEncryptionKeyRequest>
            {
                Type = PBMessageType.EnterChatEncryptionRequest,
                Message = new PBEnterEncryptionKeyRequest.Builder
                {
                    DestId = dialogId,
                    EncryptionStamp = encKey.Stamp,
                    IsPrivate = dialog.HasProfile,
                }.Build()
            };
            var response = await Client.SendMessageAsync<PBEnterEncryptionKeyRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            if (response.HasMessage && !response.HasError)
            {
                
            }
            else
            {
                
            }

        }

        /// <summary>
        /// Picks the key whose stamp matches, or the one with the newest Ctime when there is no
        /// stamp or no match. Returns null when the dialog has no keys.
        /// </summary>
        private EncryptionKey GetEncryptionKey(ATDialog dialog, byte[] stamp = null)
        {
            EncryptionKey encKey = null;
            ATEncryptionKey key = null;
            if (dialog.KeyCount > 0)
            {
                if (stamp != null)
                {
                    // SingleOrDefault throws when two stored keys share the stamp.
                    key = dialog.KeyList
                        .Where(k => Arrays.AreEqual(k.Stamp.ToByteArray(), stamp))
                        .SingleOrDefault();
                    if (key == null)
                    {
                        Logger.Error("[DialogId='{0}']: Data corruption: Incorrect encryption stamp: Can't find encryption key for encryption stamp!", dialog.Did);
                    }
                }
                if (key == null)
                {
                    // Only a Ctime above zero is selected, so keys with Ctime 0 are never chosen
                    // by this scan.
                    var ctime = 0ul;
                    var index = -1;
                    var position = 0;
                    // Example: keys with Ctime 10, 30 and 20 pick index 1, the key with Ctime 30.
                    foreach (var k in dialog.KeyList)
                    {
                        if (k.Ctime > ctime)
                        {
                            ctime = k.Ctime;
                            index = position;
                        }
                        position++;
                    }
                    key = dialog.GetKey(index);
                }
                // A blank stored key is a placeholder for a stamp whose key was never entered, and
                // it is built with the placeholder flag.
                if (string.IsNullOrWhiteSpace(key.Key))
                {
                    encKey = new EncryptionKey(key.Key, true);
                }
                else
                {
                    encKey = new EncryptionKey(key.Key, false);
                }
                // The returned key also carries the stored stamp and the stored time.
                encKey.Stamp = key.Stamp.ToByteArray();
                encKey.CTime = CTime.ToDateTime(key.Ctime);
            }
            return encKey;
        }

        /// <summary>
        /// GetDialog creates an empty dialog for an unknown id; such a dialog has no keys, so null
        /// is returned.
        /// </summary>
        public EncryptionKey GetEncryptionKey(ulong dialogId, byte[] stamp = null)
        {
            var dialog = GetDialog(dialogId);
            return GetEncryptionKey(dialog, stamp);
        }

        /// <summary>
        /// Applies the server's list of members who entered the key for this stamp, adding a
        /// placeholder key first if the stamp is unknown. The caller's own entry is kept only if it
        /// was already present locally.
        /// </summary>
        public ATEncryptionKey UpdateEncryptionKey(ulong dialogId, byte[] encryptionStamp, ulong ctime, IList<ulong> enteredList)
        {
            var dialog = GetDialog(dialogId);
            var key = dialog.KeyList.Where(k => Arrays.AreEqual(k.Stamp.ToByteArray(), encryptionStamp)).SingleOrDefault();
            if (key == null)
            {
                // An unknown stamp first gets a placeholder key, and the dialog is read again to
                // include it.
                TryAddEncryptionStamp(dialogId, encryptionStamp, ctime, enteredList);
                dialog = GetDialog(dialogId);
            }
            var index = 0;
            // Finds the position of the key for the stamp, which SetKey below needs.
            for (; index < dialog.KeyCount; index++)
            {
                key = dialog.GetKey(index);
                if (Arrays.AreEqual(key.Stamp.ToByteArray(), encryptionStamp))
                    break;
            }
            var builder = key.ToBuilder();
            builder.EncryptionKeyEnteredMemberList.Clear();
            // Example with the caller as 5: a server list of 5, 7 and 9 gives 7 and 9; 5 is added
            // back only when the local key already listed 5, giving 7, 9, 5.
            builder.AddRangeEncryptionKeyEnteredMember(enteredList.Except(UserId));
            if (key.EncryptionKeyEnteredMemberList.Contains(UserId))
            {
                builder.AddEncryptionKeyEnteredMember(UserId);
            }
            key = builder.Build();

            dialog = dialog.ToBuilder().SetKey(index, key).Build();
            Storage.DialogRepository.UpdateDialog(dialog);
            return key;
        }

        /// <summary>
        /// Records a group's stamp only when at least one member has entered the key; otherwise
        /// returns false and stores nothing.
        /// </summary>
        public bool TryAddEncryptionStamp(PBGroup group, ulong ctime)
        {
            if (group.EncryptionKeyEnteredMemberCount > 0)
            {
                return TryAddEncryptionStamp(group.Gid, group.EncryptionStamp.ToByteArray(), ctime, group.EncryptionKeyEnteredMemberList);
            }
            return false;
        }

        /// <summary>
        /// Records a profile's stamp only when at least one member has entered the key; otherwise
        /// returns false and stores nothing.
        /// </summary>
        public bool TryAddEncryptionStamp(PBProfile profile, ulong ctime)
        {
            if (profile.EncryptionKeyEnteredMemberCount > 0)
            {
                return TryAddEncryptionStamp(profile.Uid, profile.EncryptionStamp.ToByteArray(), ctime, profile.EncryptionKeyEnteredMemberList);
            }
            return false;
        }

        /// <summary>
        /// An incoming message records its stamp with the author as the only member known to have
        /// entered it and the message time as key time.
        /// </summary>
        private bool TryAddEncryptionStamp(ATMessage message)
        {
            var dialogId = GetDialogId(message);
            return TryAddEncryptionStamp(dialogId, message.Message.EncryptionStamp.ToByteArray(), message.Message.Ctime, new List<ulong>() { message.Message.AuthorId });
        }

        /// <summary>
        /// Adds a placeholder key with an empty secret for a stamp not yet known and returns true.
        /// An existing stamp is left untouched and returns false. The caller's own id is never
        /// recorded as having entered it.
        /// </summary>
        public bool TryAddEncryptionStamp(ulong dialogId, byte[] encryptionStamp, ulong ctime, IList<ulong> enteredList)
        {
            var dialog = GetDialog(dialogId);
            // SingleOrDefault throws when two stored keys share the stamp.
            var key = dialog.KeyList.Where(k => Arrays.AreEqual(k.Stamp.ToByteArray(), encryptionStamp)).SingleOrDefault();
            if (key == null)
            {
                // The key is built as a placeholder with an empty secret; its text form is what is
                // stored.
                var encKey = new EncryptionKey(string.Empty, true);
                encKey.Stamp = encryptionStamp;
                encKey.CTime = CTime.ToDateTime(ctime);
                var builder = new ATEncryptionKey.Builder { Key = encKey.ToString(), Stamp = ByteString.CopyFrom(encKey.Stamp), Ctime = ctime };
                builder.AddRangeEncryptionKeyEnteredMember(enteredList.Except(UserId));
                // The new key is appended after any keys the dialog already holds.
                dialog = dialog.ToBuilder().AddKey(builder.Build()).Build();
                Storage.DialogRepository.UpdateDialog(dialog);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates a new key, marks the caller as having entered it and makes its stamp the chat's
        /// current one. It then posts a system message and informs the server.
        /// </summary>
        public async Task<EncryptionKey> GenerateEncryptionKey(ulong dialogId)
        {
            var key = SecurityService.GenerateEncryptionKey();
            var stamp = ByteString.CopyFrom(key.Stamp);
            var dialog = GetDialog(dialogId);
            var builder = dialog.ToBuilder();
            // The key's Ctime comes from the generated key, so it becomes the newest key for
            // GetEncryptionKey.
            builder.AddKey(new ATEncryptionKey.Builder { Key = key.ToString(), Stamp = stamp, Ctime = CTime.FromDateTime(key.CTime) }.AddEncryptionKeyEnteredMember(UserId));
            if (dialog.HasGroup)
            {
                builder.SetGroup(dialog.Group.ToBuilder().SetEncryptionStamp(stamp).Build());
            }
            else
            {
                builder.SetProfile(dialog.Profile.ToBuilder().SetEncryptionStamp(stamp).Build());
            }
            dialog = builder.Build();
            Storage.DialogRepository.UpdateDialog(dialog);
            // The system message is written before the server request and stays whatever the
            // server answers.
            AddSystemMessage(dialogId, UserId, MessageType.TurnOnEncryption, stamp.ToByteArray(), true);

            var request = new TalkRequest<PBUpdateChatEncryptionRequest>
            {
                Type = PBMessageType.UpdateChatEncryptionRequest,
                Message = new PBUpdateChatEncryptionRequest.Builder
                {
                    DestId = dialog.Did,
                    IsPrivate = !dialog.HasGroup,
                    EncryptionStamp = stamp,
                }.Build()
            };
            var response = await Client.SendMessageAsync<PBUpdateChatEncryptionRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            if (response.HasMessage && !response.HasError)
            {
                
            }
            else
            {
                
            }
            return key;
        }

        /// <summary>
        /// Returns the current key when the chat is already encrypted and isOn is set. A group that
        /// already has a stamp, or a request to switch a group off, changes nothing.
        /// </summary>
        public async Task<EncryptionKey> TurnEncryption(ulong dialogId, bool isOn)
        {
            var dialog = GetDialog(dialogId);
            EncryptionKey key = null;
            // Both operands are evaluated, but the result is the same as with &&.
            if (dialog.IsEncrypted() & isOn)
            {
                key = GetEncryptionKey(dialog);
                return key;
            }
            // A group with a current stamp returns null here, whether isOn is true or false.
            if (dialog.HasGroup && !dialog.Group.EncryptionStamp.IsEmptyOrZero())
            {
                return key;
            }
            var builder = dialog.ToBuilder();
            // The zero stamp means encryption is off, so switching a private chat off sends zero
            // to the server.
            var stamp = ByteStringExtensions.Zero;
            if (dialog.HasGroup)
            {
                if (isOn)
                {
                    key = SecurityService.GenerateEncryptionKey();
                    stamp = ByteString.CopyFrom(key.Stamp);
                    builder.AddKey(new ATEncryptionKey.Builder { Key = key.ToString(), Stamp = stamp, Ctime = CTime.FromDateTime(key.CTime) }.AddEncryptionKeyEnteredMember(UserId));
                    builder.SetGroup(dialog.Group.ToBuilder().SetEncryptionStamp(stamp).Build());
                }
                else
                {
                    return key;
                }
            }
            else
            {
                if (isOn)
                {
                    // An existing private-chat key is reused only if it holds an entered secret;
                    // otherwise a new key is generated.
                    if (dialog.KeyCount > 0)
                    {
                        key = GetEncryptionKey(dialog);
                        // A key without an entered secret is dropped, so a new one is generated
                        // below.
                        if (key.HasKey)
                        {
                            stamp = ByteString.CopyFrom(key.Stamp);
                        }
                        else key = null;
                    }
                    if (key == null)
                    {
                        key = SecurityService.GenerateEncryptionKey();
                        stamp = ByteString.CopyFrom(key.Stamp);
                        builder.AddKey(new ATEncryptionKey.Builder { Key = key.ToString(), Stamp = stamp, Ctime = CTime.FromDateTime(key.CTime) }.AddEncryptionKeyEnteredMember(UserId));
                    }
                    AddSystemMessage(dialogId, UserId, MessageType.TurnOnEncryption, stamp.ToByteArray(), true);
                }
                else
                {
                    // Switching off returns the current key, or null when the dialog has no keys,
                    // and the zero stamp is sent.
                    key = GetEncryptionKey(dialog);
                    AddSystemMessage(dialogId, UserId, MessageType.TurnOffEncryption, null, true);
                }
                // The profile takes the chosen stamp: the key's stamp when switching on, zero when
                // switching off.
                builder.SetProfile(dialog.Profile.ToBuilder().SetEncryptionStamp(stamp).Build());
            }
            dialog = builder.Build();
            // The local change is stored before the request and is kept whatever the server
            // answers.
            Storage.DialogRepository.UpdateDialog(dialog);

            var request = new TalkRequest<PBUpdateChatEncryptionRequest>
            {
                Type = PBMessageType.UpdateChatEncryptionRequest,
                Message = new PBUpdateChatEncryptionRequest.Builder
                {
                    DestId = dialog.Did,
                    IsPrivate = !dialog.HasGroup,
                    EncryptionStamp = stamp,
                }.Build()
            };
            var response = await Client.SendMessageAsync<PBUpdateChatEncryptionRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            if (response.HasMessage && !response.HasError)
            {

            }
            else
            {

            }

            return key;
        }

        /// <summary>
        /// Accepts a typed key if it matches a stamp. The explicit stamp is tried first, then the
        /// chat's current stamp, then placeholder keys from oldest to newest. The first match
        /// stores the secret and reports entry to the server.
        /// </summary>
        public async Task<bool> TryAddEncryptionKey(ulong dialogId, string key, byte[] encryptionStamp = null)
        {
            var isValid = false;
            if (!string.IsNullOrWhiteSpace(key))
            {
                // A key that is blank or fails EncryptionKey's own check returns false without
                // touching the dialog.
                var encKey = new EncryptionKey(key, false);
                if (encKey.IsValid)
                {
                    var dialog = GetDialog(dialogId);
                    var builder = dialog.ToBuilder();
                    var stamp = ByteString.Empty;
                    if (encryptionStamp != null)
                    {
                        // An explicit stamp that does not match falls through to the chat's
                        // current stamp.
                        isValid = SecurityService.IsValidKeyForStamp(encKey, encryptionStamp);
                        if (isValid)
                        {
                            stamp = ByteString.CopyFrom(encryptionStamp);
                        }
                    }
                    if (!isValid)
                    {
                        if (dialog.HasGroup)
                        {
                            stamp = dialog.Group.EncryptionStamp;
                        }
                        else
                        {
                            stamp = dialog.Profile.EncryptionStamp;
                        }
                        // The current stamp may be empty or zero; IsValidKeyForStamp decides
                        // whether it matches.
                        isValid = SecurityService.IsValidKeyForStamp(encKey, stamp.ToByteArray());
                    }
                    if (!isValid)
                    {
                        // Only placeholder keys are tried, oldest first, so the oldest matching
                        // stamp wins.
                        var emptyKeys = dialog.KeyList.Where(k => string.IsNullOrWhiteSpace(k.Key)).OrderBy(k => k.Ctime);
                        foreach (var emptyKey in emptyKeys)
                        {
                            isValid = SecurityService.IsValidKeyForStamp(encKey, emptyKey.Stamp.ToByteArray());
                            if (isValid)
                            {
                                stamp = emptyKey.Stamp;
                                break;
                            }
                        }
                    }
                    if (isValid)
                    {
                        var keyIndex = 0;
                        var matchedKey = default(ATEncryptionKey);
                        // This looks up the stamp that matched in the stored key list; its index
                        // is used for SetKey below.
                        for(; keyIndex < dialog.KeyCount; keyIndex++)
                        {
                            matchedKey = dialog.GetKey(keyIndex);
                            if (matchedKey.Stamp.Equals(stamp))
                                break;
                        }
                        encKey.Stamp = stamp.ToByteArray();
                        // The stored key keeps the Ctime of the key it fills, not the time of
                        // entry.
                        encKey.CTime = CTime.ToDateTime(matchedKey.Ctime);
                        // The matched key gets the secret, and the caller is added to its entered
                        // members.
                        builder.SetKey(keyIndex, matchedKey.ToBuilder().SetKey(encKey.ToString()).AddEncryptionKeyEnteredMember(UserId).Build());
                        dialog = builder.Build();
                        Storage.DialogRepository.UpdateDialog(dialog);
                        var request = new TalkRequest<PBEnterEncryptionKeyRequest>
                        {
                            Type = PBMessageType.EnterChatEncryptionRequest,
                            Message = new PBEnterEncryptionKeyRequest.Builder
                                {
                                    DestId = dialog.Did,
                                    IsPrivate = !dialog.HasGroup,
                                    EncryptionStamp = stamp,
                                }.Build()
                        };
                        // The return value reflects the local match only; the server's answer does
                        // not change it.
                        var response = await Client.SendMessageAsync<PBEnterEncryptionKeyRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
                        if (response.HasMessage && !response.HasError)
                        {
                            
                        }
                        else
                        {
                            
                        }
                    }
                }
            }
            return isValid;
        }
        #endregion
    }
}
