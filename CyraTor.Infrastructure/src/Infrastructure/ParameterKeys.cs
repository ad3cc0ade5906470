/*
 * String keys for code that passes navigation or other parameters by name. Most values match their
 * constant names. Id, Token, Secret, Expire and Scope hold lowercase strings instead; for example,
 * Id holds "id" while DialogId holds "DialogId". A literal with different casing may therefore not
 * match these keys.
 */
namespace CyraTor.Infrastructure
{
    using System;

    public static class ParameterKeys
    {
        public const string ActivePage = "ActivePage";
        public const string Avatar = "Avatar";
        public const string DialogId = "DialogId";
        public const string MessageId = "MessageId";
        public const string Profile = "Profile";
        public const string ProfileId = "ProfileId";
        public const string CountryCode = "CountryCode";
        public const string Contact = "Contact";
        public const string Document = "Document";
        public const string Uri = "Uri";
        public const string Id = "id";
        public const string Token = "token";
        public const string Secret = "secret";
        public const string Expire = "expire";
        public const string Scope = "scope";
        public const string Edit = "Edit";
    }
}
