// Stand-in for Tweetinvi: the Tweetinvi.Models types CyraTor uses.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Tweetinvi.Models
{
    public interface ITwitterCredentials
    {
        string AccessToken { get; }

        string AccessTokenSecret { get; }

        /// <summary>
        /// Whether both the application key and secret and the user token and secret are set.
        /// </summary>
        bool AreSetupForUserAuthentication();
    }

    public class TwitterCredentials : ITwitterCredentials
    {
        public TwitterCredentials(string consumerKey, string consumerSecret)
            : this(consumerKey, consumerSecret, null, null)
        {
        }

        public TwitterCredentials(string consumerKey, string consumerSecret, string accessToken, string accessTokenSecret)
        {
            ConsumerKey = consumerKey;
            ConsumerSecret = consumerSecret;
            AccessToken = accessToken;
            AccessTokenSecret = accessTokenSecret;
        }

        public string ConsumerKey { get; private set; }

        public string ConsumerSecret { get; private set; }

        public string AccessToken { get; private set; }

        public string AccessTokenSecret { get; private set; }

        public bool AreSetupForUserAuthentication()
        {
            return !string.IsNullOrEmpty(ConsumerKey) && !string.IsNullOrEmpty(ConsumerSecret)
                && !string.IsNullOrEmpty(AccessToken) && !string.IsNullOrEmpty(AccessTokenSecret);
        }
    }

    /// <summary>
    /// One started PIN sign-in; AuthorizationURL is the page where the user approves it.
    /// </summary>
    public interface IAuthenticationContext
    {
        string AuthorizationURL { get; }
    }

    public interface IUserDTO
    {
        string Email { get; }
    }

    public interface IUser
    {
        string ScreenName { get; }

        string Name { get; }

        string ProfileImageUrl { get; }

        string Description { get; }

        IUserDTO UserDTO { get; }
    }

    public interface IAuthenticatedUser : IUser
    {
        Task<IEnumerable<IUser>> GetFriendsAsync(int maximumNumberOfUsersToRetrieve);
    }

    public interface IMessage
    {
        bool IsMessagePublished { get; }
    }
}
