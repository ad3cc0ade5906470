// Stand-in for the messaging server: answers every request type the client sends, from the in-memory
// state, and queues the notifications the change causes for the other side's devices.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyraTor.Extensions;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using Google.ProtocolBuffers;

namespace CyraTor.Server
{
    /// <summary>
    /// Answers each client request from the shared ServerState and queues the notifications that
    /// the change causes through _state.Notify. HandleAsync parses the request type: a pull runs on
    /// the thread pool and waits on the _state.Sync monitor until a notification newer than the
    /// device's cursor appears, the connection closes, or PullTimeoutMilliseconds passes. Every
    /// other request runs under that same lock, and its response is stored per device by request id
    /// so that a later ReconcileRequest can hand it back. Only config, PIN, authorize, connect and
    /// ping requests are served before Connect sets _connection.Device, from which User is looked
    /// up. Every reply carries the Id of the request kept in _request.
    /// </summary>
    internal class TalkHandlers
    {
        /// <summary>How long a pull waits for a notification before it answers empty.</summary>
        public static int PullTimeoutMilliseconds = 20000;

        private readonly ServerState _state;
        private readonly ITalkSession _connection;
        private PBBaseMessage _request;

        public TalkHandlers(ServerState state, ITalkSession connection)
        {
            _state = state;
            _connection = connection;
        }

        private Device Device
        {
            get { return _connection.Device; }
        }

        private User User
        {
            get { return _connection.Device == null ? null : _state.FindUser(_connection.Device.Uid); }
        }

        public async Task<PBBaseMessage> HandleAsync(PBBaseMessage request)
        {
            _request = request;
            var type = (PBMessageType)request.Type;
            PBBaseMessage response;
            try
            {
                if (type == PBMessageType.PullNotificationsRequest)
                {
                    response = await Task.Run(() => Pull(PBPullNotificationsRequest.ParseFrom(request.Message)));
                }
                else
                {
                    lock (_state.Sync)
                    {
                        response = Handle(type, request.Message);
                        if (Device != null)
                        {
                            Device.Responses[request.Id] = response;
                        }
                    }
                }
            }
            catch (InvalidProtocolBufferException)
            {
                response = Error(ErrorTypes.InvalidRequest);
            }
            return response;
        }

