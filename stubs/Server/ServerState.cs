// Stand-in for the messaging server: the in-memory state (users, devices, groups, PINs, upload tokens and
// files) and the notification queues that PullNotifications hands to each device. Nothing is persisted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyraTor.Protocol.Application;
using Google.ProtocolBuffers;

namespace CyraTor.Server
{
    public class User
    {
        public ulong Uid;
        public string PublicId;
        public PBUserFullName FullName = PBUserFullName.CreateBuilder().SetFirstName("").SetLastName("").SetCompanyName("").Build();
        public string Status;
        public ulong StatusDate;
        public PBAvatar Avatar;
        public readonly List<PBAuthorizedContact> Contacts = new List<PBAuthorizedContact>();
        public readonly Dictionary<PBUserListId, List<ulong>> Lists = new Dictionary<PBUserListId, List<ulong>>();
        public readonly Dictionary<ulong, PBUserFullName> FriendNames = new Dictionary<ulong, PBUserFullName>();
        public readonly Dictionary<ulong, PBAvatar> FriendAvatars = new Dictionary<ulong, PBAvatar>();
        public readonly Dictionary<ulong, PBUserProperty> UserProperties = new Dictionary<ulong, PBUserProperty>();
        public readonly Dictionary<ulong, PBGroupProperty> GroupProperties = new Dictionary<ulong, PBGroupProperty>();
        public PBDeviceProperty DeviceProperty;
        public readonly List<PBBaseMessage> Notifications = new List<PBBaseMessage>();
        public bool IsDeleted;

        public List<ulong> List(PBUserListId id)
        {
            List<ulong> list;
            if (!Lists.TryGetValue(id, out list))
            {
                Lists[id] = list = new List<ulong>();
            }
            return list;
        }
    }

    public class Device
    {
        public ulong DeviceId;
        public ulong Uid;
        public string ClientDeviceId;
        public string Name;
        public string Type;
        public int FamilyType;
        public int OsType;
        public ulong Ctime;
        public ulong LastConnectDate;
        public ByteString Secure;
        public ulong AcknowledgedNid;
        public readonly HashSet<ulong> Skipped = new HashSet<ulong>();
        public readonly Dictionary<ulong, PBBaseMessage> Responses = new Dictionary<ulong, PBBaseMessage>();
    }

    public class Group
    {
        public ulong Gid;
        public ulong Creator;
        public ulong Ctime;
        public ByteString Title;
        public ByteString Avatar;
        public ByteString EncryptionStamp = ByteString.Empty;
        public readonly List<ulong> Members = new List<ulong>();
        public readonly List<ulong> EnteredMembers = new List<ulong>();
    }

    public class ServerState
    {
        public const int ConfigVersion = 1;
        public const int PinLength = 4;

        /// <summary>Three wrong PINs in a row ban the contact's PINs for this long.</summary>
        public const int WrongPinsBeforeBan = 3;
        public const int PinBanMilliseconds = 60000;

        /// <summary>The support contact that Help's support chat opens, in every new user's contact list.</summary>
        public const ulong SupportUid = 911;

        private readonly TextWriter _console;
        private readonly Random _random = new Random();
        // Message ids start far above the ids a client gives its own system notices (1, 2, ...),
        // which it stores in the same chats.
        private ulong _nextUid = 1001, _nextDeviceId = 1, _nextMid = 1000000001, _nextGid = 50001, _nextNid = 1;

        public readonly object Sync = new object();
        public readonly Dictionary<ulong, User> Users = new Dictionary<ulong, User>();
        public readonly Dictionary<ulong, Device> Devices = new Dictionary<ulong, Device>();
        public readonly Dictionary<ulong, Group> Groups = new Dictionary<ulong, Group>();
        public readonly Dictionary<string, string> Pins = new Dictionary<string, string>();
        public readonly Dictionary<string, int> WrongPins = new Dictionary<string, int>();
        public readonly Dictionary<string, DateTime> PinBans = new Dictionary<string, DateTime>();
        public readonly Dictionary<string, ByteString> PairStamps = new Dictionary<string, ByteString>();
        public readonly Dictionary<string, List<ulong>> PairEntered = new Dictionary<string, List<ulong>>();
        public readonly Dictionary<string, byte[]> UploadTokens = new Dictionary<string, byte[]>();
        public readonly HashSet<ulong> ReceivedMids = new HashSet<ulong>();
        private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();

        public ServerState(TextWriter console)
        {
            _console = console;
            var support = new User { Uid = SupportUid, PublicId = "100000911" };
            support.FullName = PBUserFullName.CreateBuilder().SetFirstName("Support").SetLastName("").SetCompanyName("").Build();
            Users[SupportUid] = support;
        }

        public string FileBaseUrl { get; set; }

        public void Log(string text)
        {
            if (_console != null)
            {
                lock (_console)
                {
                    _console.WriteLine(text);
                }
            }
        }

        public ulong NextMid() { return _nextMid++; }

        public ulong NextGid() { return _nextGid++; }

        public ulong NextDeviceId() { return _nextDeviceId++; }

