/*
 * Builds the protocol-buffer file descriptor for the application settings messages once per
 * process, and gives 21 message classes each a descriptor and a reflection accessor table. The
 * static constructor decodes an embedded Base64 blob into the serialized file description. It then
 * asks the protocol-buffer library to build a FileDescriptor from it, passing the Security and
 * Util descriptors as dependencies. The library calls back into an assigner delegate, which stores
 * the root descriptor first and then fills each pair of static fields by position in the root's
 * message list. Because any access to a static member first runs the static constructor, outside
 * code finds these fields already set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {
  #region Messages
  /// <summary>
  /// Marks the holder class as non-user code, so the debugger steps over its members instead of
  /// stopping inside them. The class has no instances; all of its state is static and is written
  /// only by the static constructor's assigner delegate.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Settings {
    #region Static variables
    /// <summary>
    /// Descriptor for ATMigration, taken from position 0 of the root descriptor's message list.
    /// Each descriptor field below is paired with an accessor-table field for the same message and
    /// is filled together with it in the assigner.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ATMigration__Descriptor;
    /// <summary>
    /// Reflection accessors for ATMigration and its Builder. They are built from the descriptor in
    /// the field above, so that descriptor must be assigned first, as the assigner does.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATMigration, global::CyraTor.Protocol.Application.ATMigration.Builder> internal__static_ATMigration__FieldAccessorTable;
    /// <summary>
    /// Descriptor for ATClientSettings, position 1 of the root's message list. Its accessor table
    /// below maps seven fields to properties.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ATClientSettings__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATClientSettings, global::CyraTor.Protocol.Application.ATClientSettings.Builder> internal__static_ATClientSettings__FieldAccessorTable;
    /// <summary>
    /// Descriptor for ATSessionSettings, position 2 in the root's message list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ATSessionSettings__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATSessionSettings, global::CyraTor.Protocol.Application.ATSessionSettings.Builder> internal__static_ATSessionSettings__FieldAccessorTable;
    /// <summary>
    /// Descriptor for ATUserSettings, position 3; its accessor table covers twelve properties, the
    /// largest count here together with ATDeviceSettings.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ATUserSettings__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATUserSettings, global::CyraTor.Protocol.Application.ATUserSettings.Builder> internal__static_ATUserSettings__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATDeviceList__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATDeviceList, global::CyraTor.Protocol.Application.ATDeviceList.Builder> internal__static_ATDeviceList__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATContactData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATContactData, global::CyraTor.Protocol.Application.ATContactData.Builder> internal__static_ATContactData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATContactDataList__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATContactDataList, global::CyraTor.Protocol.Application.ATContactDataList.Builder> internal__static_ATContactDataList__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATInvite__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATInvite, global::CyraTor.Protocol.Application.ATInvite.Builder> internal__static_ATInvite__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATInviteList__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATInviteList, global::CyraTor.Protocol.Application.ATInviteList.Builder> internal__static_ATInviteList__FieldAccessorTable;
    /// <summary>
    /// Descriptor for ATDeviceSettings, position 9 of the root's message list, with twelve mapped
    /// properties in its accessor table.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ATDeviceSettings__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATDeviceSettings, global::CyraTor.Protocol.Application.ATDeviceSettings.Builder> internal__static_ATDeviceSettings__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATCameraList__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATCameraList, global::CyraTor.Protocol.Application.ATCameraList.Builder> internal__static_ATCameraList__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATCameraSettings__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATCameraSettings, global::CyraTor.Protocol.Application.ATCameraSettings.Builder> internal__static_ATCameraSettings__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATMicrophoneList__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATMicrophoneList, global::CyraTor.Protocol.Application.ATMicrophoneList.Builder> internal__static_ATMicrophoneList__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATMicrophoneSettings__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATMicrophoneSettings, global::CyraTor.Protocol.Application.ATMicrophoneSettings.Builder> internal__static_ATMicrophoneSettings__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATPlaybackList__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATPlaybackList, global::CyraTor.Protocol.Application.ATPlaybackList.Builder> internal__static_ATPlaybackList__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATPlaybackSettings__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATPlaybackSettings, global::CyraTor.Protocol.Application.ATPlaybackSettings.Builder> internal__static_ATPlaybackSettings__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATDeviceProperty__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATDeviceProperty, global::CyraTor.Protocol.Application.ATDeviceProperty.Builder> internal__static_ATDeviceProperty__FieldAccessorTable;
    /// <summary>
    /// Descriptor for ATDialog, position 17; its accessor table maps nine properties, from Did
    /// through Key.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ATDialog__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATDialog, global::CyraTor.Protocol.Application.ATDialog.Builder> internal__static_ATDialog__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATEncryptionKey__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATEncryptionKey, global::CyraTor.Protocol.Application.ATEncryptionKey.Builder> internal__static_ATEncryptionKey__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ATMessage__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATMessage, global::CyraTor.Protocol.Application.ATMessage.Builder> internal__static_ATMessage__FieldAccessorTable;
    /// <summary>
    /// Descriptor for ATImage, the last message taken from the root's list, at position 20.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ATImage__Descriptor;
    /// <summary>
    /// Accessor table for ATImage, built last in the assigner from six property names.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATImage, global::CyraTor.Protocol.Application.ATImage.Builder> internal__static_ATImage__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Root descriptor for the whole file. The assigner delegate sets it before any other static
    /// field, because the per-message lookups read it through the Descriptor property.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Returns the root file descriptor. Reading it first triggers the static constructor, so
    /// callers receive the fully built value and not an unset field.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Extensions
    /// <summary>
    /// Adds nothing to the given registry, because the body is empty. Callers can still invoke it
    /// in the same way they would for a file that declares extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// Runs once, before first use of any static member of the class. Touching Security.Descriptor
    /// and Util.Descriptor in the build call below also runs those classes' own static
    /// initialization first, so both dependencies are complete when this descriptor is linked
    /// against them.
    /// </summary>
    static Settings() {
      // Joins the Base64 chunks into one string and decodes it into the bytes of the serialized
      // file description. Any change to a chunk alters those bytes. If a change leaves invalid
      // Base64 characters or a bad length, Convert.FromBase64String throws FormatException and the
      // type fails to initialize.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5TZXR0aW5ncy5wcm90bxoOU2VjdXJpdHkucHJvdG8aClV0aWwucHJvdG8i",
            "LwoLQVRNaWdyYXRpb24SDwoHdmVyc2lvbhgBIAIoCRIPCgdtaWdyYXRlGAIg",
            "AigIIr4BChBBVENsaWVudFNldHRpbmdzEhQKDG1ham9yVmVyc2lvbhgBIAIo",
            "BRIUCgxtaW5vclZlcnNpb24YAiACKAUSFQoNY2xpZW50VmVyc2lvbhgDIAIo",
            "CRITCgt1cGxvYWRUb2tlbhgEIAIoCRIUCgx1cGxvYWRTZWNyZXQYBSACKAwS",
            "CwoDbXV4GAYgAigJEi8KBWNoYWluGAcgAigLMiAuU0VDR2V0Q2hhaW5SZXNw",
            "b25zZS5DaGFpblVwZGF0ZSJlChFBVFNlc3Npb25TZXR0aW5ncxIVCg1jb25m",
            "aWdWZXJzaW9uGAEgAigFEhkKBmNvbmZpZxgCIAIoCzIJLlBCQ29uZmlnEg4K",
            "BnNlY3VyZRgDIAEoDBIOCgZsb2NhbGUYBCABKAki1wIKDkFUVXNlclNldHRp",
            "bmdzEgsKA3VpZBgBIAIoBBIQCghkZXZpY2VJZBgCIAIoBBIRCglhdXRob3Jp",
            "emUYAyACKAgSEwoLYmxvY2tlZExpc3QYBSADKAQSEwoLZGVsZXRlZExpc3QY",
            "BiADKAQSEwoLY29udGFjdExpc3QYByADKAQSEgoKaGlkZGVuTGlzdBgIIAMo",
            "BBIhCghjb250YWN0cxgJIAEoCzIPLlBCVXNlckNvbnRhY3RzEh4KB2Rldmlj",
            "ZXMYCiABKAsyDS5BVERldmljZUxpc3QSLgoSYXV0aG9yaXplZENvbnRhY3Rz",
            "GAsgASgLMhIuQVRDb250YWN0RGF0YUxpc3QSHgoHaW52aXRlcxgMIAEoCzIN",
            "LkFUSW52aXRlTGlzdBItChBjb250YWN0U29ydE9yZGVyGA0gASgOMhMuQVRD",
            "b250YWN0U29ydE9yZGVyIh4KDEFURGV2aWNlTGlzdBIOCgZkZXZpY2UYASAD",
            "KAQiOwoNQVRDb250YWN0RGF0YRIcCgR0eXBlGAEgAigOMg4uUEJDb250YWN0",
            "VHlwZRIMCgRkYXRhGAIgAigJIjQKEUFUQ29udGFjdERhdGFMaXN0Eh8KB2Nv",
            "bnRhY3QYASADKAsyDi5BVENvbnRhY3REYXRhIkgKCEFUSW52aXRlEhwKBHR5",
            "cGUYASACKA4yDi5QQkNvbnRhY3RUeXBlEg8KB2NvbnRhY3QYAiACKAkSDQoF",
            "Y3RpbWUYAyACKAQiKQoMQVRJbnZpdGVMaXN0EhkKBmludml0ZRgBIAMoCzIJ",
            "LkFUSW52aXRlIsYCChBBVERldmljZVNldHRpbmdzEhAKCHN5c3RlbUlkGAEg",
            "AigEEhEKCWF1dG9TdGFydBgCIAIoCBIUCgxhdXRvRG93bmxvYWQYAyACKAgS",
            "FAoMbGFuZ3VhZ2VDb2RlGAQgAigJEikKDmRldmljZVByb3BlcnR5GAUgAigL",
            "MhEuQVREZXZpY2VQcm9wZXJ0eRIUCgxkb3dubG9hZFBhdGgYBiABKAkSDgoG",
            "Y2FtZXJhGAcgASgJEhIKCm1pY3JvcGhvbmUYCCABKAkSEAoIcGxheWJhY2sY",
            "CSABKAkSHgoHY2FtZXJhcxgKIAEoCzINLkFUQ2FtZXJhTGlzdBImCgttaWNy",
            "b3Bob25lcxgLIAEoCzIRLkFUTWljcm9waG9uZUxpc3QSIgoJcGxheWJhY2tz",
            "GAwgASgLMg8uQVRQbGF5YmFja0xpc3QiMQoMQVRDYW1lcmFMaXN0EiEKBmNh",
            "bWVyYRgBIAMoCzIRLkFUQ2FtZXJhU2V0dGluZ3MicgoQQVRDYW1lcmFTZXR0",
            "aW5ncxIQCghjYW1lcmFJZBgBIAIoCRIYChBjYW1lcmFCcmlnaHRuZXNzGAIg",
            "AigFEhYKDmNhbWVyYUNvbnRyYXN0GAMgAigFEhoKEmNhbWVyYUNocm9tYXRp",
            "Y2l0eRgEIAIoBSI9ChBBVE1pY3JvcGhvbmVMaXN0EikKCm1pY3JvcGhvbmUY",
            "ASADKAsyFS5BVE1pY3JvcGhvbmVTZXR0aW5ncyJeChRBVE1pY3JvcGhvbmVT",
            "ZXR0aW5ncxIUCgxtaWNyb3Bob25lSWQYASACKAkSFgoOYXV0b01pY3JvcGhv",
            "bmUYAiACKAgSGAoQbWljcm9waG9uZVZvbHVtZRgDIAIoDSI3Cg5BVFBsYXli",
            "YWNrTGlzdBIlCghwbGF5YmFjaxgBIAMoCzITLkFUUGxheWJhY2tTZXR0aW5n",
            "cyJWChJBVFBsYXliYWNrU2V0dGluZ3MSEgoKcGxheWJhY2tJZBgBIAIoCRIU",
            "CgxhdXRvUGxheWJhY2sYAiACKAgSFgoOcGxheWJhY2tWb2x1bWUYAyACKA0i",
            "rQIKEEFURGV2aWNlUHJvcGVydHkSEgoKc2hvd0FsZXJ0cxgBIAIoCBIZChFz",
            "aG93TWVzc2FnZUFsZXJ0cxgCIAIoCBIXCg9zaG93R3JvdXBBbGVydHMYAyAC",
            "KAgSGwoTc2hvd1ByZXZpZXdJbkFsZXJ0cxgEIAIoCBIkChxzaG93RW5jcnlw",
            "dGVkUHJldmlld0luQWxlcnRzGAUgAigIEi0KEGNoYXRNb2RlUHJvcGVydHkY",
            "BiACKAsyEy5QQkNoYXRNb2RlUHJvcGVydHkSFAoMbWVzc2FnZVNvdW5kGAcg",
            "AigNEhIKCmdyb3VwU291bmQYCCACKA0SNQoUcGFzc2NvZGVMb2NrUHJvcGVy",
            "dHkYCSABKAsyFy5QQlBhc3Njb2RlTG9ja1Byb3BlcnR5Iu4BCghBVERpYWxv",
            "ZxILCgNkaWQYASACKAQSDwoHbWVzc2FnZRgCIAEoCRINCgVjdGltZRgDIAEo",
            "BBIQCghpc1VucmVhZBgEIAEoCBIXCgVncm91cBgFIAEoCzIILlBCR3JvdXAS",
            "JwoNZ3JvdXBQcm9wZXJ0eRgGIAEoCzIQLlBCR3JvdXBQcm9wZXJ0eRIbCgdw",
            "cm9maWxlGAcgASgLMgouUEJQcm9maWxlEiUKDHVzZXJQcm9wZXJ0eRgIIAEo",
            "CzIPLlBCVXNlclByb3BlcnR5Eh0KA2tleRgJIAMoCzIQLkFURW5jcnlwdGlv",
            "bktleSJgCg9BVEVuY3J5cHRpb25LZXkSCwoDa2V5GAEgAigJEg0KBXN0YW1w",
            "GAIgAigMEg0KBWN0aW1lGAMgAigEEiIKGmVuY3J5cHRpb25LZXlFbnRlcmVk",
            "TWVtYmVyGAQgAygEIrsBCglBVE1lc3NhZ2USCwoDbWlkGAEgAigEEhsKB21l",
            "c3NhZ2UYAiACKAsyCi5QQk1lc3NhZ2USKgoGc3RhdHVzGAMgAigOMhouQVRN",
            "ZXNzYWdlLkFUTWVzc2FnZVN0YXR1cyJYCg9BVE1lc3NhZ2VTdGF0dXMSCgoG",
            "U3lzdGVtEAESCAoEU2VudBACEgwKCFJlY2VpdmVkEAMSCAoEUmVhZBAEEgsK",
            "B0RlbGV0ZWQQBRIKCgZRdWV1ZWQQBiJ+CgdBVEltYWdlEhAKCGxvY2FsVXJp",
            "GAEgAigJEhUKDXRodW1iTG9jYWxVcmkYAiACKAkSEQoJcmVtb3RlVXJsGAMg",
            "AigJEhYKDnRodW1iUmVtb3RlVXJsGAQgAigJEgwKBGRhdGEYBSABKAwSEQoJ",
            "dGh1bWJEYXRhGAYgASgMKjEKEkFUQ29udGFjdFNvcnRPcmRlchINCglmaXJz",
            "dE5hbWUQARIMCghsYXN0TmFtZRAC"));
      // Callback that the library invokes once it has built the root FileDescriptor. The steps
      // inside run in a fixed order: store the root, then fill each message's descriptor and
      // accessor table by index.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first. Every following line reads the Descriptor property, which returns this
        // field and would be null without this assignment.
        descriptor = root;
        // Index 0 of MessageTypes follows the order in which messages appear in the serialized
        // data. If the index and the C# type disagree, the class receives another message's
        // descriptor.
        internal__static_ATMigration__Descriptor = Descriptor.MessageTypes[0];
        // The accessor table pairs the descriptor's fields, in order, with the property names
        // given. For ATMigration, the first field maps to Version and the second to Migrate. The
        // array must have one name per field, in the same order, or accessors bind to the wrong
        // fields or construction fails.
        internal__static_ATMigration__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATMigration, global::CyraTor.Protocol.Application.ATMigration.Builder>(internal__static_ATMigration__Descriptor,
                new string[] { "Version", "Migrate", });
        // ATClientSettings sits at index 1. Its seven names, from MajorVersion to Chain, must line
        // up one-for-one with the descriptor's seven fields.
        internal__static_ATClientSettings__Descriptor = Descriptor.MessageTypes[1];
        internal__static_ATClientSettings__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATClientSettings, global::CyraTor.Protocol.Application.ATClientSettings.Builder>(internal__static_ATClientSettings__Descriptor,
                new string[] { "MajorVersion", "MinorVersion", "ClientVersion", "UploadToken", "UploadSecret", "Mux", "Chain", });
        // ATSessionSettings at index 2, with four property names: ConfigVersion, Config, Secure,
        // Locale.
        internal__static_ATSessionSettings__Descriptor = Descriptor.MessageTypes[2];
        internal__static_ATSessionSettings__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATSessionSettings, global::CyraTor.Protocol.Application.ATSessionSettings.Builder>(internal__static_ATSessionSettings__Descriptor,
                new string[] { "ConfigVersion", "Config", "Secure", "Locale", });
        // ATUserSettings at index 3. Its twelve names run from Uid through ContactSortOrder, so
        // for example the fourth descriptor field pairs with BlockedList and the twelfth with
        // ContactSortOrder.
        internal__static_ATUserSettings__Descriptor = Descriptor.MessageTypes[3];
        internal__static_ATUserSettings__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATUserSettings, global::CyraTor.Protocol.Application.ATUserSettings.Builder>(internal__static_ATUserSettings__Descriptor,
                new string[] { "Uid", "DeviceId", "Authorize", "BlockedList", "DeletedList", "ContactList", "HiddenList", "Contacts", "Devices", "AuthorizedContacts", "Invites", "ContactSortOrder", });
        // ATDeviceList at index 4 has a single name, Device, so its descriptor must expose exactly
        // one field.
        internal__static_ATDeviceList__Descriptor = Descriptor.MessageTypes[4];
        internal__static_ATDeviceList__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATDeviceList, global::CyraTor.Protocol.Application.ATDeviceList.Builder>(internal__static_ATDeviceList__Descriptor,
                new string[] { "Device", });
        // ATContactData at index 5 maps two fields, Type then Data.
        internal__static_ATContactData__Descriptor = Descriptor.MessageTypes[5];
        internal__static_ATContactData__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATContactData, global::CyraTor.Protocol.Application.ATContactData.Builder>(internal__static_ATContactData__Descriptor,
                new string[] { "Type", "Data", });
        // ATContactDataList at index 6 maps its one field to Contact.
        internal__static_ATContactDataList__Descriptor = Descriptor.MessageTypes[6];
        internal__static_ATContactDataList__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATContactDataList, global::CyraTor.Protocol.Application.ATContactDataList.Builder>(internal__static_ATContactDataList__Descriptor,
                new string[] { "Contact", });
        // ATInvite at index 7 maps three fields, in order, to Type, Contact and Ctime.
        internal__static_ATInvite__Descriptor = Descriptor.MessageTypes[7];
        internal__static_ATInvite__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATInvite, global::CyraTor.Protocol.Application.ATInvite.Builder>(internal__static_ATInvite__Descriptor,
                new string[] { "Type", "Contact", "Ctime", });
        // ATInviteList at index 8 has one field, paired with Invite.
        internal__static_ATInviteList__Descriptor = Descriptor.MessageTypes[8];
        internal__static_ATInviteList__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATInviteList, global::CyraTor.Protocol.Application.ATInviteList.Builder>(internal__static_ATInviteList__Descriptor,
                new string[] { "Invite", });
        // ATDeviceSettings at index 9 has twelve names, from SystemId through Playbacks. The
        // single Camera, Microphone and Playback entries come before the plural list properties,
        // matching descriptor field order.
        internal__static_ATDeviceSettings__Descriptor = Descriptor.MessageTypes[9];
        internal__static_ATDeviceSettings__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATDeviceSettings, global::CyraTor.Protocol.Application.ATDeviceSettings.Builder>(internal__static_ATDeviceSettings__Descriptor,
                new string[] { "SystemId", "AutoStart", "AutoDownload", "LanguageCode", "DeviceProperty", "DownloadPath", "Camera", "Microphone", "Playback", "Cameras", "Microphones", "Playbacks", });
        // ATCameraList at index 10, one field mapped to Camera.
        internal__static_ATCameraList__Descriptor = Descriptor.MessageTypes[10];
        internal__static_ATCameraList__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATCameraList, global::CyraTor.Protocol.Application.ATCameraList.Builder>(internal__static_ATCameraList__Descriptor,
                new string[] { "Camera", });
        // ATCameraSettings at index 11 maps four fields: CameraId, CameraBrightness,
        // CameraContrast, CameraChromaticity.
        internal__static_ATCameraSettings__Descriptor = Descriptor.MessageTypes[11];
        internal__static_ATCameraSettings__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATCameraSettings, global::CyraTor.Protocol.Application.ATCameraSettings.Builder>(internal__static_ATCameraSettings__Descriptor,
                new string[] { "CameraId", "CameraBrightness", "CameraContrast", "CameraChromaticity", });
        // ATMicrophoneList at index 12, one field mapped to Microphone.
        internal__static_ATMicrophoneList__Descriptor = Descriptor.MessageTypes[12];
        internal__static_ATMicrophoneList__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATMicrophoneList, global::CyraTor.Protocol.Application.ATMicrophoneList.Builder>(internal__static_ATMicrophoneList__Descriptor,
                new string[] { "Microphone", });
        // ATMicrophoneSettings at index 13 maps three fields: MicrophoneId, AutoMicrophone,
        // MicrophoneVolume.
        internal__static_ATMicrophoneSettings__Descriptor = Descriptor.MessageTypes[13];
        internal__static_ATMicrophoneSettings__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATMicrophoneSettings, global::CyraTor.Protocol.Application.ATMicrophoneSettings.Builder>(internal__static_ATMicrophoneSettings__Descriptor,
                new string[] { "MicrophoneId", "AutoMicrophone", "MicrophoneVolume", });
        // ATPlaybackList at index 14, one field mapped to Playback.
        internal__static_ATPlaybackList__Descriptor = Descriptor.MessageTypes[14];
        internal__static_ATPlaybackList__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATPlaybackList, global::CyraTor.Protocol.Application.ATPlaybackList.Builder>(internal__static_ATPlaybackList__Descriptor,
                new string[] { "Playback", });
        // ATPlaybackSettings at index 15 maps three fields: PlaybackId, AutoPlayback,
        // PlaybackVolume.
        internal__static_ATPlaybackSettings__Descriptor = Descriptor.MessageTypes[15];
        internal__static_ATPlaybackSettings__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATPlaybackSettings, global::CyraTor.Protocol.Application.ATPlaybackSettings.Builder>(internal__static_ATPlaybackSettings__Descriptor,
                new string[] { "PlaybackId", "AutoPlayback", "PlaybackVolume", });
        // ATDeviceProperty at index 16 maps nine fields, five Show flags first, then
        // ChatModeProperty, the two sounds and PasscodeLockProperty last.
        internal__static_ATDeviceProperty__Descriptor = Descriptor.MessageTypes[16];
        internal__static_ATDeviceProperty__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATDeviceProperty, global::CyraTor.Protocol.Application.ATDeviceProperty.Builder>(internal__static_ATDeviceProperty__Descriptor,
                new string[] { "ShowAlerts", "ShowMessageAlerts", "ShowGroupAlerts", "ShowPreviewInAlerts", "ShowEncryptedPreviewInAlerts", "ChatModeProperty", "MessageSound", "GroupSound", "PasscodeLockProperty", });
        // ATDialog at index 17 maps nine fields from Did to Key. Moving a name in this array would
        // attach its accessor to a different descriptor field.
        internal__static_ATDialog__Descriptor = Descriptor.MessageTypes[17];
        internal__static_ATDialog__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATDialog, global::CyraTor.Protocol.Application.ATDialog.Builder>(internal__static_ATDialog__Descriptor,
                new string[] { "Did", "Message", "Ctime", "IsUnread", "Group", "GroupProperty", "Profile", "UserProperty", "Key", });
        // ATEncryptionKey at index 18 maps four fields: Key, Stamp, Ctime and
        // EncryptionKeyEnteredMember.
        internal__static_ATEncryptionKey__Descriptor = Descriptor.MessageTypes[18];
        internal__static_ATEncryptionKey__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATEncryptionKey, global::CyraTor.Protocol.Application.ATEncryptionKey.Builder>(internal__static_ATEncryptionKey__Descriptor,
                new string[] { "Key", "Stamp", "Ctime", "EncryptionKeyEnteredMember", });
        // ATMessage at index 19 maps three fields: Mid, Message and Status.
        internal__static_ATMessage__Descriptor = Descriptor.MessageTypes[19];
        internal__static_ATMessage__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATMessage, global::CyraTor.Protocol.Application.ATMessage.Builder>(internal__static_ATMessage__Descriptor,
                new string[] { "Mid", "Message", "Status", });
        // ATImage at index 20 maps six fields, the local, remote and data values each followed by
        // their thumbnail counterparts.
        internal__static_ATImage__Descriptor = Descriptor.MessageTypes[20];
        internal__static_ATImage__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.ATImage, global::CyraTor.Protocol.Application.ATImage.Builder>(internal__static_ATImage__Descriptor,
                new string[] { "LocalUri", "ThumbLocalUri", "RemoteUrl", "ThumbRemoteUrl", "Data", "ThumbData", });
        // Returning null gives the library no extension registry, so it keeps the descriptor as
        // first built and does not parse the data again with extensions.
        return null;
      };
      // Parses the bytes into a FileDescriptor, links it against the two dependency descriptors in
      // the order given, and then invokes the assigner. The dependency array must agree with the
      // dependencies named in the serialized data, or building the descriptor fails.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
           global::CyraTor.Protocol.Application.Security.Descriptor, 
           global::CyraTor.Protocol.Application.Util.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
