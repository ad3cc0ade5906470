/*
 * Message entry for binding: author, status, content and per-message encryption-key state. The
 * constructor gives every message an empty content object. Rebind forces a fresh AuthorId
 * notification, and ResetEncryptionKey returns the key state to unknown.
 */
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{
    public class MessageModel : BindableBase
    {
        private bool? _hasKey;
        private EncryptionKeyModel _encryptionKey;
        private ulong _authorId;
        private MessageStatus _messageStatus;
        private MessageContentModel _content;

        public bool? HasKey
        {
            get { return _hasKey; }
            set { SetProperty(ref _hasKey, value); }
        }

        public EncryptionKeyModel EncryptionKey
        {
            get { return _encryptionKey; }
            set { SetProperty(ref _encryptionKey, value); }
        }

        public byte[] Stamp { get; set; }

        public bool IsIncoming { get; set; }

        /// <summary>
        /// Computed from MessageStatus; no notification of its own is raised when the status
        /// changes.
        /// </summary>
        public bool IsSystem => MessageStatus == MessageStatus.System;

        public bool IsPrivate { get; set; }

        public ulong MessageId { get; set; }

        public string MessageTime { get; set; }

        public ulong AuthorId
        {
            get { return _authorId; }
            set { SetProperty(ref _authorId, value); }
        }

        public MessageType MessageType { get; set; }

        public MessageStatus MessageStatus
        {
            get { return _messageStatus; }
            set { SetProperty(ref _messageStatus, value); }
        }

        public MessageContentModel Content
        {
            get { return _content; }
            set { SetProperty(ref _content, value); }
        }

        public MessageModel()
        {
            Content = new MessageContentModel();
        }

        /// <summary>
        /// The field is zeroed silently, then restored through the property, so PropertyChanged
        /// fires. An author id of 0 raises nothing.
        /// </summary>
        public void Rebind()
        {
            var id = _authorId;
            _authorId = 0;
            AuthorId = id;
        }

        public void ResetEncryptionKey()
        {
            // null means the key state is unknown, as distinct from true or false.
            HasKey = null;
            if (EncryptionKey != null)
            {
                EncryptionKey = null;
            }
        }
    }
}
