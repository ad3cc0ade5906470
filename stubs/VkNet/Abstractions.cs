// Stand-in for VkNet: the VkNet.Abstractions category interfaces.
using VkNet.Model;
using VkNet.Model.RequestParams;
using VkNet.Utils;

namespace VkNet.Abstractions
{
    public interface IUsersCategory
    {
        User Get(long userId);
    }

    public interface IFriendsCategory
    {
        VkCollection<User> Get(FriendsGetParams @params);
    }

    public interface IMessagesCategory
    {
        /// <summary>
        /// Returns the id of the sent message.
        /// </summary>
        long Send(MessagesSendParams @params);
    }
}
