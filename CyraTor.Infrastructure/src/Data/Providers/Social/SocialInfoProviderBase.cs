/*
 * Manages one social network connection per derived class, selected by the Type property. It
 * stores that network's authorization data as a JSON string dictionary, and sends invites that
 * each derived class delivers in its own way. GetAuthorizationDataAsync either returns stored,
 * unexpired data at once or subscribes to browser postbacks and waits on the shared tcs field.
 * ProcessBrowserUriPostbackEvent later completes tcs, either through CompleteAuthorization on
 * success or directly with an error. Invites are skipped when the same contact was invited less
 * than 24 hours ago.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyraTor.Infrastructure;
using Newtonsoft.Json;
using CommonServiceLocator;
using Prism.Events;
using CyraTor.Infrastructure.Events;
using CyraTor.Data.Entities;
using CyraTor.Protocol.Application;
using AutoMapper;

namespace CyraTor.Data.Providers.Social
{
    public abstract class SocialInfoProviderBase : ISocialInfoProvider
    {
        #region Variable
        /// <summary>
        /// Shared by GetAuthorizationDataAsync and the postback handler: the first awaits it, the
        /// second completes it. It is replaced on each GetAuthorizationDataAsync call, so a
        /// postback completes whichever request started most recently.
        /// </summary>
        TaskCompletionSource<ExecutionResult<string>> tcs =
            new TaskCompletionSource<ExecutionResult<string>>();
        #endregion

        #region Protected variable

        protected const string ACCESS_TOKEN = "#access_token";
        protected const string CODE = "code";

        #endregion

        #region Protected properties

        /// <summary>
        /// Implemented by each derived class to report its own authorization state.
        /// </summary>
        protected abstract bool IsAuthorized { get; }

        /// <summary>
        /// The network's user id; DeauthorizeAsync resets it to an empty string.
        /// </summary>
        protected string UserId { get; set; }

        /// <summary>
        /// The network this provider serves. Authorization data, invites and events all use this
        /// value rather than the methods' optional type arguments.
        /// </summary>
        protected ContactTypes Type { get; set; }

        protected IMapper ContactMapper { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when there is no stored data, or when it lacks a "token" or an "expire"
        /// key. Otherwise it returns whether the stored expiry, decoded with DateTime.FromBinary,
        /// is still later than the local time.
        /// </summary>
        public bool? IsConnected(ContactTypes type = ContactTypes.Id)
        {
            bool? result = null;
            var storage = ServiceLocator.Current.GetInstance<IStorageProvider>();
            string data = storage.GetSocialAuthorizationData(Type);
            if (!string.IsNullOrWhiteSpace(data))
            {
                Dictionary<string, string> authData =
                    JsonConvert.DeserializeObject<Dictionary<string, string>>(data);
                if (authData.ContainsKey("token"))
                {
                    if (authData.ContainsKey("expire"))
                    {
                        long time = Convert.ToInt64(authData["expire"]);
                        DateTime expire = DateTime.FromBinary(time);
                        result = expire > DateTime.Now;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true without sending anything if IsInvited finds a recent invite for this
        /// contact. Otherwise it stamps the request with Type and UserId, fetches invite data and
        /// lets the derived class send it.
        /// </summary>
        public async Task<bool> InviteContactAsync(ATInviteRequest request, 
            ContactTypes type = ContactTypes.Id)
        {
            var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
            bool result = IsInvited(actionCenter, request.ContactId);
            if (!result)
            {
                request.Type = Type;
                request.SenderId = UserId;
                var dataResult = await GetInviteDataAsync(actionCenter, request);
                if (dataResult.HasResult)
                {
                    result = await SendInviteAsync(dataResult.Result);
                    // A successful Facebook invite is neither recorded in storage nor announced
                    // through InviteSendEvent. Every other type records the contact, and that
                    // record is what IsInvited later checks.
                    if (result && Type != ContactTypes.Facebook)
                    {
                        actionCenter.Storage.SetInviteData(Type, request.ContactId);

                        actionCenter.EventAggregator
                            .GetEvent<InviteSendEvent>().Publish(
                                new InviteSendEventArgs() 
                                { 
                                    ContactSource = Type,
                                    ContactId = request.ContactId
                                });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sends only the ContactId of each contact, in list order, to the action center under this
        /// provider's Type.
        /// </summary>
        protected virtual async Task<ExecutionResult> SendAddressBookAsync(IList<SocialContact> contacts)
        {
            var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
            var addressBook = contacts.Select(c => c.ContactId).ToList();
            return await actionCenter.SendAddressBookAsync(Type, addressBook);
        }

        /// <summary>
        /// Clears UserId and publishes the disconnect event synchronously, then returns an already
        /// completed, empty ExecutionResult. Stored authorization data is not deleted here.
        /// </summary>
        public virtual Task<ExecutionResult> DeauthorizeAsync(ContactTypes type = ContactTypes.Id)
        {
            UserId = string.Empty;
            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            eventAggregator.GetEvent<SocialSourceDisconnectedEvent>()
                .Publish(Type);

            return TaskExt.FromResult(new ExecutionResult());
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns true only when an "expire" key exists and its time has passed. In that case it
        /// also deletes the stored data, which is what lets the recursive call in
        /// GetAuthorizationDataAsync fall through to the browser flow. Data without "expire" never
        /// counts as expired.
        /// </summary>
        private bool IsAuthorizationDataExpired(string data, IStorageProvider storage)
        {
            Dictionary<string, string> authData =
                    JsonConvert.DeserializeObject<Dictionary<string, string>>(data);
            if (authData.ContainsKey("expire"))
            {
                long time = Convert.ToInt64(authData["expire"]);
                DateTime expire = DateTime.FromBinary(time);
                if (expire < DateTime.Now)
                {
                    storage.DeleteSocialAuthorizationData(Type);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// When stored data is absent, the handler is subscribed before the browser is opened so
        /// that a postback cannot arrive unobserved. The returned task then completes only when
        /// ProcessBrowserUriPostbackEvent sets tcs.
        /// </summary>
        protected async Task<ExecutionResult<string>> GetAuthorizationDataAsync()
        {
            var storage = ServiceLocator.Current.GetInstance<IStorageProvider>();
            string data = storage.GetSocialAuthorizationData(Type);
            tcs = new TaskCompletionSource<ExecutionResult<string>>();
            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            if (string.IsNullOrWhiteSpace(data))
            {
                eventAggregator.GetEvent<BrowserUriPostbackEvent>()
                .Subscribe(ProcessBrowserUriPostbackEvent, ThreadOption.BackgroundThread);
                // For Google only the subscription is made here; the authorize URL from the
                // derived class is opened only for the other types.
                if (Type != ContactTypes.Google)
                {
                    eventAggregator.GetEvent<OpenBrowserUriEvent>().Publish(new OpenBrowserUriEventArgs()
                    {
                        DocumentType = (DocumentTypes)Enum.Parse(typeof(ContactTypes), Type.ToString()),
                        Uri = GetAuthorizeUrl()
                    });
                }
            }
            else
            {
                // Expired data has just been deleted, so the recursive call sees empty storage and
                // starts a fresh browser authorization with a new tcs.
                if (IsAuthorizationDataExpired(data, storage))
                {
                    return await GetAuthorizationDataAsync();
                }

                eventAggregator.GetEvent<SocialSourceConnectedEvent>().Publish(Type);
                ExecutionResult<string> result = new ExecutionResult<string>();
                result.Result = data;
                // The task is completed before it is awaited below, so stored data returns without
                // waiting on any event.
                tcs.SetResult(result);
            }

            return await tcs.Task;
        }

        /// <summary>
        /// Runs on a background thread for each BrowserUriPostbackEvent while subscribed. Being
        /// async void, the caller only observes its outcome through tcs.
        /// </summary>
        private async void ProcessBrowserUriPostbackEvent(BrowserUriPostbackEventArgs args)
        {
            ErrorTypes error = ErrorTypes.None;
            // A postback whose Uri equals this fixed string is treated as a user cancel and skips
            // parsing entirely.
            if (args.Uri.Equals("http:\\\\social.com\\empty"))
            {
                error = ErrorTypes.Canceled;
            }

            if (error == ErrorTypes.None)
            {
                var dataResult = GetAuthorizationData(args);
                if (dataResult.HasResult)
                {
                    var actionCenter = ServiceLocator.Current
                        .GetInstance<ActionCenter>();
                    PBProfile profile = actionCenter.Storage.SettingsRepository
                        .GetSettings<PBProfile, PBProfile.Builder>();
                    PBAuthorizedContact contact = profile.Contacts.ContactList
                                .Where(c => c.Type == (uint)Type)
                                .FirstOrDefault();
                    // If the stored profile already has a contact of this Type, the network is
                    // already linked on the server side, so the new data is simply saved and
                    // returned.
                    if (contact != null)
                    {
                        CompleteAuthorization(actionCenter, dataResult.Result);
                    }
                    else
                    {
                        ConfirmContactRequest request = 
                            new ConfirmContactRequest()
                            {
                                Type = (PBContactType)Type,
                                Contact = string.Empty,
                            };
                        ExecutionResult<PBAuthorizedContact> result = null;
                        // Each network places its credentials in different request fields.
                        // Facebook and Google send the token as Pin; Twitter sends the token as
                        // Contact and the secret as Pin; Vk sends the id as Contact and the token
                        // as Pin. Any other Type throws NotImplementedException.
                        switch (Type)
                        {
                            case ContactTypes.Facebook:
                            case ContactTypes.Google:
                                request.Pin = dataResult.Result["token"];
                                result = await actionCenter
                                    .AddExternalContactAsync(request);
                                break;
                            case ContactTypes.Twitter:
                                request.Contact = dataResult.Result["token"];
                                request.Pin = dataResult.Result["secret"];
                                result = await actionCenter
                                    .AddExternalContactAsync(request);
                                break;
                            case ContactTypes.Vk:
                                request.Contact = dataResult.Result["id"];
                                request.Pin = dataResult.Result["token"];
                                result = await actionCenter
                                    .AddExternalContactAsync(request);
                                break;
                            default:
                                throw new NotImplementedException();
                        }

                        if (result != null)
                        {
                            if (result.HasResult)
                            {
                                // Vk data already carries "id", and Dictionary.Add would throw on
                                // that duplicate key. The other networks take their id from the
                                // contact the server returned.
                                if (Type != ContactTypes.Vk)
                                {
                                    dataResult.Result.Add("id", result.Result.Contact);
                                }

                                // The contact is saved to the profile before completing, so the
                                // next postback for this Type takes the already-linked branch.
                                SaveContact(actionCenter, profile, result.Result.Contact);
                                CompleteAuthorization(actionCenter, dataResult.Result);
                            }
                            else
                            {
                                error = result.Error;
                            }
                        }
                    }
                }
            }

            if (error != ErrorTypes.None)
            {
                IEventAggregator eventAggregator = ServiceLocator.Current
                    .GetInstance<IEventAggregator>();
                // ContactExists is the only error that also signals the postback as handled, with
                // true. A successful completion signals it with false.
                if (error == ErrorTypes.ContactExists)
                {
                    eventAggregator.GetEvent<BrowserUriPostbackHandledEvent>()
                        .Publish(true);
                }

                // Unsubscribing before completing tcs stops later postbacks from reaching a
                // request that has already finished.
                eventAggregator.GetEvent<BrowserUriPostbackEvent>()
                    .Unsubscribe(ProcessBrowserUriPostbackEvent);
                ExecutionResult<string> result = new ExecutionResult<string>();
                result.Error = error;
                tcs.SetResult(result);
            }
        }

        /// <summary>
        /// Stops listening, announces the connection, then persists the data as JSON under Type and
        /// completes tcs with that same JSON string. tcs must not already be completed here.
        /// </summary>
        private void CompleteAuthorization(ActionCenter actionCenter, 
            Dictionary<string, string> dataResult)
        {
            actionCenter.EventAggregator.GetEvent<BrowserUriPostbackEvent>()
                .Unsubscribe(ProcessBrowserUriPostbackEvent);
            actionCenter.EventAggregator.GetEvent<BrowserUriPostbackHandledEvent>()
                .Publish(false);
            actionCenter.EventAggregator.GetEvent<SocialSourceConnectedEvent>()
                .Publish(Type);
            string data = JsonConvert.SerializeObject(dataResult);
            actionCenter.Storage.SetSocialAuthorizationData(Type, data);
            ExecutionResult<string> result = new ExecutionResult<string>();
            result.Result = data;
            tcs.SetResult(result);
        }

        /// <summary>
        /// When "id" is missing, it checks that the network profile's ContactId matches the contact
        /// of this Type stored in the user profile. On a match the id is added to authData and
        /// persisted; on a mismatch the stored authorization is deleted and InvalidExternalContact
        /// is returned. If the profile has no contact of this Type, the result is returned with
        /// neither Result nor Error set.
        /// </summary>
        protected async Task<ExecutionResult<string>> GetAuthorizedIdAsync(
            Dictionary<string, string> authData)
        {
            ExecutionResult<string> result = new ExecutionResult<string>();
            if (!authData.ContainsKey("id"))
            {
                var profileResult = await GetProfileAsync(ContactTypes.Id);
                if (profileResult.HasResult)
                {
                    var storage = ServiceLocator.Current.GetInstance<IStorageProvider>();
                    PBProfile profile = storage.SettingsRepository
                        .GetSettings<PBProfile, PBProfile.Builder>();
                    PBAuthorizedContact contact = profile.Contacts.ContactList
                                .Where(c => c.Type == (uint)Type)
                                .FirstOrDefault();
                    if (contact != null)
                    {
                        if (contact.Contact == profileResult.Result.ContactId)
                        {
                            authData.Add("id", profileResult.Result.ContactId);
                            string data = JsonConvert.SerializeObject(authData);
                            storage.SetSocialAuthorizationData(Type, data);
                            result.Result = profileResult.Result.ContactId;
                        }
                        else
                        {
                            storage.DeleteSocialAuthorizationData(Type);
                            result.Error = ErrorTypes.InvalidExternalContact;
                        }
                    }
                }
                else
                {
                    result.Error = profileResult.Error;
                }
            }
            else
            {
                result.Result = authData["id"];
            }

            return result;
        }

        /// <summary>
        /// The profile objects are built through builders, so a new profile with the contact
        /// appended is built and saved in place of the old one.
        /// </summary>
        private void SaveContact(ActionCenter actionCenter, PBProfile profile, string contact)
        {
            PBUserContacts.Builder builder = profile.Contacts.ToBuilder();
            builder.AddContact(new PBAuthorizedContact.Builder()
            {
                Type = (uint)Type,
                Contact = contact
            }.Build());
            PBProfile newProfile = profile.ToBuilder()
                .SetContacts(builder.Build()).Build();
            actionCenter.Storage.SettingsRepository
                .SaveSettings<PBProfile, PBProfile.Builder>(newProfile);
        }

        /// <summary>
        /// Facebook uses a multiple-invite URL; every other type gets invite text specific to the
        /// request.
        /// </summary>
        private async Task<ExecutionResult<ATInviteResponse>> GetInviteDataAsync(ActionCenter actionCenter, ATInviteRequest request)
        {
            if (Type == ContactTypes.Facebook)
            {
                return await actionCenter.GetMultipleInviteUrl();
            }

            return await actionCenter.GetInviteText(request);
        }

        /// <summary>
        /// Looks for an invite of the same Type and contact and compares its Ctime with the local
        /// time. For example, an invite created 23 hours ago returns true and blocks resending,
        /// while one created 25 hours ago returns false. Settings without invites also return
        /// false.
        /// </summary>
        private bool IsInvited(ActionCenter actionCenter, string contact)
        {
            ATUserSettings userSettings = actionCenter.Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
            if (userSettings.HasInvites)
            {
                ATInvite invite = userSettings.Invites.InviteList
                    .Where(i => (int)i.Type == (int)Type && i.Contact == contact)
                    .FirstOrDefault();
                if (invite != null)
                {
                    return (DateTime.Now - CTime.ToDateTime(invite.Ctime)).TotalHours < 24;
                }
            }

            return false;
        }
        #endregion

        #region Abstract methods

        /// <summary>
        /// Supplies the URL opened in the browser for every type except Google.
        /// </summary>
        protected abstract string GetAuthorizeUrl();

        protected abstract Task<bool> SendInviteAsync(ATInviteResponse response);

        /// <summary>
        /// Parses a browser postback into the credential dictionary. The keys read by the postback
        /// handler are "token", "secret" and "id", depending on Type.
        /// </summary>
        protected abstract ExecutionResult<Dictionary<string, string>> GetAuthorizationData(
            BrowserUriPostbackEventArgs args);

        public abstract Task<ExecutionResult<string>> AuthorizeAsync(
            ContactTypes type = ContactTypes.Id);

        public abstract Task<ExecutionResult<SocialContact>> GetProfileAsync(
            ContactTypes type = ContactTypes.Id);

        public abstract Task<ExecutionResult<IList<SocialContact>>> GetContactsAsync(
            ContactTypes type = ContactTypes.Id);
        #endregion
    }
}
