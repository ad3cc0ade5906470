/*
 * Defines a protocol-buffers message with a message-type enum, a destination id, a private flag,
 * an encryption stamp byte string and a repeated list of uids, together with its Builder. Incoming
 * bytes go through a static ParseFrom, which creates a Builder, merges the input field by field
 * and returns the result through BuildParsed. The Builder works copy-on-write: it points at a
 * frozen instance and copies it only before the first change. BuildPartial freezes the instance
 * again, so a returned message is not changed by later builder calls. Serialization writes the set
 * fields in field-number order and caches the computed size.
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
  ///notification for users in chat that someone have entered chat
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBEnterChatEncryptionNotify : pb::GeneratedMessage<PBEnterChatEncryptionNotify, PBEnterChatEncryptionNotify.Builder> {
    private PBEnterChatEncryptionNotify() { }
    /// <summary>
    /// Shared empty instance with no field set and its uid list frozen; every new or cleared
    /// Builder starts from it, and MergeFrom skips it by reference comparison.
    /// </summary>
    private static readonly PBEnterChatEncryptionNotify defaultInstance = new PBEnterChatEncryptionNotify().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order because MergeFrom binary-searches it by name; WriteTo indexes
    /// it by that sorted position, so pbMessageType is entry 3, not 0.
    /// </summary>
    private static readonly string[] _pBEnterChatEncryptionNotifyFieldNames = new string[] { "dest", "encryptionStamp", "isPrivate", "pbMessageType", "uid" };
    /// <summary>
    /// Aligned index by index with the name array; each tag is the field number shifted left three
    /// bits, ORed with the wire type, e.g. encryptionStamp 4&lt;&lt;3|2 = 34 for length-delimited,
    /// uid 5&lt;&lt;3|0 = 40 for varint.
    /// </summary>
    private static readonly uint[] _pBEnterChatEncryptionNotifyFieldTags = new uint[] { 16, 34, 24, 8, 40 };
    
    public static PBEnterChatEncryptionNotify DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PBEnterChatEncryptionNotify DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PBEnterChatEncryptionNotify ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBEnterChatEncryptionNotify__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<PBEnterChatEncryptionNotify, PBEnterChatEncryptionNotify.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBEnterChatEncryptionNotify__FieldAccessorTable; }
    }
    
    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    /// <summary>
    /// Reads as EnterChatEncryptionNotify even when the field was never set; HasPbMessageType tells
    /// whether it came from input or a setter.
    /// </summary>
    private global::CyraTor.Protocol.Application.PBMessageType pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.EnterChatEncryptionNotify;
    public bool HasPbMessageType {
      get { return hasPbMessageType; }
    }
    public global::CyraTor.Protocol.Application.PBMessageType PbMessageType {
      get { return pbMessageType_; }
    }
    
    public const int DestFieldNumber = 2;
    private bool hasDest;
    private ulong dest_;
    public bool HasDest {
      get { return hasDest; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Dest {
      get { return dest_; }
    }
    
    public const int IsPrivateFieldNumber = 3;
    private bool hasIsPrivate;
    private bool isPrivate_;
    public bool HasIsPrivate {
      get { return hasIsPrivate; }
    }
    public bool IsPrivate {
      get { return isPrivate_; }
    }
    
    public const int EncryptionStampFieldNumber = 4;
    private bool hasEncryptionStamp;
    /// <summary>
    /// Starts as the empty byte string rather than null, so EncryptionStamp is never null.
    /// </summary>
    private pb::ByteString encryptionStamp_ = pb::ByteString.Empty;
    public bool HasEncryptionStamp {
      get { return hasEncryptionStamp; }
    }
    public pb::ByteString EncryptionStamp {
      get { return encryptionStamp_; }
    }
    
    public const int UidFieldNumber = 5;
    /// <summary>
    /// Freezable list; it is mutated only through the Builder and frozen by MakeReadOnly, and the
    /// public UidList exposes a read-only view of it.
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
    
    /// <summary>
    /// Dest, IsPrivate and EncryptionStamp must all be present; the message type may be missing and
    /// the uid list may be empty.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDest) return false;
        if (!hasIsPrivate) return false;
        if (!hasEncryptionStamp) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _pBEnterChatEncryptionNotifyFieldNames;
      if (hasPbMessageType) {
        output.WriteEnum(1, field_names[3], (int) PbMessageType, PbMessageType);
      }
      if (hasDest) {
        output.WriteUInt64(2, field_names[0], Dest);
      }
      if (hasIsPrivate) {
        output.WriteBool(3, field_names[2], IsPrivate);
      }
      if (hasEncryptionStamp) {
        output.WriteBytes(4, field_names[1], EncryptionStamp);
      }
      // An empty list writes nothing; a non-empty one is written under tag 5 in the unpacked form
      // that the size calculation counts.
      if (uid_.Count > 0) {
        output.WriteUInt64Array(5, field_names[4], uid_);
      }
      // Writes back fields that were kept from parsing but not recognized.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// Holds -1 until the size is first computed; after that the cached value is returned without
    /// recounting.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPbMessageType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) PbMessageType);
      }
      if (hasDest) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, Dest);
      }
      if (hasIsPrivate) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, IsPrivate);
      }
      if (hasEncryptionStamp) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, EncryptionStamp);
      }
      {
        int dataSize = 0;
        foreach (ulong element in UidList) {
          dataSize += pb::CodedOutputStream.ComputeUInt64SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element because tag 40 fits in a single varint byte; e.g. uids {1,
        // 300} take 1 + 2 data bytes plus 2 tag bytes, 5 in all.
        size += 1 * uid_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static PBEnterChatEncryptionNotify ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBEnterChatEncryptionNotify ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBEnterChatEncryptionNotify ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBEnterChatEncryptionNotify ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBEnterChatEncryptionNotify ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBEnterChatEncryptionNotify ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PBEnterChatEncryptionNotify ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PBEnterChatEncryptionNotify ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PBEnterChatEncryptionNotify ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBEnterChatEncryptionNotify ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    
    /// <summary>
    /// Freezing the uid list is the only step needed, since the scalar fields are reachable only
    /// through the Builder's setters.
    /// </summary>
    private PBEnterChatEncryptionNotify MakeReadOnly() {
      uid_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBEnterChatEncryptionNotify prototype) {
      return new Builder(prototype);
    }
    
    static PBEnterChatEncryptionNotify() {
      // The comparison result is thrown away; reading Notifications.Descriptor only forces that
      // class's static setup, so Descriptor and the accessor table are ready before this type is
      // used.
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Notifications.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBEnterChatEncryptionNotify, Builder> {
      /// <summary>
      /// True while result may be shared, with DefaultInstance, a cloned prototype or a built
      /// message, and must be copied before it is changed.
      /// </summary>
      private bool resultIsReadOnly;
      private PBEnterChatEncryptionNotify result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PBEnterChatEncryptionNotify cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step called by every mutator. The flag is cleared before merging the
      /// original into the fresh instance, so the MergeFrom below, which calls back here, does not
      /// start another copy.
      /// </summary>
      private PBEnterChatEncryptionNotify PrepareBuilder() {
        if (resultIsReadOnly) {
          PBEnterChatEncryptionNotify original = result;
          result = new PBEnterChatEncryptionNotify();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBEnterChatEncryptionNotify MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops back to the shared empty instance without allocating; the next change makes a fresh
      /// copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A frozen result can be shared by both builders; a mutable one must be copied, or edits
      /// through either builder would show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBEnterChatEncryptionNotify.Descriptor; }
      }
      
      public override PBEnterChatEncryptionNotify DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBEnterChatEncryptionNotify.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the current instance without checking required fields; a later change
      /// through this builder copies first, so the returned message stays as it is.
      /// </summary>
      public override PBEnterChatEncryptionNotify BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBEnterChatEncryptionNotify) {
          return MergeFrom((PBEnterChatEncryptionNotify) other);
        } else {
          // Messages of any other type are handed to the base class merge.
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PBEnterChatEncryptionNotify other) {
        // Reference check for the empty instance, which has nothing to contribute.
        if (other == global::CyraTor.Protocol.Application.PBEnterChatEncryptionNotify.DefaultInstance) return this;
        PrepareBuilder();
        // Scalar fields overwrite the current value only when set in other; unset fields in other
        // leave this builder's values alone.
        if (other.HasPbMessageType) {
          PbMessageType = other.PbMessageType;
        }
        if (other.HasDest) {
          Dest = other.Dest;
        }
        if (other.HasIsPrivate) {
          IsPrivate = other.IsPrivate;
        }
        if (other.HasEncryptionStamp) {
          EncryptionStamp = other.EncryptionStamp;
        }
        // Uids are appended, not replaced: {1} merged with {2, 3} gives {1, 2, 3}.
        if (other.uid_.Count != 0) {
          result.uid_.Add(other.uid_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        object unknown;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag together with a field name comes from name-based input; the name is mapped
          // to its binary tag, and unknown names are kept as unknown fields.
          if(tag == 0) {
            if(field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_pBEnterChatEncryptionNotifyFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _pBEnterChatEncryptionNotifyFieldTags[field_ordinal];
              else {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                continue;
              }
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name cannot stand for any field and is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message early, returning after saving any unknown
              // fields gathered so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags are kept rather than dropped, so writing the message out again
              // preserves them.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadEnum returns false for a number that PBMessageType does not define; that
              // number is then saved as unknown varint field 1 and the current value and flag stay
              // unchanged.
              if (input.ReadEnum(ref result.pbMessageType_, out unknown)) {
                result.hasPbMessageType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              // Each Has flag takes the read call's success result, so a failed read leaves the
              // field marked unset.
              result.hasDest = input.ReadUInt64(ref result.dest_);
              break;
            }
            case 24: {
              result.hasIsPrivate = input.ReadBool(ref result.isPrivate_);
              break;
            }
            case 34: {
              result.hasEncryptionStamp = input.ReadBytes(ref result.encryptionStamp_);
              break;
            }
            case 40:
            // 40 is the unpacked varint form and 42 the packed length-delimited form of field 5;
            // both append to the same list.
            case 42: {
              input.ReadUInt64Array(tag, field_name, result.uid_);
              break;
            }
          }
        }
        
        // Unknown fields are replaced only when something unknown was met, keeping the ones
        // already held.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasPbMessageType {
        get { return result.hasPbMessageType; }
      }
      public global::CyraTor.Protocol.Application.PBMessageType PbMessageType {
        // Builder getters read result without copying, so reading a fresh builder reads the shared
        // empty instance.
        get { return result.PbMessageType; }
        set { SetPbMessageType(value); }
      }
      public Builder SetPbMessageType(global::CyraTor.Protocol.Application.PBMessageType value) {
        PrepareBuilder();
        result.hasPbMessageType = true;
        result.pbMessageType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the getter shows EnterChatEncryptionNotify again.
      /// </summary>
      public Builder ClearPbMessageType() {
        PrepareBuilder();
        result.hasPbMessageType = false;
        result.pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.EnterChatEncryptionNotify;
        return this;
      }
      
      public bool HasDest {
        get { return result.hasDest; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Dest {
        get { return result.Dest; }
        set { SetDest(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDest(ulong value) {
        PrepareBuilder();
        result.hasDest = true;
        result.dest_ = value;
        return this;
      }
      public Builder ClearDest() {
        PrepareBuilder();
        result.hasDest = false;
        result.dest_ = 0UL;
        return this;
      }
      
      public bool HasIsPrivate {
        get { return result.hasIsPrivate; }
      }
      public bool IsPrivate {
        get { return result.IsPrivate; }
        set { SetIsPrivate(value); }
      }
      public Builder SetIsPrivate(bool value) {
        PrepareBuilder();
        result.hasIsPrivate = true;
        result.isPrivate_ = value;
        return this;
      }
      public Builder ClearIsPrivate() {
        PrepareBuilder();
        result.hasIsPrivate = false;
        result.isPrivate_ = false;
        return this;
      }
      
      public bool HasEncryptionStamp {
        get { return result.hasEncryptionStamp; }
      }
      public pb::ByteString EncryptionStamp {
        get { return result.EncryptionStamp; }
        set { SetEncryptionStamp(value); }
      }
      public Builder SetEncryptionStamp(pb::ByteString value) {
        // Null is rejected before any copy is made; use ClearEncryptionStamp to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEncryptionStamp = true;
        result.encryptionStamp_ = value;
        return this;
      }
      public Builder ClearEncryptionStamp() {
        PrepareBuilder();
        result.hasEncryptionStamp = false;
        result.encryptionStamp_ = pb::ByteString.Empty;
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<ulong> UidList {
        // Returns the mutable list after forcing a copy, so even read-only use through this
        // property allocates, and edits made through it change the builder's message directly.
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
        // Appends every value in order after the existing uids.
        result.uid_.Add(values);
        return this;
      }
      public Builder ClearUid() {
        PrepareBuilder();
        // Empties the list on the builder's own copy; the message it was copied from keeps its
        // uids.
        result.uid_.Clear();
        return this;
      }
    }
  }
  #endregion
  
}

#endregion Designer generated code
