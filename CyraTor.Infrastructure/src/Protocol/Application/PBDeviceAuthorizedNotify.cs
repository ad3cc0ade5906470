/*
 * Defines an immutable protocol-buffer message that carries one required embedded device and an
 * enum message-type field, and a mutable Builder that produces it. Every ParseFrom overload
 * creates a Builder, merges the input through the tag-switch reader, then seals the result. The
 * Builder works copy-on-write: it shares a read-only instance until the first mutation, then
 * copies it into a private instance, which BuildPartial hands out and marks read-only again.
 * Writing and size calculation both emit only the fields whose has-flags are set, followed by any
 * preserved unknown fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBDeviceAuthorizedNotify : pb::GeneratedMessage<PBDeviceAuthorizedNotify, PBDeviceAuthorizedNotify.Builder> {
    private static readonly PBDeviceAuthorizedNotify defaultInstance = new PBDeviceAuthorizedNotify().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order so the name lookup in MergeFrom can binary-search them,
    /// and each tag sits at the same index as its name. For example, "device" maps to 18, which is
    /// (2 &lt;&lt; 3) | 2 for field 2 as a length-delimited message, and "pbMessageType" maps to 8,
    /// which is (1 &lt;&lt; 3) | 0 for field 1 as a varint.
    /// </summary>
    private static readonly string[] _pBDeviceAuthorizedNotifyFieldNames = new string[] { "device", "pbMessageType" };
    private static readonly uint[] _pBDeviceAuthorizedNotifyFieldTags = new uint[] { 18, 8 };

    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    /// <summary>
    /// Starts at the type's own enum value, but hasPbMessageType stays false, so this default is
    /// neither written nor reported as present until it is set or parsed.
    /// </summary>
    private PBMessageType pbMessageType_ = PBMessageType.DeviceAuthorizedNotify;

    public const int DeviceFieldNumber = 2;
    private bool hasDevice;
    private global::CyraTor.Protocol.Application.PBDevice device_;

    /// <summary>
    /// -1 means the size has not been computed yet; CalcSerializedSize replaces it with the real
    /// value on first use.
    /// </summary>
    private int memoizedSerializedSize = -1;

    private PBDeviceAuthorizedNotify() { }

    public static PBDeviceAuthorizedNotify DefaultInstance {
      get { return defaultInstance; }
    }

    public override PBDeviceAuthorizedNotify DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PBDeviceAuthorizedNotify ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBDeviceAuthorizedNotify__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PBDeviceAuthorizedNotify, PBDeviceAuthorizedNotify.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBDeviceAuthorizedNotify__FieldAccessorTable; }
    }

    public bool HasPbMessageType {
      get { return hasPbMessageType; }
    }
    public global::CyraTor.Protocol.Application.PBMessageType PbMessageType {
      get { return pbMessageType_; }
    }

    public bool HasDevice {
      get { return hasDevice; }
    }
    public global::CyraTor.Protocol.Application.PBDevice Device {
      // ClearDevice stores null, so reads fall back to the shared empty device rather than
      // returning null.
      get { return device_ ?? global::CyraTor.Protocol.Application.PBDevice.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // Only the device is required; a missing message-type field does not make the message
        // uninitialized.
        if (!hasDevice) return false;
        if (!Device.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills the memoized size before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _pBDeviceAuthorizedNotifyFieldNames;
      if (hasPbMessageType) {
        // Index 1 is used because the name array is sorted by name, not by field number, so
        // "pbMessageType" comes second.
        output.WriteEnum(1, field_names[1], (int) PbMessageType, PbMessageType);
      }
      if (hasDevice) {
        output.WriteMessage(2, field_names[0], Device);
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
    /// Sums the tag-plus-value size of each present field and the unknown fields, then caches the
    /// total. The cache assumes no field changes after the size is first computed.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPbMessageType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) PbMessageType);
      }
      if (hasDevice) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Device);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload builds from an empty Builder. Parsing that ends without a device still goes
    /// through BuildParsed, so the required-field rule is applied there and not in these methods.
    /// </summary>
    public static PBDeviceAuthorizedNotify ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBDeviceAuthorizedNotify ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBDeviceAuthorizedNotify ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBDeviceAuthorizedNotify ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBDeviceAuthorizedNotify ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBDeviceAuthorizedNotify ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PBDeviceAuthorizedNotify ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PBDeviceAuthorizedNotify ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PBDeviceAuthorizedNotify ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBDeviceAuthorizedNotify ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// With no collections to freeze, sealing simply returns the same instance.
    /// </summary>
    private PBDeviceAuthorizedNotify MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBDeviceAuthorizedNotify prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBDeviceAuthorizedNotify, Builder> {
      /// <summary>
      /// True while result may be shared with other callers or builders, so it must be copied
      /// before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private PBDeviceAuthorizedNotify result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = global::CyraTor.Protocol.Application.PBDeviceAuthorizedNotify.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PBDeviceAuthorizedNotify cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Copies the shared instance into a fresh private one on the first mutation. The flag must
      /// be cleared before MergeFrom(original), because MergeFrom itself calls PrepareBuilder and
      /// would otherwise copy again.
      /// </summary>
      private PBDeviceAuthorizedNotify PrepareBuilder() {
        if (resultIsReadOnly) {
          PBDeviceAuthorizedNotify original = result;
          result = new PBDeviceAuthorizedNotify();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBDeviceAuthorizedNotify MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = global::CyraTor.Protocol.Application.PBDeviceAuthorizedNotify.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared between both builders. A private result is copied so that
      /// later edits on either builder do not affect the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBDeviceAuthorizedNotify.Descriptor; }
      }
      
      public override global::CyraTor.Protocol.Application.PBDeviceAuthorizedNotify DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBDeviceAuthorizedNotify.DefaultInstance; }
      }
      
      /// <summary>
      /// Skips the IsInitialized check, so the returned message may lack its required device.
      /// Setting the flag makes any later mutation on this builder copy first, which leaves the
      /// returned instance unchanged.
      /// </summary>
      public override global::CyraTor.Protocol.Application.PBDeviceAuthorizedNotify BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBDeviceAuthorizedNotify) {
          return MergeFrom((PBDeviceAuthorizedNotify) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PBDeviceAuthorizedNotify other) {
        // A reference check against the empty default instance avoids a needless copy, since
        // merging it would change nothing.
        if (other == global::CyraTor.Protocol.Application.PBDeviceAuthorizedNotify.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPbMessageType) {
          // The scalar enum is overwritten, while the embedded device is merged field by field
          // through MergeDevice.
          PbMessageType = other.PbMessageType;
        }
        if (other.HasDevice) {
          MergeDevice(other.Device);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily, seeded with the unknown fields already present, and stored back only if
        // something unknown was read.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a field name comes from a name-based input; the name is
          // mapped back to its numeric tag. Names not in the table are kept as unknown fields, and
          // the loop moves to the next entry.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pBDeviceAuthorizedNotifyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pBDeviceAuthorizedNotifyFieldTags[field_ordinal];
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
              // Tag 0 without a usable name is not a valid field, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was embedded as a group. The loop returns here
              // so that the enclosing reader can continue, after saving any unknown fields it
              // collected.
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
              // ReadEnum fills the field directly in the private result, which PrepareBuilder has
              // already made writable. A numeric value that is not a known enum member is not
              // lost; it is kept as unknown varint field 1, so a re-serialized message still
              // carries it.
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
              global::CyraTor.Protocol.Application.PBDevice.Builder subBuilder = global::CyraTor.Protocol.Application.PBDevice.CreateBuilder();
              // Repeated occurrences of the device field are merged into the existing device
              // instead of replacing it, so later occurrences only override the fields they
              // contain.
              if (result.hasDevice) {
                subBuilder.MergeFrom(Device);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial is used so that a nested device that is not yet complete does not
              // stop parsing; completeness is checked later through IsInitialized.
              Device = subBuilder.BuildPartial();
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
        // Clearing restores the same default value the field starts with, so a cleared builder
        // matches a fresh one.
        result.pbMessageType_ = PBMessageType.DeviceAuthorizedNotify;
        return this;
      }
      
      public bool HasDevice {
        get { return result.hasDevice; }
      }
      public global::CyraTor.Protocol.Application.PBDevice Device {
        get { return result.Device; }
        set { SetDevice(value); }
      }
      public Builder SetDevice(global::CyraTor.Protocol.Application.PBDevice value) {
        // Null is rejected; to remove the device, use ClearDevice, which sets the has-flag to
        // false.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDevice = true;
        result.device_ = value;
        return this;
      }
      public Builder SetDevice(global::CyraTor.Protocol.Application.PBDevice.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDevice = true;
        // Builds the device at once, so later changes to builderForValue do not affect this
        // message.
        result.device_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDevice(global::CyraTor.Protocol.Application.PBDevice value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merging into an absent or empty device would change nothing, so in that case the
        // incoming device is stored directly without building a copy.
        if (result.hasDevice &&
            result.device_ != global::CyraTor.Protocol.Application.PBDevice.DefaultInstance) {
          result.device_ = global::CyraTor.Protocol.Application.PBDevice.CreateBuilder(result.device_).MergeFrom(value).BuildPartial();
        } else {
          result.device_ = value;
        }
        result.hasDevice = true;
        return this;
      }
      public Builder ClearDevice() {
        PrepareBuilder();
        result.hasDevice = false;
        result.device_ = null;
        return this;
      }
    }
    static PBDeviceAuthorizedNotify() {
      // Reading the file-level descriptor forces the Notifications type to initialize, so the
      // descriptor and accessor table this class returns are ready before use.
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Notifications.Descriptor, null);
    }
  }
  
  #endregion
  
}
