/*
 * Defines an immutable protocol-buffer message carrying a message-type enum (field 1), a PBProfile
 * (field 2) and an unsigned 64-bit author value (field 3), plus a Builder that creates and edits
 * it. Parsing flows from the static ParseFrom overloads into a fresh Builder, whose MergeFrom
 * reads tags one at a time into a private result instance before the builder freezes it. The
 * builder uses copy-on-write: it shares an instance until the first edit, when PrepareBuilder
 * copies it, so the shared DefaultInstance and any prototype stay unchanged. Serialization writes
 * only the fields whose has-flags are set, followed by any preserved unknown fields, and caches
 * the computed size.
 */
using pb = global::Google.ProtocolBuffers;

namespace CyraTor.Protocol.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBUserProfileUpdatedNotify : Google.ProtocolBuffers.GeneratedMessage<PBUserProfileUpdatedNotify, PBUserProfileUpdatedNotify.Builder> {
    /// <summary>
    /// Shared empty instance used by a new Builder, by Clear, and as the no-op marker in MergeFrom;
    /// it must never be written to, which the builder's copy-on-write ensures.
    /// </summary>
    private static readonly PBUserProfileUpdatedNotify defaultInstance = new PBUserProfileUpdatedNotify().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because the parser binary-searches it; WriteTo indexes this table
    /// by position, not by field number, so author is at 0, pbMessageType at 1 and user at 2.
    /// </summary>
    private static readonly string[] _pBUserProfileUpdatedNotifyFieldNames = new string[] { "author", "pbMessageType", "user" };
    /// <summary>
    /// Wire tags parallel to the names above, each being the field number shifted left three bits
    /// plus the wire type: author 3&lt;&lt;3|0 = 24, pbMessageType 1&lt;&lt;3|0 = 8, user
    /// 2&lt;&lt;3|2 = 18 for a length-delimited message.
    /// </summary>
    private static readonly uint[] _pBUserProfileUpdatedNotifyFieldTags = new uint[] { 24, 8, 18 };

    private PBUserProfileUpdatedNotify() { }

    public static PBUserProfileUpdatedNotify DefaultInstance {
      get { return defaultInstance; }
    }

    public override PBUserProfileUpdatedNotify DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PBUserProfileUpdatedNotify ThisMessage {
      get { return this; }
    }

