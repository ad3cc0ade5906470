/*
 * Holds server-imposed size and count limits as public static fields that any code can read and
 * write. They start at zero until something assigns them, so a check that runs before then sees
 * every limit as 0.
 */
namespace CyraTor
{
    /// <summary>
    /// The server's limits, copied from its config on every connect.
    /// </summary>
    public static class Limits
    {
        public static uint MaxFrameLength;
        public static uint MaxDeviceIdLength;
        public static uint MaxReconcileIds;
        public static uint MaxAddressBooks;
        public static uint MaxContactsPerAddressBook;
        public static uint MaxStatusLength;
        public static uint MaxFirstNameLength;
        public static uint MaxLastNameLength;
        public static uint MaxCompanyNameLength;
        public static uint MaxUrlLength;
        public static uint MaxEncryptionKeySize;
        public static uint MaxEmailLength;
        public static uint MaxMessageAttachmentsCount;
        /// <summary>
        /// MaxMessageLength and SupportedExternalContactsCount are signed ints, while
        /// MaxUploadFileSize is a 64-bit ulong and the rest are uint. Comparisons must use the
        /// matching type to avoid sign or overflow surprises.
        /// </summary>
        public static int MaxMessageLength;
        public static uint MaxGroupSize;
        public static uint MaxGroupTitleLength;
        public static uint MaxInviteeFirstNameLength;
        public static uint MaxInviteeLastNameLength;
        public static uint MaxInviteeContactLength;
        public static uint MaxGroupProfiles;
        public static uint MaxUserProfiles;
        public static int SupportedExternalContactsCount;
        public static uint PhonePinLength;
        public static uint EmailPinLength;
        public static uint MaxDeviceNameLength;
        public static ulong MaxUploadFileSize;
        public static uint MaxPublicIdLength;
        public static uint MaxConfirmedContactsOfUser;
    }
}