        private PBBaseMessage Handle(PBMessageType type, ByteString body)
        {
            switch (type)
            {
                case PBMessageType.GetConfigRequest:
                    return Reply(PBMessageType.GetConfigResponse, PBGetConfigResponse.CreateBuilder().SetConfig(Config()).Build());
                case PBMessageType.GetPinToAuthorizeRequest:
                    return GetPinToAuthorize(PBGetPinToAuthorizeRequest.ParseFrom(body));
                case PBMessageType.AuthorizeRequest:
                    return Authorize(PBAuthorizeRequest.ParseFrom(body));
                case PBMessageType.ConnectRequest:
                    return Connect(PBConnectRequest.ParseFrom(body));
                case PBMessageType.PingRequest:
                    return Ok();
            }

            if (User == null)
            {
                return Error(ErrorTypes.WrongAuthorizationState);
            }

            switch (type)
            {
                case PBMessageType.ConnectAcknowledgementRequest:
                    return Ok();
                case PBMessageType.GetUploadTokenRequest:
                    {
                        var tokenId = Guid.NewGuid().ToString("N");
                        var secret = Guid.NewGuid().ToByteArray().Concat(Guid.NewGuid().ToByteArray()).ToArray();
                        _state.UploadTokens[tokenId] = secret;
                        return Reply(PBMessageType.GetUploadTokenResponse, PBGetUploadTokenResponse.CreateBuilder()
                            .SetTokenId(tokenId).SetTokenSecret(ByteString.CopyFrom(secret)).Build());
                    }
                case PBMessageType.ReconcileRequest:
                    {
                        var reconcile = PBReconcileRequest.ParseFrom(body);
                        var builder = PBReconcileResponse.CreateBuilder();
                        foreach (var id in reconcile.MessageIdList)
                        {
                            PBBaseMessage stored;
                            if (Device.Responses.TryGetValue(id, out stored))
                            {
                                builder.AddMessages(stored);
                            }
                        }
                        return Reply(PBMessageType.ReconcileResponse, builder.Build());
                    }
                case PBMessageType.GetUserProfileRequest:
                    {
                        var builder = PBGetUserProfileResponse.CreateBuilder();
                        foreach (var uid in PBGetUserProfileRequest.ParseFrom(body).UidList)
                        {
                            var user = _state.FindUser(uid);
                            if (user != null)
                            {
                                builder.AddUser(_state.Profile(user, User.Uid));
                            }
                            else
                            {
                                builder.AddNotFoundUid(uid);
                            }
                        }
                        return Reply(PBMessageType.GetUserProfileResponse, builder.Build());
                    }
                case PBMessageType.SearchUserRequest:
                    {
                        var digits = Digits(PBSearchUserRequest.ParseFrom(body).PublicId);
                        var user = _state.Users.Values.FirstOrDefault(u => !u.IsDeleted && Digits(u.PublicId) == digits);
                        return user == null ? Error(ErrorTypes.UserNotFound)
                            : Reply(PBMessageType.SearchUserResponse, PBSearchUserResponse.CreateBuilder().SetUser(_state.Profile(user, User.Uid)).Build());
                    }
                case PBMessageType.GetUserListRequest:
                    return Reply(PBMessageType.GetUserListResponse, PBGetUserListResponse.CreateBuilder()
                        .AddRangeUid(User.List((PBUserListId)PBGetUserListRequest.ParseFrom(body).Lid)).Build());
                case PBMessageType.AddUserToListRequest:
                    return AddUserToList(PBAddUserToListRequest.ParseFrom(body));
                case PBMessageType.DeleteUserFromListRequest:
                    {
                        var request = PBDeleteUserFromListRequest.ParseFrom(body);
                        User.List((PBUserListId)request.Lid).Remove(request.Uid);
                        NotifyOwnDevices(PBMessageType.UserListUpdatedNotify, PBUserListUpdatedNotify.CreateBuilder()
                            .AddRangeUid(User.List((PBUserListId)request.Lid)).SetLid(request.Lid).SetSource((uint)PBUserListUpdatedNotify.Types.Source.OWN_ACTION).Build());
                        return Ok();
                    }
                case PBMessageType.SendAddressBookRequest:
                    return SendAddressBook(PBSendAddressBookRequest.ParseFrom(body));
                case PBMessageType.SetUserStatusRequest:
                    {
                        var text = PBSetUserStatusRequest.ParseFrom(body).Text;
                        User.Status = text;
                        User.StatusDate = CTime.CTNow;
                        ProfileChanged();
                        return Reply(PBMessageType.SetUserStatusResponse, PBSetUserStatusResponse.CreateBuilder().SetText(text).Build());
                    }
                case PBMessageType.SetUserNameRequest:
                    {
                        var fullName = PBSetUserNameRequest.ParseFrom(body).FullName;
                        User.FullName = fullName;
                        ProfileChanged();
                        return Reply(PBMessageType.SetUserNameResponse, PBSetUserNameResponse.CreateBuilder().SetFullName(fullName).Build());
                    }
                case PBMessageType.SetUserAvatarRequest:
                    User.Avatar = PBSetUserAvatarRequest.ParseFrom(body).Avatar;
                    ProfileChanged();
                    return Ok();
                case PBMessageType.SetFriendNameRequest:
                    {
                        var request = PBSetFriendNameRequest.ParseFrom(body);
                        if (request.HasFullName)
                        {
                            User.FriendNames[request.Uid] = request.FullName;
                        }
                        else
                        {
                            User.FriendNames.Remove(request.Uid);
                        }
                        return Ok();
                    }
                case PBMessageType.SetFriendAvatarRequest:
                    {
                        var request = PBSetFriendAvatarRequest.ParseFrom(body);
                        if (request.HasAvatar)
                        {
                            User.FriendAvatars[request.Uid] = request.Avatar;
                        }
                        else
                        {
                            User.FriendAvatars.Remove(request.Uid);
                        }
                        return Ok();
                    }
                case PBMessageType.DeleteUserRequest:
                    {
                        var user = User;
                        user.IsDeleted = true;
                        foreach (var other in _state.Users.Values.Where(u => !u.IsDeleted && u.List(PBUserListId.Contacts).Contains(user.Uid)))
                        {
                            _state.Notify(other.Uid, PBMessageType.UserDeletedNotify, PBUserDeletedNotify.CreateBuilder().SetUid(user.Uid).Build());
                        }
                        foreach (var device in _state.Devices.Values.Where(d => d.Uid == user.Uid).ToList())
                        {
                            _state.Devices.Remove(device.DeviceId);
                        }
                        return Ok();
                    }
                case PBMessageType.GetPinToConfirmContactRequest:
                    {
                        var request = PBGetPinToConfirmContactRequest.ParseFrom(body);
                        _state.NewPin(request.Type + ":" + request.Contact);
                        return Reply(PBMessageType.GetPinToConfirmContactResponse, PBGetPinToConfirmContactResponse.CreateBuilder()
                            .SetBanInfo(BanInfo()).Build());
                    }
                case PBMessageType.AddConfirmedContactRequest:
                    {
                        var request = PBAddConfirmedContactRequest.ParseFrom(body);
                        var refused = CheckPin(request.Type + ":" + request.Contact, request.Pin);
                        if (refused != null)
                        {
                            return refused;
                        }
                        if (_state.Users.Values.Any(u => !u.IsDeleted && u.Contacts.Any(c => c.Type == request.Type && c.Contact == request.Contact)))
                        {
                            return Error(ErrorTypes.ContactExists);
                        }
                        User.Contacts.Add(PBAuthorizedContact.CreateBuilder().SetType(request.Type).SetContact(request.Contact).Build());
                        ProfileChanged();
                        return Ok();
                    }
                case PBMessageType.AddExternalContactRequest:
                    // No social network can be reached to check the sign-in.
                    return Error(ErrorTypes.InvalidExternalContact);
                case PBMessageType.DeleteContactRequest:
                    {
                        var request = PBDeleteContactRequest.ParseFrom(body);
                        var contact = User.Contacts.FirstOrDefault(c => c.Type == request.Type && c.Contact == request.Contact);
                        if (contact == null)
                        {
                            return Error(ErrorTypes.ContactNotFound);
                        }
                        if (User.Contacts.Count == 1)
                        {
                            return Error(ErrorTypes.CantRemoveLastContact);
                        }
                        User.Contacts.Remove(contact);
                        ProfileChanged();
                        return Ok();
                    }
                case PBMessageType.SendMessageRequest:
                    return SendMessage(PBSendMessageRequest.ParseFrom(body));
                case PBMessageType.ReadMessageRequest:
                    {
                        // The client names itself, the reader, in Authors; the receipt goes to the
                        // other side of the chat.
                        var request = PBReadMessageRequest.ParseFrom(body);
                        foreach (var author in Recipients(request.DestId, request.IsPrivate) ?? new List<ulong>())
                        {
                            _state.Notify(author, PBMessageType.MessageReadNotify, PBMessageReadNotify.CreateBuilder()
                                .SetDest(request.IsPrivate ? User.Uid : request.DestId).SetIsPrivate(request.IsPrivate)
                                .SetTimestamp(request.Timestamp).SetAuthor(User.Uid).Build());
                        }
                        return Ok();
                    }
                case PBMessageType.UnreadChatRequest:
                    {
                        var request = PBUnreadChatRequest.ParseFrom(body);
                        NotifyOwnDevices(PBMessageType.ChatUnreadNotify, PBChatUnreadNotify.CreateBuilder().SetDest(request.DestId)
                            .SetIsPrivate(request.IsPrivate).SetUnread(request.Unread).Build());
                        return Ok();
                    }
                case PBMessageType.DeleteChatRequest:
                    {
                        var request = PBDeleteChatRequest.ParseFrom(body);
                        if (request.OnAllDevices)
                        {
                            NotifyOwnDevices(PBMessageType.ChatDeletedNotify, PBChatDeletedNotify.CreateBuilder().SetDest(request.Dest)
                                .SetIsPrivate(request.IsPrivate).SetTimestamp(request.Timestamp).Build());
                        }
                        return Ok();
                    }
                case PBMessageType.ClearChatHistoryRequest:
                    {
                        var request = PBClearChatHistoryRequest.ParseFrom(body);
                        if (request.OnAllDevices)
                        {
                            NotifyOwnDevices(PBMessageType.ChatHistoryCleanedNotify, PBChatHistoryCleanedNotify.CreateBuilder().SetDest(request.Dest)
                                .SetIsPrivate(request.IsPrivate).SetTimestamp(request.Timestamp).Build());
                        }
                        return Ok();
                    }
                case PBMessageType.CreateGroupRequest:
                    {
                        var request = PBCreateGroupRequest.ParseFrom(body);
                        var group = new Group { Gid = _state.NextGid(), Creator = User.Uid, Ctime = CTime.CTNow, EncryptionStamp = request.EncryptionStamp };
                        group.Members.Add(User.Uid);
                        if (!request.EncryptionStamp.IsEmptyOrZero())
                        {
                            // The creator of an encrypted group has entered its key.
                            group.EnteredMembers.Add(User.Uid);
                        }
                        group.Members.AddRange(request.MemberList.Where(m => m != User.Uid && _state.FindUser(m) != null).Distinct());
                        _state.Groups[group.Gid] = group;
                        var profile = _state.GroupProfile(group);
                        foreach (var member in group.Members)
                        {
                            _state.Notify(member, PBMessageType.NewGroupNotify, PBNewGroupNotify.CreateBuilder().SetGroup(profile).Build(), Device.DeviceId);
                        }
                        return Reply(PBMessageType.CreateGroupResponse, PBCreateGroupResponse.CreateBuilder().SetGroup(profile).Build());
                    }
                case PBMessageType.SetGroupTitleRequest:
                    {
                        var request = PBSetGroupTitleRequest.ParseFrom(body);
                        return ChangeGroup(request.Gid, group => group.Title = request.Title);
                    }
                case PBMessageType.SetGroupAvatarRequest:
                    {
                        var request = PBSetGroupAvatarRequest.ParseFrom(body);
                        return ChangeGroup(request.Gid, group => group.Avatar = request.Avatar);
                    }
                case PBMessageType.JoinGroupRequest:
                    {
                        var request = PBJoinGroupRequest.ParseFrom(body);
                        var members = request.MemberList.Where(m => _state.FindUser(m) != null).ToList();
                        var result = ChangeGroup(request.Gid, group => group.Members.AddRange(members.Except(group.Members).ToList()));
                        Group joined;
                        if (!_state.Groups.TryGetValue(request.Gid, out joined))
                        {
                            return result;
                        }
                        foreach (var member in members)
                        {
                            _state.Notify(member, PBMessageType.NewGroupNotify, PBNewGroupNotify.CreateBuilder().SetGroup(_state.GroupProfile(joined)).Build());
                        }
                        return Reply(PBMessageType.JoinGroupResponse, PBJoinGroupResponse.CreateBuilder().AddRangeMember(members)
                            .SetGroup(_state.GroupProfile(joined)).Build());
                    }
                case PBMessageType.LeaveGroupRequest:
                    return ChangeGroup(PBLeaveGroupRequest.ParseFrom(body).Gid, group => group.Members.Remove(User.Uid));
                case PBMessageType.RemoveGroupMembersRequest:
                    {
                        var request = PBRemoveGroupMembersRequest.ParseFrom(body);
                        var result = ChangeGroup(request.Gid, group => group.Members.RemoveAll(m => request.MemberList.Contains(m)));
                        Group changed;
                        return _state.Groups.TryGetValue(request.Gid, out changed) && result.Type != (uint)PBMessageType.ErrorResponse
                            ? Reply(PBMessageType.RemoveGroupMembersResponse, PBRemoveGroupMembersResponse.CreateBuilder().SetGroup(_state.GroupProfile(changed)).Build())
                            : result;
                    }
                case PBMessageType.GetGroupProfileRequest:
                    {
                        var builder = PBGetGroupProfileResponse.CreateBuilder();
                        foreach (var gid in PBGetGroupProfileRequest.ParseFrom(body).GidList)
                        {
                            Group group;
                            if (_state.Groups.TryGetValue(gid, out group))
                            {
                                builder.AddGroup(_state.GroupProfile(group));
                            }
                            else
                            {
                                builder.AddNotFoundGid(gid);
                            }
                        }
                        return Reply(PBMessageType.GetGroupProfileResponse, builder.Build());
                    }
                case PBMessageType.GetInviteTextRequest:
                    return Reply(PBMessageType.GetInviteTextResponse, PBGetInviteTextResponse.CreateBuilder()
                        .SetSubject("Let's talk on CyraTor").SetText("Add me on CyraTor, my id is " + User.PublicId).Build());
                case PBMessageType.GetMultipleInviteUrlRequest:
                    return Reply(PBMessageType.GetMultipleInviteUrlResponse, PBGetMultipleInviteUrlResponse.CreateBuilder()
                        .SetUrl(_state.FileBaseUrl + "invite/" + Digits(User.PublicId)).Build());
                case PBMessageType.GetDeviceListRequest:
                    return Reply(PBMessageType.GetDeviceListResponse, PBGetDeviceListResponse.CreateBuilder()
                        .AddRangeDevice(_state.Devices.Values.Where(d => d.Uid == User.Uid).Select(_state.DeviceProfile)).Build());
                case PBMessageType.DeleteDeviceRequest:
                    {
                        Device device;
                        var deviceId = PBDeleteDeviceRequest.ParseFrom(body).DeviceId;
                        if (!_state.Devices.TryGetValue(deviceId, out device) || device.Uid != User.Uid)
                        {
                            return Error(ErrorTypes.DeviceNotFound);
                        }
                        _state.Devices.Remove(deviceId);
                        return Ok();
                    }
                case PBMessageType.GetPropertyListRequest:
                    {
                        var builder = PBGetPropertyListResponse.CreateBuilder()
                            .AddRangeGroupProperty(User.GroupProperties.Values).AddRangeUserProperty(User.UserProperties.Values);
                        if (User.DeviceProperty != null)
                        {
                            builder.SetDeviceProperty(User.DeviceProperty);
                        }
                        return Reply(PBMessageType.GetPropertyListResponse, builder.Build());
                    }
                case PBMessageType.SetDevicePropertyRequest:
                    User.DeviceProperty = PBSetDevicePropertyRequest.ParseFrom(body).Property;
                    return Ok();
                case PBMessageType.SetUserPropertyRequest:
                    {
                        var property = PBSetUserPropertyRequest.ParseFrom(body).Property;
                        User.UserProperties[property.Uid] = property;
                        NotifyOwnDevices(PBMessageType.PropertyListUpdatedNotify, PBPropertyListUpdatedNotify.CreateBuilder().AddUserProperty(property).Build());
                        return Ok();
                    }
                case PBMessageType.SetGroupPropertyRequest:
                    {
                        var property = PBSetGroupPropertyRequest.ParseFrom(body).Property;
                        User.GroupProperties[property.Gid] = property;
                        NotifyOwnDevices(PBMessageType.PropertyListUpdatedNotify, PBPropertyListUpdatedNotify.CreateBuilder().AddGroupProperty(property).Build());
                        return Ok();
                    }
                case PBMessageType.ResetNotificationPropertiesRequest:
                    User.GroupProperties.Clear();
                    User.UserProperties.Clear();
                    NotifyOwnDevices(PBMessageType.ResetGroupNotificationPropertiesNotify, PBResetGroupNotificationPropertiesNotify.CreateBuilder().Build());
                    return Ok();
                case PBMessageType.UpdateChatEncryptionRequest:
                    return UpdateChatEncryption(PBUpdateChatEncryptionRequest.ParseFrom(body));
                case PBMessageType.EnterChatEncryptionRequest:
                    return EnterEncryptionKey(PBEnterEncryptionKeyRequest.ParseFrom(body));
                case PBMessageType.UpdateChatActivityRequest:
                    {
                        var request = PBUpdateChatActivityRequest.ParseFrom(body);
                        var notify = PBChatActivityUpdatedNotify.CreateBuilder().SetActivityType(request.ActivityType).SetUid(User.Uid)
                            .SetDest(request.IsPrivate ? User.Uid : request.Dest).SetIsPrivate(request.IsPrivate).Build();
                        foreach (var uid in Recipients(request.Dest, request.IsPrivate))
                        {
                            _state.Notify(uid, PBMessageType.ChatActivityUpdatedNotify, notify);
                        }
                        return Ok();
                    }
                default:
                    return Error(ErrorTypes.BadCommand);
            }
        }

