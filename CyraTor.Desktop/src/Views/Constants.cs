/*
 * Exposes fixed strings the views use: placeholder masks for an encryption key and a public id,
 * and the member names of several enums from CyraTor.Infrastructure. Every property is
 * expression-bodied, so each read recomputes its value. The enum-based ones return the member's
 * ToString, so a string read here parses back with Enum.Parse to the same member.
 * ContactToDataConverter and MessageAuthorToDataConverter parse their converter parameter that
 * way.
 */
using CyraTor.Infrastructure;

namespace CyraTor.Views
{
    public static class Constants
    {
        #region Common formats

        /// <summary>
        /// Seven groups of four placeholder characters joined by six hyphens.
        /// </summary>
        public static string FormatsEncryptionKey => "XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX";

        /// <summary>
        /// Matches the mask above: 7 groups × 4 characters + 6 hyphens = 34, so the two must change
        /// together.
        /// </summary>
        public static int FormatsEncryptionKeyLength => 34;

        /// <summary>
        /// Three groups of three joined by two hyphens, 11 characters in all.
        /// </summary>
        public static string FormatsPublicId => "XXX-XXX-XXX";

        #endregion

        #region ContactTypes

        /// <summary>
        /// Each value below is the enum member's ToString, which for a member with its own value is
        /// its name. Renaming a member changes the string and any lookup that parses it.
        /// </summary>
        public static string ContactTypeId => ContactTypes.Id.ToString();

        public static string ContactTypeFullName => ContactTypes.FullName.ToString();

        public static string ContactTypeAvatar => ContactTypes.Avatar.ToString();

        public static string ContactTypeAvatarThumb => ContactTypes.AvatarThumb.ToString();

        public static string ContactTypeAddressBook => ContactTypes.AddressBook.ToString();

        public static string ContactTypePhone => ContactTypes.Phone.ToString();

        public static string ContactTypeEmail => ContactTypes.Email.ToString();

        public static string ContactTypeFacebook => ContactTypes.Facebook.ToString();

        public static string ContactTypeGoogle => ContactTypes.Google.ToString();

        public static string ContactTypeTwitter => ContactTypes.Twitter.ToString();

        public static string ContactTypeVk => ContactTypes.Vk.ToString();

        public static string ContactTypeAll => ContactTypes.All.ToString();

        #endregion

        #region DocumentTypes

        public static string DocumentTypeFaq => DocumentTypes.Faq.ToString();

        public static string DocumentTypeSupport => DocumentTypes.Support.ToString();

        public static string DocumentTypeTerms => DocumentTypes.Terms.ToString();

        public static string DocumentTypePolicy => DocumentTypes.Policy.ToString();

        public static string DocumentTypeOpenSource => DocumentTypes.OpenSource.ToString();

        public static string DocumentTypeFacebook => DocumentTypes.Facebook.ToString();

        public static string DocumentTypeGoogle => DocumentTypes.Google.ToString();

        public static string DocumentTypeTwitter => DocumentTypes.Twitter.ToString();

        public static string DocumentTypeVk => DocumentTypes.Vk.ToString();

        #endregion

        #region ViewTypes

        public static string ViewTypeContacts => ViewTypes.Contacts.ToString();

        public static string ViewTypeDialogs => ViewTypes.Dialogs.ToString();

        #endregion

        #region SettingPageTypes

        public static string SettingPageTypeGeneral => SettingPageTypes.General.ToString();

        public static string SettingPageTypeNotifications => SettingPageTypes.Notifications.ToString();

        public static string SettingPageTypeMedia => SettingPageTypes.Media.ToString();

        public static string SettingPageTypeDevices => SettingPageTypes.Devices.ToString();

        public static string SettingPageTypeBlocked => SettingPageTypes.Blocked.ToString();

        #endregion

        #region SortOrderTypes

        /// <summary>
        /// The enum here is SortOrderType, while the properties carry the ByFirstName and
        /// ByLastName names.
        /// </summary>
        public static string SortOrderTypeByFirstName => SortOrderType.FirstName.ToString();

        public static string SortOrderTypeByLastName => SortOrderType.LastName.ToString();

        #endregion
    }
}
