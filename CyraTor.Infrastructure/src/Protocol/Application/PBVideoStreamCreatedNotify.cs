/*
 * Defines an immutable protocol-buffer message announcing a video stream, with a destination id, a
 * privacy flag, a message-type enum and a nested PBVideoStream, plus the mutable Builder used to
 * create or parse it. Reads go through static ParseFrom overloads, which feed a fresh Builder's
 * MergeFrom and then BuildParsed. Writes go through WriteTo, which emits only the fields whose
 * has-flag is set and then any unknown fields kept from parsing. The Builder shares a read-only
 * message until its first change and copies it then, so a built message is not changed by later
 * builder calls.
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
  public sealed class PBVideoStreamCreatedNotify : pb::GeneratedMessage<PBVideoStreamCreatedNotify, PBVideoStreamCreatedNotify.Builder> {
    private static readonly PBVideoStreamCreatedNotify defaultInstance = new PBVideoStreamCreatedNotify().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom binary-searches it by field name, and each
    /// entry lines up with the tag at the same index in the array below.
    /// </summary>
    private static readonly string[] _pBVideoStreamCreatedNotifyFieldNames = new string[] { "destId", "isPrivate", "pbMessageType", "videoStream" };
    /// <summary>
    /// Wire tags are field number shifted left three bits, ORed with the wire type: destId is
    /// 2&lt;&lt;3|0 = 16, isPrivate 3&lt;&lt;3|0 = 24, pbMessageType 1&lt;&lt;3|0 = 8, and
    /// videoStream 4&lt;&lt;3|2 = 34, which is length-delimited.
    /// </summary>
    private static readonly uint[] _pBVideoStreamCreatedNotifyFieldTags = new uint[] { 16, 24, 8, 34 };

    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    /// <summary>
    /// Starts at VideoStreamCreatedNotify, so the getter returns that value even when
    /// hasPbMessageType is false; the field is still left out of WriteTo until it is set.
    /// </summary>
    private PBMessageType pbMessageType_ = PBMessageType.VideoStreamCreatedNotify;

    public const int DestIdFieldNumber = 2;
    private bool hasDestId;
    private ulong destId_;

    public const int IsPrivateFieldNumber = 3;
    private bool hasIsPrivate;
    private bool isPrivate_;

    public const int VideoStreamFieldNumber = 4;
    private bool hasVideoStream;
    private global::CyraTor.Protocol.Application.PBVideoStream videoStream_;

    /// <summary>
    /// -1 means the size has not been computed yet; any real size is zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;

    private PBVideoStreamCreatedNotify() { }
    public static PBVideoStreamCreatedNotify DefaultInstance {
      get { return defaultInstance; }
    }

    public override PBVideoStreamCreatedNotify DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PBVideoStreamCreatedNotify ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBVideoStreamCreatedNotify__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PBVideoStreamCreatedNotify, PBVideoStreamCreatedNotify.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBVideoStreamCreatedNotify__FieldAccessorTable; }
    }

    public bool HasPbMessageType {
      get { return hasPbMessageType; }
    }
    public global::CyraTor.Protocol.Application.PBMessageType PbMessageType {
      get { return pbMessageType_; }
    }

    public bool HasDestId {
      get { return hasDestId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong DestId {
      get { return destId_; }
    }

    public bool HasIsPrivate {
      get { return hasIsPrivate; }
    }
    public bool IsPrivate {
      get { return isPrivate_; }
    }

    public bool HasVideoStream {
      get { return hasVideoStream; }
    }
    public global::CyraTor.Protocol.Application.PBVideoStream VideoStream {
      // Never null: an unset stream reads as the nested type's shared default instance, so callers
      // should check HasVideoStream instead of testing for null.
      get { return videoStream_ ?? global::CyraTor.Protocol.Application.PBVideoStream.DefaultInstance; }
    }

    /// <summary>
    /// The destination id, privacy flag and video stream are required, and the nested stream must
    /// itself be initialized; the message type is optional here.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDestId) return false;
        if (!hasIsPrivate) return false;
        if (!hasVideoStream) return false;
        if (!VideoStream.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _pBVideoStreamCreatedNotifyFieldNames;
      if (hasPbMessageType) {
        // field_names[2] is "pbMessageType" because the names array is alphabetical, not ordered
        // by field number; fields are still written in ascending field-number order.
        output.WriteEnum( 1, field_names[2], (int) PbMessageType, PbMessageType);
      }
      if (hasDestId) {
        output.WriteUInt64( 2, field_names[0], DestId);
      }
      if (hasIsPrivate) {
        output.WriteBool( 3, field_names[1], IsPrivate);
      }
      if (hasVideoStream) {
        output.WriteMessage( 4, field_names[3], VideoStream);
      }
      // Fields that were read but not recognised are written back after the known ones, so they
      // survive a parse and re-serialize round trip.
      UnknownFields.WriteTo(output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// The result is cached in memoizedSerializedSize after the first call; a message's fields are
    /// not changed once it leaves its Builder, so the cached size stays valid.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPbMessageType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) PbMessageType);
      }
      if (hasDestId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, DestId);
      }
      if (hasIsPrivate) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, IsPrivate);
      }
      if (hasVideoStream) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, VideoStream);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static PBVideoStreamCreatedNotify ParseFrom(pb::ByteString data) {
      // BuildParsed rejects a message whose IsInitialized is false, so every ParseFrom overload
      // fails when input lacks destId, isPrivate or videoStream.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBVideoStreamCreatedNotify ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBVideoStreamCreatedNotify ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBVideoStreamCreatedNotify ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBVideoStreamCreatedNotify ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBVideoStreamCreatedNotify ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PBVideoStreamCreatedNotify ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first and then only that many bytes, so several messages can
      // be read in turn from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PBVideoStreamCreatedNotify ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PBVideoStreamCreatedNotify ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBVideoStreamCreatedNotify ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private PBVideoStreamCreatedNotify MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBVideoStreamCreatedNotify prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBVideoStreamCreatedNotify, Builder> {
      /// <summary>
      /// True while result may be shared with other holders: the default instance, a prototype, or
      /// a message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private PBVideoStreamCreatedNotify result;
      
      protected override PBVideoStreamCreatedNotify.Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PBVideoStreamCreatedNotify cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy on write: the first change after construction, Clear or BuildPartial replaces the
      /// shared result with a new instance and copies the old fields into it. The inner MergeFrom
      /// call calls PrepareBuilder again, but the flag is already false, so there is no recursion.
      /// Merging the default instance returns at once.
      /// </summary>
      private PBVideoStreamCreatedNotify PrepareBuilder() {
        if (resultIsReadOnly) {
          PBVideoStreamCreatedNotify original = result;
          result = new PBVideoStreamCreatedNotify();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBVideoStreamCreatedNotify MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared as is; a result still being changed must be copied so the
      /// two builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBVideoStreamCreatedNotify.Descriptor; }
      }
      
      public override PBVideoStreamCreatedNotify DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBVideoStreamCreatedNotify.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only, so the next setter on this builder copies it first and the
      /// returned message stays the same. Unlike Build, it does not check IsInitialized.
      /// </summary>
      public override PBVideoStreamCreatedNotify BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBVideoStreamCreatedNotify) {
          return MergeFrom((PBVideoStreamCreatedNotify) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PBVideoStreamCreatedNotify other) {
        // Reference comparison: the shared default instance has no fields set, so merging it would
        // change nothing.
        if (other == global::CyraTor.Protocol.Application.PBVideoStreamCreatedNotify.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPbMessageType) {
          PbMessageType = other.PbMessageType;
        }
        if (other.HasDestId) {
          DestId = other.DestId;
        }
        if (other.HasIsPrivate) {
          IsPrivate = other.IsPrivate;
        }
        if (other.HasVideoStream) {
          // The nested stream is merged field by field rather than replaced, while each scalar
          // field present in other overwrites this one.
          MergeVideoStream(other.VideoStream);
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
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a field name comes from readers that identify fields by name; the name is
          // mapped to its binary tag so the switch below handles both forms. Names not in the
          // table are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pBVideoStreamCreatedNotifyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pBVideoStreamCreatedNotifyFieldTags[field_ordinal];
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
              // Zero is never a valid protobuf tag, so a zero tag with no name is treated as
              // corrupt input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside an
              // enclosing message, so control returns to the caller without reading further.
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
              // ReadEnum returns false for a number that is not a defined PBMessageType. That raw
              // number is then stored as varint field 1 among the unknown fields, so it is not
              // lost; the has-flag stays unchanged.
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
              // The has-flag takes the reader's return value, so it is true only after a
              // successful read.
              result.hasDestId = input.ReadUInt64(ref result.destId_);
              break;
            }
            case 24: {
              result.hasIsPrivate = input.ReadBool(ref result.isPrivate_);
              break;
            }
            case 34: {
              global::CyraTor.Protocol.Application.PBVideoStream.Builder subBuilder = global::CyraTor.Protocol.Application.PBVideoStream.CreateBuilder();
              // A repeated field 4 in the input merges into the stream already read rather than
              // replacing it, which matches protobuf's rule for embedded messages.
              if (result.hasVideoStream) {
                subBuilder.MergeFrom(VideoStream);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Uses BuildPartial so a nested stream missing required fields does not throw here;
              // the outer IsInitialized check finds it later.
              VideoStream = subBuilder.BuildPartial();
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
        // Clearing restores the same default as the field initializer, so a cleared message reads
        // the same as a new one.
        result.pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.VideoStreamCreatedNotify;
        return this;
      }
      
      public bool HasDestId {
        get { return result.hasDestId; }
      }
      [global::System.CLSCompliant(false)]
      public ulong DestId {
        get { return result.DestId; }
        set { SetDestId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDestId(ulong value) {
        PrepareBuilder();
        result.hasDestId = true;
        result.destId_ = value;
        return this;
      }
      public Builder ClearDestId() {
        PrepareBuilder();
        result.hasDestId = false;
        result.destId_ = 0UL;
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
      
      public bool HasVideoStream {
        get { return result.hasVideoStream; }
      }
      public global::CyraTor.Protocol.Application.PBVideoStream VideoStream {
        get { return result.VideoStream; }
        set { SetVideoStream(value); }
      }
      public Builder SetVideoStream(global::CyraTor.Protocol.Application.PBVideoStream value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged;
        // use ClearVideoStream to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVideoStream = true;
        result.videoStream_ = value;
        return this;
      }
      public Builder SetVideoStream(global::CyraTor.Protocol.Application.PBVideoStream.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVideoStream = true;
        // Build checks that the nested builder's message is initialized, so this overload can
        // throw where passing an already-built message would not.
        result.videoStream_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVideoStream(global::CyraTor.Protocol.Application.PBVideoStream value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only when a non-default stream is already present; otherwise value is stored by
        // reference. For example, with no stream set, MergeVideoStream(s) makes videoStream_ the
        // same object as s.
        if (result.hasVideoStream &&
            result.videoStream_ != global::CyraTor.Protocol.Application.PBVideoStream.DefaultInstance) {
            result.videoStream_ = global::CyraTor.Protocol.Application.PBVideoStream.CreateBuilder(result.videoStream_).MergeFrom(value).BuildPartial();
        } else {
          result.videoStream_ = value;
        }
        result.hasVideoStream = true;
        return this;
      }
      public Builder ClearVideoStream() {
        PrepareBuilder();
        result.hasVideoStream = false;
        // Set to null rather than the default instance; the message's VideoStream getter still
        // returns the default instance.
        result.videoStream_ = null;
        return this;
      }
    }
    static PBVideoStreamCreatedNotify() {
      // Reading Notifications.Descriptor runs that class's static initialization before this type
      // is used. The Descriptor and InternalFieldAccessors getters depend on it, and the result of
      // the comparison is ignored.
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Notifications.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