        private PBBaseMessage GetPinToAuthorize(PBGetPinToAuthorizeRequest request)
        {
            _state.NewPin(request.PhoneContact);
            return Reply(PBMessageType.GetPinToAuthorizeResponse, PBGetPinToAuthorizeResponse.CreateBuilder().SetBanInfo(BanInfo()).Build());
        }

        private PBBaseMessage Authorize(PBAuthorizeRequest request)
        {
            var refused = CheckPin(request.PhoneNumber, request.Pin);
            if (refused != null)
            {
                return refused;
            }

            var user = _state.UserByPhone(request.PhoneNumber);
            var isNew = user == null;
            if (isNew)
            {
                user = _state.NewUser(request.PhoneNumber);
            }
            var clientId = request.ClientDeviceId.HasId1 ? request.ClientDeviceId.Id1 : string.Empty;
            var device = _state.Devices.Values.FirstOrDefault(d => d.Uid == user.Uid && d.ClientDeviceId == clientId);
            var isNewDevice = device == null;
            if (isNewDevice)
            {
                device = new Device { DeviceId = _state.NextDeviceId(), Uid = user.Uid, ClientDeviceId = clientId, Ctime = CTime.CTNow };
                _state.Devices[device.DeviceId] = device;
            }
            device.Name = request.DeviceName;
            device.Type = request.DeviceType;
            device.FamilyType = request.DeviceFamilyType;
            device.OsType = request.DeviceOSType;
            // A device starts with the notifications that come after its sign-in.
            device.AcknowledgedNid = user.Notifications.Count == 0 ? 0 : user.Notifications.Max(n => n.Id);
            var secure = Guid.NewGuid().ToByteArray().Concat(Guid.NewGuid().ToByteArray()).ToArray();
            device.Secure = ByteString.CopyFrom(secure);
            if (isNewDevice)
            {
                _state.Notify(user.Uid, PBMessageType.DeviceAuthorizedNotify, PBDeviceAuthorizedNotify.CreateBuilder()
                    .SetDevice(_state.DeviceProfile(device)).Build(), device.DeviceId);
            }
            return Reply(PBMessageType.AuthorizeResponse, PBAuthorizeResponse.CreateBuilder().SetUid(user.Uid)
                .SetSecure(device.Secure).SetDeviceId(device.DeviceId).SetIsNewAccount(isNew).Build());
        }

