using CyraTor.Data.Entities;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyraTor.Data.Providers.Social
{
    /// <summary>
    /// Google sign-in. Google signs in through its own flow, and no Google sign-in library is part
    /// of the program, so this provider signs nobody in: authorizing, the profile and the contacts
    /// report Failed, and no invite is sent.
    /// </summary>
    internal class GoogleInfoProvider : SocialInfoProviderBase
    {
        public GoogleInfoProvider()
        {
            Type = ContactTypes.Google;
        }

        protected override bool IsAuthorized
        {
            get { return false; }
        }

        protected override string GetAuthorizeUrl()
        {
            return null;
        }

        protected override ExecutionResult<Dictionary<string, string>> GetAuthorizationData(BrowserUriPostbackEventArgs args)
        {
            return new ExecutionResult<Dictionary<string, string>> { Error = ErrorTypes.Failed };
        }

        public override Task<ExecutionResult<string>> AuthorizeAsync(ContactTypes type)
        {
            return TaskExt.FromResult(new ExecutionResult<string> { Error = ErrorTypes.Failed });
        }

        public override Task<ExecutionResult<SocialContact>> GetProfileAsync(ContactTypes type)
        {
            return TaskExt.FromResult(new ExecutionResult<SocialContact> { Error = ErrorTypes.Failed });
        }

        public override Task<ExecutionResult<IList<SocialContact>>> GetContactsAsync(ContactTypes type)
        {
            return TaskExt.FromResult(new ExecutionResult<IList<SocialContact>> { Error = ErrorTypes.Failed });
        }

        protected override Task<bool> SendInviteAsync(ATInviteResponse response)
        {
            return TaskExt.FromResult(false);
        }
    }
}
