/*
 * Stores, reads and deletes a string of authorization data for each ContactTypes, and records
 * invite data for a contact.
 */
using CyraTor.Data.Entities;
using CyraTor.Infrastructure;

namespace CyraTor.Data.Providers.Social
{
    public interface ISocialStorage
    {
        string GetSocialAuthorizationData(ContactTypes type);
        void SetSocialAuthorizationData(ContactTypes type, string data);
        void DeleteSocialAuthorizationData(ContactTypes type);
        void SetInviteData(ContactTypes type, string contact);
    }
}