        private PBBaseMessage Connect(PBConnectRequest request)
        {
            Device device;
            if (_state.FindUser(request.Uid) == null)
            {
                return Error(ErrorTypes.UserNotFound);
            }
            if (!_state.Devices.TryGetValue(request.DeviceId, out device) || device.Uid != request.Uid)
            {
                return Error(ErrorTypes.DeviceNotFound);
            }
            var expected = HmacSha256.Encode128(device.Secure.ToByteArray(), _connection.RandomSalt);
            if (!request.SecureHash.Equals(ByteString.CopyFrom(expected)))
            {
                return Error(ErrorTypes.AuthorizationFailed);
            }
            var nextSalt = Guid.NewGuid().ToByteArray();
            device.Secure = ByteString.CopyFrom(HmacSha256.Encode(device.Secure.ToByteArray(), nextSalt));
            device.LastConnectDate = CTime.CTNow;
            _connection.Device = device;
            return Reply(PBMessageType.ConnectResponse, PBConnectResponse.CreateBuilder().SetNextSecureSalt(ByteString.CopyFrom(nextSalt)).Build());
        }

        /// <summary>
        /// Answers at once with the notifications newer than the device's cursor, or waits for one
        /// up to the pull timeout. A new message handed to its recipient tells its author it was
        /// received.
        /// </summary>
        private PBBaseMessage Pull(PBPullNotificationsRequest request)
        {
            lock (_state.Sync)
            {
                var user = User;
                if (user == null)
                {
                    return Error(ErrorTypes.WrongAuthorizationState);
                }
                var device = Device;
                device.AcknowledgedNid = Math.Max(device.AcknowledgedNid, request.LastNid);
                var deadline = DateTime.UtcNow.AddMilliseconds(PullTimeoutMilliseconds);
                List<PBBaseMessage> pending;
                while ((pending = user.Notifications.Where(n => n.Id > device.AcknowledgedNid && !device.Skipped.Contains(n.Id)).ToList()).Count == 0
                    && !request.ReturnImmediately && _connection.IsOpen && DateTime.UtcNow < deadline)
                {
                    Monitor.Wait(_state.Sync, deadline - DateTime.UtcNow);
                }

                foreach (var notification in pending.Where(n => n.Type == (uint)PBMessageType.NewMessageNotify))
                {
                    var message = PBNewMessageNotify.ParseFrom(notification.Message).Msg;
                    if (message.AuthorId != user.Uid && _state.ReceivedMids.Add(message.Mid))
                    {
                        _state.Notify(message.AuthorId, PBMessageType.MessageReceivedNotify, PBMessageReceivedNotify.CreateBuilder()
                            .SetDest(message.IsPrivate ? user.Uid : message.DestId).SetIsPrivate(message.IsPrivate)
                            .SetTimestamp(message.Ctime).SetAuthor(user.Uid).Build());
                    }
                }

                // LastPushedNid is the last notification pushed in this answer: the client moves its
                // cursor there first, so a notification whose handler fails is not pulled again.
                return Reply(PBMessageType.PullNotificationsResponse, PBPullNotificationsResponse.CreateBuilder()
                    .AddRangeNotify(pending).SetLastPushedNid(pending.Count == 0 ? device.AcknowledgedNid : pending.Max(n => n.Id))
                    .SetLastSeenNid(device.AcknowledgedNid)
                    .SetPushNotificationsTimeout((ulong)PullTimeoutMilliseconds).Build());
            }
        }

