using CyraTor;

namespace CyraTor.Views
{
    /// <summary>
    /// A static class containing all UI limitations used in CyraTor
    /// </summary>
    static public class Limits
    {
        /// <summary>Maximum allowed frame Length in bytes</summary>
        static public uint MaxFrameLength = CyraTor.Limits.MaxFrameLength;

        /// <summary>Maximum allowed contact public identifier (Phone, Email, Skype Name) Length in symbols</summary>
        static public uint MaxDeviceIdLength = CyraTor.Limits.MaxDeviceIdLength;

        /// <summary>Maximum new ids allowed to be reconcilied</summary>
        static public uint MaxReconcileIds = CyraTor.Limits.MaxReconcileIds;

        /// <summary>Maximum address books</summary>
        static public uint MaxAddressBooks = CyraTor.Limits.MaxAddressBooks;

        /// <summary>Maximum contacts per address book</summary>
        static public uint MaxContactsPerAddressBook = CyraTor.Limits.MaxContactsPerAddressBook;

        /// <summary>Maximum allowed status length in symbols</summary>
        static public int MaxStatusLength = (int)CyraTor.Limits.MaxStatusLength;

        /// <summary>Maximum allowed contact's first name Length in symbols</summary>
        static public int MaxFirstNameLength = (int)CyraTor.Limits.MaxFirstNameLength;

        /// <summary>Maximum allowed contact's last name Length in symbols</summary>
        static public int MaxLastNameLength = (int)CyraTor.Limits.MaxLastNameLength;

        /// <summary>Maximum allowed contact's company name Length in symbols</summary>
        static public int MaxCompanyNameLength = (int)CyraTor.Limits.MaxCompanyNameLength;

        /// <summary>Maximum allowed contact's picture url Length in symbols</summary>
        static public uint MaxUrlLength = CyraTor.Limits.MaxUrlLength;

        /// <summary>Maximum allowed encryption key length</summary>
        static public uint MaxEncryptionKeySize = CyraTor.Limits.MaxEncryptionKeySize;

        /// <summary>Maximum allowed email address Length</summary>
        static public uint MaxEmailLength = CyraTor.Limits.MaxEmailLength;

        /// <summary>Maximum allowed number of attachments per message</summary>
        static public uint MaxMessageAttachmentsCount = CyraTor.Limits.MaxMessageAttachmentsCount;

        /// <summary>Maximum allowed message length in symbols</summary>
        static public int MaxMessageLength = CyraTor.Limits.MaxMessageLength;

        /// <summary>Maximum allowed group size in contacts</summary>
        static public uint MaxGroupSize = CyraTor.Limits.MaxGroupSize;

        /// <summary>Maximum allowed group title Length in symbols</summary>
        static public int MaxGroupTitleLength = (int)CyraTor.Limits.MaxGroupTitleLength;

        /// <summary>Maximum Length in symbols for a name of an externally invited by group chat</summary>
        static public uint MaxInviteeFirstNameLength = CyraTor.Limits.MaxInviteeFirstNameLength;

        /// <summary>Maximum Length in symbols for a last name of an externally invited by group chat</summary>
        static public uint MaxInviteeLastNameLength = CyraTor.Limits.MaxInviteeLastNameLength;

        /// <summary>Maximum Length in symbols for a contact of an externally invited by group chat</summary>
        static public uint MaxInviteeContactLength = CyraTor.Limits.MaxInviteeContactLength;

        /// <summary>Maximum amount of group profiles to process in one process profiles request</summary>
        static public uint MaxGroupProfiles = CyraTor.Limits.MaxGroupProfiles;

        /// <summary>Maximum amount of user profiles to process in one process profiles request</summary>
        static public uint MaxUserProfiles = CyraTor.Limits.MaxUserProfiles;

        /// <summary>Supported external contacts count</summary>
        static public int SupportedExternalContactsCount = CyraTor.Limits.SupportedExternalContactsCount;

        /// <summary>Length in symbols for phone pin</summary>
        static public int PhonePinLength = (int)CyraTor.Limits.PhonePinLength;

        /// <summary>Length in symbols for email pin</summary>
        static public int EmailPinLength = (int)CyraTor.Limits.EmailPinLength;

        /// <summary>Maximum allowed length of device name</summary>
        static public uint MaxDeviceNameLength = CyraTor.Limits.MaxDeviceNameLength;

        /// <summary>Maximum allowed length of file for upload</summary>
        static public ulong MaxUploadFileSize = CyraTor.Limits.MaxUploadFileSize;

        /// <summary>Maximum allowed contact public id (phone number, email or Skype name) length</summary>
        static public int MaxPublicIdLength = (int)CyraTor.Limits.MaxPublicIdLength;

        /// <summary> Maximum count of confirmed contacts </summary>
        static public uint MaxConfirmedContactsOfUser = CyraTor.Limits.MaxConfirmedContactsOfUser;
    }
}
