/*
 * Picks a DataTemplate for each message from nine templates set through its properties. System
 * messages are matched on MessageType alone. Every other message is matched on direction and then
 * on whether its content is decrypted, giving four combinations. The system check comes first, so
 * a system message never reaches the direction test.
 */
using System.Windows;
using System.Windows.Controls;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Models;

namespace CyraTor.Views
{
    public class MessageDataTemplateSelector : DataTemplateSelector
    {
        #region [ Properties ]

        public DataTemplate IncomingMessageDataTemplate { get; set; }
        public DataTemplate OutgoingMessageDataTemplate { get; set; }
        public DataTemplate EncodedIncomingMessageDataTemplate { get; set; }
        public DataTemplate EncodedOutgoingMessageDataTemplate { get; set; }
        public DataTemplate EncryptionEnabledMessageDataTemplate { get; set; }
        public DataTemplate EncryptionDisabledMessageDataTemplate { get; set; }
        public DataTemplate CreateDialogMessageDataTemplate { get; set; }
        public DataTemplate CreateEncryptedDialogMessageDataTemplate { get; set; }
        public DataTemplate CreateBroadcastMessageDataTemplate { get; set; }

        #endregion

        #region [ Processing ]

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The item must be a MessageModel, since anything else becomes null and the IsSystem
            // read throws.
            MessageModel message = item as MessageModel;
            if (message.IsSystem)
            {
                switch (message.MessageType)
                {
                    case MessageType.CreateDialog:
                        return CreateDialogMessageDataTemplate;
                    case MessageType.CreateBroadcast:
                        return CreateBroadcastMessageDataTemplate;
                    case MessageType.CreateEncryptedDialog:
                        return CreateEncryptedDialogMessageDataTemplate;
                    case MessageType.TurnOnEncryption:
                        return EncryptionEnabledMessageDataTemplate;
                    case MessageType.TurnOffEncryption:
                        return EncryptionDisabledMessageDataTemplate;
                    // A system message type not listed gets null, as does any case whose template
                    // property was never set.
                    default:
                        return null;
                }
            }

            // Non-system messages need a non-null Content, since both branches read IsDecrypted.
            if(message.IsIncoming)
            {
                // Content not yet decrypted gets the encoded variant, for incoming and outgoing
                // alike.
                if(message.Content.IsDecrypted)
                {
                    return IncomingMessageDataTemplate;
                }
                else
                {
                    return EncodedIncomingMessageDataTemplate;
                }
            }

            // Reaching here means the message is not incoming, so it is treated as outgoing.
            if(message.Content.IsDecrypted)
            {
                return OutgoingMessageDataTemplate;
            }
            else
            {
                return EncodedOutgoingMessageDataTemplate;
            }
        }

        #endregion
    }
}