        private PBBaseMessage AddUserToList(PBAddUserToListRequest request)
        {
            var lid = (PBUserListId)request.Lid;
            if (_state.FindUser(request.Uid) == null)
            {
                return Error(ErrorTypes.UserNotFound);
            }
            if (!User.List(lid).Contains(request.Uid))
            {
                User.List(lid).Add(request.Uid);
            }
            if (lid == PBUserListId.Contacts)
            {
                User.List(PBUserListId.Deleted).Remove(request.Uid);
            }
            else if (lid == PBUserListId.Deleted)
            {
                User.List(PBUserListId.Contacts).Remove(request.Uid);
            }
            NotifyOwnDevices(PBMessageType.UserListUpdatedNotify, PBUserListUpdatedNotify.CreateBuilder().AddRangeUid(User.List(lid))
                .SetLid(request.Lid).SetSource((uint)PBUserListUpdatedNotify.Types.Source.OWN_ACTION).Build());
            return Ok();
        }

        /// <summary>
        /// Finds the users whose phone or e-mail hashes (SHA-1 of the UTF-8 text) are in the address
        /// books; they join the sender's contacts.
        /// </summary>
        private PBBaseMessage SendAddressBook(PBSendAddressBookRequest request)
        {
            var hashes = new HashSet<ByteString>(request.AddressBookList.SelectMany(b => b.HashedContactList));
            var matches = _state.Users.Values.Where(u => !u.IsDeleted && u.Uid != User.Uid
                && u.Contacts.Any(c => hashes.Contains(ByteString.CopyFrom(Hasher.Sha1(c.Contact.GetBytes()))))).Select(u => u.Uid).ToList();
            foreach (var uid in matches.Where(m => !User.List(PBUserListId.Contacts).Contains(m)))
            {
                User.List(PBUserListId.Contacts).Add(uid);
            }
            return Reply(PBMessageType.SendAddressBookResponse, PBSendAddressBookResponse.CreateBuilder().AddRangeUid(matches).Build());
        }

