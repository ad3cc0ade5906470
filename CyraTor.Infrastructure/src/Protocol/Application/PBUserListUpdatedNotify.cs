/*
 * Defines an immutable wire message carrying a message-type tag, a list of ulong uids, a required
 * int lid and a required uint source, plus the Builder used to create or change it. Reads go
 * through the static ParseFrom overloads, which fill a Builder via MergeFrom and then freeze the
 * result. Writes go through WriteTo, with sizes memoized by CalcSerializedSize. The Builder shares
 * a read-only message until the first change, then copies it (copy-on-write), so built instances
 * and DefaultInstance are never altered.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBUserListUpdatedNotify : pb::GeneratedMessage<PBUserListUpdatedNotify, PBUserListUpdatedNotify.Builder> {
    /// <summary>
    /// Shared empty, frozen instance: Builders start from it, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly PBUserListUpdatedNotify defaultInstance = new PBUserListUpdatedNotify().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal-sorted order so Array.BinarySearch in MergeFrom can find them; the
    /// index order here is alphabetical, not field-number order.
    /// </summary>
    private static readonly string[] _pBUserListUpdatedNotifyFieldNames = new string[] { "lid", "pbMessageType", "source", "uid" };
    /// <summary>
    /// Parallel to the names array: each entry is field number shifted left 3 with wire type 0
    /// (varint). For example, lid is field 3, and 3 &lt;&lt; 3 = 24.
    /// </summary>
    private static readonly uint[] _pBUserListUpdatedNotifyFieldTags = new uint[] { 24, 8, 32, 16 };
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Listed values for a source, but the Source field below holds a raw uint, and nothing in
      /// this class checks it against these values.
      /// </summary>
      public enum Source {
        MATCHING = 1,
        INVITE = 2,
        OWN_ACTION = 3,
      }
      
    }
    #endregion
    
    /// <summary>
    /// Private so new instances come only from DefaultInstance or from a Builder.
    /// </summary>
    private PBUserListUpdatedNotify() { }
    
    public static PBUserListUpdatedNotify DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PBUserListUpdatedNotify DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PBUserListUpdatedNotify ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBUserListUpdatedNotify__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<PBUserListUpdatedNotify, PBUserListUpdatedNotify.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBUserListUpdatedNotify__FieldAccessorTable; }
    }
    
    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    /// <summary>
    /// Defaults to UserListUpdatedNotify, so reading PbMessageType yields that value even when
    /// HasPbMessageType is false.
    /// </summary>
    private global::CyraTor.Protocol.Application.PBMessageType pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.UserListUpdatedNotify;
    public bool HasPbMessageType {
      get { return hasPbMessageType; }
    }
    public global::CyraTor.Protocol.Application.PBMessageType PbMessageType {
      get { return pbMessageType_; }
    }
    
    public const int UidFieldNumber = 2;
    /// <summary>
    /// Mutable until MakeReadOnly freezes it; the public getter only ever hands out a read-only
    /// wrapper.
    /// </summary>
    private pbc::PopsicleList<ulong> uid_ = new pbc::PopsicleList<ulong>();
    [global::System.CLSCompliant(false)]
    public scg::IList<ulong> UidList {
      get { return pbc::Lists.AsReadOnly(uid_); }
    }
    public int UidCount {
      get { return uid_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public ulong GetUid(int index) {
      return uid_[index];
    }
    
    public const int LidFieldNumber = 3;
    private bool hasLid;
    private int lid_;
    public bool HasLid {
      get { return hasLid; }
    }
    public int Lid {
      get { return lid_; }
    }
    
    public const int SourceFieldNumber = 4;
    private bool hasSource;
    private uint source_;
    public bool HasSource {
      get { return hasSource; }
    }
    [global::System.CLSCompliant(false)]
    public uint Source {
      get { return source_; }
    }
    
    public override bool IsInitialized {
      get {
        // Only lid and source are required; pbMessageType is optional and uid may be empty.
        if (!hasLid) return false;
        if (!hasSource) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _pBUserListUpdatedNotifyFieldNames;
      // The field_names indices follow the sorted names array: 1 is pbMessageType, 3 is uid, 0 is
      // lid and 2 is source.
      if (hasPbMessageType) {
        output.WriteEnum(1, field_names[1], (int) PbMessageType, PbMessageType);
      }
      // Each uid is written with its own tag 16 (unpacked), and an empty list writes nothing.
      if (uid_.Count > 0) {
        output.WriteUInt64Array(2, field_names[3], uid_);
      }
      if (hasLid) {
        output.WriteInt32(3, field_names[0], Lid);
      }
      if (hasSource) {
        output.WriteUInt32(4, field_names[2], Source);
      }
      // Unknown fields kept from parsing are written back after the known ones, so they survive a
      // round trip.
      UnknownFields.WriteTo(output);
    }
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // -1 is the "not yet computed" sentinel; any real size is zero or more.
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    private int memoizedSerializedSize = -1;
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPbMessageType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) PbMessageType);
      }
      {
        int dataSize = 0;
        // Sums only the varint lengths of the values. For uids {1, 300}, that is 1 + 2 = 3 bytes.
        foreach (ulong element in UidList) {
          dataSize += pb::CodedOutputStream.ComputeUInt64SizeNoTag(element);
        }
        size += dataSize;
        // Adds one byte of tag per element, because tag 16 fits in a single varint byte. For the
        // two uids above, the total becomes 3 + 2 = 5 bytes.
        size += 1 * uid_.Count;
      }
      if (hasLid) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Lid);
      }
      if (hasSource) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, Source);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static PBUserListUpdatedNotify ParseFrom(pb::ByteString data) {
      // Each overload merges into a fresh Builder and finishes with BuildParsed, which rejects
      // input that lacks the required lid or source.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBUserListUpdatedNotify ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBUserListUpdatedNotify ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBUserListUpdatedNotify ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBUserListUpdatedNotify ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBUserListUpdatedNotify ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PBUserListUpdatedNotify ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PBUserListUpdatedNotify ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PBUserListUpdatedNotify ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBUserListUpdatedNotify ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the uid list so the shared or built instance cannot be changed through it.
    /// </summary>
    private PBUserListUpdatedNotify MakeReadOnly() {
      uid_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance read-only and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBUserListUpdatedNotify prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBUserListUpdatedNotify, Builder> {
      /// <summary>
      /// True while result may be shared with other holders (DefaultInstance, a prototype or an
      /// already built message) and so must not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private PBUserListUpdatedNotify result;
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PBUserListUpdatedNotify cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step used by every mutator. It replaces a shared result with a new message
      /// and copies the old values in. resultIsReadOnly is cleared before MergeFrom, so MergeFrom's
      /// own PrepareBuilder call does not copy again.
      /// </summary>
      private PBUserListUpdatedNotify PrepareBuilder() {
        if (resultIsReadOnly) {
          PBUserListUpdatedNotify original = result;
          result = new PBUserListUpdatedNotify();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBUserListUpdatedNotify MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        // A read-only result can be shared by both builders. A private one must be copied, or the
        // two builders would change the same object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBUserListUpdatedNotify.Descriptor; }
      }
      
      public override PBUserListUpdatedNotify DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBUserListUpdatedNotify.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns result without checking required fields. After freezing, the next change on this
      /// Builder copies first, so the returned message stays unchanged.
      /// </summary>
      public override PBUserListUpdatedNotify BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of another type go through the base reflective merge.
        if (other is PBUserListUpdatedNotify) {
          return MergeFrom((PBUserListUpdatedNotify) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PBUserListUpdatedNotify other) {
        // Reference check: merging the empty default changes nothing, so the copy step is skipped.
        if (other == global::CyraTor.Protocol.Application.PBUserListUpdatedNotify.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars are overwritten only when set in other, while uids are appended to the existing
        // list rather than replacing it.
        if (other.HasPbMessageType) {
          PbMessageType = other.PbMessageType;
        }
        if (other.uid_.Count != 0) {
          result.uid_.Add(other.uid_);
        }
        if (other.HasLid) {
          Lid = other.Lid;
        }
        if (other.HasSource) {
          Source = other.Source;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded with the existing unknown fields, so earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input; the name is mapped to its binary
          // tag. A name not in the table goes to unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pBUserListUpdatedNotifyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pBUserListUpdatedNotifyFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is invalid at this point.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a nested group; pending
              // unknown fields are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum fails for numbers not in PBMessageType. Such a number is kept as an
              // unknown varint on field 1 instead of being lost, and hasPbMessageType stays
              // unchanged.
              if(input.ReadEnum(ref result.pbMessageType_, out unknown)) {
                result.hasPbMessageType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16:
            // 16 is the unpacked form (one value per tag) and 18 is the packed form (field 2, wire
            // type 2); both are accepted and added to the same list.
            case 18: {
              input.ReadUInt64Array(tag, field_name, result.uid_);
              break;
            }
            case 24: {
              // The has-flag records whether the read succeeded.
              result.hasLid = input.ReadInt32(ref result.lid_);
              break;
            }
            case 32: {
              result.hasSource = input.ReadUInt32(ref result.source_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasPbMessageType {
        get { return result.hasPbMessageType; }
      }
      public global::CyraTor.Protocol.Application.PBMessageType PbMessageType {
        get { return result.PbMessageType; }
        set { SetPbMessageType(value); }
      }
      public Builder SetPbMessageType(global::CyraTor.Protocol.Application.PBMessageType value) {
        PrepareBuilder();
        result.hasPbMessageType = true;
        result.pbMessageType_ = value;
        return this;
      }
      public Builder ClearPbMessageType() {
        PrepareBuilder();
        result.hasPbMessageType = false;
        // Clearing restores the default type as well as the flag, matching a fresh message.
        result.pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.UserListUpdatedNotify;
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<ulong> UidList {
        // Calls PrepareBuilder first, so the caller gets the builder's own mutable list, never the
        // frozen one of a shared message.
        get { return PrepareBuilder().uid_; }
      }
      public int UidCount {
        get { return result.UidCount; }
      }
      [global::System.CLSCompliant(false)]
      public ulong GetUid(int index) {
        return result.GetUid(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUid(int index, ulong value) {
        PrepareBuilder();
        // Indexes into the existing list, so index must be below UidCount.
        result.uid_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddUid(ulong value) {
        PrepareBuilder();
        result.uid_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeUid(scg::IEnumerable<ulong> values) {
        PrepareBuilder();
        // Appends all values after any uids already present.
        result.uid_.Add(values);
        return this;
      }
      public Builder ClearUid() {
        PrepareBuilder();
        result.uid_.Clear();
        return this;
      }
      
      public bool HasLid {
        get { return result.hasLid; }
      }
      public int Lid {
        get { return result.Lid; }
        set { SetLid(value); }
      }
      public Builder SetLid(int value) {
        PrepareBuilder();
        result.hasLid = true;
        result.lid_ = value;
        return this;
      }
      public Builder ClearLid() {
        PrepareBuilder();
        result.hasLid = false;
        // Resets lid to 0 and marks it unset, which makes IsInitialized false until lid is set
        // again.
        result.lid_ = 0;
        return this;
      }
      
      public bool HasSource {
        get { return result.hasSource; }
      }
      [global::System.CLSCompliant(false)]
      public uint Source {
        get { return result.Source; }
        set { SetSource(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSource(uint value) {
        PrepareBuilder();
        result.hasSource = true;
        result.source_ = value;
        return this;
      }
      public Builder ClearSource() {
        PrepareBuilder();
        result.hasSource = false;
        // Resets source to 0 and marks it unset, which likewise makes IsInitialized false until it
        // is set again.
        result.source_ = 0;
        return this;
      }
    }
    static PBUserListUpdatedNotify() {
      // Reads Notifications.Descriptor only to force that class's static initialization before
      // this type is used, so the Descriptor and InternalFieldAccessors lookups find their values
      // set.
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Notifications.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
