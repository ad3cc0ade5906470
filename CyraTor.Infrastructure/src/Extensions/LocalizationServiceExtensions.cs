/*
 * Looks up a contact type's display text under the key "ContactType" followed by the enum value's
 * name.
 */
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Services;

namespace CyraTor.Extensions
{
    public static class LocalizationServiceExtensions
    {
        public static string GetContactTypeName(this ILocalizationService service, ContactTypes type)
        {
            return service.Get<string>(string.Format("ContactType{0}", type));
        }
    }
}
