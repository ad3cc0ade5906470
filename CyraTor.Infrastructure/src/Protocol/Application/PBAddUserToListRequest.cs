/*
 * Defines a protocol-buffers message holding a message-type enum, an unsigned 64-bit uid, an int
 * lid and a fromHiddenList flag, together with its mutable Builder. Each field has a has-flag, and
 * that flag decides whether the field is written, counted in the size, merged or reported as
 * present. Instances are made through Builder, which starts from a shared read-only instance and
 * copies it into a fresh one on the first change. The static ParseFrom overloads feed a new
 * Builder's MergeFrom and then BuildParsed. WriteTo serializes the set fields in field-number
 * order, using a size that is computed once and cached.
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
  public sealed class PBAddUserToListRequest : pb::GeneratedMessage<PBAddUserToListRequest, PBAddUserToListRequest.Builder> {
    private PBAddUserToListRequest() { }
    /// <summary>
    /// The single shared empty instance. Builder() and Clear point at it, and MergeFrom returns at
    /// once when handed this exact reference.
    /// </summary>
    private static readonly PBAddUserToListRequest defaultInstance = new PBAddUserToListRequest().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order so MergeFrom can binary-search them; the tag at the
    /// same index in the next array belongs to each name.
    /// </summary>
    private static readonly string[] _pBAddUserToListRequestFieldNames = new string[] { "fromHiddenList", "lid", "pbMessageType", "uid" };
    /// <summary>
    /// Each tag is field number shifted left by three with varint wire type 0, so field 1 gives 8,
    /// uid (field 2) gives 16, lid gives 24 and fromHiddenList gives 32.
    /// </summary>
    private static readonly uint[] _pBAddUserToListRequestFieldTags = new uint[] { 32, 24, 8, 16 };

    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    /// <summary>
    /// Starts at AddUserToListRequest, so PbMessageType returns that value even while
    /// HasPbMessageType is false.
    /// </summary>
    private global::CyraTor.Protocol.Application.PBMessageType pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.AddUserToListRequest;
    
    public const int UidFieldNumber = 2;
    private bool hasUid;
    private ulong uid_;
    
    public const int LidFieldNumber = 3;
    private bool hasLid;
    private int lid_;
    
    public const int FromHiddenListFieldNumber = 4;
    private bool hasFromHiddenList;
    private bool fromHiddenList_;
    /// <summary>
    /// The value -1 marks the size as not yet computed; CalcSerializedSize stores the real total
    /// here.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public static PBAddUserToListRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PBAddUserToListRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PBAddUserToListRequest ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Commands.internal__static_PBAddUserToListRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<PBAddUserToListRequest, PBAddUserToListRequest.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Commands.internal__static_PBAddUserToListRequest__FieldAccessorTable; }
    }
    
    public bool HasPbMessageType {
      get { return hasPbMessageType; }
    }
    public global::CyraTor.Protocol.Application.PBMessageType PbMessageType {
      get { return pbMessageType_; }
    }
    
    public bool HasUid {
      get { return hasUid; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Uid {
      get { return uid_; }
    }
    
    public bool HasLid {
      get { return hasLid; }
    }
    public int Lid {
      get { return lid_; }
    }
    
    public bool HasFromHiddenList {
      get { return hasFromHiddenList; }
    }
    public bool FromHiddenList {
      get { return fromHiddenList_; }
    }
    
    /// <summary>
    /// Only uid and lid are required; the message type and the hidden-list flag may be absent.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUid) return false;
        if (!hasLid) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Reading SerializedSize first fills the cached size before any bytes are written. The
    /// field_names indices follow the alphabetical array rather than field numbers; for example,
    /// uid is index 3. Unknown fields are written last, after the known ones.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _pBAddUserToListRequestFieldNames;
      if (hasPbMessageType) {
        output.WriteEnum(1, field_names[2], (int) PbMessageType, PbMessageType);
      }
      if (hasUid) {
        output.WriteUInt64(2, field_names[3], Uid);
      }
      if (hasLid) {
        output.WriteInt32(3, field_names[1], Lid);
      }
      if (hasFromHiddenList) {
        output.WriteBool(4, field_names[0], FromHiddenList);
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
    /// Each present field adds its tag size plus its value size. For example, uid 300 takes 1 tag
    /// byte and 2 varint bytes, 3 in all, and a bool field takes 2 bytes. A negative lid is
    /// sign-extended to a 10-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPbMessageType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) PbMessageType);
      }
      if (hasUid) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, Uid);
      }
      if (hasLid) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Lid);
      }
      if (hasFromHiddenList) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, FromHiddenList);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// BuildParsed rejects a result that lacks uid or lid. The same path is used by every ParseFrom
    /// overload.
    /// </summary>
    public static PBAddUserToListRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBAddUserToListRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBAddUserToListRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBAddUserToListRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBAddUserToListRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBAddUserToListRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form first reads a varint length prefix, then parses exactly that many bytes
    /// as one message.
    /// </summary>
    public static PBAddUserToListRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PBAddUserToListRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PBAddUserToListRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBAddUserToListRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no mutable collections to freeze, so the instance itself is returned. BuildPartial
    /// relies on this to hand the built object out.
    /// </summary>
    private PBAddUserToListRequest MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance read-only, and copies it only when a setter is first
    /// called.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBAddUserToListRequest prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBAddUserToListRequest, Builder> {
      /// <summary>
      /// True while result may be shared with other holders (the default instance, a prototype or
      /// an already built message), so it must not be written directly.
      /// </summary>
      private bool resultIsReadOnly;
      private PBAddUserToListRequest result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = global::CyraTor.Protocol.Application.PBAddUserToListRequest.DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(PBAddUserToListRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// This is copy-on-write. The flag is cleared before MergeFrom(original) runs because
      /// MergeFrom and the setters call back into this method; if the flag were left set, they
      /// would copy again. If original is the default instance, MergeFrom returns at once and the
      /// fresh instance already holds matching defaults.
      /// </summary>
      private PBAddUserToListRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          PBAddUserToListRequest original = result;
          result = new PBAddUserToListRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBAddUserToListRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default rather than clearing fields in place, so a message
      /// already returned by BuildPartial is left unchanged.
      /// </summary>
      public override Builder Clear() {
        result = global::CyraTor.Protocol.Application.PBAddUserToListRequest.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared. A result that is still being edited is copied field by
      /// field, so that two builders never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBAddUserToListRequest.Descriptor; }
      }
      
      public override PBAddUserToListRequest DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBAddUserToListRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check IsInitialized. Marking the result read-only means the next setter copies
      /// it, so the returned message keeps its values.
      /// </summary>
      public override PBAddUserToListRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Any other message type goes to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBAddUserToListRequest) {
          return MergeFrom((PBAddUserToListRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields whose has-flag is set in other are copied, and they overwrite values already
      /// present here. Unknown fields are combined rather than replaced.
      /// </summary>
      public override Builder MergeFrom(PBAddUserToListRequest other) {
        if (other == global::CyraTor.Protocol.Application.PBAddUserToListRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPbMessageType) {
          PbMessageType = other.PbMessageType;
        }
        if (other.HasUid) {
          Uid = other.Uid;
        }
        if (other.HasLid) {
          Lid = other.Lid;
        }
        if (other.HasFromHiddenList) {
          FromHiddenList = other.FromHiddenList;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// The loop runs until ReadTag reports the end of input, or until an end-group tag is seen.
      /// Inputs that name fields arrive with tag 0 and a field name. For example, "lid" is found at
      /// index 1 and becomes tag 24, while an unrecognised name is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        int index;
        while (input.ReadTag(out tag, out field_name)) {
          if (tag == 0 && field_name != null) {
            index = System.Array.BinarySearch(_pBAddUserToListRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (index >= 0) {
              tag = _pBAddUserToListRequestFieldTags[index];
            } else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag left over after the name lookup is not a valid field.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is read as a group, its end tag finishes parsing. Pending
              // unknown fields are saved before returning.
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
              // A numeric value that is not a known enum member leaves the has-flag untouched. It
              // is stored as unknown varint field 1 so it is written back out unchanged.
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
              // Each occurrence overwrites the previous value, so the last uid in the input wins;
              // the has-flag takes the result of the read.
              result.hasUid = input.ReadUInt64(ref result.uid_);
              break;
            }
            case 24: {
              result.hasLid = input.ReadInt32(ref result.lid_);
              break;
            }
            case 32: {
              result.hasFromHiddenList = input.ReadBool(ref result.fromHiddenList_);
              break;
            }
          }
        }
        
        // The unknown-field set is replaced only if something unknown was actually seen.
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
      /// Like every setter, this first makes result private to this builder, so shared instances
      /// are never changed.
      /// </summary>
      public Builder SetPbMessageType(global::CyraTor.Protocol.Application.PBMessageType value) {
        PrepareBuilder();
        result.hasPbMessageType = true;
        result.pbMessageType_ = value;
        return this;
      }
      public Builder ClearPbMessageType() {
        PrepareBuilder();
        result.hasPbMessageType = false;
        // Resets the value to the same default used by a new instance, keeping the getter's result
        // consistent once the flag is cleared.
        result.pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.AddUserToListRequest;
        return this;
      }
      
      public bool HasUid {
        get { return result.hasUid; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Uid {
        get { return result.Uid; }
        set { SetUid(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUid(ulong value) {
        PrepareBuilder();
        result.hasUid = true;
        result.uid_ = value;
        return this;
      }
      /// <summary>
      /// Zero is the value Uid returns when HasUid is false.
      /// </summary>
      public Builder ClearUid() {
        PrepareBuilder();
        result.hasUid = false;
        result.uid_ = 0UL;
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
        result.lid_ = 0;
        return this;
      }
      
      public bool HasFromHiddenList {
        get { return result.hasFromHiddenList; }
      }
      public bool FromHiddenList {
        get { return result.FromHiddenList; }
        set { SetFromHiddenList(value); }
      }
      public Builder SetFromHiddenList(bool value) {
        PrepareBuilder();
        result.hasFromHiddenList = true;
        result.fromHiddenList_ = value;
        return this;
      }
      public Builder ClearFromHiddenList() {
        PrepareBuilder();
        result.hasFromHiddenList = false;
        result.fromHiddenList_ = false;
        return this;
      }
    }
    /// <summary>
    /// Reading Commands.Descriptor runs that class's static initialisation first, so the descriptor
    /// and accessor table used by Descriptor and InternalFieldAccessors are ready.
    /// </summary>
    static PBAddUserToListRequest() {
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Commands.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
