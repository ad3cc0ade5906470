/*
 * Defines the notification message that carries a list update for group and user properties, plus
 * an optional device property and a message-type enum, and moves it to and from the Protocol
 * Buffers wire format. Messages are immutable, and all changes go through the nested Builder. The
 * Builder copies its target before the first write, merges fields from other messages or from an
 * input stream, and freezes the result when it is built. Serialization writes only the fields
 * marked present and caches the computed size. The descriptors and field accessors come from the
 * Notifications holder class, which is forced to initialize before this type is used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {
  /// <summary>
  /// Immutable message whose scalar fields are tracked by "has" flags and whose repeated fields are
  /// freezable lists; every way of creating one goes through Builder.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBPropertyListUpdatedNotify : pb::GeneratedMessage<PBPropertyListUpdatedNotify, PBPropertyListUpdatedNotify.Builder> {
    /// <summary>
    /// Shared empty instance, frozen at type load; builders start from it and MergeFrom skips it by
    /// reference.
    /// </summary>
    private static readonly PBPropertyListUpdatedNotify defaultInstance = new PBPropertyListUpdatedNotify().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order so that MergeFrom can BinarySearch a field name; the entries must
    /// stay sorted and stay in step with the tag array below.
    /// </summary>
    private static readonly string[] _pBPropertyListUpdatedNotifyFieldNames = new string[] { "groupProperty", "pbMessageType", "unusedDeviceProperty", "userProperty" };
    /// <summary>
    /// Wire tags parallel to the names above, each (field number &lt;&lt; 3) | wire type; for
    /// example "groupProperty" is field 3 with length-delimited type 2, giving 3&lt;&lt;3|2 = 26,
    /// and "pbMessageType" is field 1 as a varint, giving 8.
    /// </summary>
    private static readonly uint[] _pBPropertyListUpdatedNotifyFieldTags = new uint[] { 26, 8, 18, 34 };

    #region Constructors
    /// <summary>
    /// Private so that instances come only from the default instance or from a Builder.
    /// </summary>
    private PBPropertyListUpdatedNotify() { }
    #endregion
    
    public static PBPropertyListUpdatedNotify DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PBPropertyListUpdatedNotify DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PBPropertyListUpdatedNotify ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBPropertyListUpdatedNotify__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<PBPropertyListUpdatedNotify, PBPropertyListUpdatedNotify.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBPropertyListUpdatedNotify__FieldAccessorTable; }
    }
    
    public const int PbMessageTypeFieldNumber = 1;
    private bool hasPbMessageType;
    /// <summary>
    /// Holds the message's own type value even when HasPbMessageType is false, so readers get it by
    /// default, but it is written to the wire only when the flag is set.
    /// </summary>
    private global::CyraTor.Protocol.Application.PBMessageType pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.PropertyListUpdatedNotify;
    public bool HasPbMessageType {
      get { return hasPbMessageType; }
    }
    public global::CyraTor.Protocol.Application.PBMessageType PbMessageType {
      get { return pbMessageType_; }
    }
    
    public const int UnusedDevicePropertyFieldNumber = 2;
    private bool hasUnusedDeviceProperty;
    private global::CyraTor.Protocol.Application.PBDeviceProperty unusedDeviceProperty_;
    public bool HasUnusedDeviceProperty {
      get { return hasUnusedDeviceProperty; }
    }
    public global::CyraTor.Protocol.Application.PBDeviceProperty UnusedDeviceProperty {
      // Returns the shared empty PBDeviceProperty instead of null when the field was never set;
      // use HasUnusedDeviceProperty to tell an absent field from an empty one.
      get { return unusedDeviceProperty_ ?? global::CyraTor.Protocol.Application.PBDeviceProperty.DefaultInstance; }
    }
    
    public const int GroupPropertyFieldNumber = 3;
    /// <summary>
    /// Repeated field kept in a PopsicleList, which MakeReadOnly freezes once the message is built;
    /// the message exposes it only through read accessors.
    /// </summary>
    private pbc::PopsicleList<global::CyraTor.Protocol.Application.PBGroupProperty> groupProperty_ = new pbc::PopsicleList<global::CyraTor.Protocol.Application.PBGroupProperty>();
    public scg::IList<global::CyraTor.Protocol.Application.PBGroupProperty> GroupPropertyList {
      get { return groupProperty_; }
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721: PropertyNamesShouldNotMatchGetMethods", Justification="Not valid for protocol buffer generated messages")]
    public int GroupPropertyCount {
      get { return groupProperty_.Count; }
    }
    public global::CyraTor.Protocol.Application.PBGroupProperty GetGroupProperty(int index) {
      return groupProperty_[index];
    }
    
    public const int UserPropertyFieldNumber = 4;
    private pbc::PopsicleList<global::CyraTor.Protocol.Application.PBUserProperty> userProperty_ = new pbc::PopsicleList<global::CyraTor.Protocol.Application.PBUserProperty>();
    public scg::IList<global::CyraTor.Protocol.Application.PBUserProperty> UserPropertyList {
      get { return userProperty_; }
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721: PropertyNamesShouldNotMatchGetMethods", Justification="Not valid for protocol buffer generated messages")]
    public int UserPropertyCount {
      get { return userProperty_.Count; }
    }
    public global::CyraTor.Protocol.Application.PBUserProperty GetUserProperty(int index) {
      return userProperty_[index];
    }
    
    /// <summary>
    /// True only when every nested message present is itself initialized; this level checks no
    /// required fields of its own, so an empty message counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasUnusedDeviceProperty) {
          if (!UnusedDeviceProperty.IsInitialized) return false;
        }
        foreach (global::CyraTor.Protocol.Application.PBGroupProperty element in GroupPropertyList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::CyraTor.Protocol.Application.PBUserProperty element in UserPropertyList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes the fields in field-number order, skipping any not present, and then re-emits any
    /// unknown fields that were kept during parsing so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _pBPropertyListUpdatedNotifyFieldNames;
      if (hasPbMessageType) {
        // The name array is sorted alphabetically rather than by field number, so field 1's name
        // is at index 1 here, while field 3 (groupProperty) uses index 0.
        output.WriteEnum(1, field_names[1], (int) PbMessageType, PbMessageType);
      }
      if (hasUnusedDeviceProperty) {
        output.WriteMessage(2, field_names[2], UnusedDeviceProperty);
      }
      // Empty repeated fields produce no bytes at all, matching the size calculation, which adds
      // nothing for an empty list.
      if (groupProperty_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], groupProperty_);
      }
      if (userProperty_.Count > 0) {
        output.WriteMessageArray(4, field_names[3], userProperty_);
      }
      UnknownFields.WriteTo(output);
    }
    
    public override int SerializedSize {
      get {
        // The value -1 marks that no size has been computed yet; any other value is returned as
        // cached.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Size cache, set on the first call to CalcSerializedSize and never reset in this class.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Adds the tag-plus-payload size of each present field, one entry per element of each repeated
    /// field, and the size of the unknown fields, then stores the total in the cache.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPbMessageType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) PbMessageType);
      }
      if (hasUnusedDeviceProperty) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, UnusedDeviceProperty);
      }
      foreach (global::CyraTor.Protocol.Application.PBGroupProperty element in GroupPropertyList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::CyraTor.Protocol.Application.PBUserProperty element in UserPropertyList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the input into it and finishes it
    /// with BuildParsed, so the returned message does not share state with the caller.
    /// </summary>
    public static PBPropertyListUpdatedNotify ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBPropertyListUpdatedNotify ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBPropertyListUpdatedNotify ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PBPropertyListUpdatedNotify ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PBPropertyListUpdatedNotify ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBPropertyListUpdatedNotify ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a varint length prefix first, which lets several messages be read
    /// one after another from one stream.
    /// </summary>
    public static PBPropertyListUpdatedNotify ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PBPropertyListUpdatedNotify ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PBPropertyListUpdatedNotify ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PBPropertyListUpdatedNotify ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    
    /// <summary>
    /// Freezes both repeated lists in place and returns this, so the object can be used as a built
    /// message; later edits must go through a new copy.
    /// </summary>
    private PBPropertyListUpdatedNotify MakeReadOnly() {
      groupProperty_.MakeReadOnly();
      userProperty_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PBPropertyListUpdatedNotify prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Mutable builder that uses copy-on-write: result may point to a shared frozen message until
    /// the first change, when PrepareBuilder makes a private copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PBPropertyListUpdatedNotify, Builder> {
      /// <summary>
      /// True while result is shared or already built and therefore must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      private PBPropertyListUpdatedNotify result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }

/// <summary>
/// Starts from the shared default instance without allocating; the first setter call triggers the
/// copy.
/// </summary>
public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PBPropertyListUpdatedNotify cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Every mutating member calls this before touching result. If result is frozen, it allocates
      /// a fresh message and merges the old one into it, so a built or default message is never
      /// changed through a builder.
      /// </summary>
      private PBPropertyListUpdatedNotify PrepareBuilder() {
        if (resultIsReadOnly) {
          PBPropertyListUpdatedNotify original = result;
          result = new PBPropertyListUpdatedNotify();
          // The flag is cleared before MergeFrom runs because MergeFrom itself calls
          // PrepareBuilder, and with the flag still set this would copy again.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PBPropertyListUpdatedNotify MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Returns to the shared empty instance instead of clearing lists, so clearing is cheap and
      /// any earlier built message is left as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A frozen result can be shared by both builders; a result still being edited is copied
      /// through MergeFrom so the two builders do not write into the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.PBPropertyListUpdatedNotify.Descriptor; }
      }
      
      public override PBPropertyListUpdatedNotify DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.PBPropertyListUpdatedNotify.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns result without checking IsInitialized; after this the builder treats
      /// result as shared, so a later edit copies it instead of changing the returned message.
      /// </summary>
      public override PBPropertyListUpdatedNotify BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Another message of this exact type takes the typed merge path; any other message goes to
      /// the library's reflection-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PBPropertyListUpdatedNotify) {
          return MergeFrom((PBPropertyListUpdatedNotify) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PBPropertyListUpdatedNotify other) {
        // Merging the empty default instance changes nothing, so it returns before PrepareBuilder
        // to avoid a needless copy.
        if (other == global::CyraTor.Protocol.Application.PBPropertyListUpdatedNotify.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars are overwritten only when present in the other message, so merging a message
        // with unset fields keeps this builder's values.
        if (other.HasPbMessageType) {
          PbMessageType = other.PbMessageType;
        }
        if (other.HasUnusedDeviceProperty) {
          MergeUnusedDeviceProperty(other.UnusedDeviceProperty);
        }
        // Repeated fields are appended rather than replaced: merging a message with two group
        // properties into one that already has three leaves five.
        if (other.groupProperty_.Count != 0) {
          result.groupProperty_.Add(other.groupProperty_);
        }
        if (other.userProperty_.Count != 0) {
          result.userProperty_.Add(other.userProperty_);
        }
        // Unknown fields from the other message are merged too, so data this version cannot read
        // is not dropped.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, sending each known tag to its
      /// field and keeping every other field in an unknown-field set created only when first
      /// needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name means the input identified the field by name rather than
          // by number, so the name is turned back into a tag through the sorted arrays; for
          // example "userProperty" is found at index 3 and gives tag 34.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pBPropertyListUpdatedNotifyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pBPropertyListUpdatedNotifyFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name that matches no field is stored as an unknown field and the loop continues,
              // since there is no tag to switch on.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is not valid in the wire format, so parsing stops with
              // an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group inside an outer
              // message, so it stops here and hands control back to the caller.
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
              // ReadEnum returns false for a number that has no PBMessageType member; such a
              // number is then kept as varint field 1 in the unknown fields, so it is written out
              // again rather than lost.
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
              // A second occurrence of field 2 on the wire is merged into the value already read,
              // as the wire format requires for embedded messages, instead of replacing it.
              global::CyraTor.Protocol.Application.PBDeviceProperty.Builder subBuilder = global::CyraTor.Protocol.Application.PBDeviceProperty.CreateBuilder();
              if (result.hasUnusedDeviceProperty) {
                subBuilder.MergeFrom(UnusedDeviceProperty);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the builder's property setter, which also sets the has flag.
              UnusedDeviceProperty = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Elements are appended to the existing list, so a repeated field split across
              // several places in the input is joined together.
              input.ReadMessageArray(tag, field_name, result.groupProperty_, global::CyraTor.Protocol.Application.PBGroupProperty.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.userProperty_, global::CyraTor.Protocol.Application.PBUserProperty.DefaultInstance, extensionRegistry);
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
      /// <summary>
      /// Sets the has flag along with the value, so even the default enum value is written once set
      /// explicitly.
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
        // Restores the message's own type value so that reading after a clear gives the same
        // result as a message that never had it set.
        result.pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.PropertyListUpdatedNotify;
        return this;
      }
      
      public bool HasUnusedDeviceProperty {
        get { return result.hasUnusedDeviceProperty; }
      }
      public global::CyraTor.Protocol.Application.PBDeviceProperty UnusedDeviceProperty {
        get { return result.UnusedDeviceProperty; }
        set { SetUnusedDeviceProperty(value); }
      }
      /// <summary>
      /// Null is rejected because the absent state is expressed only by the has flag and
      /// ClearUnusedDeviceProperty.
      /// </summary>
      public Builder SetUnusedDeviceProperty(global::CyraTor.Protocol.Application.PBDeviceProperty value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUnusedDeviceProperty = true;
        result.unusedDeviceProperty_ = value;
        return this;
      }
      public Builder SetUnusedDeviceProperty(global::CyraTor.Protocol.Application.PBDeviceProperty.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUnusedDeviceProperty = true;
        // The sub-builder is built at once, so later changes to that builder do not reach this
        // message.
        result.unusedDeviceProperty_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with any value already present instead of replacing it, so fields set in both
      /// keep the incoming value and fields set only in the existing value are kept.
      /// </summary>
      public Builder MergeUnusedDeviceProperty(global::CyraTor.Protocol.Application.PBDeviceProperty value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // When the field is absent or still the shared empty instance, merging would gain nothing,
        // so the incoming value is stored directly.
        if (result.hasUnusedDeviceProperty &&
            result.unusedDeviceProperty_ != global::CyraTor.Protocol.Application.PBDeviceProperty.DefaultInstance) {
          result.unusedDeviceProperty_ = global::CyraTor.Protocol.Application.PBDeviceProperty.CreateBuilder(result.unusedDeviceProperty_).MergeFrom(value).BuildPartial();
        } else {
          result.unusedDeviceProperty_ = value;
        }
        result.hasUnusedDeviceProperty = true;
        return this;
      }
      public Builder ClearUnusedDeviceProperty() {
        PrepareBuilder();
        result.hasUnusedDeviceProperty = false;
        // Setting the field to null is fine because the message getter maps null back to the
        // default instance.
        result.unusedDeviceProperty_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::CyraTor.Protocol.Application.PBGroupProperty> GroupPropertyList {
        // Calls PrepareBuilder first, so the list returned is the builder's own copy that can be
        // changed, not a frozen list shared with a built message.
        get { return PrepareBuilder().groupProperty_; }
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721: PropertyNamesShouldNotMatchGetMethods", Justification="Not valid for protocol buffer generated messages")]
      public int GroupPropertyCount {
        get { return result.GroupPropertyCount; }
      }
      public global::CyraTor.Protocol.Application.PBGroupProperty GetGroupProperty(int index) {
        return result.GetGroupProperty(index);
      }
      public Builder SetGroupProperty(int index, global::CyraTor.Protocol.Application.PBGroupProperty value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.groupProperty_[index] = value;
        return this;
      }
      public Builder SetGroupProperty(int index, global::CyraTor.Protocol.Application.PBGroupProperty.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.groupProperty_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddGroupProperty(global::CyraTor.Protocol.Application.PBGroupProperty value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.groupProperty_.Add(value);
        return this;
      }
      public Builder AddGroupProperty(global::CyraTor.Protocol.Application.PBGroupProperty.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.groupProperty_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the whole sequence to the existing list in one step; the other Add methods here
      /// reject null elements, but this one checks nothing itself.
      /// </summary>
      public Builder AddRangeGroupProperty(scg::IEnumerable<global::CyraTor.Protocol.Application.PBGroupProperty> values) {
        PrepareBuilder();
        result.groupProperty_.Add(values);
        return this;
      }
      public Builder ClearGroupProperty() {
        PrepareBuilder();
        result.groupProperty_.Clear();
        return this;
      }
      
      /// <summary>
      /// Like GroupPropertyList, this forces a private copy before handing out a list that can be
      /// changed.
      /// </summary>
      public pbc::IPopsicleList<global::CyraTor.Protocol.Application.PBUserProperty> UserPropertyList {
        get { return PrepareBuilder().userProperty_; }
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721: PropertyNamesShouldNotMatchGetMethods", Justification="Not valid for protocol buffer generated messages")]
      public int UserPropertyCount {
        get { return result.UserPropertyCount; }
      }
      public global::CyraTor.Protocol.Application.PBUserProperty GetUserProperty(int index) {
        return result.GetUserProperty(index);
      }
      public Builder SetUserProperty(int index, global::CyraTor.Protocol.Application.PBUserProperty value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.userProperty_[index] = value;
        return this;
      }
      public Builder SetUserProperty(int index, global::CyraTor.Protocol.Application.PBUserProperty.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.userProperty_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddUserProperty(global::CyraTor.Protocol.Application.PBUserProperty value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.userProperty_.Add(value);
        return this;
      }
      public Builder AddUserProperty(global::CyraTor.Protocol.Application.PBUserProperty.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.userProperty_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeUserProperty(scg::IEnumerable<global::CyraTor.Protocol.Application.PBUserProperty> values) {
        PrepareBuilder();
        result.userProperty_.Add(values);
        return this;
      }
      public Builder ClearUserProperty() {
        PrepareBuilder();
        result.userProperty_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Reading the holder's Descriptor makes its static initializer run first, so the descriptor
    /// and accessor table fields read by this type are set before any use.
    /// </summary>
    static PBPropertyListUpdatedNotify() {
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Notifications.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