        private PBBaseMessage SendMessage(PBSendMessageRequest request)
        {
            var recipients = Recipients(request.Dest, request.IsPrivate);
            if (recipients == null)
            {
                return Error(request.IsPrivate ? ErrorTypes.UserNotFound : ErrorTypes.GroupNotFound);
            }
            var message = PBMessage.CreateBuilder().SetMid(_state.NextMid()).SetCtime(CTime.CTNow).SetDestId(request.Dest)
                .SetIsPrivate(request.IsPrivate).SetAuthorId(User.Uid).SetContent(request.Content)
                .SetEncryptionStamp(request.EncryptionStamp).Build();
            var notify = PBNewMessageNotify.CreateBuilder().SetMsg(message).Build();
            foreach (var uid in recipients.Where(r => !_state.FindUser(r).List(PBUserListId.Blocked).Contains(User.Uid)))
            {
                _state.Notify(uid, PBMessageType.NewMessageNotify, notify);
            }
            _state.Notify(User.Uid, PBMessageType.NewMessageNotify, notify, Device.DeviceId);
            return Reply(PBMessageType.SendMessageResponse, PBSendMessageResponse.CreateBuilder().SetMid(message.Mid).Build());
        }

        private PBBaseMessage UpdateChatEncryption(PBUpdateChatEncryptionRequest request)
        {
            if (request.IsPrivate)
            {
                var other = _state.FindUser(request.DestId);
                if (other == null)
                {
                    return Error(ErrorTypes.UserNotFound);
                }
                var key = ServerState.PairKey(User.Uid, other.Uid);
                _state.PairStamps[key] = request.EncryptionStamp;
                // With the zero stamp (off), nobody has entered a key.
                _state.PairEntered[key] = request.EncryptionStamp.IsEmptyOrZero() ? new List<ulong>() : new List<ulong> { User.Uid };
                _state.Notify(other.Uid, PBMessageType.UserProfileUpdatedNotify, PBUserProfileUpdatedNotify.CreateBuilder()
                    .SetUser(_state.Profile(User, other.Uid)).SetAuthor(User.Uid).Build());
                return Ok();
            }
            return ChangeGroup(request.DestId, group =>
            {
                group.EncryptionStamp = request.EncryptionStamp;
                group.EnteredMembers.Clear();
                group.EnteredMembers.Add(User.Uid);
            });
        }

