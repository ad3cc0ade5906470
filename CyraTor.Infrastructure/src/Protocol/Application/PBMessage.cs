/*
 * Defines an immutable protocol-buffer message with seven fields (Mid, Ctime, DestId, IsPrivate,
 * AuthorId, Content, EncryptionStamp), each paired with a presence flag, and a nested Builder that
 * is the only way to fill one in. Parsing starts at the static ParseFrom overloads: each makes a
 * Builder, feeds the input to MergeFrom(ICodedInputStream), which routes each tag to a field, then
 * calls BuildParsed. Writing goes through WriteTo, which emits present fields in field-number
 * order and then any unknown fields kept from parsing. The Builder shares its result instance with
 * the message it started from and copies it only on the first change. IsInitialized reports true
 * only when all seven fields are present.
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
  public sealed class PBMessage : pb::GeneratedMessage<PBMessage, PBMessage.Builder> {
    /// <summary>
    /// Shared empty instance with every has-flag false. New builders and Clear start from it, and
    /// MergeFrom(PBMessage) skips work when handed this exact reference.
    /// </summary>
    private static readonly PBMessage defaultInstance = new PBMessage().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom binary-searches it with StringComparer.Ordinal.
    /// Each entry lines up by index with _pBMessageFieldTags, so a new field must be inserted into
    /// both arrays at the same sorted position.
    /// </summary>
    private static readonly string[] _pBMessageFieldNames = new string[] { "authorId", "content", "ctime", "destId", "encryptionStamp", "isPrivate", "mid" };
    /// <summary>
    /// Each tag is field number times 8 plus wire type: varint fields use type 0 (Ctime is 2*8+0 =
    /// 16) and byte fields use type 2 (Content is 6*8+2 = 50).
    /// </summary>
    private static readonly uint[] _pBMessageFieldTags = new uint[] { 40, 50, 16, 24, 58, 32, 8 };
    /// <summary>
    /// Private, so outside code gets instances only from DefaultInstance, a Builder or a ParseFrom
    /// overload.
    /// </summary>
    private PBMessage() { }
    
    public static PBMessage DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PBMessage DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PBMessage ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Util.internal__static_PBMessage__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<PBMessage, PBMessage.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Util.internal__static_PBMessage__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Every field below follows one pattern: a has-flag plus a value. The getter returns the
    /// stored value even when the flag is false, which is 0, false or an empty ByteString.
    /// </summary>
    public const int MidFieldNumber = 1;
    private bool hasMid;
    private ulong mid_;
    public bool HasMid {
      get { return hasMid; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Mid {
      get { return mid_; }
    }
    
    public const int CtimeFieldNumber = 2;
    private bool hasCtime;
    private ulong ctime_;
    public bool HasCtime {
      get { return hasCtime; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Ctime {
      get { return ctime_; }
    }
    
    public const int DestIdFieldNumber = 3;
    private bool hasDestId;
    private ulong destId_;
    public bool HasDestId {
      get { return hasDestId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong DestId {
      get { return destId_; }
    }
    
    public const int IsPrivateFieldNumber = 4;
    private bool hasIsPrivate;
    private bool isPrivate_;
    public bool HasIsPrivate {
      get { return hasIsPrivate; }
    }
    public bool IsPrivate {
      get { return isPrivate_; }
    }
    
    public const int AuthorIdFieldNumber = 5;
    private bool hasAuthorId;
    private ulong authorId_;
    public bool HasAuthorId {
      get { return hasAuthorId; }
    }
    [global::System.CLSCompliant(false)]
    public ulong AuthorId {
      get { return authorId_; }
    }
    
    public const int ContentFieldNumber = 6;
    private bool hasContent;
    /// <summary>
    /// Starting at ByteString.Empty means Content never returns null, even when unset.
    /// </summary>
    private pb::ByteString content_ = pb::ByteString.Empty;
    public bool HasContent {
      get { return hasContent; }
    }
    public pb::ByteString Content {
      get { return content_; }
    }
    
    public const int EncryptionStampFieldNumber = 7;
    private bool hasEncryptionStamp;
    private pb::ByteString encryptionStamp_ = pb::ByteString.Empty;
    public bool HasEncryptionStamp {
      get { return hasEncryptionStamp; }
    }
    public pb::ByteString EncryptionStamp {
      get { return encryptionStamp_; }
    }
    
    /// <summary>
    /// All seven fields are required. A message missing any one of them reports false here,
    /// whatever the other values are.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasMid) return false;
        if (!hasCtime) return false;
        if (!hasDestId) return false;
        if (!hasIsPrivate) return false;
        if (!hasAuthorId) return false;
        if (!hasContent) return false;
        if (!hasEncryptionStamp) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Reading SerializedSize first fills the memoized size before any bytes are written.
    /// field_names is indexed by alphabetical position, not field number: Mid is field 1 but "mid"
    /// sits at index 6.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _pBMessageFieldNames;
      if (hasMid) {
        output.WriteUInt64(1, field_names[6], Mid);
      }
      if (hasCtime) {
        output.WriteUInt64(2, field_names[2], Ctime);
      }
      if (hasDestId) {
        output.WriteUInt64(3, field_names[3], DestId);
      }
      if (hasIsPrivate) {
        output.WriteBool(4, field_names[5], IsPrivate);
      }
      if (hasAuthorId) {
        output.WriteUInt64(5, field_names[0], AuthorId);
      }
      if (hasContent) {
        output.WriteBytes(6, field_names[1], Content);
      }
      if (hasEncryptionStamp) {
        output.WriteBytes(7, field_names[4], EncryptionStamp);
      }
      // Unknown fields gathered during parsing are written after the known ones, so they survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet. Any computed size is zero or more.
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
    /// Adds up the tag, length and payload bytes of each present field. For example, Mid = 300
    /// costs 1 tag byte plus a 2-byte varint, so 3 bytes. IsPrivate always costs 2 bytes. A 10-byte
    /// Content costs 1 tag byte, 1 length byte and 10 data bytes, so 12 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasMid) {
        size += pb::CodedOutputStream.ComputeUInt64Size(1, Mid);
      }
      if (hasCtime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, Ctime);
      }
      if (hasDestId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(3, DestId);
      }
      if (hasIsPrivate) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, IsPrivate);
      }
      if (hasAuthorId) {
        size += pb::CodedOutputStream.ComputeUInt64Size(5, AuthorId);
      }
      if (hasContent) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, Content);
      }
      if (hasEncryptionStamp) {
        size += pb::CodedOutputStream.ComputeBytesSize(7, EncryptionStamp);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload uses the same chain: new builder, merge the input, then
    /// BuildParsed. They differ only in the input source and whether an extension registry is
    /// passed.
    /// </summary>
    public static PBMessage ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBMessage ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBMessage ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBMessage ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBMessage ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBMessage ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a varint length prefix first and then only that many bytes, so
    /// several messages can be read one after another from one stream.
    /// </summary>
    public static PBMessage ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PBMessage ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PBMessage ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBMessage ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only state is tracked by the builder's
    /// resultIsReadOnly flag, not by the message itself.
    /// </summary>
    private PBMessage MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBMessage prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Touching Util.Descriptor forces Util's static initialization, so the descriptor and accessor
    /// table that Descriptor and InternalFieldAccessors return exist before this type is used.
    /// </summary>
    static PBMessage() {
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Util.Descriptor, null);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBMessage, Builder> {
      /// <summary>
      /// True while result may be shared with others: the default instance, a prototype, or a
      /// message already returned from a build. Any write must copy result first.
      /// </summary>
      private bool resultIsReadOnly;
      private PBMessage result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = PBMessage.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PBMessage cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step called by every mutator. The flag is cleared before MergeFrom(original)
      /// because that MergeFrom calls PrepareBuilder again and would recurse without end if the
      /// flag were still true. When original is the default instance, the merge returns at once and
      /// leaves an empty message.
      /// </summary>
      private PBMessage PrepareBuilder() {
        if (resultIsReadOnly) {
          PBMessage original = result;
          result = new PBMessage();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBMessage MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of allocating. A new copy is made only on the
      /// next write.
      /// </summary>
      public override Builder Clear() {
        result = PBMessage.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by the clone. A result still being edited is copied
      /// through MergeFrom instead, so the two builders never write to one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBMessage.Descriptor; }
      }
      
      public override PBMessage DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBMessage.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check IsInitialized. Setting the flag makes later setters copy first, so the
      /// returned message is not changed afterwards through this builder.
      /// </summary>
      public override PBMessage BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of other types go through the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBMessage) {
          return MergeFrom((PBMessage) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields present in other overwrite this builder's values. Fields absent in other keep
      /// their current values.
      /// </summary>
      public override Builder MergeFrom(PBMessage other) {
        if (other == global::CyraTor.Protocol.Application.PBMessage.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMid) {
          Mid = other.Mid;
        }
        if (other.HasCtime) {
          Ctime = other.Ctime;
        }
        if (other.HasDestId) {
          DestId = other.DestId;
        }
        if (other.HasIsPrivate) {
          IsPrivate = other.IsPrivate;
        }
        if (other.HasAuthorId) {
          AuthorId = other.AuthorId;
        }
        if (other.HasContent) {
          Content = other.Content;
        }
        if (other.HasEncryptionStamp) {
          EncryptionStamp = other.EncryptionStamp;
        }
        // Unknown fields from other are combined with this builder's own unknown fields, not
        // replaced by them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends. An input that names fields gives tag 0 plus a name, which
      /// is mapped through the sorted name array: "destId" is found at index 3, which gives tag 24
      /// and stores the value in DestId. Names not in the array go to the unknown-field set.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, so parsing known data allocates
        // nothing extra.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pBMessageFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pBMessageFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no field name cannot be valid wire data, so parsing fails.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends parsing of this message inside an enclosing group, after
              // saving any unknown fields. Other unrecognised tags are kept in the unknown set so
              // they can be written out again.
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
            // Each Read call stores the value and returns whether it succeeded, which becomes the
            // has-flag. If a field appears twice, the later value wins.
            case 8: {
              result.hasMid = input.ReadUInt64(ref result.mid_);
              break;
            }
            case 16: {
              result.hasCtime = input.ReadUInt64(ref result.ctime_);
              break;
            }
            case 24: {
              result.hasDestId = input.ReadUInt64(ref result.destId_);
              break;
            }
            case 32: {
              result.hasIsPrivate = input.ReadBool(ref result.isPrivate_);
              break;
            }
            case 40: {
              result.hasAuthorId = input.ReadUInt64(ref result.authorId_);
              break;
            }
            case 50: {
              result.hasContent = input.ReadBytes(ref result.content_);
              break;
            }
            case 58: {
              result.hasEncryptionStamp = input.ReadBytes(ref result.encryptionStamp_);
              break;
            }
          }
        }
        
        // UnknownFields is replaced only when an unknown field was actually seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Builder getters read result directly and never trigger a copy. Only setters and clears
      /// call PrepareBuilder.
      /// </summary>
      public bool HasMid {
        get { return result.hasMid; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Mid {
        get { return result.Mid; }
        set { SetMid(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMid(ulong value) {
        PrepareBuilder();
        result.hasMid = true;
        result.mid_ = value;
        return this;
      }
      /// <summary>
      /// Each Clear method resets the has-flag and puts back the type's default value, so
      /// IsInitialized becomes false until the field is set again.
      /// </summary>
      public Builder ClearMid() {
        PrepareBuilder();
        result.hasMid = false;
        result.mid_ = 0UL;
        return this;
      }
      
      public bool HasCtime {
        get { return result.hasCtime; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Ctime {
        get { return result.Ctime; }
        set { SetCtime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCtime(ulong value) {
        PrepareBuilder();
        result.hasCtime = true;
        result.ctime_ = value;
        return this;
      }
      public Builder ClearCtime() {
        PrepareBuilder();
        result.hasCtime = false;
        result.ctime_ = 0UL;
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
      
      public bool HasAuthorId {
        get { return result.hasAuthorId; }
      }
      [global::System.CLSCompliant(false)]
      public ulong AuthorId {
        get { return result.AuthorId; }
        set { SetAuthorId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAuthorId(ulong value) {
        PrepareBuilder();
        result.hasAuthorId = true;
        result.authorId_ = value;
        return this;
      }
      public Builder ClearAuthorId() {
        PrepareBuilder();
        result.hasAuthorId = false;
        result.authorId_ = 0UL;
        return this;
      }
      
      public bool HasContent {
        get { return result.hasContent; }
      }
      public pb::ByteString Content {
        get { return result.Content; }
        set { SetContent(value); }
      }
      public Builder SetContent(pb::ByteString value) {
        // A null value is rejected before PrepareBuilder runs, so a failed call leaves the builder
        // without a needless copy.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasContent = true;
        result.content_ = value;
        return this;
      }
      public Builder ClearContent() {
        PrepareBuilder();
        result.hasContent = false;
        result.content_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasEncryptionStamp {
        get { return result.hasEncryptionStamp; }
      }
      public pb::ByteString EncryptionStamp {
        get { return result.EncryptionStamp; }
        set { SetEncryptionStamp(value); }
      }
      /// <summary>
      /// Same null check and copy-on-write order as SetContent, applied to EncryptionStamp.
      /// </summary>
      public Builder SetEncryptionStamp(pb::ByteString value) {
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
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
