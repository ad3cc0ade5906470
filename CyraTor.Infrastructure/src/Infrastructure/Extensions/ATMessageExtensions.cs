namespace CyraTor.Infrastructure.Extensions
{
    using CyraTor.Protocol.Application;

    /// <summary>
    /// Provides UI dependent properties for the message
    /// </summary>
    public static class ATMessageExtensions
    {
        #region Public Methods and Operators

        /// <summary>
        /// The dialog id.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <param name="userId">
        /// The user id.
        /// </param>
        /// <returns>
        /// The <see cref="ulong"/>.
        /// </returns>
        public static ulong DialogId(this ATMessage message, ulong userId)
        {
            // In a private message from someone else, the dialog is keyed by the author. In every
            // other case it is keyed by the destination, including your own private messages and
            // all group messages.
            if (message.Message.IsPrivate && message.Message.AuthorId != userId)
            {
                return message.Message.AuthorId;
            }

            // Own private messages and non-private messages both fall through to here.
            return message.Message.DestId;
        }

        /// <summary>
        /// The is system.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool IsSystem(this ATMessage message)
        {
            // This is true only for the System status. Any other status counts as a regular
            // message.
            return message.Status == ATMessage.Types.ATMessageStatus.System;
        }

        /// <summary>
        /// The is in dialog.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <param name="dialogId">
        /// The dialog id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool IsInDialog(this ATMessage message, ulong dialogId)
        {
            // This mirrors DialogId. A message belongs to the dialog when it was sent to dialogId,
            // or when it is private and was written by dialogId.
            return dialogId == message.Message.DestId || (message.Message.IsPrivate && dialogId == message.Message.AuthorId);
        }

        #endregion
    }
}