        private PBBaseMessage EnterEncryptionKey(PBEnterEncryptionKeyRequest request)
        {
            // A group's notify lists every member who has entered its key; a private one, the user.
            var enteredUids = new List<ulong> { User.Uid };
            if (request.IsPrivate)
            {
                List<ulong> entered;
                var key = ServerState.PairKey(User.Uid, request.DestId);
                if (!_state.PairEntered.TryGetValue(key, out entered))
                {
                    _state.PairEntered[key] = entered = new List<ulong>();
                }
                if (!entered.Contains(User.Uid))
                {
                    entered.Add(User.Uid);
                }
            }
            else
            {
                Group group;
                if (!_state.Groups.TryGetValue(request.DestId, out group))
                {
                    return Error(ErrorTypes.GroupNotFound);
                }
                if (!group.EnteredMembers.Contains(User.Uid))
                {
                    group.EnteredMembers.Add(User.Uid);
                }
                enteredUids = group.EnteredMembers;
            }
            var notify = PBEnterChatEncryptionNotify.CreateBuilder().SetDest(request.IsPrivate ? User.Uid : request.DestId)
                .SetIsPrivate(request.IsPrivate).SetEncryptionStamp(request.EncryptionStamp).AddRangeUid(enteredUids).Build();
            foreach (var uid in Recipients(request.DestId, request.IsPrivate) ?? new List<ulong>())
            {
                _state.Notify(uid, PBMessageType.EnterChatEncryptionNotify, notify);
            }
            return Ok();
        }

        /// <summary>
        /// Changes a group the user belongs to and tells every member, old and new, of its new
        /// profile.
        /// </summary>
        private PBBaseMessage ChangeGroup(ulong gid, Action<Group> change)
        {
            Group group;
            if (!_state.Groups.TryGetValue(gid, out group))
            {
                return Error(ErrorTypes.GroupNotFound);
            }
            if (!group.Members.Contains(User.Uid))
            {
                return Error(ErrorTypes.WrongAuthorizationState);
            }
            var members = group.Members.ToList();
            change(group);
            var notify = PBGroupProfileUpdatedNotify.CreateBuilder().SetGroup(_state.GroupProfile(group)).SetAuthor(User.Uid).Build();
            foreach (var member in members.Union(group.Members))
            {
                _state.Notify(member, PBMessageType.GroupProfileUpdatedNotify, notify, Device.DeviceId);
            }
            return Ok();
        }

        /// <summary>The other party of a private chat, or the other members of a group; null when unknown.</summary>
        private List<ulong> Recipients(ulong dest, bool isPrivate)
        {
            if (isPrivate)
            {
                return _state.FindUser(dest) == null ? null : new List<ulong> { dest };
            }
            Group group;
            return _state.Groups.TryGetValue(dest, out group) && group.Members.Contains(User.Uid)
                ? group.Members.Where(m => m != User.Uid).ToList() : null;
        }

