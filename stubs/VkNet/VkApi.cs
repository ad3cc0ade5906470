// Stand-in for VkNet: VkNet.VkApi and its Users, Friends and Messages categories.
using System;
using System.Collections.Generic;
using VkNet.Abstractions;
using VkNet.Model;
using VkNet.Model.RequestParams;
using VkNet.Utils;

namespace VkNet
{
    /// <summary>
    /// A VK client that reaches no server: a token is never accepted, so IsAuthorized stays false.
    /// Authorize still records whose token it was given (UserId). Users.Get knows nothing but the
    /// id, Friends.Get comes back empty and Messages.Send fails.
    /// </summary>
    public class VkApi
    {
        public VkApi()
        {
            Users = new UsersCategory();
            Friends = new FriendsCategory();
            Messages = new MessagesCategory();
        }

        public bool IsAuthorized { get; private set; }

        public long? UserId { get; private set; }

        public IUsersCategory Users { get; private set; }

        public IFriendsCategory Friends { get; private set; }

        public IMessagesCategory Messages { get; private set; }

        public void Authorize(string accessToken, long userId)
        {
            UserId = userId;
            IsAuthorized = false;
        }

        private sealed class UsersCategory : IUsersCategory
        {
            public User Get(long userId)
            {
                return new User { Id = userId };
            }
        }

        private sealed class FriendsCategory : IFriendsCategory
        {
            public VkCollection<User> Get(FriendsGetParams @params)
            {
                return new VkCollection<User>(new List<User>());
            }
        }

        private sealed class MessagesCategory : IMessagesCategory
        {
            public long Send(MessagesSendParams @params)
            {
                throw new InvalidOperationException("The message was not sent: nobody is signed in to VK.");
            }
        }
    }
}
