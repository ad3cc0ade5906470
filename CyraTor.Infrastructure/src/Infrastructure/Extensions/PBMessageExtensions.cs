namespace CyraTor.Infrastructure.Extensions
{
    using CyraTor.Infrastructure.Models;
    using CyraTor.Protocol.Application;
    using CommonServiceLocator;

    /// <summary>
    /// Provides UI dependent properties for the message
    /// </summary>
    public static class PBMessageExtensions
    {
        #region Public Methods and Operators

        /// <summary>
        /// The is incoming.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool IsIncoming(this PBMessage message)
        {
            // The current user's id comes from the shared IShellContext, so this extension needs
            // the service locator to be configured.
            var shellContext = ServiceLocator.Current.GetInstance<IShellContext>();
            if (message.IsPrivate)
            {
                // A private message counts as incoming when it is addressed to the current user,
                // or when its author and destination are the same id.
                return message.DestId == message.AuthorId
                       || message.DestId == shellContext.UserId;
            }

            // A non-private message counts as incoming whenever someone other than the current
            // user wrote it.
            return message.AuthorId != shellContext.UserId;
        }

        #endregion
    }
}