        /// <summary>Tells the user's own devices and the users who have them as a contact.</summary>
        private void ProfileChanged()
        {
            var user = User;
            _state.Notify(user.Uid, PBMessageType.UserProfileUpdatedNotify, PBUserProfileUpdatedNotify.CreateBuilder()
                .SetUser(_state.Profile(user, user.Uid)).SetAuthor(user.Uid).Build(), Device.DeviceId);
            foreach (var other in _state.Users.Values.Where(u => !u.IsDeleted && u.Uid != user.Uid && u.List(PBUserListId.Contacts).Contains(user.Uid)))
            {
                _state.Notify(other.Uid, PBMessageType.UserProfileUpdatedNotify, PBUserProfileUpdatedNotify.CreateBuilder()
                    .SetUser(_state.Profile(user, other.Uid)).SetAuthor(user.Uid).Build());
            }
        }

        private void NotifyOwnDevices(PBMessageType type, IMessageLite message)
        {
            _state.Notify(User.Uid, type, message, Device.DeviceId);
        }

        private static string Digits(string text)
        {
            return new string((text ?? string.Empty).Where(char.IsDigit).ToArray());
        }

        private static PBPinBanInfo BanInfo(ulong confirmTimeout = 0)
        {
            return PBPinBanInfo.CreateBuilder().SetConfirmTimeout(confirmTimeout).SetSmsTimeout(60000).SetVoiceTimeout(60000).SetEmailTimeout(60000).Build();
        }

        /// <summary>
        /// Checks a PIN of the contact (the key its PIN is kept under): null when it is right and
        /// used up. A wrong one answers IncorrectPin; the third wrong one in a row bans the
        /// contact's PINs, and while the ban lasts every PIN answers PinBan with the time left.
        /// </summary>
        private PBBaseMessage CheckPin(string key, string pin)
        {
            DateTime bannedUntil;
            if (_state.PinBans.TryGetValue(key, out bannedUntil) && bannedUntil > DateTime.UtcNow)
            {
                return Error(ErrorTypes.PinBan, BanInfo((ulong)(bannedUntil - DateTime.UtcNow).TotalMilliseconds).ToByteString());
            }
            string expected;
            if (_state.Pins.TryGetValue(key, out expected) && expected == pin)
            {
                _state.Pins.Remove(key);
                _state.WrongPins.Remove(key);
                return null;
            }
            int wrong;
            _state.WrongPins.TryGetValue(key, out wrong);
            if (++wrong < ServerState.WrongPinsBeforeBan)
            {
                _state.WrongPins[key] = wrong;
                return Error(ErrorTypes.IncorrectPin, BanInfo().ToByteString());
            }
            _state.WrongPins.Remove(key);
            _state.PinBans[key] = DateTime.UtcNow.AddMilliseconds(ServerState.PinBanMilliseconds);
            return Error(ErrorTypes.PinBan, BanInfo(ServerState.PinBanMilliseconds).ToByteString());
        }

        private static PBConfig Config()
        {
            return PBConfig.CreateBuilder()
                .SetMaxFrameLength(1024 * 1024).SetMaxDeviceIdLength(64).SetMaxReconcileIds(100).SetMaxAddressBooks(10)
                .SetMaxContactsPerAddressBook(1000).SetMaxStatusLength(140).SetMaxFirstNameLength(64).SetMaxLastNameLength(64)
                .SetMaxCompanyNameLength(64).SetMaxUrlLength(1024).SetMaxEncryptionKeySize(64).SetMaxEmailLength(128)
                .SetMaxMessageAttachmentsCount(10).SetMaxMessageLength(4096).SetMaxGroupSize(100).SetMaxGroupTitleLength(64)
                .SetMaxInviteeFirstNameLength(64).SetMaxInviteeLastNameLength(64).SetMaxInviteeContactLength(128)
                .SetMaxGroupProfiles(50).SetMaxUserProfiles(50)
                .AddRangeSupportedExternalContacts(new uint[] { (uint)PBContactType.Facebook, (uint)PBContactType.Twitter, (uint)PBContactType.Google, (uint)PBContactType.Vk })
                .SetPhonePinLength((uint)ServerState.PinLength).SetEmailPinLength((uint)ServerState.PinLength).SetMaxDeviceNameLength(64)
                .SetMaxUploadFileSize(10 * 1024 * 1024).SetMaxPublicIdLength(9).SetMaxConfirmedContactsOfUser(5)
                .Build();
        }

        private PBBaseMessage Ok()
        {
            return Reply(PBMessageType.SuccessResponse, PBSuccessResponse.CreateBuilder().Build());
        }

        private PBBaseMessage Reply(PBMessageType type, IMessageLite message)
        {
            return PBBaseMessage.CreateBuilder().SetId(_request.Id).SetType((uint)type).SetMessage(message.ToByteString()).SetCtime(CTime.CTNow).Build();
        }

        private PBBaseMessage Error(ErrorTypes error, ByteString info = null)
        {
            var builder = PBErrorResponse.CreateBuilder().SetError((uint)error).SetErrorMessage(error.ToString());
            if (info != null)
            {
                builder.SetInfo(info);
            }
            return Reply(PBMessageType.ErrorResponse, builder.Build());
        }
    }
}
