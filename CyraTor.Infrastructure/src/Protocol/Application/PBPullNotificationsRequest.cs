/*
 * Defines an immutable protocol-buffers message for a pull-notifications request with six optional
 * fields, plus a mutable Builder that produces it. Each field is held as a value plus a has-flag;
 * WriteTo and the size calculation include only fields whose flag is set, in field-number order,
 * followed by any preserved unknown fields. The static ParseFrom overloads create a Builder, merge
 * the input into it and call BuildParsed. The Builder shares its result instance with its source
 * until the first mutation, when PrepareBuilder copies it, so a message already returned is not
 * altered by later builder calls.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System;
using System.IO;
namespace CyraTor.Protocol.Application {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCode]
  public sealed class PBPullNotificationsRequest : pb::GeneratedMessage<PBPullNotificationsRequest, PBPullNotificationsRequest.Builder> {
    /// <summary>
    /// Shared empty instance; MakeReadOnly returns it unchanged. New builders start from it, and
    /// the typed MergeFrom skips it by reference comparison.
    /// </summary>
    private static readonly PBPullNotificationsRequest defaultInstance = new PBPullNotificationsRequest().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sort order because MergeFrom finds names with Array.BinarySearch.
    /// WriteTo also indexes it by position, so field 1 uses index 4 and field 2 uses index 3.
    /// </summary>
    private static readonly string[] _fieldNames = new string[] { "backgroundMode", "lastKnownPushedNid", "lastKnownSeenNid", "lastNid", "pbMessageType", "returnImmediately" };
    /// <summary>
    /// Parallel to _fieldNames: each entry is the field number shifted left by three with varint
    /// wire type 0, e.g. "lastNid" at index 3 is field 2, giving 2 &lt;&lt; 3 = 16.
    /// </summary>
    private static readonly uint[] _fieldTags = new uint[] { 24, 40, 48, 16, 8, 32 };

    /// <summary>
    /// Private, so instances come only from defaultInstance and from Builder.PrepareBuilder.
    /// </summary>
    private PBPullNotificationsRequest() { }

    public static PBPullNotificationsRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PBPullNotificationsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PBPullNotificationsRequest ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Delegates to a static member of the Commands class; the static constructor at the end of
    /// this class makes sure Commands is initialized first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Commands.internal__static_PBPullNotificationsRequest__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<PBPullNotificationsRequest, PBPullNotificationsRequest.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Commands.internal__static_PBPullNotificationsRequest__FieldAccessorTable; }
    }
    
    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    /// <summary>
    /// Starts at PullNotificationsRequest, so the getter returns that value even when
    /// HasPbMessageType is false; ClearPbMessageType restores the same value.
    /// </summary>
    private PBMessageType pbMessageType_ = PBMessageType.PullNotificationsRequest;
    public bool HasPbMessageType {
      get { return hasPbMessageType; }
    }
    public PBMessageType PbMessageType {
      get { return pbMessageType_; }
    }
    
    public const int LastNidFieldNumber = 2;
    private bool hasLastNid;
    private ulong lastNid_;
    public bool HasLastNid {
      get { return hasLastNid; }
    }
    [global::System.CLSCompliant(false)]
    public ulong LastNid {
      get { return lastNid_; }
    }
    
    public const int BackgroundModeFieldNumber = 3;
    private bool hasBackgroundMode;
    private bool backgroundMode_;
    public bool HasBackgroundMode {
      get { return hasBackgroundMode; }
    }
    public bool BackgroundMode {
      get { return backgroundMode_; }
    }
    
    public const int ReturnImmediatelyFieldNumber = 4;
    private bool hasReturnImmediately;
    private bool returnImmediately_;
    public bool HasReturnImmediately {
      get { return hasReturnImmediately; }
    }
    public bool ReturnImmediately {
      get { return returnImmediately_; }
    }
    
    public const int LastKnownPushedNidFieldNumber = 5;
    private bool hasLastKnownPushedNid;
    private ulong lastKnownPushedNid_;
    public bool HasLastKnownPushedNid {
      get { return hasLastKnownPushedNid; }
    }
    [global::System.CLSCompliant(false)]
    public ulong LastKnownPushedNid {
      get { return lastKnownPushedNid_; }
    }
    
    public const int LastKnownSeenNidFieldNumber = 6;
    private bool hasLastKnownSeenNid;
    private ulong lastKnownSeenNid_;
    public bool HasLastKnownSeenNid {
      get { return hasLastKnownSeenNid; }
    }
    [global::System.CLSCompliant(false)]
    public ulong LastKnownSeenNid {
      get { return lastKnownSeenNid_; }
    }
    
    /// <summary>
    /// Only LastNid is required; a message with every other field unset still counts as
    /// initialized, while one lacking LastNid does not.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasLastNid) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Reading SerializedSize first fills the memoized size. Fields are written only when their
    /// has-flag is set, so a field holding its default value but never set is omitted from the
    /// output.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _fieldNames;
      if (hasPbMessageType) {
        output.WriteEnum(1, field_names[4], (int) PbMessageType, PbMessageType);
      }
      if (hasLastNid) {
        output.WriteUInt64(2, field_names[3], LastNid);
      }
      if (hasBackgroundMode) {
        output.WriteBool(3, field_names[0], BackgroundMode);
      }
      if (hasReturnImmediately) {
        output.WriteBool(4, field_names[5], ReturnImmediately);
      }
      if (hasLastKnownPushedNid) {
        output.WriteUInt64(5, field_names[1], LastKnownPushedNid);
      }
      if (hasLastKnownSeenNid) {
        output.WriteUInt64(6, field_names[2], LastKnownSeenNid);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; any other value is returned as is by
    /// CalcSerializedSize.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds the tag and value size of each present field. Example: with only LastNid = 300 set, the
    /// tag 16 takes one byte and 300 needs a two-byte varint, so the size is 3 plus the
    /// unknown-field size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPbMessageType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) PbMessageType);
      }
      if (hasLastNid) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, LastNid);
      }
      if (hasBackgroundMode) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, BackgroundMode);
      }
      if (hasReturnImmediately) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, ReturnImmediately);
      }
      if (hasLastKnownPushedNid) {
        size += pb::CodedOutputStream.ComputeUInt64Size(5, LastKnownPushedNid);
      }
      if (hasLastKnownSeenNid) {
        size += pb::CodedOutputStream.ComputeUInt64Size(6, LastKnownSeenNid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload follows one pattern: a fresh Builder merges the input, then
    /// BuildParsed produces the message.
    /// </summary>
    public static PBPullNotificationsRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBPullNotificationsRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBPullNotificationsRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PBPullNotificationsRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PBPullNotificationsRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBPullNotificationsRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can follow one
    /// another on the same stream.
    /// </summary>
    public static PBPullNotificationsRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PBPullNotificationsRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PBPullNotificationsRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PBPullNotificationsRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same object without freezing it; read-only state is tracked only by the
    /// Builder's resultIsReadOnly flag.
    /// </summary>
    private PBPullNotificationsRequest MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBPullNotificationsRequest prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCode]
    public sealed class Builder : pb::GeneratedBuilder<PBPullNotificationsRequest, Builder> {
      /// <summary>
      /// True while result may be shared with the default instance, a prototype or a message
      /// already handed out; any write must first copy it.
      /// </summary>
      private bool resultIsReadOnly;
      private PBPullNotificationsRequest result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Shares the prototype without copying; the copy is deferred to the first PrepareBuilder
      /// call.
      /// </summary>
      internal Builder(PBPullNotificationsRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom(original) because that MergeFrom
      /// calls PrepareBuilder again; with the flag still set the copy step would start over. When
      /// original is the default instance, MergeFrom returns at once and the new instance stays
      /// empty.
      /// </summary>
      private PBPullNotificationsRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          PBPullNotificationsRequest original = result;
          result = new PBPullNotificationsRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBPullNotificationsRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Resets to the shared default without allocating; the next setter copies it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared safely, but a writable one is copied into a fresh builder
      /// so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBPullNotificationsRequest.Descriptor; }
      }
      
      public override PBPullNotificationsRequest DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBPullNotificationsRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check IsInitialized. Marking the result read-only means later setters copy it
      /// first, leaving the returned message unchanged; calling this twice without changes returns
      /// the same instance.
      /// </summary>
      public override PBPullNotificationsRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBPullNotificationsRequest) {
          return MergeFrom((PBPullNotificationsRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields set in other overwrite this builder; unset ones leave existing values.
      /// Example: if this builder has LastNid = 5 and other has no LastNid, it stays 5. The
      /// reference check returns early for the default instance, which has nothing to merge.
      /// </summary>
      public override Builder MergeFrom(PBPullNotificationsRequest other) {
        if (other == global::CyraTor.Protocol.Application.PBPullNotificationsRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPbMessageType) {
          PbMessageType = other.PbMessageType;
        }
        if (other.HasLastNid) {
          LastNid = other.LastNid;
        }
        if (other.HasBackgroundMode) {
          BackgroundMode = other.BackgroundMode;
        }
        if (other.HasReturnImmediately) {
          ReturnImmediately = other.ReturnImmediately;
        }
        if (other.HasLastKnownPushedNid) {
          LastKnownPushedNid = other.LastKnownPushedNid;
        }
        if (other.HasLastKnownSeenNid) {
          LastKnownSeenNid = other.LastKnownSeenNid;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag reports no more input. Repeated occurrences of a field overwrite
      /// earlier ones, so the last value read wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a field name is resolved by name: a known name is mapped to its
          // numeric tag through _fieldTags, and an unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fieldTags[field_ordinal];
            else {
              // The unknown-field builder is created lazily and seeded from the current
              // UnknownFields, so fields kept earlier are not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a valid field number, so parsing fails.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this merge when the message is nested inside a group;
              // collected unknown fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag this class does not know is preserved as an unknown field so it is written
              // back out by WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum fails for numbers not defined in PBMessageType; the raw number is then
              // kept as unknown varint field 1, and HasPbMessageType keeps its previous value.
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
              // The has-flag takes the success result of the read, so a failed read leaves the
              // field marked absent.
              result.hasLastNid = input.ReadUInt64(ref result.lastNid_);
              break;
            }
            case 24: {
              result.hasBackgroundMode = input.ReadBool(ref result.backgroundMode_);
              break;
            }
            case 32: {
              result.hasReturnImmediately = input.ReadBool(ref result.returnImmediately_);
              break;
            }
            case 40: {
              result.hasLastKnownPushedNid = input.ReadUInt64(ref result.lastKnownPushedNid_);
              break;
            }
            case 48: {
              result.hasLastKnownSeenNid = input.ReadUInt64(ref result.lastKnownSeenNid_);
              break;
            }
          }
        }
        
        // Unknown fields are replaced only when at least one was seen, avoiding a rebuild of the
        // set.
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
      /// PrepareBuilder runs before the write so a shared or already returned instance is never
      /// modified.
      /// </summary>
      public Builder SetPbMessageType(PBMessageType value) {
        PrepareBuilder();
        result.hasPbMessageType = true;
        result.pbMessageType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the value to the same default the message starts with, not to zero.
      /// </summary>
      public Builder ClearPbMessageType() {
        PrepareBuilder();
        result.hasPbMessageType = false;
        result.pbMessageType_ = PBMessageType.PullNotificationsRequest;
        return this;
      }
      
      public bool HasLastNid {
        get { return result.hasLastNid; }
      }
      [global::System.CLSCompliant(false)]
      public ulong LastNid {
        get { return result.LastNid; }
        set { SetLastNid(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLastNid(ulong value) {
        PrepareBuilder();
        result.hasLastNid = true;
        result.lastNid_ = value;
        return this;
      }
      /// <summary>
      /// After this the builder reports IsInitialized as false until LastNid is set again.
      /// </summary>
      public Builder ClearLastNid() {
        PrepareBuilder();
        result.hasLastNid = false;
        result.lastNid_ = 0UL;
        return this;
      }
      
      public bool HasBackgroundMode {
        get { return result.hasBackgroundMode; }
      }
      public bool BackgroundMode {
        get { return result.BackgroundMode; }
        set { SetBackgroundMode(value); }
      }
      public Builder SetBackgroundMode(bool value) {
        PrepareBuilder();
        result.hasBackgroundMode = true;
        result.backgroundMode_ = value;
        return this;
      }
      /// <summary>
      /// Clearing sets the has-flag false, so the field is omitted from output even though the
      /// value false is stored.
      /// </summary>
      public Builder ClearBackgroundMode() {
        PrepareBuilder();
        result.hasBackgroundMode = false;
        result.backgroundMode_ = false;
        return this;
      }
      
      public bool HasReturnImmediately {
        get { return result.hasReturnImmediately; }
      }
      public bool ReturnImmediately {
        get { return result.ReturnImmediately; }
        set { SetReturnImmediately(value); }
      }
      public Builder SetReturnImmediately(bool value) {
        PrepareBuilder();
        result.hasReturnImmediately = true;
        result.returnImmediately_ = value;
        return this;
      }
      public Builder ClearReturnImmediately() {
        PrepareBuilder();
        result.hasReturnImmediately = false;
        result.returnImmediately_ = false;
        return this;
      }
      
      public bool HasLastKnownPushedNid {
        get { return result.hasLastKnownPushedNid; }
      }
      [global::System.CLSCompliant(false)]
      public ulong LastKnownPushedNid {
        get { return result.LastKnownPushedNid; }
        set { SetLastKnownPushedNid(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLastKnownPushedNid(ulong value) {
        PrepareBuilder();
        result.hasLastKnownPushedNid = true;
        result.lastKnownPushedNid_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 0 and marks absent; a value of 0 set through SetLastKnownPushedNid is still
      /// written, since presence is tracked separately.
      /// </summary>
      public Builder ClearLastKnownPushedNid() {
        PrepareBuilder();
        result.hasLastKnownPushedNid = false;
        result.lastKnownPushedNid_ = 0UL;
        return this;
      }
      
      public bool HasLastKnownSeenNid {
        get { return result.hasLastKnownSeenNid; }
      }
      [global::System.CLSCompliant(false)]
      public ulong LastKnownSeenNid {
        get { return result.LastKnownSeenNid; }
        set { SetLastKnownSeenNid(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLastKnownSeenNid(ulong value) {
        PrepareBuilder();
        result.hasLastKnownSeenNid = true;
        result.lastKnownSeenNid_ = value;
        return this;
      }
      /// <summary>
      /// Same pattern as the other clear methods: copy if shared, then drop the flag and reset the
      /// value.
      /// </summary>
      public Builder ClearLastKnownSeenNid() {
        PrepareBuilder();
        result.hasLastKnownSeenNid = false;
        result.lastKnownSeenNid_ = 0UL;
        return this;
      }
    }
    /// <summary>
    /// Touching Commands.Descriptor makes Commands run its static initialization before this type's
    /// descriptor and accessor table are used.
    /// </summary>
    static PBPullNotificationsRequest() {
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Commands.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