    public static pb::Descriptors.MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBUserProfileUpdatedNotify__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PBUserProfileUpdatedNotify, PBUserProfileUpdatedNotify.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBUserProfileUpdatedNotify__FieldAccessorTable; }
    }

    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    public bool HasPbMessageType {
      get { return hasPbMessageType; }
    }
    /// <summary>
    /// An unset field still reads as UserProfileUpdatedNotify; only HasPbMessageType tells whether
    /// a value was actually received or set.
    /// </summary>
    private global::CyraTor.Protocol.Application.PBMessageType pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.UserProfileUpdatedNotify;
    public global::CyraTor.Protocol.Application.PBMessageType PbMessageType {
      get { return pbMessageType_; }
    }

    public const int UserFieldNumber = 2;
    private bool hasUser;
    private global::CyraTor.Protocol.Application.PBProfile user_;
    public bool HasUser {
      get { return hasUser; }
    }
    public global::CyraTor.Protocol.Application.PBProfile User {
      // Never returns null: when no profile was set, readers get PBProfile's shared empty
      // instance, so check HasUser to tell the two cases apart.
      get { return user_ ?? global::CyraTor.Protocol.Application.PBProfile.DefaultInstance; }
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
    /// User and Author must be present and the profile must itself be complete; the message-type
    /// field is optional because it has a default.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUser) return false;
        if (!hasAuthor) return false;
        if (!User.IsInitialized) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in field-number order 1, 2, 3 and absent fields emit nothing; the names
    /// passed alongside come from the sorted name table, hence index 0 for Author.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _pBUserProfileUpdatedNotifyFieldNames;
      if (hasPbMessageType) {
        output.WriteEnum(1, field_names[1], (int) PbMessageType, PbMessageType);
      }
      if (hasUser) {
        output.WriteMessage(2, field_names[2], User);
      }
      if (hasAuthor) {
        output.WriteUInt64(3, field_names[0], Author);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet; the first computed size is kept and returned on
    /// later calls.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Example: with only Author = 300 set, tag 24 takes one byte and 300 as a varint takes two
    /// bytes (0xAC 0x02), so the size is 3 plus any unknown-field bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPbMessageType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) PbMessageType);
      }
      if (hasUser) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, User);
      }
      if (hasAuthor) {
        size += pb::CodedOutputStream.ComputeUInt64Size(3, Author);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// The overloads differ only in input source and extension registry; each fills a new Builder
    /// and finishes it with BuildParsed.
    /// </summary>
    public static PBUserProfileUpdatedNotify ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBUserProfileUpdatedNotify ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBUserProfileUpdatedNotify ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBUserProfileUpdatedNotify ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBUserProfileUpdatedNotify ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBUserProfileUpdatedNotify ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Delimited variants expect a varint length prefix before the message bytes, so several
    /// messages can be read one after another from one stream.
    /// </summary>
    public static PBUserProfileUpdatedNotify ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PBUserProfileUpdatedNotify ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PBUserProfileUpdatedNotify ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBUserProfileUpdatedNotify ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private PBUserProfileUpdatedNotify MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first edit, so no copy is made unless a field
    /// changes.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBUserProfileUpdatedNotify prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Reading Notifications.Descriptor forces that class's static initialization to run before
    /// this type is used; the comparison result itself is discarded.
    /// </summary>
    static PBUserProfileUpdatedNotify() {
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Notifications.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBUserProfileUpdatedNotify, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// True while result may be shared (the default instance, a prototype or an already built
      /// message) and so must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private PBUserProfileUpdatedNotify result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PBUserProfileUpdatedNotify cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls first: a shared result is replaced by a new
      /// private instance and the old contents are merged into it. Because resultIsReadOnly is
      /// cleared before MergeFrom runs, that nested call's own PrepareBuilder does not copy again.
      /// </summary>
      private PBUserProfileUpdatedNotify PrepareBuilder() {
        if (resultIsReadOnly) {
          PBUserProfileUpdatedNotify original = result;
          result = new PBUserProfileUpdatedNotify();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBUserProfileUpdatedNotify MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Falls back to the shared empty instance without copying; the next edit will make a private
      /// copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can simply be shared again; a private one is copied through MergeFrom so
      /// the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pb::Descriptors.MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBUserProfileUpdatedNotify.Descriptor; }
      }
      
      public override PBUserProfileUpdatedNotify DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBUserProfileUpdatedNotify.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the result without checking required fields; later edits on this builder copy it
      /// first, so the returned message stays unchanged.
      /// </summary>
      public override PBUserProfileUpdatedNotify BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type are handed to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBUserProfileUpdatedNotify) {
          return MergeFrom((PBUserProfileUpdatedNotify) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PBUserProfileUpdatedNotify other) {
        // Reference check against the shared empty instance skips a merge that would change
        // nothing.
        if (other == global::CyraTor.Protocol.Application.PBUserProfileUpdatedNotify.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPbMessageType) {
          PbMessageType = other.PbMessageType;
        }
        if (other.HasUser) {
          // The profile is merged field by field into any existing one rather than replaced, while
          // the scalar fields simply overwrite.
          MergeUser(other.User);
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
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; known fields are stored
      /// directly on result, and everything else goes into unknownFields, which is created only on
      /// first need and assigned back before returning.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input identified the field by name; the sorted name
          // table maps it to its wire tag, or else the field is kept as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pBUserProfileUpdatedNotifyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pBUserProfileUpdatedNotifyFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was nested as a group, so parsing stops here
              // and returns to the caller.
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
              // An enum number outside PBMessageType is not dropped but kept as unknown varint
              // field 1, so re-serializing preserves it.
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
            case 18: {
              // Repeated occurrences of field 2 merge into the profile already read, following
              // protocol-buffer rules for embedded messages; BuildPartial accepts an incomplete
              // profile at this stage.
              global::CyraTor.Protocol.Application.PBProfile.Builder subBuilder = global::CyraTor.Protocol.Application.PBProfile.CreateBuilder();
              if (result.hasUser) {
                subBuilder.MergeFrom(User);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              User = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              // ReadUInt64 returns whether a value was read, and that result becomes the has-flag.
              result.hasAuthor = input.ReadUInt64(ref result.author_);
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
        // Resets to the same default an unset message reports, so PbMessageType reads
        // UserProfileUpdatedNotify again.
        result.pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.UserProfileUpdatedNotify;
        return this;
      }
      
      public bool HasUser {
        get { return result.hasUser; }
      }
      public global::CyraTor.Protocol.Application.PBProfile User {
        get { return result.User; }
        set { SetUser(value); }
      }
      public Builder SetUser(global::CyraTor.Protocol.Application.PBProfile value) {
        // Null is rejected here; use ClearUser to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUser = true;
        result.user_ = value;
        return this;
      }
      public Builder SetUser(global::CyraTor.Protocol.Application.PBProfile.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUser = true;
        result.user_ = builderForValue.Build();
        return this;
      }
      public Builder MergeUser(global::CyraTor.Protocol.Application.PBProfile value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // An existing, non-empty profile is combined with value through a PBProfile builder;
        // otherwise value itself is stored, since merging into an empty profile would yield the
        // same fields.
        if (result.hasUser &&
            result.user_ != global::CyraTor.Protocol.Application.PBProfile.DefaultInstance) {
            result.user_ = global::CyraTor.Protocol.Application.PBProfile.CreateBuilder(result.user_).MergeFrom(value).BuildPartial();
        } else {
          result.user_ = value;
        }
        result.hasUser = true;
        return this;
      }
      public Builder ClearUser() {
        PrepareBuilder();
        result.hasUser = false;
        // Null is acceptable here because the User getter falls back to the empty profile.
        result.user_ = null;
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
        // Zero matches what Author reads on a message where it was never set.
        result.author_ = 0UL;
        return this;
      }
    }
  }
}
