/*
 * Keeps one user's local data behind four storage interfaces: a subclass assigns the settings,
 * device, dialog and image repositories and supplies a message repository for each dialog through
 * CreateMessageRepository. Message calls are routed by dialog id to those per-dialog repositories,
 * which are created on first write. The Blocked, Contacts, Deleted and Hidden user lists live in
 * memory and are written back into the stored ATUserSettings on each update, while LoadData fills
 * them from those settings. Social authorization data, invites and the device id list are read and
 * changed directly in the stored settings through protocol buffer builders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using CyraTor.Data.Repositories;
using CyraTor.Data.Providers.Social;
using CyraTor.Extensions;
using CyraTor.Data.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure;
using CyraTor.Protocol.Application;
// ReSharper disable ForCanBeConvertedToForeach
// ReSharper disable LoopCanBeConvertedToQuery

namespace CyraTor.Data.Providers
{
    /// <summary>
    /// TConfig is only handed through to CreateMessageRepository, so each subclass decides what
    /// configuration its message repositories need.
    /// </summary>
    public abstract class StorageProviderBase<TConfig> : IStorageProvider, IMessageStorage, IUserListStorage, ISocialStorage
    {
        /// <summary>
        /// Backing field for UserId; the setter also pushes the value into DialogRepository.
        /// </summary>
        private ulong _userId;

        /// <summary>
        /// Creates message repository for the dialog
        /// </summary>
        protected abstract IMessageRepository CreateMessageRepository(ulong dialogId, TConfig config = default(TConfig));

        #region Properties

        /// <summary>
        /// Current user id
        /// </summary>
        public ulong UserId
        {
            get { return _userId; }
            set
            {
                _userId = value;
                // DialogRepository must already be assigned when UserId is set, because the setter
                // dereferences it.
                DialogRepository.UserId = _userId;
            }
        }

        /// <summary>
        /// Repository for storing user settings
        /// </summary>
        public ISettingsRepository SettingsRepository { get; protected set; }

        /// <summary>
        /// Repository for storing public keys of users
        /// </summary>
        public IDeviceRepository DeviceRepository { get; protected set; }

        /// <summary>
        /// Repository for storing dialogs
        /// </summary>
        public IDialogRepository DialogRepository { get; protected set; }

        /// <summary>
        /// Repository for storing images
        /// </summary>
        public IImageRepository ImageRepository { get; protected set; }

        /// <summary>
        /// Dictionary with message storages
        /// key = user id, value = message repository
        /// </summary>
        private Dictionary<ulong, IMessageRepository> MessageStorage { get; set; }

        /// <summary>
        /// Holds exactly the four lists added in the constructor; GetUserList and UpdateUserList
        /// index it directly, so any other PBUserListId throws KeyNotFoundException.
        /// </summary>
        private Dictionary<PBUserListId, List<ulong>> UserLists { get; set; }

        #endregion

        /// <summary>
        /// Only the in-memory containers are built here; the repository properties stay null until
        /// a subclass assigns them.
        /// </summary>
        public StorageProviderBase()
        {
            // Initializing storages
            MessageStorage = new Dictionary<ulong, IMessageRepository>();
            // The four lists start empty and stay that way until LoadData or an update call fills
            // them.
            UserLists = new Dictionary<PBUserListId, List<ulong>>();

            // UserLists initialization
            UserLists.Add(PBUserListId.Blocked, new List<ulong>());
            UserLists.Add(PBUserListId.Contacts, new List<ulong>());
            UserLists.Add(PBUserListId.Deleted, new List<ulong>());
            UserLists.Add(PBUserListId.Hidden, new List<ulong>());
        }

        /// <summary>
        /// Message storage initializing
        /// </summary>
        protected void InitializeMessageStorage(TConfig config)
        {
            // Builds one repository per stored dialog, keyed by its Did. Dictionary.Add throws on
            // a key that is already present, so this runs once on an empty MessageStorage, or
            // after ClearMessageStorage.
            foreach (ulong item in DialogRepository.GetDialogList().Select(d => d.Did))
            {
                MessageStorage.Add(item, CreateMessageRepository(item, config));
            }
        }

        #region IStorageProvider methods

        /// <summary>
        /// Load data from repositories
        /// For example init user lists
        /// </summary>
        public void LoadData()
        {
            // When no settings are stored yet, the lists keep whatever they already hold.
            var settings = SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
            if(settings != null)
            {
                // Each UpdateUserList call also saves all four lists back into settings, so
                // loading rewrites the stored settings four times.
                UpdateUserList(PBUserListId.Blocked, settings.BlockedListList);
                UpdateUserList(PBUserListId.Contacts, settings.ContactListList);
                UpdateUserList(PBUserListId.Deleted, settings.DeletedListList);
                UpdateUserList(PBUserListId.Hidden, settings.HiddenListList);
            }
        }

        /// <summary>
        /// Clear data in repositories to null
        /// Parameter completely = true - delete all data
        /// completely = false - take advantage of DeviceId, DeviceKey, 
        /// and other data
        /// </summary>
        public void ClearData(bool completely = false)
        {
            // Message repositories are cleared and dropped first, then the other repositories are
            // cleared.
            ClearMessageStorage();
            DialogRepository.Clear();
            ImageRepository.Clear();
            DeviceRepository.Clear();

            // A complete clear wipes all settings; otherwise only the user part is cleared through
            // ClearUserData, and what that keeps is up to the settings repository.
            if(completely)
            {
                SettingsRepository.Clear();
            }
            else
            {
                SettingsRepository.ClearUserData();
            }
        }
        #endregion

        public PBProfile GetProfile(ulong userId)
        {
            // A zero id or the current user's own id returns the profile stored in settings; any
            // other id is looked up as a contact in the dialog repository.
            if(userId == 0u || UserId == userId)
            {
                return SettingsRepository.GetSettings<PBProfile, PBProfile.Builder>();
            }
            
            return DialogRepository.GetContact(userId);
        }

        public void DeleteDevice(ulong deviceId, bool isCompletely = false)
        {
            if(isCompletely)
            {
                // Device records are keyed by the id's decimal string, so the ulong is converted
                // before lookup.
                var device = DeviceRepository.GetDevice(deviceId.ToString());
                if(device != null)
                {
                    DeviceRepository.DeleteDevice(device);
                }
            }

            var settings = SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
            // The device id is dropped from the settings device list whether or not the device
            // record itself was deleted above.
            if(settings.HasDevices)
            {
                var builder = settings.Devices.ToBuilder();
                if(builder.DeviceList.Contains(deviceId))
                {
                    builder.DeviceList.Remove(deviceId);
                    // When the last id is removed, the Devices field is cleared rather than saved
                    // as an empty list, so HasDevices becomes false.
                    if(builder.DeviceCount > 0)
                    {
                        settings = settings.ToBuilder().SetDevices(builder.Build()).Build();
                    }
                    else
                    {
                        settings = settings.ToBuilder().ClearDevices().Build();
                    }

                    // Settings are saved only when the id was actually present in the list.
                    SettingsRepository.SaveSettings<ATUserSettings, ATUserSettings.Builder>(settings);
                }
            }
        }

        #region IMessageStorage methods

        public void AddMessage(ulong dialogId, ATMessage message)
        {
            // Writing to a dialog with no repository creates one with a default TConfig, unlike
            // InitializeMessageStorage, which passes its config.
            if (EnsureRepositoryExists(dialogId))
            {
                MessageStorage[dialogId].AddMessage(message);
            }
        }

        public void AddMessage(ulong dialogId, IEnumerable<ATMessage> messages)
        {
            if (EnsureRepositoryExists(dialogId))
            {
                MessageStorage[dialogId].AddMessage(messages);
            }
        }

        public ATMessage GetMessage(ulong messageId)
        {
            ATMessage message = null;
            // Without a dialog id, every repository is searched in dictionary order and the first
            // non-null match wins; null means no repository has the message.
            foreach (var storage in MessageStorage.Values)
            {
                message = storage.GetMessage(messageId);
                if (message != null)
                    break;
            }
            return message;
        }

        public ATMessage GetMessage(ulong dialogId, ulong messageId)
        {
            // Reading from an unknown dialog returns null and does not create a repository.
            if (MessageStorage.ContainsKey(dialogId))
            {
                return MessageStorage[dialogId].GetMessage(messageId);
            }
            return null;
        }

        public void UpdateMessage(ulong dialogId, ATMessage message)
        {
            if (EnsureRepositoryExists(dialogId))
            {
                MessageStorage[dialogId].UpdateMessage(message);
            }
        }

        public void DeleteMessage(ulong dialogId, ATMessage message)
        {
            // Deleting from an unknown dialog does nothing.
            if (MessageStorage.ContainsKey(dialogId))
            {
                MessageStorage[dialogId].DeleteMessage(message);
            }
        }

        public IEnumerable<ATMessage> GetMessageList(ulong dialogId)
        {
            // System-created dialogs have no stored messages; a single synthetic message is built
            // for them instead.
            if(dialogId.IsSystemCreated())
            {
                return GetSystemMessages(dialogId);
            }

            // An unknown dialog yields an empty sequence without creating a repository.
            if (MessageStorage.ContainsKey(dialogId))
            {
                return MessageStorage[dialogId].GetMessageList();
            }
            return Enumerable.Empty<ATMessage>();
        }

        /// <summary>
        /// Ensures that a message repository exists for the dialog,
        /// creating it when missing
        /// </summary>
        /// <param name="dialogId">Dialog id</param>
        /// <returns>Always true</returns>
        private bool EnsureRepositoryExists(ulong dialogId)
        {
            // Creates the repository on first use, so callers can index MessageStorage right after
            // this returns.
            if(MessageStorage.ContainsKey(dialogId))
            {
                return true;
            }

            // Create repository for Dialog
            MessageStorage.Add(dialogId, CreateMessageRepository(dialogId));
            
            return true;
        }

        private IEnumerable<ATMessage> GetSystemMessages(ulong dialogId)
        {
            var result = new List<ATMessage>();
            // Mid 0 and System status mark the synthetic entry that GetMessageList returns for
            // system-created dialogs.
            var builder = new ATMessage.Builder
            {
                Mid = 0,
                Status = ATMessage.Types.ATMessageStatus.System,
            };
            var content = new PBMessageContent.Builder();
            // The content text is the name of the matching MessageType value; for a dialog id
            // matched by no case the text stays unset.
            switch(dialogId)
            {
                case ATDialogExtensions.GroupDialog:
                    content.Text = MessageType.CreateDialog.ToString();
                    break;
                case 902:
                    content.Text = MessageType.CreateBroadcast.ToString();
                    break;
                case 903:
                    content.Text = MessageType.CreateEncryptedDialog.ToString();
                    break;
            }

            // Author and destination are both the dialog id, and the content is serialized into
            // bytes, so each call builds a fresh message stamped with the current time.
            builder.SetMessage(
                new PBMessage.Builder
                {
                    Mid = builder.Mid,
                    AuthorId = dialogId,
                    DestId = dialogId,
                    IsPrivate = false,
                    Content = ByteString.CopyFrom(content.Build().ToByteArray()),
                    EncryptionStamp = ByteStringExtensions.Zero,
                    Ctime = CTime.CTNow
                });

            result.Add(builder.Build());
            return result;
        }

        public void ClearMessageStorage()
        {
            // Each repository's contents are cleared before the entries are dropped, so later
            // writes recreate repositories through EnsureRepositoryExists.
            foreach (var storage in MessageStorage.Values)
            {
                storage.Clear();
            }
            MessageStorage.Clear();
        }

        public void ClearMessageRepository(ulong dialogId)
        {
            // Unlike ClearMessageStorage, the emptied repository stays registered for the dialog.
            if (MessageStorage.ContainsKey(dialogId))
            {
                MessageStorage[dialogId].Clear();
            }
        }

        #endregion

        #region IUserListStorage impleemntation

        public List<ulong> GetUserList(PBUserListId listId)
        {
            // Returns the live list object, so changes made to it alter memory but are not saved
            // to settings.
            return UserLists[listId];
        }

        public UserListUpdatedEventArgs AddUserToList(PBUserListId listId, ulong userId, Guid senderId = default(Guid))
        {
            // A copy is taken because UpdateUserList clears the stored list before adding the new
            // contents; passing the stored list itself would leave it empty.
            var list = GetUserList(listId).ToList();
            // An id already in the list is not added twice, yet the list is still saved again.
            if(!list.Contains(userId))
            {
                list.Add(userId);
            }
            
            return UpdateUserList(listId, list, senderId);
        }

        public UserListUpdatedEventArgs UpdateUserList(PBUserListId listId, IList<ulong> list, Guid senderId = default(Guid))
        {
            // The stored List instance is refilled in place, so references earlier returned by
            // GetUserList see the new contents.
            UserLists[listId].Clear();
            UserLists[listId].AddRange(list);

            if(listId == PBUserListId.Contacts || listId == PBUserListId.Deleted)
            {
                // Contacts and Deleted exclude each other: ids in the new list are removed from
                // the opposite list. For example, setting Contacts to [5, 7] while Deleted holds
                // [7, 9] leaves Deleted as [9].
                var oppositeId = listId == PBUserListId.Contacts ? PBUserListId.Deleted : PBUserListId.Contacts;
                var removeList = UserLists[oppositeId].Intersect(UserLists[listId]).ToList();
                if(removeList.Count > 0)
                {
                    // Except also drops repeated ids, and the opposite list is replaced by a new
                    // List instance, so references obtained earlier keep the old contents.
                    UserLists[oppositeId] = UserLists[oppositeId].Except(removeList).ToList();
                }
            }
            
            // All four persisted lists are rewritten from memory on every call, so one update
            // also saves a Contacts/Deleted change made by the step above.
            var builder = SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>().ToBuilder();
            // Each list field is cleared before being refilled so the stored lists match memory
            // exactly rather than gaining repeated ids.
            builder.ClearBlockedList();
            builder.AddRangeBlockedList(UserLists[PBUserListId.Blocked]);
            builder.ClearDeletedList();
            builder.AddRangeDeletedList(UserLists[PBUserListId.Deleted]);
            builder.ClearContactList();
            builder.AddRangeContactList(UserLists[PBUserListId.Contacts]);
            builder.ClearHiddenList();
            builder.AddRangeHiddenList(UserLists[PBUserListId.Hidden]);

            SettingsRepository.SaveSettings<ATUserSettings, ATUserSettings.Builder>(builder.Build());

            var result = new UserListUpdatedEventArgs
            {
                SenderId = senderId,
                ListId = listId,
            };
            // Blocked reports the stored list, Deleted and Contacts report the list passed in, and
            // Hidden leaves List unset.
            switch (listId)
            {
                case PBUserListId.Blocked:
                    result.List = UserLists[listId];
                    break;
                case PBUserListId.Deleted:
                    result.List = list;
                    break;
                case PBUserListId.Contacts:
                    result.List = list;
                    break;
            }
            
            return result;
        }

        public UserListUpdatedEventArgs DeleteUserFromList(PBUserListId listId, ulong userId, Guid senderId = default(Guid))
        {
            var list = GetUserList(listId).ToList();
            // Only the Blocked list has the user removed; for any other list id the unchanged copy
            // is saved and reported.
            if(listId == PBUserListId.Blocked)
            {
                list.Remove(userId);
            }

            return UpdateUserList(listId, list, senderId);
        }

        #endregion

        #region ISocialStorage implementation

        public string GetSocialAuthorizationData(ContactTypes type)
        {
            var settings = SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
            if(settings.HasAuthorizedContacts)
            {
                for(int i = 0; i < settings.AuthorizedContacts.ContactCount; i++)
                {
                    // ContactTypes and PBContactType are matched by their integer values, and the
                    // first matching entry is used.
                    if((int)settings.AuthorizedContacts.ContactList[i].Type == (int)type)
                    {
                        return settings.AuthorizedContacts.ContactList[i].Data;
                    }
                }
            }

            // An empty string means no authorization data is stored for this type.
            return string.Empty;
        }

        public void SetSocialAuthorizationData(ContactTypes type, string data)
        {
            var settings = SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
            // Stays -1 when there are no authorized contacts or none matches the type, which
            // decides below whether to append a new entry.
            int index = -1;
            var builder = new ATContactDataList.Builder();
            
            if(settings.HasAuthorizedContacts)
            {
                for (int i = 0; i < settings.AuthorizedContacts.ContactCount; i++)
                {
                    if ((int)settings.AuthorizedContacts.ContactList[i].Type == (int)type)
                    {
                        index = i;
                        break;
                    }
                }

                // Starting from the stored list keeps every other contact; without stored contacts
                // the empty builder made above is used.
                builder = settings.AuthorizedContacts.ToBuilder();
                if (index > -1)
                {
                    // Only Data is replaced, so other fields of the existing entry are kept.
                    builder.ContactList[index] = builder.ContactList[index].ToBuilder()
                        .SetData(data)
                        .Build();
                }
            }
            
            // A type with no entry gets a new one appended, so each type has at most one entry
            // from this method.
            if(index == -1)
            {
                builder.AddContact(new ATContactData.Builder
                {
                    Type = (PBContactType)type,
                    Data = data,
                }.Build());
            }

            settings = settings.ToBuilder()
                .SetAuthorizedContacts(builder.Build())
                .Build();
            SettingsRepository.SaveSettings<ATUserSettings, ATUserSettings.Builder>(settings);
        }

        public void DeleteSocialAuthorizationData(ContactTypes type)
        {
            var settings = SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
            if (settings.HasAuthorizedContacts)
            {
                // Only the first entry of the given type is removed.
                int index = -1;
                for (int i = 0; i < settings.AuthorizedContacts.ContactCount; i++)
                {
                    if ((int)settings.AuthorizedContacts.ContactList[i].Type == (int)type)
                    {
                        index = i;
                        break;
                    }
                }
                if(index > -1)
                {
                    var contactsBuilder = settings.AuthorizedContacts.ToBuilder();
                    contactsBuilder.ContactList.RemoveAt(index);
                    settings = settings.ToBuilder().SetAuthorizedContacts(contactsBuilder.Build()).Build();
                    // Removing a type's authorization also drops every invite of that type; if
                    // none remain, the Invites field is cleared instead of saved empty.
                    if (settings.HasInvites)
                    {
                        var invites = settings.Invites.InviteList.Where(i => i.Type != (PBContactType)type).ToList();
                        if (invites.Count > 0)
                        {
                            var inviteBuilder = new ATInviteList.Builder();
                            inviteBuilder.AddRangeInvite(invites);
                            settings = settings.ToBuilder().SetInvites(inviteBuilder).Build();
                        }
                        else
                        {
                            settings = settings.ToBuilder().ClearInvites().Build();
                        }
                    }
                    // Nothing is saved when no entry of the type was found.
                    SettingsRepository.SaveSettings<ATUserSettings, ATUserSettings.Builder>(settings);
                }
            }
        }

        public void SetInviteData(ContactTypes type, string contact)
        {
            var settings = SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
            var builder = settings.ToBuilder();

            // Each call appends a new invite stamped with the current time; repeated contacts are
            // not merged.
            var item = new ATInvite.Builder
            {
                Type = (PBContactType)type,
                Contact = contact,
                Ctime = CTime.CTNow
            };
            // A missing invite list is created with this invite as its first entry.
            if (builder.HasInvites)
            {
                builder.SetInvites(settings.Invites.ToBuilder().AddInvite(item));
            }
            else
            {
                var inviteBuilder = new ATInviteList.Builder();
                inviteBuilder.AddInvite(item);
                builder.SetInvites(inviteBuilder);
            }
            SettingsRepository.SaveSettings<ATUserSettings, ATUserSettings.Builder>(builder.Build());
        }

        #endregion
    }
}
