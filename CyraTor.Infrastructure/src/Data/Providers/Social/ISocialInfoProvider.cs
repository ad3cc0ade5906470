/*
 * Works with an external contact source chosen by ContactTypes, which defaults to Id. It reports
 * the connection state as a nullable bool, authorizes and deauthorizes, and fetches the user's
 * profile and contact list. Each of these is wrapped in ExecutionResult. Invites are sent
 * separately and return a plain bool.
 */
using CyraTor.Data.Entities;
using CyraTor.Infrastructure;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyraTor.Data.Providers.Social
{
    public interface ISocialInfoProvider
    {
        bool? IsConnected(ContactTypes type = ContactTypes.Id);
        Task<ExecutionResult<string>> AuthorizeAsync(ContactTypes type = ContactTypes.Id);
        Task<ExecutionResult> DeauthorizeAsync(ContactTypes type = ContactTypes.Id);
        Task<ExecutionResult<SocialContact>> GetProfileAsync(ContactTypes type = ContactTypes.Id);
        Task<ExecutionResult<IList<SocialContact>>> GetContactsAsync(ContactTypes type = ContactTypes.Id);
        Task<bool> InviteContactAsync(ATInviteRequest request, ContactTypes type = ContactTypes.Id);
    }
}
