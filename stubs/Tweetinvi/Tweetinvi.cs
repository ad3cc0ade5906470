// Stand-in for Tweetinvi: the static Auth, AuthFlow, User and Message entry points.
using System;
using Tweetinvi.Models;

namespace Tweetinvi
{
    /// <summary>
    /// The credentials later calls run with. No application credentials are ever set up, so no
    /// user counts as signed in.
    /// </summary>
    public static class Auth
    {
        public static ITwitterCredentials ApplicationCredentials { get; private set; }

        /// <summary>
        /// The user credentials most recently set.
        /// </summary>
        internal static ITwitterCredentials Credentials { get; private set; }

        public static void SetCredentials(ITwitterCredentials credentials)
        {
            Credentials = credentials;
        }

        public static ITwitterCredentials SetUserCredentials(string consumerKey, string consumerSecret, string userAccessToken, string userAccessSecret)
        {
            var credentials = new TwitterCredentials(consumerKey, consumerSecret, userAccessToken, userAccessSecret);
            SetCredentials(credentials);
            return credentials;
        }
    }

    /// <summary>
    /// The PIN sign-in. Twitter is never reached, so no request token is obtained: the context's
    /// AuthorizationURL is the authorization page without one, and no verifier code can be exchanged.
    /// </summary>
    public static class AuthFlow
    {
        public static IAuthenticationContext InitAuthentication(ITwitterCredentials appCredentials)
        {
            return new AuthenticationContext();
        }

        public static ITwitterCredentials CreateCredentialsFromVerifierCode(string verifierCode, IAuthenticationContext authContext)
        {
            throw new InvalidOperationException("The verifier code cannot be exchanged: Twitter sign-in is not available.");
        }

        private sealed class AuthenticationContext : IAuthenticationContext
        {
            public string AuthorizationURL
            {
                get { return "https://api.twitter.com/oauth/authorize"; }
            }
        }
    }

    public static class User
    {
        /// <summary>
        /// The signed-in user: null, as nobody is signed in.
        /// </summary>
        public static IAuthenticatedUser GetAuthenticatedUser()
        {
            return null;
        }
    }

    public static class Message
    {
        /// <summary>
        /// Sends a direct message; it is never published.
        /// </summary>
        public static IMessage PublishMessage(string text, string recipientScreenName)
        {
            return new UnpublishedMessage();
        }

        private sealed class UnpublishedMessage : IMessage
        {
            public bool IsMessagePublished
            {
                get { return false; }
            }
        }
    }
}
