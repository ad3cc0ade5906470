/*
 * Holds one received-message notification with five fields: a message-type enum, author,
 * destination, a private flag and a timestamp. Two parts work together: an immutable message and
 * its mutable Builder. Parsing runs through the static ParseFrom methods into a fresh Builder,
 * merges the input and finishes with BuildParsed. Building by hand goes through the Builder's
 * setters, and the Builder shares its message instance until the first change, when PrepareBuilder
 * copies it. Serialization with WriteTo first computes the encoded size, which is cached in
 * memoizedSerializedSize for later SerializedSize reads.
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
  public sealed class PBMessageReceivedNotify : pb::GeneratedMessage<PBMessageReceivedNotify, PBMessageReceivedNotify.Builder> {
    /// <summary>
    /// The shared empty message, with every has-flag false. New builders point at it, and MergeFrom
    /// skips it by reference comparison.
    /// </summary>
    private static readonly PBMessageReceivedNotify defaultInstance = new PBMessageReceivedNotify().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal sorted order so that Array.BinarySearch in MergeFrom can find them.
    /// Each index lines up with the tag at the same index in the next array. A tag is the field
    /// number shifted left by three plus the wire type, so author (field 5, varint type 0) gives
    /// 5&lt;&lt;3 = 40. A new field must go into the sorted position in both arrays.
    /// </summary>
    private static readonly string[] _pBMessageReceivedNotifyFieldNames = new string[] { "author", "dest", "isPrivate", "pbMessageType", "timestamp" };
    private static readonly uint[] _pBMessageReceivedNotifyFieldTags = new uint[] { 40, 16, 24, 8, 32 };
    
    static PBMessageReceivedNotify() {
      // Reading Notifications.Descriptor runs that class's static initialization before this
      // type's Descriptor or accessor table is used.
      object ___temp_dummy = Notifications.Descriptor;
    }

    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    /// <summary>
    /// Starts at MessageReceivedNotify, and ClearPbMessageType restores that value. PbMessageType
    /// therefore returns it even when HasPbMessageType is false.
    /// </summary>
    private PBMessageType pbMessageType_ = PBMessageType.MessageReceivedNotify;

    public const int AuthorFieldNumber = 5;
    private bool hasAuthor;
    private ulong author_;

    public const int DestFieldNumber = 2;
    private bool hasDest;
    private ulong dest_;

    public const int IsPrivateFieldNumber = 3;
    private bool hasIsPrivate;
    private bool isPrivate_;

    public const int TimestampFieldNumber = 4;
    private bool hasTimestamp;
    private ulong timestamp_;

    /// <summary>
    /// -1 marks the size as not yet computed. The first CalcSerializedSize stores the real size
    /// here, and later calls reuse it.
    /// </summary>
    private int memoizedSerializedSize = -1;

    private PBMessageReceivedNotify() { }
    
    public static PBMessageReceivedNotify DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PBMessageReceivedNotify DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PBMessageReceivedNotify ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return Notifications.internal__static_PBMessageReceivedNotify__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<PBMessageReceivedNotify, PBMessageReceivedNotify.Builder> InternalFieldAccessors {
      get { return Notifications.internal__static_PBMessageReceivedNotify__FieldAccessorTable; }
    }
    
    public bool HasPbMessageType {
      get { return hasPbMessageType; }
    }
    public PBMessageType PbMessageType {
      get { return pbMessageType_; }
    }
    
    public bool HasAuthor {
      get { return hasAuthor; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Author {
      get { return author_; }
    }
    
    public bool HasDest {
      get { return hasDest; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Dest {
      get { return dest_; }
    }
    
    public bool HasIsPrivate {
      get { return hasIsPrivate; }
    }
    public bool IsPrivate {
      get { return isPrivate_; }
    }
    
    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Timestamp {
      get { return timestamp_; }
    }
    
    /// <summary>
    /// Author, dest, isPrivate and timestamp must all be set. pbMessageType is not checked, so a
    /// message without it still counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasAuthor) return false;
        if (!hasDest) return false;
        if (!hasIsPrivate) return false;
        if (!hasTimestamp) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in field-number order 1 to 5, not declaration order. The field_names
    /// indexes point into the sorted name array, so index 3 is "pbMessageType" and index 0 is
    /// "author". Only fields whose has-flag is set are written, followed by any unknown fields kept
    /// from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _pBMessageReceivedNotifyFieldNames;
      if (hasPbMessageType) {
        output.WriteEnum(1, field_names[3], (int) PbMessageType, PbMessageType);
      }
      if (hasDest) {
        output.WriteUInt64(2, field_names[1], Dest);
      }
      if (hasIsPrivate) {
        output.WriteBool(3, field_names[2], IsPrivate);
      }
      if (hasTimestamp) {
        output.WriteUInt64(4, field_names[4], Timestamp);
      }
      if (hasAuthor) {
        output.WriteUInt64(5, field_names[0], Author);
      }
      UnknownFields.WriteTo(output);
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums, for each set field, the bytes of its tag varint plus its value varint, then adds the
    /// unknown fields. For example, Author = 300 takes 1 tag byte plus 2 bytes for 300 as a varint,
    /// 3 bytes in all, and a set bool always adds 2 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPbMessageType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) PbMessageType);
      }
      if (hasAuthor) {
        size += pb::CodedOutputStream.ComputeUInt64Size(5, Author);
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
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a new Builder merges the input, then
    /// BuildParsed produces the message. The Delimited variants read a length prefix before the
    /// message bytes.
    /// </summary>
    public static PBMessageReceivedNotify ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBMessageReceivedNotify ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBMessageReceivedNotify ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBMessageReceivedNotify ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBMessageReceivedNotify ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBMessageReceivedNotify ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PBMessageReceivedNotify ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PBMessageReceivedNotify ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PBMessageReceivedNotify ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBMessageReceivedNotify ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Read-only status is tracked by the Builder's resultIsReadOnly
    /// flag, not by the message itself.
    /// </summary>
    private PBMessageReceivedNotify MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The Builder wraps this instance without copying it; the first change copies it through
    /// PrepareBuilder.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBMessageReceivedNotify prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBMessageReceivedNotify, Builder> {
      private bool resultIsReadOnly;
      private PBMessageReceivedNotify result;

      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = defaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PBMessageReceivedNotify cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step that every mutating method calls first. The flag is cleared before
      /// MergeFrom(original) because MergeFrom and the setters call PrepareBuilder again; with the
      /// flag already false, those calls return at once. When original is the default instance,
      /// MergeFrom returns early and the fresh message stays empty.
      /// </summary>
      private PBMessageReceivedNotify PrepareBuilder() {
        if (resultIsReadOnly) {
          PBMessageReceivedNotify original = result;
          result = new PBMessageReceivedNotify();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBMessageReceivedNotify MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Repoints to the shared default instance instead of clearing fields, so nothing is
      /// allocated.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can simply be shared again. A result this builder owns and may still
      /// change is copied into a fresh builder, so the two builders never change each other's
      /// message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBMessageReceivedNotify.Descriptor; }
      }
      
      public override PBMessageReceivedNotify DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBMessageReceivedNotify.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check IsInitialized. Setting the flag means the next change on this builder
      /// copies first, so the returned message stays as it is. Calling it twice without changes in
      /// between returns the same instance.
      /// </summary>
      public override PBMessageReceivedNotify BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type take the typed merge below; any other message is handed to the
      /// base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBMessageReceivedNotify) {
          return MergeFrom((PBMessageReceivedNotify) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields whose has-flag is set in other overwrite this builder's values; unset fields
      /// are left alone. Example: with Author 7 and Dest 9 here and only Dest 3 set in other, the
      /// result is Author 7 and Dest 3. Unknown fields from other are merged in as well.
      /// </summary>
      public override Builder MergeFrom(PBMessageReceivedNotify other) {
        if (other == global::CyraTor.Protocol.Application.PBMessageReceivedNotify.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPbMessageType) {
          PbMessageType = other.PbMessageType;
        }
        if (other.HasAuthor) {
          Author = other.Author;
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
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag returns false or an end-group tag appears. The unknown-field
      /// builder is created only when first needed, and it starts from the existing UnknownFields
      /// so that those already held are kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that identify fields by name give tag 0 with a field name. The name is looked
          // up in the sorted name array and replaced by its wire tag; a name that is not found is
          // stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pBMessageReceivedNotifyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pBMessageReceivedNotifyFieldTags[field_ordinal];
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
              // Tag 0 with no field name is rejected as an invalid tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a nested group, so the loop
              // stops here and saves the unknown fields first.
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
              // ReadEnum returns false for a number that PBMessageType does not define. That
              // number is then kept as unknown varint field 1, so writing the message again
              // preserves it, and HasPbMessageType keeps its previous value.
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
              // The has-flag takes the result of the read. If the same field appears again later
              // in the input, the later value overwrites the earlier one.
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
            case 40: {
              result.hasAuthor = input.ReadUInt64(ref result.author_);
              break;
            }
          }
        }
        
        // UnknownFields is replaced only if some unknown field was actually seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasPbMessageType {
        get { return result.hasPbMessageType; }
      }
      public PBMessageType PbMessageType {
        get { return result.PbMessageType; }
        set { SetPbMessageType(value); }
      }
      /// <summary>
      /// PrepareBuilder runs first so a shared instance is never changed. Returning this lets calls
      /// be chained.
      /// </summary>
      public Builder SetPbMessageType(PBMessageType value) {
        PrepareBuilder();
        result.hasPbMessageType = true;
        result.pbMessageType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the has-flag and the value to the field's default.
      /// </summary>
      public Builder ClearPbMessageType() {
        PrepareBuilder();
        result.hasPbMessageType = false;
        result.pbMessageType_ = PBMessageType.MessageReceivedNotify;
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
      /// <summary>
      /// Clearing author, like clearing dest, isPrivate or timestamp, makes IsInitialized false
      /// until the field is set again.
      /// </summary>
      public Builder ClearAuthor() {
        PrepareBuilder();
        result.hasAuthor = false;
        result.author_ = 0UL;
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
  }
  
  #endregion
  
}

#endregion Designer generated code
