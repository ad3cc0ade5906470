/*
 * Defines a protocol buffer message with an optional message-type enum (field 1) and a required
 * group property submessage (field 2), together with its mutable Builder. Parsing runs through
 * Builder.MergeFrom on a coded input stream and ends in BuildParsed. Serialization writes the set
 * fields in field-number order, then any retained unknown fields. The Builder shares its current
 * message with others until a setter or merge runs; PrepareBuilder then copies it into a new
 * private instance. BuildPartial hands that instance out and marks it shared again, so later edits
 * make another copy rather than changing the returned message.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
namespace CyraTor.Protocol.Application {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class PBSetGroupPropertyRequest : GeneratedMessage<PBSetGroupPropertyRequest, PBSetGroupPropertyRequest.Builder> {
    /// <summary>
    /// Shared empty message that new and cleared Builders point at until their first edit;
    /// MergeFrom recognises it by reference and returns without doing any work.
    /// </summary>
    private static readonly PBSetGroupPropertyRequest defaultInstance = new PBSetGroupPropertyRequest().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sorted order, because MergeFrom binary-searches it to map a field name
    /// read from the stream to its index; "pbMessageType" sorts before "property" because 'b'
    /// precedes 'r'.
    /// </summary>
    private static readonly string[] _pBSetGroupPropertyRequestFieldNames = new string[] { "pbMessageType", "property" };
    /// <summary>
    /// Wire tags aligned by index with the names above, where tag = field number &lt;&lt; 3 | wire
    /// type: 8 is field 1 as a varint and 18 is field 2 as length-delimited.
    /// </summary>
    private static readonly uint[] _pBSetGroupPropertyRequestFieldTags = new uint[] { 8, 18 };

    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    public const int PropertyFieldNumber = 2;
    private bool hasProperty;
    private PBGroupProperty property_;

    private PBSetGroupPropertyRequest() { }

    public static PBSetGroupPropertyRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override PBSetGroupPropertyRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PBSetGroupPropertyRequest ThisMessage {
      get { return this; }
    }

    public static pb::Descriptors.MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Commands.internal__static_PBSetGroupPropertyRequest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PBSetGroupPropertyRequest, PBSetGroupPropertyRequest.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Commands.internal__static_PBSetGroupPropertyRequest__FieldAccessorTable; }
    }

    public bool HasPbMessageType {
      get { return hasPbMessageType; }
    }
    /// <summary>
    /// Defaults to SetGroupPropertyRequest, so PbMessageType reads that value even when
    /// HasPbMessageType is false.
    /// </summary>
    private PBMessageType pbMessageType_ = PBMessageType.SetGroupPropertyRequest;
    /// <summary>
    /// -1 marks the size as not yet computed; CalcSerializedSize stores the result here, and later
    /// calls return it unchanged.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public PBMessageType PbMessageType {
      get { return pbMessageType_; }
    }

    public bool HasProperty {
      get { return hasProperty; }
    }
    public PBGroupProperty Property {
      // Falls back to the shared empty PBGroupProperty when unset, so callers never get null; use
      // HasProperty to tell an unset property from an empty one.
      get { return property_ ?? PBGroupProperty.DefaultInstance; }
    }

    /// <summary>
    /// Only the property is required: a message with no property, or with an incomplete property,
    /// is not initialized, while the enum field may be absent.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasProperty) return false;
        if (!Property.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not used by the writes that
      // follow.
      CalcSerializedSize();
      string[] field_names = _pBSetGroupPropertyRequestFieldNames;
      if (hasPbMessageType) {
        output.WriteEnum(1, field_names[0], (int) PbMessageType, PbMessageType);
      }
      if (hasProperty) {
        output.WriteMessage(2, field_names[1], Property);
      }
      // Unknown fields collected while parsing are written back, so values this type cannot
      // interpret survive a round trip.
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
    /// Adds the encoded size of each present field, tag bytes included, plus the unknown fields,
    /// and caches the total. The cache is never reset, so it reflects the message as it was on the
    /// first call.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
       
      size = 0;
      if (hasPbMessageType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) PbMessageType);
      }
      if (hasProperty) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Property);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload builds through a fresh Builder; the parsing and merge rules live in
    /// Builder.MergeFrom.
    /// </summary>
    public static PBSetGroupPropertyRequest ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBSetGroupPropertyRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBSetGroupPropertyRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBSetGroupPropertyRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBSetGroupPropertyRequest ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBSetGroupPropertyRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so several messages can follow one another on one stream.
    /// </summary>
    public static PBSetGroupPropertyRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PBSetGroupPropertyRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PBSetGroupPropertyRequest ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBSetGroupPropertyRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; read-only status is tracked by the Builder's resultIsReadOnly
    /// flag, not on the message.
    /// </summary>
    private PBSetGroupPropertyRequest MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this message until its first edit, so the conversion copies nothing
    /// and this message stays unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBSetGroupPropertyRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public sealed class Builder : GeneratedBuilder<PBSetGroupPropertyRequest, Builder> {
      /// <summary>
      /// True while result may be seen outside the Builder, such as the default instance, a
      /// prototype or a built message; any edit must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private PBSetGroupPropertyRequest result;

      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = PBSetGroupPropertyRequest.DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(PBSetGroupPropertyRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Copy-on-write step called by every mutator: it swaps the shared message for a new private
      /// one and copies the old values in through MergeFrom. Setting resultIsReadOnly to false
      /// before the merge matters, because MergeFrom calls PrepareBuilder again and would otherwise
      /// copy again.
      /// </summary>
      private PBSetGroupPropertyRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          PBSetGroupPropertyRequest original = result;
          result = new PBSetGroupPropertyRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PBSetGroupPropertyRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again; a private one is copied into a new Builder, so the
      /// two Builders never edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pb::Descriptors.MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBSetGroupPropertyRequest.Descriptor; }
      }

      public override PBSetGroupPropertyRequest DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBSetGroupPropertyRequest.DefaultInstance; }
      }

      /// <summary>
      /// Does not check IsInitialized. Marking result read-only means the next setter copies it,
      /// leaving the returned message unchanged.
      /// </summary>
      public override PBSetGroupPropertyRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBSetGroupPropertyRequest) {
          return MergeFrom((PBSetGroupPropertyRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PBSetGroupPropertyRequest other) {
        // The reference check makes merging the empty instance cost nothing; a separate but
        // equally empty message still goes through the copy.
        if (other == global::CyraTor.Protocol.Application.PBSetGroupPropertyRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPbMessageType) {
          PbMessageType = other.PbMessageType;
        }
        if (other.HasProperty) {
          // Merged field by field with any existing property rather than replacing it.
          MergeProperty(other.Property);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Reads tags until the stream ends or an end-group tag appears; each tag selects one
        // field.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input: the name is looked up to recover
          // the real tag, and unknown names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pBSetGroupPropertyRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pBSetGroupPropertyRequestFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 0 without a name is invalid input. Tags other than 8 and 18 go into unknownFields,
          // which is built lazily from the existing set so that earlier unknown fields are kept.
          switch (tag) {
            case 0: {
              throw InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was embedded as a group; returning here ends
              // this message and leaves the rest of the stream to the caller.
              if (WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // A number outside PBMessageType is not assigned to the field. It is stored as
              // unknown varint field 1 so that it is written back unchanged, and HasPbMessageType
              // keeps its earlier value.
              if(input.ReadEnum(ref result.pbMessageType_, out unknown)) {
                result.hasPbMessageType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              PBGroupProperty.Builder subBuilder = PBGroupProperty.CreateBuilder();
              // A repeated field 2 on the wire merges into the existing property instead of
              // replacing it, following the protobuf rule for embedded messages.
              if (result.hasProperty) {
                subBuilder.MergeFrom(Property);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Property = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        // Reached at the end of input; the collected unknown fields replace the message's set only
        // if any were seen.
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
      public Builder SetPbMessageType(PBMessageType value) {
        PrepareBuilder();
        result.hasPbMessageType = true;
        result.pbMessageType_ = value;
        return this;
      }
      public Builder ClearPbMessageType() {
        PrepareBuilder();
        result.hasPbMessageType = false;
        // Resets to the field's starting value, so the getter still returns
        // SetGroupPropertyRequest after a clear.
        result.pbMessageType_ = PBMessageType.SetGroupPropertyRequest;
        return this;
      }

      public bool HasProperty {
        get { return result.hasProperty; }
      }
      public PBGroupProperty Property {
        get { return result.Property; }
        set { SetProperty(value); }
      }
      public Builder SetProperty(PBGroupProperty value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the Builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasProperty = true;
        result.property_ = value;
        return this;
      }
      public Builder SetProperty(PBGroupProperty.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasProperty = true;
        result.property_ = builderForValue.Build();
        return this;
      }
      public Builder MergeProperty(PBGroupProperty value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only when a non-empty property is already set; otherwise the given value is
        // stored as it is, so merging into an unset field simply assigns it.
        if (result.hasProperty &&
            result.property_ != global::CyraTor.Protocol.Application.PBGroupProperty.DefaultInstance) {
            result.property_ = global::CyraTor.Protocol.Application.PBGroupProperty.CreateBuilder(result.property_).MergeFrom(value).BuildPartial();
        } else {
          result.property_ = value;
        }
        result.hasProperty = true;
        return this;
      }
      public Builder ClearProperty() {
        PrepareBuilder();
        result.hasProperty = false;
        // Set to null rather than the default instance; the Property getter substitutes the
        // default on read.
        result.property_ = null;
        return this;
      }
    }
    static PBSetGroupPropertyRequest() {
      // Reading Commands.Descriptor forces that class's static initialization, so the descriptor
      // and accessor-table fields behind Descriptor and InternalFieldAccessors exist before this
      // type is used; the comparison result is discarded.
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Commands.Descriptor, null);
    }
  }
  
  #endregion
  
}
