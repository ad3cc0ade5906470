/*
 * Chat dialog entry, built on AvatarModel. Setting DialogId also derives IsSystem.
 * UnreadMessageCount and IsUnread keep each other in step in both directions. Contacts maps ulong
 * keys to strings. Rebind refreshes the avatar and re-announces DialogId, which also recomputes
 * IsSystem.
 */
using Prism.Mvvm;
using System.Collections.Generic;

namespace CyraTor.Infrastructure.Models
{
    public class DialogModel : AvatarModel
    {
        private ulong _dialogId;
        private bool _isSystem;
        private bool _isPrivate;
        private bool _isEncrypted;
        private bool _isReadOnly;
        private bool _hasMissedCall;
        private string _dialogName;
        private string _dialogMessage;
        private string _dialogMessageTime;
        private uint _unreadMessageCount;
        private bool _isUnread;

        public bool WasEncrypted { get; set; }

        public ulong DialogId
        {
            get { return _dialogId; }
            set
            {
                if (SetProperty(ref _dialogId, value))
                {
                    // True only when the id equals 911. IsSystem has a private setter, so it
                    // cannot drift from the id.
                    IsSystem = _dialogId == 911;
                }
            }
        }

        public bool IsSystem
        {
            get { return _isSystem; }
            private set { SetProperty(ref _isSystem, value); }
        }

        public bool IsPrivate
        {
            get { return _isPrivate; }
            set { SetProperty(ref _isPrivate, value); }
        }

        public bool IsEncrypted
        {
            get { return _isEncrypted; }
            set { SetProperty(ref _isEncrypted, value); }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { SetProperty(ref _isReadOnly, value); }
        }

        public bool HasMissedCall
        {
            get { return _hasMissedCall; }
            private set { SetProperty(ref _hasMissedCall, value); }
        }

        public string DialogName
        {
            get { return _dialogName; }
            set { SetProperty(ref _dialogName, value); }
        }

        public string DialogMessage
        {
            get { return _dialogMessage; }
            set { SetProperty(ref _dialogMessage, value); }
        }

        public string DialogMessageTime
        {
            get { return _dialogMessageTime; }
            set { SetProperty(ref _dialogMessageTime, value); }
        }

        public uint UnreadMessageCount
        {
            get { return _unreadMessageCount; }
            // A count of 3 sets IsUnread true, and a count of 0 sets it false.
            set { if (SetProperty(ref _unreadMessageCount, value)) { IsUnread = _unreadMessageCount != 0; } }
        }

        public bool IsUnread
        {
            get { return _isUnread; }
            set
            {
                // Clearing IsUnread zeroes the count. The count setter then sets IsUnread to false
                // again, but SetProperty reports no change, so the loop stops. Setting IsUnread
                // true leaves the count as it is, so a count of 0 with IsUnread true can occur.
                if (SetProperty(ref _isUnread, value))
                {
                    if (!_isUnread)
                    {
                        UnreadMessageCount = 0;
                    }
                }
            }
        }

        public Dictionary<ulong, string> Contacts { get; private set; }

        public DialogModel()
        {
            Contacts = new Dictionary<ulong, string>();
            UnreadMessageCount = 0;
        }

        /// <summary>
        /// The id field is zeroed silently and then restored through the property. This raises
        /// DialogId notification and reruns the IsSystem check. An id of 0 raises nothing.
        /// </summary>
        public override void Rebind()
        {
            base.Rebind();
            var id = _dialogId;
            _dialogId = 0;
            DialogId = id;
        }

    }
}
