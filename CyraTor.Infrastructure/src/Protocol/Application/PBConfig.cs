/*
 * Holds a fixed set of numeric limits (lengths, counts, sizes and PIN lengths) as an immutable
 * Protocol Buffers message, with a nested Builder that produces it. Values reach a message either
 * through the Builder's setters or through its stream MergeFrom, which maps wire tags onto the
 * fields of a private result instance; BuildPartial then freezes that instance and hands it out.
 * Each scalar is paired with a has-flag, and that flag, not the value, decides whether
 * IsInitialized, WriteTo, CalcSerializedSize and MergeFrom treat the field as present. The Builder
 * shares its result with the message or default it started from until the first change, when
 * PrepareBuilder copies it. The encoded size is computed once and then cached in the message.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {
  /// <summary>
  /// The attribute tells debuggers to step over this class's members, so stepping through caller
  /// code does not descend into the accessors and encoding loops below.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBConfig : pb::GeneratedMessage<PBConfig, PBConfig.Builder> {
    /// <summary>
    /// Shared empty instance, frozen at type initialization so its list cannot grow; Builder() and
    /// Clear() point at it, and the message MergeFrom recognises it by reference and skips it.
    /// </summary>
    private static readonly PBConfig defaultInstance = new PBConfig().MakeReadOnly();
    /// <summary>
    /// The names must stay in ordinal sort order because the stream MergeFrom finds them with
    /// Array.BinarySearch, and the tag array below must stay index-aligned with them; WriteTo also
    /// picks names by index, for example field 1 uses index 10, "maxFrameLength".
    /// </summary>
    private static readonly string[] _pBConfigFieldNames = new string[] { "emailPinLength", "maxAddressBooks", "maxCompanyNameLength", "maxConfirmedContactsOfUser", "maxContactsPerAddressBook", "maxDeviceIdLength", "maxDeviceNameLength", "maxEmailLength", "maxEncryptionKeySize", "maxFirstNameLength", "maxFrameLength", "maxGroupProfiles", "maxGroupSize", "maxGroupTitleLength", "maxInviteeContactLength", "maxInviteeFirstNameLength", "maxInviteeLastNameLength", "maxLastNameLength", "maxMessageAttachmentsCount", "maxMessageLength", "maxPublicIdLength", "maxReconcileIds", "maxStatusLength", "maxUploadFileSize", "maxUrlLength", "maxUserProfiles", "phonePinLength", "supportedExternalContacts" };
    /// <summary>
    /// Each tag is the field number shifted left by three with wire type 0 (varint), matching the
    /// names above by position: emailPinLength is field 24, so 24 * 8 = 192, and
    /// supportedExternalContacts is field 22, so 176, its unpacked form.
    /// </summary>
    private static readonly uint[] _pBConfigFieldTags = new uint[] { 192, 32, 72, 224, 40, 16, 200, 96, 88, 56, 8, 160, 120, 128, 152, 136, 144, 64, 104, 112, 216, 24, 48, 208, 80, 168, 184, 176 };

    #region Constructors and property accessors

    /// <summary>
    /// Private, so instances come only from the static default or from Builder, which fills the
    /// fields directly.
    /// </summary>
    private PBConfig() {}
    
    /// <summary>
    /// The default has every has-flag false and an empty list, so its IsInitialized is false and
    /// all getters return 0.
    /// </summary>
    public static PBConfig DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// These overrides let the generic base class reach the type-specific default and the current
    /// instance without reflection.
    /// </summary>
    public override PBConfig DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PBConfig ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// The descriptor lives on Util; the static constructor at the end of the class touches Util
    /// first so this getter does not see an uninitialised value.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Util.internal__static_PBConfig__Descriptor; }
    }
    
    /// <summary>
    /// The base class uses this table for name-based or reflective field access, for example when
    /// merging from a message of another type.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<PBConfig, PBConfig.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Util.internal__static_PBConfig__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Field 1 encodes with tag 8, a single byte because 8 is below 128; WriteTo pairs it with name
    /// index 10.
    /// </summary>
    public const int MaxFrameLengthFieldNumber = 1;
    /// <summary>
    /// The has-flag separates an explicit 0 from an absent field; only Builder setters, Clear
    /// methods and the stream parser write it.
    /// </summary>
    private bool hasMaxFrameLength;
    private uint maxFrameLength_;
    public bool HasMaxFrameLength {
      get { return hasMaxFrameLength; }
    }
    /// <summary>
    /// Unsigned properties are marked non-CLS-compliant because uint is not part of the Common
    /// Language Specification; the same applies to every uint and ulong member below.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint MaxFrameLength {
      // Returns 0 when the field was never set, so callers that must tell 0 from absent check
      // HasMaxFrameLength first.
      get { return maxFrameLength_; }
    }
    
    public const int MaxDeviceIdLengthFieldNumber = 2;
    private bool hasMaxDeviceIdLength;
    private uint maxDeviceIdLength_;
    public bool HasMaxDeviceIdLength {
      get { return hasMaxDeviceIdLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxDeviceIdLength {
      get { return maxDeviceIdLength_; }
    }
    
    public const int MaxReconcileIdsFieldNumber = 3;
    private bool hasMaxReconcileIds;
    private uint maxReconcileIds_;
    public bool HasMaxReconcileIds {
      get { return hasMaxReconcileIds; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxReconcileIds {
      get { return maxReconcileIds_; }
    }
    
    public const int MaxAddressBooksFieldNumber = 4;
    private bool hasMaxAddressBooks;
    private uint maxAddressBooks_;
    public bool HasMaxAddressBooks {
      get { return hasMaxAddressBooks; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxAddressBooks {
      get { return maxAddressBooks_; }
    }
    
    public const int MaxContactsPerAddressBookFieldNumber = 5;
    private bool hasMaxContactsPerAddressBook;
    private uint maxContactsPerAddressBook_;
    public bool HasMaxContactsPerAddressBook {
      get { return hasMaxContactsPerAddressBook; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxContactsPerAddressBook {
      get { return maxContactsPerAddressBook_; }
    }
    
    public const int MaxStatusLengthFieldNumber = 6;
    private bool hasMaxStatusLength;
    private uint maxStatusLength_;
    public bool HasMaxStatusLength {
      get { return hasMaxStatusLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxStatusLength {
      get { return maxStatusLength_; }
    }
    
    public const int MaxFirstNameLengthFieldNumber = 7;
    private bool hasMaxFirstNameLength;
    private uint maxFirstNameLength_;
    public bool HasMaxFirstNameLength {
      get { return hasMaxFirstNameLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxFirstNameLength {
      get { return maxFirstNameLength_; }
    }
    
    public const int MaxLastNameLengthFieldNumber = 8;
    private bool hasMaxLastNameLength;
    private uint maxLastNameLength_;
    public bool HasMaxLastNameLength {
      get { return hasMaxLastNameLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxLastNameLength {
      get { return maxLastNameLength_; }
    }
    
    public const int MaxCompanyNameLengthFieldNumber = 9;
    private bool hasMaxCompanyNameLength;
    private uint maxCompanyNameLength_;
    public bool HasMaxCompanyNameLength {
      get { return hasMaxCompanyNameLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxCompanyNameLength {
      get { return maxCompanyNameLength_; }
    }
    
    /// <summary>
    /// Field 10 encodes with tag 80 and name index 24 ("maxUrlLength").
    /// </summary>
    public const int MaxUrlLengthFieldNumber = 10;
    private bool hasMaxUrlLength;
    private uint maxUrlLength_;
    public bool HasMaxUrlLength {
      get { return hasMaxUrlLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxUrlLength {
      get { return maxUrlLength_; }
    }
    
    public const int MaxEncryptionKeySizeFieldNumber = 11;
    private bool hasMaxEncryptionKeySize;
    private uint maxEncryptionKeySize_;
    public bool HasMaxEncryptionKeySize {
      get { return hasMaxEncryptionKeySize; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxEncryptionKeySize {
      get { return maxEncryptionKeySize_; }
    }
    
    public const int MaxEmailLengthFieldNumber = 12;
    private bool hasMaxEmailLength;
    private uint maxEmailLength_;
    public bool HasMaxEmailLength {
      get { return hasMaxEmailLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxEmailLength {
      get { return maxEmailLength_; }
    }
    
    public const int MaxMessageAttachmentsCountFieldNumber = 13;
    private bool hasMaxMessageAttachmentsCount;
    private uint maxMessageAttachmentsCount_;
    public bool HasMaxMessageAttachmentsCount {
      get { return hasMaxMessageAttachmentsCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxMessageAttachmentsCount {
      get { return maxMessageAttachmentsCount_; }
    }
    
    public const int MaxMessageLengthFieldNumber = 14;
    private bool hasMaxMessageLength;
    private uint maxMessageLength_;
    public bool HasMaxMessageLength {
      get { return hasMaxMessageLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxMessageLength {
      get { return maxMessageLength_; }
    }
    
    /// <summary>
    /// Field 15 gives tag 120, the last tag in this message that still fits in one varint byte.
    /// </summary>
    public const int MaxGroupSizeFieldNumber = 15;
    private bool hasMaxGroupSize;
    private uint maxGroupSize_;
    public bool HasMaxGroupSize {
      get { return hasMaxGroupSize; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxGroupSize {
      get { return maxGroupSize_; }
    }
    
    /// <summary>
    /// Field 16 gives tag 128, the first that needs two varint bytes; every later field therefore
    /// costs two bytes of tag in CalcSerializedSize.
    /// </summary>
    public const int MaxGroupTitleLengthFieldNumber = 16;
    private bool hasMaxGroupTitleLength;
    private uint maxGroupTitleLength_;
    public bool HasMaxGroupTitleLength {
      get { return hasMaxGroupTitleLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxGroupTitleLength {
      get { return maxGroupTitleLength_; }
    }
    
    public const int MaxInviteeFirstNameLengthFieldNumber = 17;
    private bool hasMaxInviteeFirstNameLength;
    private uint maxInviteeFirstNameLength_;
    public bool HasMaxInviteeFirstNameLength {
      get { return hasMaxInviteeFirstNameLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxInviteeFirstNameLength {
      get { return maxInviteeFirstNameLength_; }
    }
    
    public const int MaxInviteeLastNameLengthFieldNumber = 18;
    private bool hasMaxInviteeLastNameLength;
    private uint maxInviteeLastNameLength_;
    public bool HasMaxInviteeLastNameLength {
      get { return hasMaxInviteeLastNameLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxInviteeLastNameLength {
      get { return maxInviteeLastNameLength_; }
    }
    
    public const int MaxInviteeContactLengthFieldNumber = 19;
    private bool hasMaxInviteeContactLength;
    private uint maxInviteeContactLength_;
    public bool HasMaxInviteeContactLength {
      get { return hasMaxInviteeContactLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxInviteeContactLength {
      get { return maxInviteeContactLength_; }
    }
    
    public const int MaxGroupProfilesFieldNumber = 20;
    private bool hasMaxGroupProfiles;
    private uint maxGroupProfiles_;
    public bool HasMaxGroupProfiles {
      get { return hasMaxGroupProfiles; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxGroupProfiles {
      get { return maxGroupProfiles_; }
    }
    
    public const int MaxUserProfilesFieldNumber = 21;
    private bool hasMaxUserProfiles;
    private uint maxUserProfiles_;
    public bool HasMaxUserProfiles {
      get { return hasMaxUserProfiles; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxUserProfiles {
      get { return maxUserProfiles_; }
    }
    
    /// <summary>
    /// Field 22 is repeated and has no has-flag; presence means a nonzero Count.
    /// </summary>
    public const int SupportedExternalContactsFieldNumber = 22;
    /// <summary>
    /// The list is mutable until MakeReadOnly freezes it when a message is built or the default is
    /// created.
    /// </summary>
    private pbc::PopsicleList<uint> supportedExternalContacts_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> SupportedExternalContactsList {
      // Callers get a read-only wrapper, so a built message's list cannot be changed through this
      // property; changes go through Builder instead.
      get { return pbc::Lists.AsReadOnly(supportedExternalContacts_); }
    }
    /// <summary>
    /// Count is 0 for the default and for any message whose input carried no field-22 entries.
    /// </summary>
    public int SupportedExternalContactsCount {
      get { return supportedExternalContacts_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetSupportedExternalContacts(int index) {
      return supportedExternalContacts_[index];
    }
    
    /// <summary>
    /// Field 23 gives tag 184, a two-byte tag.
    /// </summary>
    public const int PhonePinLengthFieldNumber = 23;
    private bool hasPhonePinLength;
    private uint phonePinLength_;
    public bool HasPhonePinLength {
      get { return hasPhonePinLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint PhonePinLength {
      get { return phonePinLength_; }
    }
    
    /// <summary>
    /// Field 24 gives tag 192, which appears first in the name table because "emailPinLength" sorts
    /// first.
    /// </summary>
    public const int EmailPinLengthFieldNumber = 24;
    private bool hasEmailPinLength;
    private uint emailPinLength_;
    public bool HasEmailPinLength {
      get { return hasEmailPinLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint EmailPinLength {
      get { return emailPinLength_; }
    }
    
    public const int MaxDeviceNameLengthFieldNumber = 25;
    private bool hasMaxDeviceNameLength;
    private uint maxDeviceNameLength_;
    public bool HasMaxDeviceNameLength {
      get { return hasMaxDeviceNameLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxDeviceNameLength {
      get { return maxDeviceNameLength_; }
    }
    
    /// <summary>
    /// The only 64-bit field: it is stored as ulong and written and read with the UInt64 codec
    /// calls, unlike the uint fields around it.
    /// </summary>
    public const int MaxUploadFileSizeFieldNumber = 26;
    private bool hasMaxUploadFileSize;
    private ulong maxUploadFileSize_;
    public bool HasMaxUploadFileSize {
      get { return hasMaxUploadFileSize; }
    }
    [global::System.CLSCompliant(false)]
    public ulong MaxUploadFileSize {
      get { return maxUploadFileSize_; }
    }
    
    /// <summary>
    /// Field 27 gives tag 216 and name index 20.
    /// </summary>
    public const int MaxPublicIdLengthFieldNumber = 27;
    private bool hasMaxPublicIdLength;
    private uint maxPublicIdLength_;
    public bool HasMaxPublicIdLength {
      get { return hasMaxPublicIdLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxPublicIdLength {
      get { return maxPublicIdLength_; }
    }
    
    /// <summary>
    /// Field 28 gives tag 224, the highest tag the parser switch handles.
    /// </summary>
    public const int MaxConfirmedContactsOfUserFieldNumber = 28;
    private bool hasMaxConfirmedContactsOfUser;
    private uint maxConfirmedContactsOfUser_;
    public bool HasMaxConfirmedContactsOfUser {
      get { return hasMaxConfirmedContactsOfUser; }
    }
    [global::System.CLSCompliant(false)]
    public uint MaxConfirmedContactsOfUser {
      get { return maxConfirmedContactsOfUser_; }
    }
    
    /// <summary>
    /// Returns false at the first required field whose has-flag is clear; the repeated list is not
    /// checked, so an empty list still passes. The ParseFrom methods end in BuildParsed, which
    /// relies on this check.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasMaxFrameLength) return false;
        if (!hasMaxDeviceIdLength) return false;
        if (!hasMaxReconcileIds) return false;
        if (!hasMaxAddressBooks) return false;
        if (!hasMaxContactsPerAddressBook) return false;
        if (!hasMaxStatusLength) return false;
        if (!hasMaxFirstNameLength) return false;
        if (!hasMaxLastNameLength) return false;
        if (!hasMaxCompanyNameLength) return false;
        if (!hasMaxUrlLength) return false;
        if (!hasMaxEncryptionKeySize) return false;
        if (!hasMaxEmailLength) return false;
        if (!hasMaxMessageAttachmentsCount) return false;
        if (!hasMaxMessageLength) return false;
        if (!hasMaxGroupSize) return false;
        if (!hasMaxGroupTitleLength) return false;
        if (!hasMaxInviteeFirstNameLength) return false;
        if (!hasMaxInviteeLastNameLength) return false;
        if (!hasMaxInviteeContactLength) return false;
        if (!hasMaxGroupProfiles) return false;
        if (!hasMaxUserProfiles) return false;
        if (!hasPhonePinLength) return false;
        if (!hasEmailPinLength) return false;
        if (!hasMaxDeviceNameLength) return false;
        if (!hasMaxUploadFileSize) return false;
        if (!hasMaxPublicIdLength) return false;
        if (!hasMaxConfirmedContactsOfUser) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Emits set fields in ascending field-number order and skips unset ones; the list is written
    /// only when it has entries, and unknown fields go last so data this type does not model
    /// survives a parse-and-write round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _pBConfigFieldNames;
      if (hasMaxFrameLength) {
        // The name argument is used by output streams that write named fields; binary streams use
        // only the number.
        output.WriteUInt32(1, field_names[10], MaxFrameLength);
      }
      if (hasMaxDeviceIdLength) {
        output.WriteUInt32(2, field_names[5], MaxDeviceIdLength);
      }
      if (hasMaxReconcileIds) {
        output.WriteUInt32(3, field_names[21], MaxReconcileIds);
      }
      if (hasMaxAddressBooks) {
        output.WriteUInt32(4, field_names[1], MaxAddressBooks);
      }
      if (hasMaxContactsPerAddressBook) {
        output.WriteUInt32(5, field_names[4], MaxContactsPerAddressBook);
      }
      if (hasMaxStatusLength) {
        output.WriteUInt32(6, field_names[22], MaxStatusLength);
      }
      if (hasMaxFirstNameLength) {
        output.WriteUInt32(7, field_names[9], MaxFirstNameLength);
      }
      if (hasMaxLastNameLength) {
        output.WriteUInt32(8, field_names[17], MaxLastNameLength);
      }
      if (hasMaxCompanyNameLength) {
        output.WriteUInt32(9, field_names[2], MaxCompanyNameLength);
      }
      if (hasMaxUrlLength) {
        output.WriteUInt32(10, field_names[24], MaxUrlLength);
      }
      if (hasMaxEncryptionKeySize) {
        output.WriteUInt32(11, field_names[8], MaxEncryptionKeySize);
      }
      if (hasMaxEmailLength) {
        output.WriteUInt32(12, field_names[7], MaxEmailLength);
      }
      if (hasMaxMessageAttachmentsCount) {
        output.WriteUInt32(13, field_names[18], MaxMessageAttachmentsCount);
      }
      if (hasMaxMessageLength) {
        output.WriteUInt32(14, field_names[19], MaxMessageLength);
      }
      if (hasMaxGroupSize) {
        output.WriteUInt32(15, field_names[12], MaxGroupSize);
      }
      if (hasMaxGroupTitleLength) {
        output.WriteUInt32(16, field_names[13], MaxGroupTitleLength);
      }
      if (hasMaxInviteeFirstNameLength) {
        output.WriteUInt32(17, field_names[15], MaxInviteeFirstNameLength);
      }
      if (hasMaxInviteeLastNameLength) {
        output.WriteUInt32(18, field_names[16], MaxInviteeLastNameLength);
      }
      if (hasMaxInviteeContactLength) {
        output.WriteUInt32(19, field_names[14], MaxInviteeContactLength);
      }
      if (hasMaxGroupProfiles) {
        output.WriteUInt32(20, field_names[11], MaxGroupProfiles);
      }
      if (hasMaxUserProfiles) {
        output.WriteUInt32(21, field_names[25], MaxUserProfiles);
      }
      if (supportedExternalContacts_.Count > 0) {
        // CalcSerializedSize counts a two-byte tag for every element, so its size matches this
        // call only when the elements are written unpacked under tag 176.
        output.WriteUInt32Array(22, field_names[27], supportedExternalContacts_);
      }
      if (hasPhonePinLength) {
        output.WriteUInt32(23, field_names[26], PhonePinLength);
      }
      if (hasEmailPinLength) {
        output.WriteUInt32(24, field_names[0], EmailPinLength);
      }
      if (hasMaxDeviceNameLength) {
        output.WriteUInt32(25, field_names[6], MaxDeviceNameLength);
      }
      if (hasMaxUploadFileSize) {
        // Uses WriteUInt64 because this field is a ulong; writing it as UInt32 would drop the high
        // bits.
        output.WriteUInt64(26, field_names[23], MaxUploadFileSize);
      }
      if (hasMaxPublicIdLength) {
        output.WriteUInt32(27, field_names[20], MaxPublicIdLength);
      }
      if (hasMaxConfirmedContactsOfUser) {
        output.WriteUInt32(28, field_names[3], MaxConfirmedContactsOfUser);
      }
      // Unknown fields collected by MergeFrom are written back unchanged after the known ones.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; a real size is never negative, so the sentinel cannot collide
    /// with a cached value.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size when one exists, otherwise computes and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    } 
    /// <summary>
    /// Adds up tag plus varint bytes for each set field, then the list and the unknown fields, and
    /// stores the sum in memoizedSerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // The cache is checked again here so a direct call also avoids recomputation.
      if (size != -1) return size;
      
      size = 0;
      if (hasMaxFrameLength) {
        // Example: field 1 with value 300 costs one tag byte plus two varint bytes (300 is at
        // least 128 and below 16384), so 3 bytes.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, MaxFrameLength);
      }
      if (hasMaxDeviceIdLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, MaxDeviceIdLength);
      }
      if (hasMaxReconcileIds) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, MaxReconcileIds);
      }
      if (hasMaxAddressBooks) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, MaxAddressBooks);
      }
      if (hasMaxContactsPerAddressBook) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, MaxContactsPerAddressBook);
      }
      if (hasMaxStatusLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, MaxStatusLength);
      }
      if (hasMaxFirstNameLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, MaxFirstNameLength);
      }
      if (hasMaxLastNameLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, MaxLastNameLength);
      }
      if (hasMaxCompanyNameLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, MaxCompanyNameLength);
      }
      if (hasMaxUrlLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, MaxUrlLength);
      }
      if (hasMaxEncryptionKeySize) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, MaxEncryptionKeySize);
      }
      if (hasMaxEmailLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(12, MaxEmailLength);
      }
      if (hasMaxMessageAttachmentsCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, MaxMessageAttachmentsCount);
      }
      if (hasMaxMessageLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, MaxMessageLength);
      }
      if (hasMaxGroupSize) {
        size += pb::CodedOutputStream.ComputeUInt32Size(15, MaxGroupSize);
      }
      if (hasMaxGroupTitleLength) {
        // Example: field 16 with value 5 costs two tag bytes (tag 128) plus one value byte, so 3
        // bytes.
        size += pb::CodedOutputStream.ComputeUInt32Size(16, MaxGroupTitleLength);
      }
      if (hasMaxInviteeFirstNameLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, MaxInviteeFirstNameLength);
      }
      if (hasMaxInviteeLastNameLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, MaxInviteeLastNameLength);
      }
      if (hasMaxInviteeContactLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, MaxInviteeContactLength);
      }
      if (hasMaxGroupProfiles) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, MaxGroupProfiles);
      }
      if (hasMaxUserProfiles) {
        size += pb::CodedOutputStream.ComputeUInt32Size(21, MaxUserProfiles);
      }
      {
        // Element sizes are summed without tags first; the tags are added separately below.
        int dataSize = 0;
        foreach (uint element in SupportedExternalContactsList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Each element carries its own two-byte tag 176. Example: entries 1, 2 and 200 give data 1
        // + 1 + 2 = 4 bytes and tags 3 * 2 = 6 bytes, so 10 bytes. An empty list adds 0.
        size += 2 * supportedExternalContacts_.Count;
      }
      if (hasPhonePinLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(23, PhonePinLength);
      }
      if (hasEmailPinLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(24, EmailPinLength);
      }
      if (hasMaxDeviceNameLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(25, MaxDeviceNameLength);
      }
      if (hasMaxUploadFileSize) {
        // A 64-bit varint can take up to ten bytes, plus two for tag 208.
        size += pb::CodedOutputStream.ComputeUInt64Size(26, MaxUploadFileSize);
      }
      if (hasMaxPublicIdLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(27, MaxPublicIdLength);
      }
      if (hasMaxConfirmedContactsOfUser) {
        size += pb::CodedOutputStream.ComputeUInt32Size(28, MaxConfirmedContactsOfUser);
      }
      // Unknown fields count toward the total so the cached size matches what WriteTo emits.
      size += UnknownFields.SerializedSize;
      // Stored for later calls; the message exposes no setters, so the cached value is read back
      // instead of being recomputed.
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Each ParseFrom overload starts a fresh builder, merges the input, and finishes with
    /// BuildParsed; the registry overloads pass the given ExtensionRegistry through to the merge.
    /// </summary>
    public static PBConfig ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PBConfig ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBConfig ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PBConfig ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBConfig ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PBConfig ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a varint length prefix and then exactly that many bytes, so
    /// several messages can follow one another on one stream.
    /// </summary>
    public static PBConfig ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PBConfig ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Accepts an already wrapped coded stream, for example when this message is read as part of a
    /// larger parse.
    /// </summary>
    public static PBConfig ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PBConfig ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list in place and returns the same instance; the scalars need no freezing
    /// because the message has no setters for them.
    /// </summary>
    private PBConfig MakeReadOnly() {
      supportedExternalContacts_.MakeReadOnly();
      return this;
    }
    
    /// <summary>
    /// A new builder starts from the shared default.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this message until its first change, so calling ToBuilder does not copy
    /// until a setter runs.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Like ToBuilder, but the prototype is passed in; it is shared until the first change.
    /// </summary>
    public static Builder CreateBuilder(PBConfig prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBConfig, Builder> {
      /// <summary>
      /// True while result may be shared with a built message, a prototype or the default, so it
      /// must not be written until PrepareBuilder replaces it.
      /// </summary>
      private bool resultIsReadOnly;
      /// <summary>
      /// The instance being filled; after BuildPartial it is the message that was handed out.
      /// </summary>
      private PBConfig result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts pointing at the default; nothing is allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom; PrepareBuilder copies it before any write.
      /// </summary>
      internal Builder(PBConfig cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step: when result is shared, a new PBConfig is made and the old values are
      /// merged into it, then the flag is cleared. Example: ToBuilder on a message with
      /// MaxGroupSize 50, then SetMaxGroupSize(80), leaves the original at 50 and the copy at 80.
      /// </summary>
      private PBConfig PrepareBuilder() {
        if (resultIsReadOnly) {
          PBConfig original = result;
          result = new PBConfig();
          resultIsReadOnly = false;
          // The nested MergeFrom calls PrepareBuilder again, but the flag is already false so it
          // does not recurse; when original is the default, MergeFrom returns at once.
          MergeFrom(original);
        }
        return result;
      }      
      
      /// <summary>
      /// Reads the result's flags without copying.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// The base class reaches the result through this getter, so anything it writes lands on a
      /// private copy.
      /// </summary>
      protected override PBConfig MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points result back at the default instead of resetting the current instance, so a message
      /// already built from this builder keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result is shared again by the clone; a private one is copied through MergeFrom,
      /// so the two builders never write the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBConfig.Descriptor; }
      }
      
      public override PBConfig DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBConfig.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check IsInitialized; while the result is still shared it returns that same
      /// instance, otherwise it freezes the private result and marks it shared so the next setter
      /// copies it.
      /// </summary>
      public override PBConfig BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of this type take the typed merge below; any other message goes through the base
      /// class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBConfig) {
          return MergeFrom((PBConfig) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Scalars are copied only where other has them set, so fields unset in other keep this
      /// builder's values; list entries are appended, not replaced.
      /// </summary>
      public override Builder MergeFrom(PBConfig other) {
        // Checked by reference: the default has no fields set, so merging it changes nothing.
        if (other == global::CyraTor.Protocol.Application.PBConfig.DefaultInstance) return this;
        // Copies a shared result once up front; the setters below call PrepareBuilder again, which
        // is then a no-op.
        PrepareBuilder();
        if (other.HasMaxFrameLength) {
          // Assigning through the property sets the has-flag too, so a copied 0 still counts as
          // present.
          MaxFrameLength = other.MaxFrameLength;
        }
        if (other.HasMaxDeviceIdLength) {
          MaxDeviceIdLength = other.MaxDeviceIdLength;
        }
        if (other.HasMaxReconcileIds) {
          MaxReconcileIds = other.MaxReconcileIds;
        }
        if (other.HasMaxAddressBooks) {
          MaxAddressBooks = other.MaxAddressBooks;
        }
        if (other.HasMaxContactsPerAddressBook) {
          MaxContactsPerAddressBook = other.MaxContactsPerAddressBook;
        }
        if (other.HasMaxStatusLength) {
          MaxStatusLength = other.MaxStatusLength;
        }
        if (other.HasMaxFirstNameLength) {
          MaxFirstNameLength = other.MaxFirstNameLength;
        }
        if (other.HasMaxLastNameLength) {
          MaxLastNameLength = other.MaxLastNameLength;
        }
        if (other.HasMaxCompanyNameLength) {
          MaxCompanyNameLength = other.MaxCompanyNameLength;
        }
        if (other.HasMaxUrlLength) {
          MaxUrlLength = other.MaxUrlLength;
        }
        if (other.HasMaxEncryptionKeySize) {
          MaxEncryptionKeySize = other.MaxEncryptionKeySize;
        }
        if (other.HasMaxEmailLength) {
          MaxEmailLength = other.MaxEmailLength;
        }
        if (other.HasMaxMessageAttachmentsCount) {
          MaxMessageAttachmentsCount = other.MaxMessageAttachmentsCount;
        }
        if (other.HasMaxMessageLength) {
          MaxMessageLength = other.MaxMessageLength;
        }
        if (other.HasMaxGroupSize) {
          MaxGroupSize = other.MaxGroupSize;
        }
        if (other.HasMaxGroupTitleLength) {
          MaxGroupTitleLength = other.MaxGroupTitleLength;
        }
        if (other.HasMaxInviteeFirstNameLength) {
          MaxInviteeFirstNameLength = other.MaxInviteeFirstNameLength;
        }
        if (other.HasMaxInviteeLastNameLength) {
          MaxInviteeLastNameLength = other.MaxInviteeLastNameLength;
        }
        if (other.HasMaxInviteeContactLength) {
          MaxInviteeContactLength = other.MaxInviteeContactLength;
        }
        if (other.HasMaxGroupProfiles) {
          MaxGroupProfiles = other.MaxGroupProfiles;
        }
        if (other.HasMaxUserProfiles) {
          MaxUserProfiles = other.MaxUserProfiles;
        }
        // Entries are appended, so duplicates stay: [1, 2] merged with [2] gives [1, 2, 2].
        if (other.supportedExternalContacts_.Count != 0) {
          result.supportedExternalContacts_.Add(other.supportedExternalContacts_);
        }
        if (other.HasPhonePinLength) {
          PhonePinLength = other.PhonePinLength;
        }
        if (other.HasEmailPinLength) {
          EmailPinLength = other.EmailPinLength;
        }
        if (other.HasMaxDeviceNameLength) {
          MaxDeviceNameLength = other.MaxDeviceNameLength;
        }
        if (other.HasMaxUploadFileSize) {
          MaxUploadFileSize = other.MaxUploadFileSize;
        }
        if (other.HasMaxPublicIdLength) {
          MaxPublicIdLength = other.MaxPublicIdLength;
        }
        if (other.HasMaxConfirmedContactsOfUser) {
          MaxConfirmedContactsOfUser = other.MaxConfirmedContactsOfUser;
        }
        // Unknown fields from other are merged into this builder's unknown set.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      /// <summary>
      /// Uses the empty registry, so extension fields in the input are kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; each known tag fills one
      /// field of result, and anything else is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only on the first unknown field, so input with only known tags allocates no
        // unknown-field builder.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name; the name is
          // mapped back to its numeric tag so the switch below can handle it.
          if(tag == 0 && field_name != null) {
            // BinarySearch needs the sorted name array; a negative result means the name is not a
            // field of this message.
            int field_ordinal = global::System.Array.BinarySearch(_pBConfigFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pBConfigFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognised name is stored as an unknown field and the loop moves on without
              // reaching the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid field, so the parse stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group; the collected
              // unknown fields are attached before returning so the caller can continue.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised tags are preserved, which lets WriteTo emit them again later.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 fills the field and returns whether a value was read, which becomes the
              // has-flag; if the tag occurs twice, the later value overwrites the earlier.
              result.hasMaxFrameLength = input.ReadUInt32(ref result.maxFrameLength_);
              break;
            }
            case 16: {
              result.hasMaxDeviceIdLength = input.ReadUInt32(ref result.maxDeviceIdLength_);
              break;
            }
            case 24: {
              result.hasMaxReconcileIds = input.ReadUInt32(ref result.maxReconcileIds_);
              break;
            }
            case 32: {
              result.hasMaxAddressBooks = input.ReadUInt32(ref result.maxAddressBooks_);
              break;
            }
            case 40: {
              result.hasMaxContactsPerAddressBook = input.ReadUInt32(ref result.maxContactsPerAddressBook_);
              break;
            }
            case 48: {
              result.hasMaxStatusLength = input.ReadUInt32(ref result.maxStatusLength_);
              break;
            }
            case 56: {
              result.hasMaxFirstNameLength = input.ReadUInt32(ref result.maxFirstNameLength_);
              break;
            }
            case 64: {
              result.hasMaxLastNameLength = input.ReadUInt32(ref result.maxLastNameLength_);
              break;
            }
            case 72: {
              result.hasMaxCompanyNameLength = input.ReadUInt32(ref result.maxCompanyNameLength_);
              break;
            }
            case 80: {
              result.hasMaxUrlLength = input.ReadUInt32(ref result.maxUrlLength_);
              break;
            }
            case 88: {
              result.hasMaxEncryptionKeySize = input.ReadUInt32(ref result.maxEncryptionKeySize_);
              break;
            }
            case 96: {
              result.hasMaxEmailLength = input.ReadUInt32(ref result.maxEmailLength_);
              break;
            }
            case 104: {
              result.hasMaxMessageAttachmentsCount = input.ReadUInt32(ref result.maxMessageAttachmentsCount_);
              break;
            }
            case 112: {
              result.hasMaxMessageLength = input.ReadUInt32(ref result.maxMessageLength_);
              break;
            }
            case 120: {
              result.hasMaxGroupSize = input.ReadUInt32(ref result.maxGroupSize_);
              break;
            }
            case 128: {
              result.hasMaxGroupTitleLength = input.ReadUInt32(ref result.maxGroupTitleLength_);
              break;
            }
            case 136: {
              result.hasMaxInviteeFirstNameLength = input.ReadUInt32(ref result.maxInviteeFirstNameLength_);
              break;
            }
            case 144: {
              result.hasMaxInviteeLastNameLength = input.ReadUInt32(ref result.maxInviteeLastNameLength_);
              break;
            }
            case 152: {
              result.hasMaxInviteeContactLength = input.ReadUInt32(ref result.maxInviteeContactLength_);
              break;
            }
            case 160: {
              result.hasMaxGroupProfiles = input.ReadUInt32(ref result.maxGroupProfiles_);
              break;
            }
            case 168: {
              result.hasMaxUserProfiles = input.ReadUInt32(ref result.maxUserProfiles_);
              break;
            }
            // 178 is 22 * 8 + 2, the length-delimited packed form, and 176 is the per-element
            // varint form; both are accepted and their values are appended to the list.
            case 178:
            case 176: {
              input.ReadUInt32Array(tag, field_name, result.supportedExternalContacts_);
              break;
            }
            case 184: {
              result.hasPhonePinLength = input.ReadUInt32(ref result.phonePinLength_);
              break;
            }
            case 192: {
              result.hasEmailPinLength = input.ReadUInt32(ref result.emailPinLength_);
              break;
            }
            case 200: {
              result.hasMaxDeviceNameLength = input.ReadUInt32(ref result.maxDeviceNameLength_);
              break;
            }
            case 208: {
              // Read as UInt64 to match the ulong field and tag 208.
              result.hasMaxUploadFileSize = input.ReadUInt64(ref result.maxUploadFileSize_);
              break;
            }
            case 216: {
              result.hasMaxPublicIdLength = input.ReadUInt32(ref result.maxPublicIdLength_);
              break;
            }
            case 224: {
              result.hasMaxConfirmedContactsOfUser = input.ReadUInt32(ref result.maxConfirmedContactsOfUser_);
              break;
            }
          }
        }
        
        // Reached at normal end of input; collected unknown fields replace the builder's set,
        // which already included the earlier ones because the builder was created from them.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Has-getters read result directly and never trigger a copy.
      /// </summary>
      public bool HasMaxFrameLength {
        get { return result.hasMaxFrameLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxFrameLength {
        // Getters read through result without copying, so reading a shared builder costs nothing.
        get { return result.MaxFrameLength; }
        // The setter goes through the Set method so the has-flag and copy-on-write are always
        // applied.
        set { SetMaxFrameLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxFrameLength(uint value) {
        // Must come before the write so a shared result is copied first and the built message
        // stays unchanged.
        PrepareBuilder();
        result.hasMaxFrameLength = true;
        result.maxFrameLength_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and clears the flag; with a required field cleared, IsInitialized
      /// becomes false until it is set again.
      /// </summary>
      public Builder ClearMaxFrameLength() {
        PrepareBuilder();
        result.hasMaxFrameLength = false;
        result.maxFrameLength_ = 0;
        return this;
      }
      
      public bool HasMaxDeviceIdLength {
        get { return result.hasMaxDeviceIdLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxDeviceIdLength {
        get { return result.MaxDeviceIdLength; }
        set { SetMaxDeviceIdLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxDeviceIdLength(uint value) {
        PrepareBuilder();
        result.hasMaxDeviceIdLength = true;
        result.maxDeviceIdLength_ = value;
        return this;
      }
      public Builder ClearMaxDeviceIdLength() {
        PrepareBuilder();
        result.hasMaxDeviceIdLength = false;
        result.maxDeviceIdLength_ = 0;
        return this;
      }
      
      public bool HasMaxReconcileIds {
        get { return result.hasMaxReconcileIds; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxReconcileIds {
        get { return result.MaxReconcileIds; }
        set { SetMaxReconcileIds(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxReconcileIds(uint value) {
        PrepareBuilder();
        result.hasMaxReconcileIds = true;
        result.maxReconcileIds_ = value;
        return this;
      }
      public Builder ClearMaxReconcileIds() {
        PrepareBuilder();
        result.hasMaxReconcileIds = false;
        result.maxReconcileIds_ = 0;
        return this;
      }
      
      public bool HasMaxAddressBooks {
        get { return result.hasMaxAddressBooks; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxAddressBooks {
        get { return result.MaxAddressBooks; }
        set { SetMaxAddressBooks(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxAddressBooks(uint value) {
        PrepareBuilder();
        result.hasMaxAddressBooks = true;
        result.maxAddressBooks_ = value;
        return this;
      }
      public Builder ClearMaxAddressBooks() {
        PrepareBuilder();
        result.hasMaxAddressBooks = false;
        result.maxAddressBooks_ = 0;
        return this;
      }
      
      public bool HasMaxContactsPerAddressBook {
        get { return result.hasMaxContactsPerAddressBook; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxContactsPerAddressBook {
        get { return result.MaxContactsPerAddressBook; }
        set { SetMaxContactsPerAddressBook(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxContactsPerAddressBook(uint value) {
        PrepareBuilder();
        result.hasMaxContactsPerAddressBook = true;
        result.maxContactsPerAddressBook_ = value;
        return this;
      }
      public Builder ClearMaxContactsPerAddressBook() {
        PrepareBuilder();
        result.hasMaxContactsPerAddressBook = false;
        result.maxContactsPerAddressBook_ = 0;
        return this;
      }
      
      public bool HasMaxStatusLength {
        get { return result.hasMaxStatusLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxStatusLength {
        get { return result.MaxStatusLength; }
        set { SetMaxStatusLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxStatusLength(uint value) {
        PrepareBuilder();
        result.hasMaxStatusLength = true;
        result.maxStatusLength_ = value;
        return this;
      }
      public Builder ClearMaxStatusLength() {
        PrepareBuilder();
        result.hasMaxStatusLength = false;
        result.maxStatusLength_ = 0;
        return this;
      }
      
      public bool HasMaxFirstNameLength {
        get { return result.hasMaxFirstNameLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxFirstNameLength {
        get { return result.MaxFirstNameLength; }
        set { SetMaxFirstNameLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxFirstNameLength(uint value) {
        PrepareBuilder();
        result.hasMaxFirstNameLength = true;
        result.maxFirstNameLength_ = value;
        return this;
      }
      public Builder ClearMaxFirstNameLength() {
        PrepareBuilder();
        result.hasMaxFirstNameLength = false;
        result.maxFirstNameLength_ = 0;
        return this;
      }
      
      public bool HasMaxLastNameLength {
        get { return result.hasMaxLastNameLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxLastNameLength {
        get { return result.MaxLastNameLength; }
        set { SetMaxLastNameLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxLastNameLength(uint value) {
        PrepareBuilder();
        result.hasMaxLastNameLength = true;
        result.maxLastNameLength_ = value;
        return this;
      }
      public Builder ClearMaxLastNameLength() {
        PrepareBuilder();
        result.hasMaxLastNameLength = false;
        result.maxLastNameLength_ = 0;
        return this;
      }
      
      public bool HasMaxCompanyNameLength {
        get { return result.hasMaxCompanyNameLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxCompanyNameLength {
        get { return result.MaxCompanyNameLength; }
        set { SetMaxCompanyNameLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxCompanyNameLength(uint value) {
        PrepareBuilder();
        result.hasMaxCompanyNameLength = true;
        result.maxCompanyNameLength_ = value;
        return this;
      }
      public Builder ClearMaxCompanyNameLength() {
        PrepareBuilder();
        result.hasMaxCompanyNameLength = false;
        result.maxCompanyNameLength_ = 0;
        return this;
      }
      
      public bool HasMaxUrlLength {
        get { return result.hasMaxUrlLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxUrlLength {
        get { return result.MaxUrlLength; }
        set { SetMaxUrlLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxUrlLength(uint value) {
        PrepareBuilder();
        result.hasMaxUrlLength = true;
        result.maxUrlLength_ = value;
        return this;
      }
      public Builder ClearMaxUrlLength() {
        PrepareBuilder();
        result.hasMaxUrlLength = false;
        result.maxUrlLength_ = 0;
        return this;
      }
      
      public bool HasMaxEncryptionKeySize {
        get { return result.hasMaxEncryptionKeySize; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxEncryptionKeySize {
        get { return result.MaxEncryptionKeySize; }
        set { SetMaxEncryptionKeySize(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxEncryptionKeySize(uint value) {
        PrepareBuilder();
        result.hasMaxEncryptionKeySize = true;
        result.maxEncryptionKeySize_ = value;
        return this;
      }
      public Builder ClearMaxEncryptionKeySize() {
        PrepareBuilder();
        result.hasMaxEncryptionKeySize = false;
        result.maxEncryptionKeySize_ = 0;
        return this;
      }
      
      public bool HasMaxEmailLength {
        get { return result.hasMaxEmailLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxEmailLength {
        get { return result.MaxEmailLength; }
        set { SetMaxEmailLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxEmailLength(uint value) {
        PrepareBuilder();
        result.hasMaxEmailLength = true;
        result.maxEmailLength_ = value;
        return this;
      }
      public Builder ClearMaxEmailLength() {
        PrepareBuilder();
        result.hasMaxEmailLength = false;
        result.maxEmailLength_ = 0;
        return this;
      }
      
      public bool HasMaxMessageAttachmentsCount {
        get { return result.hasMaxMessageAttachmentsCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxMessageAttachmentsCount {
        get { return result.MaxMessageAttachmentsCount; }
        set { SetMaxMessageAttachmentsCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxMessageAttachmentsCount(uint value) {
        PrepareBuilder();
        result.hasMaxMessageAttachmentsCount = true;
        result.maxMessageAttachmentsCount_ = value;
        return this;
      }
      public Builder ClearMaxMessageAttachmentsCount() {
        PrepareBuilder();
        result.hasMaxMessageAttachmentsCount = false;
        result.maxMessageAttachmentsCount_ = 0;
        return this;
      }
      
      public bool HasMaxMessageLength {
        get { return result.hasMaxMessageLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxMessageLength {
        get { return result.MaxMessageLength; }
        set { SetMaxMessageLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxMessageLength(uint value) {
        PrepareBuilder();
        result.hasMaxMessageLength = true;
        result.maxMessageLength_ = value;
        return this;
      }
      public Builder ClearMaxMessageLength() {
        PrepareBuilder();
        result.hasMaxMessageLength = false;
        result.maxMessageLength_ = 0;
        return this;
      }
      
      public bool HasMaxGroupSize {
        get { return result.hasMaxGroupSize; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxGroupSize {
        get { return result.MaxGroupSize; }
        set { SetMaxGroupSize(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxGroupSize(uint value) {
        PrepareBuilder();
        result.hasMaxGroupSize = true;
        result.maxGroupSize_ = value;
        return this;
      }
      public Builder ClearMaxGroupSize() {
        PrepareBuilder();
        result.hasMaxGroupSize = false;
        result.maxGroupSize_ = 0;
        return this;
      }
      
      public bool HasMaxGroupTitleLength {
        get { return result.hasMaxGroupTitleLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxGroupTitleLength {
        get { return result.MaxGroupTitleLength; }
        set { SetMaxGroupTitleLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxGroupTitleLength(uint value) {
        PrepareBuilder();
        result.hasMaxGroupTitleLength = true;
        result.maxGroupTitleLength_ = value;
        return this;
      }
      public Builder ClearMaxGroupTitleLength() {
        PrepareBuilder();
        result.hasMaxGroupTitleLength = false;
        result.maxGroupTitleLength_ = 0;
        return this;
      }
      
      public bool HasMaxInviteeFirstNameLength {
        get { return result.hasMaxInviteeFirstNameLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxInviteeFirstNameLength {
        get { return result.MaxInviteeFirstNameLength; }
        set { SetMaxInviteeFirstNameLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxInviteeFirstNameLength(uint value) {
        PrepareBuilder();
        result.hasMaxInviteeFirstNameLength = true;
        result.maxInviteeFirstNameLength_ = value;
        return this;
      }
      public Builder ClearMaxInviteeFirstNameLength() {
        PrepareBuilder();
        result.hasMaxInviteeFirstNameLength = false;
        result.maxInviteeFirstNameLength_ = 0;
        return this;
      }
      
      public bool HasMaxInviteeLastNameLength {
        get { return result.hasMaxInviteeLastNameLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxInviteeLastNameLength {
        get { return result.MaxInviteeLastNameLength; }
        set { SetMaxInviteeLastNameLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxInviteeLastNameLength(uint value) {
        PrepareBuilder();
        result.hasMaxInviteeLastNameLength = true;
        result.maxInviteeLastNameLength_ = value;
        return this;
      }
      public Builder ClearMaxInviteeLastNameLength() {
        PrepareBuilder();
        result.hasMaxInviteeLastNameLength = false;
        result.maxInviteeLastNameLength_ = 0;
        return this;
      }
      
      public bool HasMaxInviteeContactLength {
        get { return result.hasMaxInviteeContactLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxInviteeContactLength {
        get { return result.MaxInviteeContactLength; }
        set { SetMaxInviteeContactLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxInviteeContactLength(uint value) {
        PrepareBuilder();
        result.hasMaxInviteeContactLength = true;
        result.maxInviteeContactLength_ = value;
        return this;
      }
      public Builder ClearMaxInviteeContactLength() {
        PrepareBuilder();
        result.hasMaxInviteeContactLength = false;
        result.maxInviteeContactLength_ = 0;
        return this;
      }
      
      public bool HasMaxGroupProfiles {
        get { return result.hasMaxGroupProfiles; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxGroupProfiles {
        get { return result.MaxGroupProfiles; }
        set { SetMaxGroupProfiles(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxGroupProfiles(uint value) {
        PrepareBuilder();
        result.hasMaxGroupProfiles = true;
        result.maxGroupProfiles_ = value;
        return this;
      }
      public Builder ClearMaxGroupProfiles() {
        PrepareBuilder();
        result.hasMaxGroupProfiles = false;
        result.maxGroupProfiles_ = 0;
        return this;
      }
      
      public bool HasMaxUserProfiles {
        get { return result.hasMaxUserProfiles; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxUserProfiles {
        get { return result.MaxUserProfiles; }
        set { SetMaxUserProfiles(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxUserProfiles(uint value) {
        PrepareBuilder();
        result.hasMaxUserProfiles = true;
        result.maxUserProfiles_ = value;
        return this;
      }
      public Builder ClearMaxUserProfiles() {
        PrepareBuilder();
        result.hasMaxUserProfiles = false;
        result.maxUserProfiles_ = 0;
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> SupportedExternalContactsList {
        // Even reading this list runs PrepareBuilder, because the returned list is live and
        // writable; changes made through it go straight into the builder's private result.
        get { return PrepareBuilder().supportedExternalContacts_; }
      }
      public int SupportedExternalContactsCount {
        // Counts through result without copying.
        get { return result.SupportedExternalContactsCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetSupportedExternalContacts(int index) {
        return result.GetSupportedExternalContacts(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSupportedExternalContacts(int index, uint value) {
        PrepareBuilder();
        // Replaces the entry at an existing index; it does not grow the list.
        result.supportedExternalContacts_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddSupportedExternalContacts(uint value) {
        PrepareBuilder();
        // Appends one value; duplicates are allowed.
        result.supportedExternalContacts_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeSupportedExternalContacts(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends every value in order after the existing entries.
        result.supportedExternalContacts_.Add(values);
        return this;
      }
      public Builder ClearSupportedExternalContacts() {
        PrepareBuilder();
        // Empties the list; the field then counts as absent, so WriteTo skips it.
        result.supportedExternalContacts_.Clear();
        return this;
      }
      
      public bool HasPhonePinLength {
        get { return result.hasPhonePinLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint PhonePinLength {
        get { return result.PhonePinLength; }
        set { SetPhonePinLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPhonePinLength(uint value) {
        PrepareBuilder();
        result.hasPhonePinLength = true;
        result.phonePinLength_ = value;
        return this;
      }
      public Builder ClearPhonePinLength() {
        PrepareBuilder();
        result.hasPhonePinLength = false;
        result.phonePinLength_ = 0;
        return this;
      }
      
      public bool HasEmailPinLength {
        get { return result.hasEmailPinLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint EmailPinLength {
        get { return result.EmailPinLength; }
        set { SetEmailPinLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetEmailPinLength(uint value) {
        PrepareBuilder();
        result.hasEmailPinLength = true;
        result.emailPinLength_ = value;
        return this;
      }
      public Builder ClearEmailPinLength() {
        PrepareBuilder();
        result.hasEmailPinLength = false;
        result.emailPinLength_ = 0;
        return this;
      }
      
      public bool HasMaxDeviceNameLength {
        get { return result.hasMaxDeviceNameLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxDeviceNameLength {
        get { return result.MaxDeviceNameLength; }
        set { SetMaxDeviceNameLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxDeviceNameLength(uint value) {
        PrepareBuilder();
        result.hasMaxDeviceNameLength = true;
        result.maxDeviceNameLength_ = value;
        return this;
      }
      public Builder ClearMaxDeviceNameLength() {
        PrepareBuilder();
        result.hasMaxDeviceNameLength = false;
        result.maxDeviceNameLength_ = 0;
        return this;
      }
      
      public bool HasMaxUploadFileSize {
        get { return result.hasMaxUploadFileSize; }
      }
      [global::System.CLSCompliant(false)]
      public ulong MaxUploadFileSize {
        get { return result.MaxUploadFileSize; }
        set { SetMaxUploadFileSize(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxUploadFileSize(ulong value) {
        PrepareBuilder();
        result.hasMaxUploadFileSize = true;
        result.maxUploadFileSize_ = value;
        return this;
      }
      public Builder ClearMaxUploadFileSize() {
        PrepareBuilder();
        result.hasMaxUploadFileSize = false;
        // The 64-bit field resets to 0UL to match its ulong type.
        result.maxUploadFileSize_ = 0UL;
        return this;
      }
      
      public bool HasMaxPublicIdLength {
        get { return result.hasMaxPublicIdLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxPublicIdLength {
        get { return result.MaxPublicIdLength; }
        set { SetMaxPublicIdLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxPublicIdLength(uint value) {
        PrepareBuilder();
        result.hasMaxPublicIdLength = true;
        result.maxPublicIdLength_ = value;
        return this;
      }
      public Builder ClearMaxPublicIdLength() {
        PrepareBuilder();
        result.hasMaxPublicIdLength = false;
        result.maxPublicIdLength_ = 0;
        return this;
      }
      
      public bool HasMaxConfirmedContactsOfUser {
        get { return result.hasMaxConfirmedContactsOfUser; }
      }
      [global::System.CLSCompliant(false)]
      public uint MaxConfirmedContactsOfUser {
        get { return result.MaxConfirmedContactsOfUser; }
        set { SetMaxConfirmedContactsOfUser(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMaxConfirmedContactsOfUser(uint value) {
        PrepareBuilder();
        result.hasMaxConfirmedContactsOfUser = true;
        result.maxConfirmedContactsOfUser_ = value;
        return this;
      }
      public Builder ClearMaxConfirmedContactsOfUser() {
        PrepareBuilder();
        result.hasMaxConfirmedContactsOfUser = false;
        result.maxConfirmedContactsOfUser_ = 0;
        return this;
      }
    }
    /// <summary>
    /// Reading Util.Descriptor forces Util's static initialization before this type's descriptor or
    /// accessor table is used; the result of ReferenceEquals is discarded because only the access
    /// matters.
    /// </summary>
    static PBConfig() {
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Util.Descriptor, null);
    }
  }
  
  #endregion
  
}