        /// <summary>
        /// A new PIN for the contact (a phone number, or "type:contact" for a contact to confirm),
        /// printed on the console: no SMS, call or mail is sent.
        /// </summary>
        public string NewPin(string key)
        {
            var pin = _random.Next((int)Math.Pow(10, PinLength)).ToString("D" + PinLength);
            Pins[key] = pin;
            Log(string.Format("PIN for {0}: {1}", key, pin));
            return pin;
        }

        public User UserByPhone(string phone)
        {
            return Users.Values.FirstOrDefault(u => !u.IsDeleted && u.Contacts.Any(c => c.Type == (uint)PBContactType.Phone_ && c.Contact == phone));
        }

        public User NewUser(string phone)
        {
            var uid = _nextUid++;
            var digits = (100000000 + (long)(uid * 7919 % 900000000)).ToString();
            var user = new User { Uid = uid, PublicId = digits };
            user.Contacts.Add(PBAuthorizedContact.CreateBuilder().SetType((uint)PBContactType.Phone_).SetContact(phone).Build());
            user.List(PBUserListId.Contacts).Add(SupportUid);
            Users[uid] = user;
            return user;
        }

        public User FindUser(ulong uid)
        {
            User user;
            return Users.TryGetValue(uid, out user) && !user.IsDeleted ? user : null;
        }

        public static string PairKey(ulong a, ulong b)
        {
            return Math.Min(a, b) + ":" + Math.Max(a, b);
        }

        /// <summary>
        /// The user's profile as <paramref name="viewer"/> sees it: the friend name and avatar the
        /// viewer gave, and the encryption stamp of their private chat.
        /// </summary>
        public PBProfile Profile(User user, ulong viewer)
        {
            var builder = PBProfile.CreateBuilder().SetUid(user.Uid).SetPublicId(user.PublicId).SetGlobalFullName(user.FullName)
                .SetContacts(PBUserContacts.CreateBuilder().AddRangeContact(user.Contacts));
            ByteString stamp;
            builder.SetEncryptionStamp(PairStamps.TryGetValue(PairKey(user.Uid, viewer), out stamp) ? stamp : ByteString.Empty);
            List<ulong> entered;
            if (PairEntered.TryGetValue(PairKey(user.Uid, viewer), out entered))
            {
                builder.AddRangeEncryptionKeyEnteredMember(entered);
            }
            if (user.Status != null)
            {
                builder.SetStatus(user.Status).SetStatusDate(user.StatusDate);
            }
            if (user.Avatar != null)
            {
                builder.SetGlobalAvatar(user.Avatar);
            }
            var viewingUser = FindUser(viewer);
            PBUserFullName friendName;
            PBAvatar friendAvatar;
            if (viewingUser != null && viewingUser.FriendNames.TryGetValue(user.Uid, out friendName))
            {
                builder.SetFriendFullName(friendName);
            }
            if (viewingUser != null && viewingUser.FriendAvatars.TryGetValue(user.Uid, out friendAvatar))
            {
                builder.SetFriendAvatar(friendAvatar);
            }
            return builder.Build();
        }

        public PBGroup GroupProfile(Group group)
        {
            var builder = PBGroup.CreateBuilder().SetGid(group.Gid).SetCreator(group.Creator).SetCtime(group.Ctime)
                .SetEncryptionStamp(group.EncryptionStamp).SetStatusTrackingEnabled(false)
                .SetMembers(PBGroupMembers.CreateBuilder().AddRangeMember(group.Members))
                .AddRangeEncryptionKeyEnteredMember(group.EnteredMembers);
            if (group.Title != null)
            {
                builder.SetTitle(group.Title);
            }
            if (group.Avatar != null)
            {
                builder.SetAvatar(group.Avatar);
            }
            return builder.Build();
        }

        public PBDevice DeviceProfile(Device device)
        {
            return PBDevice.CreateBuilder().SetDeviceId(device.DeviceId).SetName(device.Name ?? "").SetType(device.Type ?? "")
                .SetFamilyType(device.FamilyType).SetOsType(device.OsType).SetCtime(device.Ctime).SetCountry("US")
                .SetIpAddress("127.0.0.1").SetIsInQuarantine(false).SetOnline(true).SetLastConnectDate(device.LastConnectDate).Build();
        }

        /// <summary>
        /// Queues a notification for every device of the user except <paramref name="exceptDevice"/>,
        /// and wakes the devices' pending pulls.
        /// </summary>
        public void Notify(ulong uid, PBMessageType type, IMessageLite message, ulong exceptDevice = 0)
        {
            var user = FindUser(uid);
            if (user == null)
            {
                return;
            }
            var notification = PBBaseMessage.CreateBuilder().SetId(_nextNid++).SetType((uint)type)
                .SetMessage(message.ToByteString()).SetCtime(CTime.CTNow).Build();
            user.Notifications.Add(notification);
            foreach (var device in Devices.Values.Where(d => d.Uid == uid && d.DeviceId == exceptDevice))
            {
                // The sending device has seen this change already.
                device.Skipped.Add(notification.Id);
            }
            Monitor.PulseAll(Sync);
        }

        public void AddFile(string id, byte[] data)
        {
            lock (Sync)
            {
                _files[id] = data;
            }
        }

        public byte[] GetFile(string id)
        {
            lock (Sync)
            {
                byte[] data;
                return _files.TryGetValue(id, out data) ? data : null;
            }
        }
    }
}
