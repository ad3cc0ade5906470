/*
 * Defines an immutable chat-deleted notification message with four fields (a message-type enum, a
 * destination id, a privacy flag and a timestamp), plus a mutable Builder used to create, copy and
 * parse it. The message reads and writes the protobuf wire format through the
 * Google.ProtocolBuffers runtime. Every ParseFrom overload makes a fresh Builder, merges input
 * into it and then builds. The Builder shares its current instance until a setter or merge first
 * needs to change it; it then copies that instance, so built messages are not changed afterwards.
 * Each field keeps a separate has-flag, and only flagged fields are serialized or merged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBChatDeletedNotify : pb::GeneratedMessage<PBChatDeletedNotify, PBChatDeletedNotify.Builder> {
    /// <summary>
    /// The shared empty instance behind DefaultInstance; new Builders start from it and Clear
    /// returns to it. MergeFrom treats it by reference as "nothing to merge".
    /// </summary>
    private static readonly PBChatDeletedNotify defaultInstance = new PBChatDeletedNotify().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order so MergeFrom can binary-search a field name. This is why the
    /// indexes here differ from the field numbers: pbMessageType sits at index 2 and dest at index
    /// 0.
    /// </summary>
    private static readonly string[] _pBChatDeletedNotifyFieldNames = new string[] { "dest", "isPrivate", "pbMessageType", "timestamp" };
    /// <summary>
    /// Holds the wire tag for each name at the same index, computed as field number shifted left 3
    /// bits, or-ed with wire type 0 (varint). For example, dest is field 2, so 2 &lt;&lt; 3 = 16;
    /// pbMessageType is field 1, so its tag is 8.
    /// </summary>
    private static readonly uint[] _pBChatDeletedNotifyFieldTags = new uint[] { 16, 24, 8, 32 };
    
    /// <summary>
    /// Private, so instances come only from the static default and from Builder.PrepareBuilder.
    /// </summary>
    private PBChatDeletedNotify() { }
    
    public static PBChatDeletedNotify DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PBChatDeletedNotify DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PBChatDeletedNotify ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBChatDeletedNotify__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<PBChatDeletedNotify, PBChatDeletedNotify.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBChatDeletedNotify__FieldAccessorTable; }
    }
    
    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    /// <summary>
    /// When the field is unset, the getter still returns ChatDeletedNotify and HasPbMessageType
    /// stays false. ClearPbMessageType resets the value to the same default.
    /// </summary>
    private PBMessageType pbMessageType_ = PBMessageType.ChatDeletedNotify;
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
    
    public const int TimestampFieldNumber = 4;
    private bool hasTimestamp;
    private ulong timestamp_;
    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Timestamp {
      get { return timestamp_; }
    }
    
    /// <summary>
    /// Only dest, isPrivate and timestamp are required; a message without pbMessageType still
    /// counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDest) return false;
        if (!hasIsPrivate) return false;
        if (!hasTimestamp) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes only the fields whose has-flag is set, in field-number order 1 to 4. Any unknown
    /// fields kept from parsing are appended after them, so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _pBChatDeletedNotifyFieldNames;
      if (hasPbMessageType) {
        // The enum goes out as its int value. field_names[2] is used because the name array is
        // sorted, not ordered by field number.
        output.WriteEnum(1, field_names[2], (int) PbMessageType, PbMessageType);
      }
      if (hasDest) {
        output.WriteUInt64(2, field_names[0], Dest);
      }
      if (hasIsPrivate) {
        output.WriteBool(3, field_names[1], IsPrivate);
      }
      if (hasTimestamp) {
        output.WriteUInt64(4, field_names[3], Timestamp);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// A value of -1 means the size has not been computed yet. After the first computation the
    /// cached value is returned.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds, for each set field, the size of its tag plus its varint value. For example, Dest = 300
    /// needs a 1-byte tag 16 and a 2-byte varint, so 3 bytes; IsPrivate always needs 2 bytes.
    /// </summary>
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
      if (hasTimestamp) {
        size += pb::CodedOutputStream.ComputeUInt64Size(4, Timestamp);
      }
      // Unknown fields count toward the size because WriteTo also writes them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom and ParseDelimitedFrom overload follows the same path: a new empty Builder,
    /// the matching MergeFrom or MergeDelimitedFrom, then BuildParsed.
    /// </summary>
    public static PBChatDeletedNotify ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBChatDeletedNotify ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBChatDeletedNotify ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBChatDeletedNotify ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBChatDeletedNotify ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBChatDeletedNotify ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PBChatDeletedNotify ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PBChatDeletedNotify ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PBChatDeletedNotify ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBChatDeletedNotify ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance with no change. Read-only status is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message itself.
    /// </summary>
    private PBChatDeletedNotify MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBChatDeletedNotify prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Builds messages by copy-on-write. result may be shared with a built message or a prototype
    /// while resultIsReadOnly is true, and PrepareBuilder gives the builder its own copy before the
    /// first change.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBChatDeletedNotify, Builder> {
      private bool resultIsReadOnly;
      private PBChatDeletedNotify result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype without copying it; the first setter copies it through
      /// PrepareBuilder.
      /// </summary>
      internal Builder(PBChatDeletedNotify cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// On the first change after the builder starts, clears, or builds, it makes a new instance
      /// and merges the old one into it. This keeps setters from changing a message that was
      /// already handed out.
      /// </summary>
      private PBChatDeletedNotify PrepareBuilder() {
        if (resultIsReadOnly) {
          PBChatDeletedNotify original = result;
          result = new PBChatDeletedNotify();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBChatDeletedNotify MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all field values by pointing back at the shared default. Nothing is copied until the
      /// next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by the clone. A private, still-mutable result has to be
      /// copied into a new builder first.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBChatDeletedNotify.Descriptor; }
      }
      
      public override PBChatDeletedNotify DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBChatDeletedNotify.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only before returning it, so later setters on this builder work on a
      /// copy. It does not check IsInitialized.
      /// </summary>
      public override PBChatDeletedNotify BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBChatDeletedNotify) {
          return MergeFrom((PBChatDeletedNotify) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PBChatDeletedNotify other) {
        // This reference check against the default also skips the PrepareBuilder copy when nothing
        // would change.
        if (other == global::CyraTor.Protocol.Application.PBChatDeletedNotify.DefaultInstance) return this;
        // Copies only the fields set on other, overwriting values already here. Fields unset on
        // other keep their current values.
        PrepareBuilder();
        if (other.HasPbMessageType) {
          PbMessageType = other.PbMessageType;
        }
        if (other.HasDest) {
          Dest = other.Dest;
        }
        if (other.HasIsPrivate) {
          IsPrivate = other.IsPrivate;
        }
        if (other.HasTimestamp) {
          Timestamp = other.Timestamp;
        }
        // Unknown fields from other are merged in rather than replacing the ones already here.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Known tags are stored
      /// directly in result; anything else collects in a lazily created unknown-field builder,
      /// which is written back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a field name comes from a named input format. The name is
          // looked up in the sorted name array to find its wire tag, and unmatched names go to
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pBChatDeletedNotifyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pBChatDeletedNotifyFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. Unknown fields
              // gathered so far are saved before returning.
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
              // If the number is not a defined PBMessageType value, the has-flag stays false. The
              // raw number is then kept as unknown varint field 1, so it is written back out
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
            case 16: {
              // Each of these cases stores the value straight into result, and the has-flag
              // mirrors whether the read succeeded. If a field repeats, the last value read wins.
              result.hasDest = input.ReadUInt64(ref result.dest_);
              break;
            }
            case 24: {
              result.hasIsPrivate = input.ReadBool(ref result.isPrivate_);
              break;
            }
            case 32: {
              result.hasTimestamp = input.ReadUInt64(ref result.timestamp_);
              break;
            }
          }
        }
        
        // Updates UnknownFields only if something unknown was actually read, which avoids
        // rebuilding the existing set.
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
      /// <summary>
      /// Each setter first calls PrepareBuilder, so a shared instance is copied before it is
      /// written, then sets the value together with its has-flag.
      /// </summary>
      public Builder SetPbMessageType(global::CyraTor.Protocol.Application.PBMessageType value) {
        PrepareBuilder();
        result.hasPbMessageType = true;
        result.pbMessageType_ = value;
        return this;
      }
      /// <summary>
      /// Each Clear method resets the value to the same default the field starts with and drops its
      /// has-flag, so the field is no longer written.
      /// </summary>
      public Builder ClearPbMessageType() {
        PrepareBuilder();
        result.hasPbMessageType = false;
        result.pbMessageType_ = PBMessageType.ChatDeletedNotify;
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
      
      public bool HasTimestamp {
        get { return result.hasTimestamp; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Timestamp {
        get { return result.Timestamp; }
        set { SetTimestamp(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimestamp(ulong value) {
        PrepareBuilder();
        result.hasTimestamp = true;
        result.timestamp_ = value;
        return this;
      }
      public Builder ClearTimestamp() {
        PrepareBuilder();
        result.hasTimestamp = false;
        result.timestamp_ = 0UL;
        return this;
      }
    }
    /// <summary>
    /// Reads Notifications.Descriptor only to force that class's static initialization to run. This
    /// class's Descriptor and InternalFieldAccessors properties read from static fields of
    /// Notifications; the comparison's result is discarded.
    /// </summary>
    static PBChatDeletedNotify() {
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Notifications.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
