/*
 * Defines an immutable protocol-buffer message for a group-profile-updated notification, which
 * carries a message-type enum, a nested PBGroup and a ulong author, plus a mutable Builder that
 * produces it. Every ParseFrom overload creates a Builder, merges the input into it and finishes
 * with BuildParsed. The Builder uses copy-on-write: it holds a possibly shared message and the
 * resultIsReadOnly flag, and PrepareBuilder copies that message before the first change. The
 * finished message caches its encoded size in memoizedSerializedSize, and WriteTo emits the fields
 * in field-number order followed by any unknown fields kept from parsing.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBGroupProfileUpdatedNotify : pb::GeneratedMessage<PBGroupProfileUpdatedNotify, PBGroupProfileUpdatedNotify.Builder> {
    /// <summary>
    /// Shared empty instance returned by DefaultInstance and used by new or cleared builders, so it
    /// must never be mutated; MakeReadOnly only returns the same object.
    /// </summary>
    private static readonly PBGroupProfileUpdatedNotify defaultInstance = new PBGroupProfileUpdatedNotify().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order because MergeFrom binary-searches them, and the tags
    /// array is parallel to them. Each tag is field number shifted left by three plus the wire
    /// type: author (3&lt;&lt;3|0)=24, group (2&lt;&lt;3|2)=18, pbMessageType (1&lt;&lt;3|0)=8.
    /// </summary>
    private static readonly string[] _pBGroupProfileUpdatedNotifyFieldNames = new string[] { "author", "group", "pbMessageType" };
    private static readonly uint[] _pBGroupProfileUpdatedNotifyFieldTags = new uint[] { 24, 18, 8 };

    private PBGroupProfileUpdatedNotify() { }

    public static PBGroupProfileUpdatedNotify DefaultInstance {
      get { return defaultInstance; }
    }

    public override PBGroupProfileUpdatedNotify DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PBGroupProfileUpdatedNotify ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBGroupProfileUpdatedNotify__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PBGroupProfileUpdatedNotify, PBGroupProfileUpdatedNotify.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBGroupProfileUpdatedNotify__FieldAccessorTable; }
    }

    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    /// <summary>
    /// Starts at GroupProfileUpdatedNotify, so PbMessageType returns that value even when
    /// HasPbMessageType is false.
    /// </summary>
    private global::CyraTor.Protocol.Application.PBMessageType pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.GroupProfileUpdatedNotify;
    public bool HasPbMessageType {
      get { return hasPbMessageType; }
    }
    public global::CyraTor.Protocol.Application.PBMessageType PbMessageType {
      get { return pbMessageType_; }
    }

    public const int GroupFieldNumber = 2;
    private bool hasGroup;
    private global::CyraTor.Protocol.Application.PBGroup group_;
    public bool HasGroup {
      get { return hasGroup; }
    }
    public global::CyraTor.Protocol.Application.PBGroup Group {
      // Falls back to PBGroup.DefaultInstance when unset, so this getter never returns null; use
      // HasGroup to tell absent from empty.
      get { return group_ ?? global::CyraTor.Protocol.Application.PBGroup.DefaultInstance; }
    }

    public const int AuthorFieldNumber = 3;
    private bool hasAuthor;
    private ulong author_;
    public bool HasAuthor {
      get { return hasAuthor; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Author {
      get { return author_; }
    }
    
    /// <summary>
    /// Group and author are required and the nested group must itself be initialized; pbMessageType
    /// is optional.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasGroup) return false;
        if (!hasAuthor) return false;
        if (!Group.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing.
      CalcSerializedSize();
      // The names array is alphabetical, so index 2 is pbMessageType, 1 is group and 0 is author,
      // while the writes follow field numbers 1, 2, 3.
      string[] field_names = _pBGroupProfileUpdatedNotifyFieldNames;
      if (hasPbMessageType) {
        output.WriteEnum(1, field_names[2], (int) PbMessageType, PbMessageType);
      }
      if (hasGroup) {
        output.WriteMessage(2, field_names[1], Group);
      }
      if (hasAuthor) {
        output.WriteUInt64(3, field_names[0], Author);
      }
      UnknownFields.WriteTo(output);
    }
    /// <summary>
    /// A value of -1 means the size has not been computed yet, since any real size is zero or more.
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
      if (hasGroup) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Group);
      }
      if (hasAuthor) {
        // For example, Author = 300 costs one tag byte plus a two-byte varint, adding 3.
        size += pb::CodedOutputStream.ComputeUInt64Size(3, Author);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// BuildParsed rejects input that leaves group or author missing.
    /// </summary>
    public static PBGroupProfileUpdatedNotify ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBGroupProfileUpdatedNotify ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBGroupProfileUpdatedNotify ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBGroupProfileUpdatedNotify ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBGroupProfileUpdatedNotify ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBGroupProfileUpdatedNotify ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, so several messages can be read one after another from
    /// the same stream.
    /// </summary>
    public static PBGroupProfileUpdatedNotify ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PBGroupProfileUpdatedNotify ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PBGroupProfileUpdatedNotify ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBGroupProfileUpdatedNotify ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same object, because read-only status is tracked by the builder's flag rather
    /// than by the message.
    /// </summary>
    private PBGroupProfileUpdatedNotify MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only when first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBGroupProfileUpdatedNotify prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBGroupProfileUpdatedNotify, Builder> {
      /// <summary>
      /// True while result may be shared, either as the default instance or as an already built
      /// message, so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private PBGroupProfileUpdatedNotify result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(PBGroupProfileUpdatedNotify cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original), so the nested PrepareBuilder call does nothing, and merging the
      /// default instance returns at once.
      /// </summary>
      private PBGroupProfileUpdatedNotify PrepareBuilder() {
        if (resultIsReadOnly) {
          PBGroupProfileUpdatedNotify original = result;
          result = new PBGroupProfileUpdatedNotify();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBGroupProfileUpdatedNotify MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Reverts to the shared default without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared directly, but a mutable one must be copied by merging
      /// into a fresh builder so the two builders do not alias it.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBGroupProfileUpdatedNotify.Descriptor; }
      }
      
      public override PBGroupProfileUpdatedNotify DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBGroupProfileUpdatedNotify.DefaultInstance; }
      }
      
      /// <summary>
      /// Skips the IsInitialized check. Setting the flag makes the next setter copy result, so the
      /// returned message stays unchanged.
      /// </summary>
      public override PBGroupProfileUpdatedNotify BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type go through the base class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBGroupProfileUpdatedNotify) {
          return MergeFrom((PBGroupProfileUpdatedNotify) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PBGroupProfileUpdatedNotify other) {
        // A reference check against the default instance, which has no fields to merge, avoids a
        // needless copy.
        if (other == global::CyraTor.Protocol.Application.PBGroupProfileUpdatedNotify.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPbMessageType) {
          PbMessageType = other.PbMessageType;
        }
        if (other.HasGroup) {
          // The group is merged field by field, while the enum and author simply overwrite the
          // current values.
          MergeGroup(other.Group);
        }
        if (other.HasAuthor) {
          Author = other.Author;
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
          // A zero tag with a name comes from name-keyed input. The name is mapped to its numeric
          // tag, and names that are not found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pBGroupProfileUpdatedNotifyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pBGroupProfileUpdatedNotifyFieldTags[field_ordinal];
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
              // Tag 0 is never valid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, so any pending
              // unknown fields are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created lazily and seeded with the fields already
              // held, so earlier unknown fields are not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum fails for numbers the enum does not define. Such a number is kept as
              // unknown varint field 1, so it survives reserialization, and HasPbMessageType stays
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
            // Repeated occurrences of field 2 are merged into the existing group rather than
            // replacing it.
            case 18: {
              global::CyraTor.Protocol.Application.PBGroup.Builder subBuilder = global::CyraTor.Protocol.Application.PBGroup.CreateBuilder();
              if (result.hasGroup) {
                subBuilder.MergeFrom(Group);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through SetGroup, which sets hasGroup and performs its own PrepareBuilder.
              Group = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              // The has-flag takes ReadUInt64's success result.
              result.hasAuthor = input.ReadUInt64(ref result.author_);
              break;
            }
          }
        }
        
        // Unknown fields are written back only if some were seen.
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
        // Resets to the same default as the field initializer, so the getter behaves as it does on
        // a fresh message.
        result.pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.GroupProfileUpdatedNotify;
        return this;
      }
      
      public bool HasGroup {
        get { return result.hasGroup; }
      }
      public global::CyraTor.Protocol.Application.PBGroup Group {
        get { return result.Group; }
        set { SetGroup(value); }
      }
      public Builder SetGroup(global::CyraTor.Protocol.Application.PBGroup value) {
        // A null value throws here, before any copy is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGroup = true;
        result.group_ = value;
        return this;
      }
      public Builder SetGroup(global::CyraTor.Protocol.Application.PBGroup.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGroup = true;
        // The sub-builder is built at the time of this call.
        result.group_ = builderForValue.Build();
        return this;
      }
      public Builder MergeGroup(global::CyraTor.Protocol.Application.PBGroup value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only into a real existing group; otherwise value is stored as the same reference.
        if (result.hasGroup &&
            result.group_ != global::CyraTor.Protocol.Application.PBGroup.DefaultInstance) {
          result.group_ = global::CyraTor.Protocol.Application.PBGroup.CreateBuilder(result.group_).MergeFrom(value).BuildPartial();
        } else {
          result.group_ = value;
        }
        result.hasGroup = true;
        return this;
      }
      public Builder ClearGroup() {
        PrepareBuilder();
        result.hasGroup = false;
        // Storing null is enough, because the Group getter substitutes PBGroup.DefaultInstance.
        result.group_ = null;
        return this;
      }
      
      public bool HasAuthor {
        get { return result.hasAuthor; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Author {
        get { return result.Author; }
        set { SetAuthor(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAuthor(ulong value) {
        PrepareBuilder();
        result.hasAuthor = true;
        result.author_ = value;
        return this;
      }
      public Builder ClearAuthor() {
        PrepareBuilder();
        result.hasAuthor = false;
        result.author_ = 0UL;
        return this;
      }
    }
    /// <summary>
    /// Reading Notifications.Descriptor runs that class's static setup before this type's
    /// descriptor or accessor table is used; the comparison result itself is discarded.
    /// </summary>
    static PBGroupProfileUpdatedNotify() {
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Notifications.Descriptor, null);
    }
  }
  #endregion
  
}
