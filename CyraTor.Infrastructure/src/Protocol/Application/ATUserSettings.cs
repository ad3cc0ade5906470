/*
 * Holds a user's settings record as an immutable protocol buffer message and converts it to and
 * from the wire format of the Google.ProtocolBuffers library. The outer class stores three scalars
 * that IsInitialized requires (uid, device id, authorize flag), four repeated lists of 64-bit ids,
 * four optional nested messages and an optional sort-order enum, each non-list field paired with a
 * presence flag. It writes them in field-number order and caches the byte size. All construction
 * and parsing goes through the nested Builder, which copies its result on the first change and
 * freezes it with MakeReadOnly when built. ParseFrom overloads create a builder, merge the input
 * and finish it, while ToBuilder shares the existing message until the builder edits it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;

namespace CyraTor.Protocol.Application
{
  /// <summary>
  /// Immutable once built: fields are only assigned by the nested Builder, which works on its own
  /// copy before any change, so a message handed out is not altered afterwards.
  /// </summary>
  [DebuggerNonUserCode]
  public sealed class ATUserSettings : GeneratedMessage<ATUserSettings, ATUserSettings.Builder>
  {
    /// <summary>
    /// Shared empty instance with every flag false and every list empty and frozen; builders start
    /// from it and merges compare against it to skip work.
    /// </summary>
    private static readonly ATUserSettings defaultInstance;
    /// <summary>
    /// Sorted in ordinal order so MergeFrom can binary-search a field name; each index lines up
    /// with the same index in _aTUserSettingsFieldTags, and WriteTo picks names by these positions.
    /// </summary>
    private static readonly string[] _aTUserSettingsFieldNames;
    /// <summary>
    /// Wire tags parallel to the names, each being field number shifted left three bits plus wire
    /// type, e.g. "blockedList" is field 5 as varint: 5&lt;&lt;3 | 0 = 40, and "contacts" is field
    /// 9 length-delimited: 9&lt;&lt;3 | 2 = 74.
    /// </summary>
    private static readonly uint[] _aTUserSettingsFieldTags;
    public const int UidFieldNumber = 1;
    /// <summary>
    /// Presence flag for uid; the value alone cannot tell 0 from absent, and WriteTo,
    /// CalcSerializedSize and IsInitialized all go by this flag.
    /// </summary>
    private bool hasUid;

    /// <summary>
    /// ulong is not a CLS type, hence the attribute on this field and every ulong member below.
    /// </summary>
    [CLSCompliant(false)]
    private ulong uid_;
    public const int DeviceIdFieldNumber = 2;
    private bool hasDeviceId;

    [CLSCompliant(false)]
    private ulong deviceId_;
    public const int AuthorizeFieldNumber = 3;
	private bool hasAuthorize;
	private bool authorize_;
    /// <summary>
    /// Field numbers jump from 3 to 5; a field 4 in the input matches no case in the parser and is
    /// kept among the unknown fields.
    /// </summary>
    public const int BlockedListFieldNumber = 5;
    /// <summary>
    /// PopsicleList stays mutable while the builder fills it and becomes read-only after
    /// MakeReadOnly; the list itself is never replaced, only appended to or cleared.
    /// </summary>
    private PopsicleList<ulong> blockedList_ = new PopsicleList<ulong>();
    public const int DeletedListFieldNumber = 6;
    private PopsicleList<ulong> deletedList_ = new PopsicleList<ulong>();
    public const int ContactListFieldNumber = 7;
    private PopsicleList<ulong> contactList_ = new PopsicleList<ulong>();
    public const int HiddenListFieldNumber = 8;
    private PopsicleList<ulong> hiddenList_ = new PopsicleList<ulong>();
    public const int ContactsFieldNumber = 9;
    private bool hasContacts;
    private PBUserContacts contacts_;
    public const int DevicesFieldNumber = 10;
    private bool hasDevices;
    private ATDeviceList devices_;
    public const int AuthorizedContactsFieldNumber = 11;
    private bool hasAuthorizedContacts;
    private ATContactDataList authorizedContacts_;
    public const int InvitesFieldNumber = 12;
    private bool hasInvites;
    private ATInviteList invites_;
    public const int ContactSortOrderFieldNumber = 13;
    private bool hasContactSortOrder;
    /// <summary>
    /// firstName is the value reported when no sort order was set, and ClearContactSortOrder
    /// restores the same value.
    /// </summary>
    private ATContactSortOrder contactSortOrder_ = ATContactSortOrder.firstName;
    /// <summary>
    /// -1 means the size has not been computed yet; any other value is the cached result of
    /// CalcSerializedSize.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Private so instances come only from the static default and from Builder.PrepareBuilder.
    /// </summary>
    private ATUserSettings()
    {
    }

    public static ATUserSettings DefaultInstance
    {
      get
      {
        return defaultInstance;
      }
    }

    public override ATUserSettings DefaultInstanceForType
    {
      get
      {
        return DefaultInstance;
      }
    }

    protected override ATUserSettings ThisMessage
    {
      get
      {
        return this;
      }
    }

    public static MessageDescriptor Descriptor
    {
      get
      {
        return Settings.internal__static_ATUserSettings__Descriptor;
      }
    }

    protected override FieldAccessorTable<ATUserSettings, ATUserSettings.Builder> InternalFieldAccessors
    {
      get
      {
        return Settings.internal__static_ATUserSettings__FieldAccessorTable;
      }
    }

    public bool HasUid
    {
      get
      {
        return this.hasUid;
      }
    }

    [CLSCompliant(false)]
    public ulong Uid
    {
      get
      {
        return this.uid_;
      }
    }

    public bool HasDeviceId
    {
      get
      {
        return this.hasDeviceId;
      }
    }

    [CLSCompliant(false)]
    public ulong DeviceId
    {
      get
      {
        return this.deviceId_;
      }
    }

	public bool HasAuthorize
	{
		get
		{
			return this.hasAuthorize;
		}
	}
	  
	public bool Authorize
	{
		get
		{
			return this.authorize_;
		}
	}

    /// <summary>
    /// Returns a read-only wrapper over the list, so callers of a built message cannot add or
    /// remove ids through it.
    /// </summary>
    [CLSCompliant(false)]
    public IList<ulong> BlockedListList
    {
      get
      {
        return Lists.AsReadOnly<ulong>((IList<ulong>) this.blockedList_);
      }
    }

    public int BlockedListCount
    {
      get
      {
        return this.blockedList_.Count;
      }
    }

    /// <summary>
    /// Index must lie in 0..BlockedListCount-1; the lookup goes straight to the list indexer with
    /// no check of its own.
    /// </summary>
    [CLSCompliant(false)]
    public ulong GetBlockedList(int index)
    {
      return this.blockedList_[index];
    }

    [CLSCompliant(false)]
    public IList<ulong> DeletedListList
    {
      get
      {
        return Lists.AsReadOnly<ulong>((IList<ulong>) this.deletedList_);
      }
    }

    public int DeletedListCount
    {
      get
      {
        return this.deletedList_.Count;
      }
    }

    [CLSCompliant(false)]
    public ulong GetDeletedList(int index)
    {
      return this.deletedList_[index];
    }

    [CLSCompliant(false)]
    public IList<ulong> ContactListList
    {
      get
      {
        return Lists.AsReadOnly<ulong>((IList<ulong>) this.contactList_);
      }
    }

    public int ContactListCount
    {
      get
      {
        return this.contactList_.Count;
      }
    }

    [CLSCompliant(false)]
    public ulong GetContactList(int index)
    {
      return this.contactList_[index];
    }

    [CLSCompliant(false)]
    public IList<ulong> HiddenListList
    {
      get
      {
        return Lists.AsReadOnly<ulong>((IList<ulong>) this.hiddenList_);
      }
    }

    public int HiddenListCount
    {
      get
      {
        return this.hiddenList_.Count;
      }
    }

    [CLSCompliant(false)]
    public ulong GetHiddenList(int index)
    {
      return this.hiddenList_[index];
    }

    public bool HasContacts
    {
      get
      {
        return this.hasContacts;
      }
    }

    /// <summary>
    /// Never returns null: an unset field yields PBUserContacts.DefaultInstance, so check
    /// HasContacts to tell absent from empty.
    /// </summary>
    public PBUserContacts Contacts
    {
      get
      {
        return this.contacts_ ?? PBUserContacts.DefaultInstance;
      }
    }

    public bool HasDevices
    {
      get
      {
        return this.hasDevices;
      }
    }

    public ATDeviceList Devices
    {
      get
      {
        return this.devices_ ?? ATDeviceList.DefaultInstance;
      }
    }

    public bool HasAuthorizedContacts
    {
      get
      {
        return this.hasAuthorizedContacts;
      }
    }

    public ATContactDataList AuthorizedContacts
    {
      get
      {
        return this.authorizedContacts_ ?? ATContactDataList.DefaultInstance;
      }
    }

    public bool HasInvites
    {
      get
      {
        return this.hasInvites;
      }
    }

    public ATInviteList Invites
    {
      get
      {
        return this.invites_ ?? ATInviteList.DefaultInstance;
      }
    }

    public bool HasContactSortOrder
    {
      get
      {
        return this.hasContactSortOrder;
      }
    }

    public ATContactSortOrder ContactSortOrder
    {
      get
      {
        return this.contactSortOrder_;
      }
    }

    /// <summary>
    /// True only when uid, device id and authorize are all present and each of contacts,
    /// authorizedContacts and invites, when present, reports itself initialized; the repeated lists
    /// and sort order play no part.
    /// </summary>
    public override bool IsInitialized
    {
      get
      {
        if (!this.hasUid || !this.hasDeviceId || !this.hasAuthorize || 
          this.HasContacts && !this.Contacts.IsInitialized || 
          this.HasAuthorizedContacts && !this.AuthorizedContacts.IsInitialized || 
          this.HasInvites && !this.Invites.IsInitialized)
          return false;
        return true;
      }
    }

    /// <summary>
    /// Writes every present field in field-number order and then the unknown fields, so a round
    /// trip through parse and write keeps data this class does not recognise.
    /// </summary>
    public override void WriteTo(ICodedOutputStream output)
    {
      // Computes and caches the size before any bytes go out, so the memoized value is in place
      // for this message.
      CalcSerializedSize();
      // Indexes refer to the sorted name table, e.g. fieldNames[11] is "uid" and fieldNames[0] is
      // "authorize"; adding a field means re-sorting the table and updating each index here and in
      // the tag table.
      string[] fieldNames = _aTUserSettingsFieldNames;
      if (this.hasUid)
        output.WriteUInt64(1, fieldNames[11], this.Uid);
      if (this.hasDeviceId)
        output.WriteUInt64(2, fieldNames[7], this.DeviceId);
	  if (this.hasAuthorize)
		output.WriteBool(3, fieldNames[0], this.Authorize);
      // Lists are written only when non-empty, one tag per element rather than packed; an empty
      // list writes nothing and reads back as empty.
      if (this.blockedList_.Count > 0)
        output.WriteUInt64Array(5, fieldNames[2], (IEnumerable<ulong>) this.blockedList_);
      if (this.deletedList_.Count > 0)
        output.WriteUInt64Array(6, fieldNames[6], (IEnumerable<ulong>) this.deletedList_);
      if (this.contactList_.Count > 0)
        output.WriteUInt64Array(7, fieldNames[3], (IEnumerable<ulong>) this.contactList_);
      if (this.hiddenList_.Count > 0)
        output.WriteUInt64Array(8, fieldNames[9], (IEnumerable<ulong>) this.hiddenList_);
      if (this.hasContacts)
        output.WriteMessage(9, fieldNames[5], (IMessageLite) this.Contacts);
      if (this.hasDevices)
        output.WriteMessage(10, fieldNames[8], (IMessageLite) this.Devices);
      if (this.hasAuthorizedContacts)
        output.WriteMessage(11, fieldNames[1], (IMessageLite) this.AuthorizedContacts);
      if (this.hasInvites)
        output.WriteMessage(12, fieldNames[10], (IMessageLite) this.Invites);
      // The enum goes out both as its integer value and as the boxed enum, so the output stream
      // can use either the number or the name.
      if (this.hasContactSortOrder)
        output.WriteEnum(13, fieldNames[4], (int) this.ContactSortOrder, (object) this.ContactSortOrder);
      // Unknown fields kept from parsing, including unrecognised sort-order numbers, are appended
      // after the known ones.
      this.UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Returns the cached size when present, otherwise computes and caches it; nothing here resets
    /// the cache, since a built message's fields do not change.
    /// </summary>
    public override int SerializedSize
    {
      get
      {
        int num = this.memoizedSerializedSize;
        if (num != -1)
          return num;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds tag plus value bytes for each present field; e.g. uid 300 costs 1 tag byte + 2 varint
    /// bytes = 3, and a true authorize costs 2.
    /// </summary>
    private int CalcSerializedSize()
    {
      int num1 = this.memoizedSerializedSize;
      if (num1 != -1)
        return num1;
      int num2 = 0;
      if (this.hasUid)
        num2 += CodedOutputStream.ComputeUInt64Size(1, this.Uid);
      if (this.hasDeviceId)
        num2 += CodedOutputStream.ComputeUInt64Size(2, this.DeviceId);
      if (this.hasAuthorize)
        num2 += CodedOutputStream.ComputeBoolSize(3, this.Authorize);
      // Each repeated element costs its varint bytes plus one tag byte, because every tag for
      // fields 5 to 8 fits in a single byte; e.g. blockedList [1, 300] gives 1 + 2 value bytes + 2
      // tag bytes = 5.
      int num3 = 0;
      foreach (ulong num4 in (IEnumerable<ulong>) this.BlockedListList)
        num3 += CodedOutputStream.ComputeUInt64SizeNoTag(num4);
      int num5 = num2 + num3 + this.blockedList_.Count;
      int num6 = 0;
      foreach (ulong num4 in (IEnumerable<ulong>) this.DeletedListList)
        num6 += CodedOutputStream.ComputeUInt64SizeNoTag(num4);
      int num7 = num5 + num6 + this.deletedList_.Count;
      int num8 = 0;
      foreach (ulong num4 in (IEnumerable<ulong>) this.ContactListList)
        num8 += CodedOutputStream.ComputeUInt64SizeNoTag(num4);
      int num9 = num7 + num8 + this.contactList_.Count;
      int num10 = 0;
      foreach (ulong num4 in (IEnumerable<ulong>) this.HiddenListList)
        num10 += CodedOutputStream.ComputeUInt64SizeNoTag(num4);
      int num11 = num9 + num10 + this.hiddenList_.Count;
      // Nested messages count tag, length prefix and their own serialized size, so each nested
      // message's size is computed here too.
      if (this.hasContacts)
        num11 += CodedOutputStream.ComputeMessageSize(9, (IMessageLite) this.Contacts);
      if (this.hasDevices)
        num11 += CodedOutputStream.ComputeMessageSize(10, (IMessageLite) this.Devices);
      if (this.hasAuthorizedContacts)
        num11 += CodedOutputStream.ComputeMessageSize(11, (IMessageLite) this.AuthorizedContacts);
      if (this.hasInvites)
        num11 += CodedOutputStream.ComputeMessageSize(12, (IMessageLite) this.Invites);
      if (this.hasContactSortOrder)
        num11 += CodedOutputStream.ComputeEnumSize(13, (int) this.ContactSortOrder);
      // The total is stored before returning, so later SerializedSize and WriteTo calls reuse it.
      int num12 = num11 + this.UnknownFields.SerializedSize;
      this.memoizedSerializedSize = num12;
      return num12;
    }

    /// <summary>
    /// Each overload creates a fresh builder, merges the whole input into it and finishes with
    /// BuildParsed, the library's build step for parsed input.
    /// </summary>
    public static ATUserSettings ParseFrom(ByteString data)
    {
      return ((ATUserSettings.Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ATUserSettings ParseFrom(ByteString data, ExtensionRegistry extensionRegistry)
    {
      return ((ATUserSettings.Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ATUserSettings ParseFrom(byte[] data)
    {
      return ((ATUserSettings.Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ATUserSettings ParseFrom(byte[] data, ExtensionRegistry extensionRegistry)
    {
      return ((ATUserSettings.Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ATUserSettings ParseFrom(Stream input)
    {
      return ((ATUserSettings.Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ATUserSettings ParseFrom(Stream input, ExtensionRegistry extensionRegistry)
    {
      return ((ATUserSettings.Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited variants read a varint length prefix first and stop after that many bytes, so
    /// several messages can follow one another in one stream.
    /// </summary>
    public static ATUserSettings ParseDelimitedFrom(Stream input)
    {
      return ((ATUserSettings.Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }

    public static ATUserSettings ParseDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
    {
      return ((ATUserSettings.Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ATUserSettings ParseFrom(ICodedInputStream input)
    {
      return ((ATUserSettings.Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ATUserSettings ParseFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
    {
      return ((ATUserSettings.Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Freezes the four lists so later Add or Clear calls on them fail; scalar and nested fields
    /// are protected only by the builder's copy-on-write.
    /// </summary>
    private ATUserSettings MakeReadOnly()
    {
      this.blockedList_.MakeReadOnly();
      this.deletedList_.MakeReadOnly();
      this.contactList_.MakeReadOnly();
      this.hiddenList_.MakeReadOnly();
      return this;
    }

    public static ATUserSettings.Builder CreateBuilder()
    {
      return new ATUserSettings.Builder();
    }

    /// <summary>
    /// The new builder shares this message instead of copying it and only copies once a change is
    /// made.
    /// </summary>
    public override ATUserSettings.Builder ToBuilder()
    {
      return ATUserSettings.CreateBuilder(this);
    }

    public override ATUserSettings.Builder CreateBuilderForType()
    {
      return new ATUserSettings.Builder();
    }

    public static ATUserSettings.Builder CreateBuilder(ATUserSettings prototype)
    {
      return new ATUserSettings.Builder(prototype);
    }
	
	/// <summary>
	/// Runs once before the type is first used; the default instance must exist before any builder
	/// is created, as Builder() reads it.
	/// </summary>
	static ATUserSettings()
	{
	  ATUserSettings.defaultInstance = new ATUserSettings().MakeReadOnly();
	  // These two tables must stay in the same order, sorted by ordinal string comparison, for the
	  // binary search in MergeFrom.
	  ATUserSettings._aTUserSettingsFieldNames = new string[12]{ "authorize", "authorizedContacts", "blockedList", "contactList", "contactSortOrder", "contacts", "deletedList", "deviceId", "devices", "hiddenList", "invites", "uid" };
	  ATUserSettings._aTUserSettingsFieldTags = new uint[12]{ 24U, 90U, 40U, 56U, 104U, 74U, 48U, 16U, 82U, 64U, 98U, 8U };
	  // Reading Settings.Descriptor makes sure that class's static setup has run whenever this
	  // type is used; the value itself is discarded.
	  object obj = (object) Settings.Descriptor;
	}

    /// <summary>
    /// Builds ATUserSettings by copy-on-write: result may be a shared, frozen message until the
    /// first change, after which it is a private instance that BuildPartial freezes and hands out.
    /// </summary>
    [DebuggerNonUserCode]
    public sealed class Builder : GeneratedBuilder<ATUserSettings, ATUserSettings.Builder>
    {
      /// <summary>
      /// True while result is shared with another message or already handed out; every mutator
      /// calls PrepareBuilder first so a shared instance is never changed.
      /// </summary>
      private bool resultIsReadOnly;
      private ATUserSettings result;

      protected override ATUserSettings.Builder ThisBuilder
      {
        get
        {
          return this;
        }
      }

      /// <summary>
      /// Starts by sharing the default instance; nothing is allocated until a field is set.
      /// </summary>
      public Builder()
      {
        this.result = ATUserSettings.DefaultInstance;
        this.resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom directly; the first change copies its values into a new instance.
      /// </summary>
      internal Builder(ATUserSettings cloneFrom)
      {
        this.result = cloneFrom;
        this.resultIsReadOnly = true;
      }

      /// <summary>
      /// Replaces a shared result with a new empty instance and merges the old values into it,
      /// returning the instance that is safe to modify.
      /// </summary>
      private ATUserSettings PrepareBuilder()
      {
        if (this.resultIsReadOnly)
        {
          ATUserSettings atUserSettings = this.result;
          this.result = new ATUserSettings();
          // The flag must be cleared before MergeFrom runs, because MergeFrom calls PrepareBuilder
          // again; left true, that call would copy again and recurse without end.
          this.resultIsReadOnly = false;
          this.MergeFrom(atUserSettings);
        }
        return this.result;
      }

      public override bool IsInitialized
      {
        get
        {
          return this.result.IsInitialized;
        }
      }

      protected override ATUserSettings MessageBeingBuilt
      {
        get
        {
          return this.PrepareBuilder();
        }
      }

      /// <summary>
      /// Drops all values by returning to the shared default instance; a message built earlier
      /// keeps its own values.
      /// </summary>
      public override ATUserSettings.Builder Clear()
      {
        this.result = ATUserSettings.DefaultInstance;
        this.resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again; a private one is merged into a new builder so the two
      /// builders do not edit the same instance.
      /// </summary>
      public override ATUserSettings.Builder Clone()
      {
        if (this.resultIsReadOnly)
          return new ATUserSettings.Builder(this.result);
        return new ATUserSettings.Builder().MergeFrom(this.result);
      }

      public override MessageDescriptor DescriptorForType
      {
        get
        {
          return ATUserSettings.Descriptor;
        }
      }

      public override ATUserSettings DefaultInstanceForType
      {
        get
        {
          return ATUserSettings.DefaultInstance;
        }
      }

      /// <summary>
      /// Freezes and returns result without checking IsInitialized; afterwards the flag is true, so
      /// any further change to this builder copies first and leaves the returned message untouched.
      /// </summary>
      public override ATUserSettings BuildPartial()
      {
        if (this.resultIsReadOnly)
          return this.result;
        this.resultIsReadOnly = true;
        return this.result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages take the direct field copy below; any other message goes to the base
      /// class merge.
      /// </summary>
      public override ATUserSettings.Builder MergeFrom(IMessage other)
      {
        if (other is ATUserSettings)
          return this.MergeFrom((ATUserSettings) other);
        base.MergeFrom(other);
        return this;
      }

      /// <summary>
      /// Scalars and the enum are overwritten when set in other, lists are appended, nested
      /// messages are merged field by field and unknown fields are combined.
      /// </summary>
      public override ATUserSettings.Builder MergeFrom(ATUserSettings other)
      {
        // Merging the default instance would change nothing, so it returns before PrepareBuilder
        // and avoids a needless copy.
        if (other == ATUserSettings.DefaultInstance)
          return this;
        this.PrepareBuilder();
        if (other.HasUid)
          this.Uid = other.Uid;
        if (other.HasDeviceId)
          this.DeviceId = other.DeviceId;
		if (other.HasAuthorize)
		  this.Authorize = other.Authorize;
        // Lists are concatenated with duplicates kept, e.g. [1, 2] merged with [2, 3] becomes [1,
        // 2, 2, 3].
        if (other.blockedList_.Count != 0)
          this.result.blockedList_.Add((IEnumerable<ulong>) other.blockedList_);
        if (other.deletedList_.Count != 0)
          this.result.deletedList_.Add((IEnumerable<ulong>) other.deletedList_);
        if (other.contactList_.Count != 0)
          this.result.contactList_.Add((IEnumerable<ulong>) other.contactList_);
        if (other.hiddenList_.Count != 0)
          this.result.hiddenList_.Add((IEnumerable<ulong>) other.hiddenList_);
        // Nested messages go through MergeContacts and its siblings, so values already present are
        // merged with other's rather than replaced.
        if (other.HasContacts)
          this.MergeContacts(other.Contacts);
        if (other.HasDevices)
          this.MergeDevices(other.Devices);
        if (other.HasAuthorizedContacts)
          this.MergeAuthorizedContacts(other.AuthorizedContacts);
        if (other.HasInvites)
          this.MergeInvites(other.Invites);
        if (other.HasContactSortOrder)
          this.ContactSortOrder = other.ContactSortOrder;
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override ATUserSettings.Builder MergeFrom(ICodedInputStream input)
      {
        return this.MergeFrom(input, ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, filling result in place;
      /// unrecognised fields are gathered in an UnknownFieldSet builder and stored at the end.
      /// </summary>
      public override ATUserSettings.Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
      {
        this.PrepareBuilder();
        // Created lazily from the current unknown fields, so inputs with only known fields never
        // build a new set.
        UnknownFieldSet.Builder newBuilder = (UnknownFieldSet.Builder) null;
        uint tag;
        string field;
        while (input.ReadTag(out tag, out field))
        {
          // A zero tag with a field name comes from name-based input; the name is mapped back to
          // its numeric tag through the sorted tables.
          if (tag == 0U && field != null)
          {
            // Uses the same ordinal comparer the table was sorted with; a different comparer could
            // miss names such as "contactList" versus "contacts".
            int index = Array.BinarySearch<string>(ATUserSettings._aTUserSettingsFieldNames, field, (IComparer<string>) StringComparer.Ordinal);
            if (index >= 0)
              tag = ATUserSettings._aTUserSettingsFieldTags[index];
            else
            {
              if (newBuilder == null)
                newBuilder = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              ParseUnknownField(input, newBuilder, extensionRegistry, tag, field);
              continue;
            }
          }
          // Cases are the tags of the name table; e.g. tag 16 is field 2 as varint (2<<3 | 0) and
          // goes to deviceId.
          switch (tag)
          {
            // A zero tag without a name is not valid wire data and is rejected with an exception.
            case 0:
              throw InvalidProtocolBufferException.InvalidTag();
            default:
              // An end-group tag ends this message inside an enclosing group; unknown fields
              // gathered so far are saved before returning.
              if (WireFormat.IsEndGroupTag(tag))
              {
                if (newBuilder != null)
                  this.UnknownFields = newBuilder.Build();
                return this;
              }
              if (newBuilder == null)
                newBuilder = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              ParseUnknownField(input, newBuilder, extensionRegistry, tag, field);
              continue;
            case 8:
              // The read's return value becomes the presence flag, so the flag is set only when a
              // value was actually read.
              this.result.hasUid = input.ReadUInt64(ref this.result.uid_);
              continue;
            case 16:
              this.result.hasDeviceId = input.ReadUInt64(ref this.result.deviceId_);
              continue;
            case 24:
              this.result.hasAuthorize = input.ReadBool(ref this.result.authorize_);
              continue;
            // Both the plain varint tag (40) and the packed length-delimited tag (42 = 5<<3 | 2)
            // fill the same list, so either encoding is accepted.
            case 40:
            case 42:
              input.ReadUInt64Array(tag, field, (ICollection<ulong>) this.result.blockedList_);
              continue;
            case 48:
            case 50:
              input.ReadUInt64Array(tag, field, (ICollection<ulong>) this.result.deletedList_);
              continue;
            case 56:
            case 58:
              input.ReadUInt64Array(tag, field, (ICollection<ulong>) this.result.contactList_);
              continue;
            case 64:
            case 66:
              input.ReadUInt64Array(tag, field, (ICollection<ulong>) this.result.hiddenList_);
              continue;
            // Tag 74 is field 9, length-delimited; when contacts is already present its value
            // seeds the builder, so a field repeated in the input merges instead of replacing.
            case 74:
              PBUserContacts.Builder builder1 = PBUserContacts.CreateBuilder();
              if (this.result.hasContacts)
                builder1.MergeFrom(this.Contacts);
              input.ReadMessage((IBuilderLite) builder1, extensionRegistry);
              // BuildPartial lets a nested message missing its own required fields be stored now,
              // leaving the check to IsInitialized; the setter here finds result already prepared.
              this.Contacts = builder1.BuildPartial();
              continue;
            case 82:
              ATDeviceList.Builder builder2 = ATDeviceList.CreateBuilder();
              if (this.result.hasDevices)
                builder2.MergeFrom(this.Devices);
              input.ReadMessage((IBuilderLite) builder2, extensionRegistry);
              this.Devices = builder2.BuildPartial();
              continue;
            case 90:
              ATContactDataList.Builder builder3 = ATContactDataList.CreateBuilder();
              if (this.result.hasAuthorizedContacts)
                builder3.MergeFrom(this.AuthorizedContacts);
              input.ReadMessage((IBuilderLite) builder3, extensionRegistry);
              this.AuthorizedContacts = builder3.BuildPartial();
              continue;
            case 98:
              ATInviteList.Builder builder4 = ATInviteList.CreateBuilder();
              if (this.result.hasInvites)
                builder4.MergeFrom(this.Invites);
              input.ReadMessage((IBuilderLite) builder4, extensionRegistry);
              this.Invites = builder4.BuildPartial();
              continue;
            // Tag 104 is field 13 as varint (13<<3 = 104); only a number that matches an
            // ATContactSortOrder member sets the field.
            case 104:
              object unknown;
              if (input.ReadEnum<ATContactSortOrder>(ref this.result.contactSortOrder_, out unknown))
                this.result.hasContactSortOrder = true;
              else if (unknown is int)
              {
                if (newBuilder == null)
                  newBuilder = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                // An unrecognised number is kept as varint field 13 among the unknown fields,
                // while HasContactSortOrder and the current value stay as they were.
                newBuilder.MergeVarintField(13, (ulong) (int) unknown);
                continue;
              }
              continue;
          }
        }
        // Saves the unknown fields once input ends; without this, fields collected during the loop
        // would be lost.
        if (newBuilder != null)
          this.UnknownFields = newBuilder.Build();
        return this;
      }

      public bool HasUid
      {
        get
        {
          return this.result.hasUid;
        }
      }

      [CLSCompliant(false)]
      public ulong Uid
      {
        get
        {
          return this.result.Uid;
        }
        set
        {
          this.SetUid(value);
        }
      }

      /// <summary>
      /// Sets the value and its presence flag together; the same pattern holds for every scalar
      /// setter in this builder.
      /// </summary>
      [CLSCompliant(false)]
      public ATUserSettings.Builder SetUid(ulong value)
      {
        this.PrepareBuilder();
        this.result.hasUid = true;
        this.result.uid_ = value;
        return this;
      }

      /// <summary>
      /// Resets to absent and zeroes the value so a later Uid read returns 0, as on a fresh
      /// message.
      /// </summary>
      public ATUserSettings.Builder ClearUid()
      {
        this.PrepareBuilder();
        this.result.hasUid = false;

        this.result.uid_ = 0UL;
        return this;
      }

      public bool HasDeviceId
      {
        get
        {
          return this.result.hasDeviceId;
        }
      }

      [CLSCompliant(false)]
      public ulong DeviceId
      {
        get
        {
          return this.result.DeviceId;
        }
        set
        {
          this.SetDeviceId(value);
        }
      }

      [CLSCompliant(false)]
      public ATUserSettings.Builder SetDeviceId(ulong value)
      {
        this.PrepareBuilder();
        this.result.hasDeviceId = true;
        this.result.deviceId_ = value;
        return this;
      }

      public ATUserSettings.Builder ClearDeviceId()
      {
        this.PrepareBuilder();
        this.result.hasDeviceId = false;

        this.result.deviceId_ = 0UL;
        return this;
      }
	  
	  public bool HasAuthorize
	   {
		 get
		 {
		   return this.result.hasAuthorize;
		 }
	   }
		
	  public bool Authorize
	   {
		 get
		 {
		   return this.result.Authorize;
		 }
		 set
		 {
		   this.SetAuthorize(value);
		 }
	   }
		
	  public ATUserSettings.Builder SetAuthorize(bool value)
	   {
		 this.PrepareBuilder();
		 this.result.hasAuthorize = true;
		 this.result.authorize_ = value;
		 return this;
	   }

	  public ATUserSettings.Builder ClearAuthorize()
	   {
		 this.PrepareBuilder();
		 this.result.hasAuthorize = false;
		 this.result.authorize_ = false;
		 return this;
	   }

      /// <summary>
      /// Unlike the message's read-only view, this returns the builder's own list after
      /// PrepareBuilder, so edits through it go straight into the message being built.
      /// </summary>
      [CLSCompliant(false)]
      public IPopsicleList<ulong> BlockedListList
      {
        get
        {
          return (IPopsicleList<ulong>) this.PrepareBuilder().blockedList_;
        }
      }

      public int BlockedListCount
      {
        get
        {
          return this.result.BlockedListCount;
        }
      }

      [CLSCompliant(false)]
      public ulong GetBlockedList(int index)
      {
        return this.result.GetBlockedList(index);
      }

      /// <summary>
      /// Replaces an existing element only; index must be below the current count, and
      /// AddBlockedList is the way to grow the list.
      /// </summary>
      [CLSCompliant(false)]
      public ATUserSettings.Builder SetBlockedList(int index, ulong value)
      {
        this.PrepareBuilder();
        this.result.blockedList_[index] = value;
        return this;
      }

      [CLSCompliant(false)]
      public ATUserSettings.Builder AddBlockedList(ulong value)
      {
        this.PrepareBuilder();
        this.result.blockedList_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends every value from the sequence in order, keeping duplicates; the same holds for the
      /// other AddRange methods.
      /// </summary>
      [CLSCompliant(false)]
      public ATUserSettings.Builder AddRangeBlockedList(IEnumerable<ulong> values)
      {
        this.PrepareBuilder();
        this.result.blockedList_.Add(values);
        return this;
      }

      public ATUserSettings.Builder ClearBlockedList()
      {
        this.PrepareBuilder();
        this.result.blockedList_.Clear();
        return this;
      }

      [CLSCompliant(false)]
      public IPopsicleList<ulong> DeletedListList
      {
        get
        {
          return (IPopsicleList<ulong>) this.PrepareBuilder().deletedList_;
        }
      }

      public int DeletedListCount
      {
        get
        {
          return this.result.DeletedListCount;
        }
      }

      [CLSCompliant(false)]
      public ulong GetDeletedList(int index)
      {
        return this.result.GetDeletedList(index);
      }

      [CLSCompliant(false)]
      public ATUserSettings.Builder SetDeletedList(int index, ulong value)
      {
        this.PrepareBuilder();
        this.result.deletedList_[index] = value;
        return this;
      }

      [CLSCompliant(false)]
      public ATUserSettings.Builder AddDeletedList(ulong value)
      {
        this.PrepareBuilder();
        this.result.deletedList_.Add(value);
        return this;
      }

      [CLSCompliant(false)]
      public ATUserSettings.Builder AddRangeDeletedList(IEnumerable<ulong> values)
      {
        this.PrepareBuilder();
        this.result.deletedList_.Add(values);
        return this;
      }

      public ATUserSettings.Builder ClearDeletedList()
      {
        this.PrepareBuilder();
        this.result.deletedList_.Clear();
        return this;
      }

      [CLSCompliant(false)]
      public IPopsicleList<ulong> ContactListList
      {
        get
        {
          return (IPopsicleList<ulong>) this.PrepareBuilder().contactList_;
        }
      }

      public int ContactListCount
      {
        get
        {
          return this.result.ContactListCount;
        }
      }

      [CLSCompliant(false)]
      public ulong GetContactList(int index)
      {
        return this.result.GetContactList(index);
      }

      [CLSCompliant(false)]
      public ATUserSettings.Builder SetContactList(int index, ulong value)
      {
        this.PrepareBuilder();
        this.result.contactList_[index] = value;
        return this;
      }

      [CLSCompliant(false)]
      public ATUserSettings.Builder AddContactList(ulong value)
      {
        this.PrepareBuilder();
        this.result.contactList_.Add(value);
        return this;
      }

      [CLSCompliant(false)]
      public ATUserSettings.Builder AddRangeContactList(IEnumerable<ulong> values)
      {
        this.PrepareBuilder();
        this.result.contactList_.Add(values);
        return this;
      }

      public ATUserSettings.Builder ClearContactList()
      {
        this.PrepareBuilder();
        this.result.contactList_.Clear();
        return this;
      }

      [CLSCompliant(false)]
      public IPopsicleList<ulong> HiddenListList
      {
        get
        {
          return (IPopsicleList<ulong>) this.PrepareBuilder().hiddenList_;
        }
      }

      public int HiddenListCount
      {
        get
        {
          return this.result.HiddenListCount;
        }
      }

      [CLSCompliant(false)]
      public ulong GetHiddenList(int index)
      {
        return this.result.GetHiddenList(index);
      }

      [CLSCompliant(false)]
      public ATUserSettings.Builder SetHiddenList(int index, ulong value)
      {
        this.PrepareBuilder();
        this.result.hiddenList_[index] = value;
        return this;
      }

      [CLSCompliant(false)]
      public ATUserSettings.Builder AddHiddenList(ulong value)
      {
        this.PrepareBuilder();
        this.result.hiddenList_.Add(value);
        return this;
      }

      [CLSCompliant(false)]
      public ATUserSettings.Builder AddRangeHiddenList(IEnumerable<ulong> values)
      {
        this.PrepareBuilder();
        this.result.hiddenList_.Add(values);
        return this;
      }

      public ATUserSettings.Builder ClearHiddenList()
      {
        this.PrepareBuilder();
        this.result.hiddenList_.Clear();
        return this;
      }

      public bool HasContacts
      {
        get
        {
          return this.result.hasContacts;
        }
      }

      public PBUserContacts Contacts
      {
        get
        {
          return this.result.Contacts;
        }
        set
        {
          this.SetContacts(value);
        }
      }

      /// <summary>
      /// Stores the given message as is and rejects null; HasContacts becomes true even when value
      /// is the default instance.
      /// </summary>
      public ATUserSettings.Builder SetContacts(PBUserContacts value)
      {
        ThrowHelper.ThrowIfNull((object) value, "value");
        this.PrepareBuilder();
        this.result.hasContacts = true;
        this.result.contacts_ = value;
        return this;
      }

      /// <summary>
      /// Calls Build rather than BuildPartial, so the builder's own build rules apply before the
      /// value is stored.
      /// </summary>
      public ATUserSettings.Builder SetContacts(PBUserContacts.Builder builderForValue)
      {
        ThrowHelper.ThrowIfNull((object) builderForValue, "builderForValue");
        this.PrepareBuilder();
        this.result.hasContacts = true;
        this.result.contacts_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When contacts is present and not the default instance, the two are merged into a new
      /// message; otherwise value is stored as is. E.g. an unset field plus value V gives V itself.
      /// </summary>
      public ATUserSettings.Builder MergeContacts(PBUserContacts value)
      {
        ThrowHelper.ThrowIfNull((object) value, "value");
        this.PrepareBuilder();
        if (this.result.hasContacts && !(this.result.contacts_ == PBUserContacts.DefaultInstance))
          this.result.contacts_ = PBUserContacts.CreateBuilder(this.result.contacts_).MergeFrom(value).BuildPartial();
        else
          this.result.contacts_ = value;
        this.result.hasContacts = true;
        return this;
      }

      /// <summary>
      /// Setting the field to null is enough, since the Contacts getter falls back to the default
      /// instance.
      /// </summary>
      public ATUserSettings.Builder ClearContacts()
      {
        this.PrepareBuilder();
        this.result.hasContacts = false;
        this.result.contacts_ = (PBUserContacts) null;
        return this;
      }

      public bool HasDevices
      {
        get
        {
          return this.result.hasDevices;
        }
      }

      public ATDeviceList Devices
      {
        get
        {
          return this.result.Devices;
        }
        set
        {
          this.SetDevices(value);
        }
      }

      public ATUserSettings.Builder SetDevices(ATDeviceList value)
      {
        ThrowHelper.ThrowIfNull((object) value, "value");
        this.PrepareBuilder();
        this.result.hasDevices = true;
        this.result.devices_ = value;
        return this;
      }

      public ATUserSettings.Builder SetDevices(ATDeviceList.Builder builderForValue)
      {
        ThrowHelper.ThrowIfNull((object) builderForValue, "builderForValue");
        this.PrepareBuilder();
        this.result.hasDevices = true;
        this.result.devices_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeContacts: an existing non-default list is merged with value,
      /// otherwise value replaces it and HasDevices becomes true.
      /// </summary>
      public ATUserSettings.Builder MergeDevices(ATDeviceList value)
      {
        ThrowHelper.ThrowIfNull((object) value, "value");
        this.PrepareBuilder();
        if (this.result.hasDevices && !(this.result.devices_ == ATDeviceList.DefaultInstance))
          this.result.devices_ = ATDeviceList.CreateBuilder(this.result.devices_).MergeFrom(value).BuildPartial();
        else
          this.result.devices_ = value;
        this.result.hasDevices = true;
        return this;
      }

      public ATUserSettings.Builder ClearDevices()
      {
        this.PrepareBuilder();
        this.result.hasDevices = false;
        this.result.devices_ = (ATDeviceList) null;
        return this;
      }

      public bool HasAuthorizedContacts
      {
        get
        {
          return this.result.hasAuthorizedContacts;
        }
      }

      public ATContactDataList AuthorizedContacts
      {
        get
        {
          return this.result.AuthorizedContacts;
        }
        set
        {
          this.SetAuthorizedContacts(value);
        }
      }

      public ATUserSettings.Builder SetAuthorizedContacts(ATContactDataList value)
      {
        ThrowHelper.ThrowIfNull((object) value, "value");
        this.PrepareBuilder();
        this.result.hasAuthorizedContacts = true;
        this.result.authorizedContacts_ = value;
        return this;
      }

      public ATUserSettings.Builder SetAuthorizedContacts(ATContactDataList.Builder builderForValue)
      {
        ThrowHelper.ThrowIfNull((object) builderForValue, "builderForValue");
        this.PrepareBuilder();
        this.result.hasAuthorizedContacts = true;
        this.result.authorizedContacts_ = builderForValue.Build();
        return this;
      }

      public ATUserSettings.Builder MergeAuthorizedContacts(ATContactDataList value)
      {
        ThrowHelper.ThrowIfNull((object) value, "value");
        this.PrepareBuilder();
        if (this.result.hasAuthorizedContacts && !(this.result.authorizedContacts_ == ATContactDataList.DefaultInstance))
          this.result.authorizedContacts_ = ATContactDataList.CreateBuilder(this.result.authorizedContacts_).MergeFrom(value).BuildPartial();
        else
          this.result.authorizedContacts_ = value;
        this.result.hasAuthorizedContacts = true;
        return this;
      }

      public ATUserSettings.Builder ClearAuthorizedContacts()
      {
        this.PrepareBuilder();
        this.result.hasAuthorizedContacts = false;
        this.result.authorizedContacts_ = (ATContactDataList) null;
        return this;
      }

      public bool HasInvites
      {
        get
        {
          return this.result.hasInvites;
        }
      }

      public ATInviteList Invites
      {
        get
        {
          return this.result.Invites;
        }
        set
        {
          this.SetInvites(value);
        }
      }

      public ATUserSettings.Builder SetInvites(ATInviteList value)
      {
        ThrowHelper.ThrowIfNull((object) value, "value");
        this.PrepareBuilder();
        this.result.hasInvites = true;
        this.result.invites_ = value;
        return this;
      }

      public ATUserSettings.Builder SetInvites(ATInviteList.Builder builderForValue)
      {
        ThrowHelper.ThrowIfNull((object) builderForValue, "builderForValue");
        this.PrepareBuilder();
        this.result.hasInvites = true;
        this.result.invites_ = builderForValue.Build();
        return this;
      }

      public ATUserSettings.Builder MergeInvites(ATInviteList value)
      {
        ThrowHelper.ThrowIfNull((object) value, "value");
        this.PrepareBuilder();
        if (this.result.hasInvites && !(this.result.invites_ == ATInviteList.DefaultInstance))
          this.result.invites_ = ATInviteList.CreateBuilder(this.result.invites_).MergeFrom(value).BuildPartial();
        else
          this.result.invites_ = value;
        this.result.hasInvites = true;
        return this;
      }

      public ATUserSettings.Builder ClearInvites()
      {
        this.PrepareBuilder();
        this.result.hasInvites = false;
        this.result.invites_ = (ATInviteList) null;
        return this;
      }

      public bool HasContactSortOrder
      {
        get
        {
          return this.result.hasContactSortOrder;
        }
      }

      public ATContactSortOrder ContactSortOrder
      {
        get
        {
          return this.result.ContactSortOrder;
        }
        set
        {
          this.SetContactSortOrder(value);
        }
      }

      public ATUserSettings.Builder SetContactSortOrder(ATContactSortOrder value)
      {
        this.PrepareBuilder();
        this.result.hasContactSortOrder = true;
        this.result.contactSortOrder_ = value;
        return this;
      }

      /// <summary>
      /// Restores firstName, the value the field starts with, so a cleared builder reads the same
      /// as a new one.
      /// </summary>
      public ATUserSettings.Builder ClearContactSortOrder()
      {
        this.PrepareBuilder();
        this.result.hasContactSortOrder = false;
        this.result.contactSortOrder_ = ATContactSortOrder.firstName;
        return this;
      }
    }
  }
}
