/*
 * Defines a Protocol Buffers message for per-device notification and lock settings: five boolean
 * alert switches, two unsigned sound values, and two nested messages for chat mode and passcode
 * lock. Message instances expose only getters, and all changes go through the nested Builder. The
 * Builder shares an existing instance until its first write, then copies it (copy-on-write).
 * Parsing always runs through Builder.MergeFrom over a coded input stream. WriteTo emits the
 * present fields in field-number order after CalcSerializedSize has cached the encoded size. The
 * descriptor and the reflection accessor table are read from the Settings class.
 */
#region Designer generated code

using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ATDeviceProperty : pb::GeneratedMessage<ATDeviceProperty, ATDeviceProperty.Builder> {
    private ATDeviceProperty() { }
    /// <summary>
    /// Shared empty instance: new Builders start from it, Clear returns to it, and MergeFrom
    /// compares against it by reference to skip merging an empty message.
    /// </summary>
    private static readonly ATDeviceProperty defaultInstance = new ATDeviceProperty().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom finds names by binary search; WriteTo also
    /// picks names by index here, so index 4 is showAlerts and index 0 is chatModeProperty.
    /// </summary>
    private static readonly string[] _aTDevicePropertyFieldNames = new string[] { "chatModeProperty", "groupSound", "messageSound", "passcodeLockProperty", "showAlerts", "showEncryptedPreviewInAlerts", "showGroupAlerts", "showMessageAlerts", "showPreviewInAlerts" };
    /// <summary>
    /// Parallel to the name array: each wire tag is field number times 8 plus the wire type, so
    /// showAlerts (field 1, varint) gives 8 and chatModeProperty (field 6, length-delimited) gives
    /// 6*8+2 = 50.
    /// </summary>
    private static readonly uint[] _aTDevicePropertyFieldTags = new uint[] { 50, 64, 56, 74, 8, 40, 24, 16, 32 };
    public static ATDeviceProperty DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ATDeviceProperty DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ATDeviceProperty ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::CyraTor.Protocol.Application.Settings.internal__static_ATDeviceProperty__Descriptor; }
    }
    
    
    protected override pb::FieldAccess.FieldAccessorTable<ATDeviceProperty, ATDeviceProperty.Builder> InternalFieldAccessors {
      get { return global::CyraTor.Protocol.Application.Settings.internal__static_ATDeviceProperty__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Each field pairs a has flag with its value, because false or 0 is a legitimate explicit
    /// value and cannot signal that the field is absent.
    /// </summary>
    public const int ShowAlertsFieldNumber = 1;
    private bool hasShowAlerts;
    private bool showAlerts_;
    public bool HasShowAlerts {
      get { return hasShowAlerts; }
    }
    public bool ShowAlerts {
      get { return showAlerts_; }
    }
    
    public const int ShowMessageAlertsFieldNumber = 2;
    private bool hasShowMessageAlerts;
    private bool showMessageAlerts_;
    public bool HasShowMessageAlerts {
      get { return hasShowMessageAlerts; }
    }
    public bool ShowMessageAlerts {
      get { return showMessageAlerts_; }
    }
    
    public const int ShowGroupAlertsFieldNumber = 3;
    private bool hasShowGroupAlerts;
    private bool showGroupAlerts_;
    public bool HasShowGroupAlerts {
      get { return hasShowGroupAlerts; }
    }
    public bool ShowGroupAlerts {
      get { return showGroupAlerts_; }
    }
    
    public const int ShowPreviewInAlertsFieldNumber = 4;
    private bool hasShowPreviewInAlerts;
    private bool showPreviewInAlerts_;
    public bool HasShowPreviewInAlerts {
      get { return hasShowPreviewInAlerts; }
    }
    public bool ShowPreviewInAlerts {
      get { return showPreviewInAlerts_; }
    }
    
    public const int ShowEncryptedPreviewInAlertsFieldNumber = 5;
    private bool hasShowEncryptedPreviewInAlerts;
    private bool showEncryptedPreviewInAlerts_;
    public bool HasShowEncryptedPreviewInAlerts {
      get { return hasShowEncryptedPreviewInAlerts; }
    }
    public bool ShowEncryptedPreviewInAlerts {
      get { return showEncryptedPreviewInAlerts_; }
    }
    
    public const int ChatModePropertyFieldNumber = 6;
    private bool hasChatModeProperty;
    private global::CyraTor.Protocol.Application.PBChatModeProperty chatModeProperty_;
    public bool HasChatModeProperty {
      get { return hasChatModeProperty; }
    }
    /// <summary>
    /// Never returns null: an unset or cleared field falls back to the shared default instance of
    /// the nested type.
    /// </summary>
    public global::CyraTor.Protocol.Application.PBChatModeProperty ChatModeProperty {
      get { return chatModeProperty_ ?? global::CyraTor.Protocol.Application.PBChatModeProperty.DefaultInstance; }
    }
    
    public const int MessageSoundFieldNumber = 7;
    private bool hasMessageSound;
    private uint messageSound_;
    public bool HasMessageSound {
      get { return hasMessageSound; }
    }
    /// <summary>
    /// uint is not CLS-compliant, so the attribute marks this accessor as exempt.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint MessageSound {
      get { return messageSound_; }
    }
    
    public const int GroupSoundFieldNumber = 8;
    private bool hasGroupSound;
    private uint groupSound_;
    public bool HasGroupSound {
      get { return hasGroupSound; }
    }
    [global::System.CLSCompliant(false)]
    public uint GroupSound {
      get { return groupSound_; }
    }
    
    public const int PasscodeLockPropertyFieldNumber = 9;
    private bool hasPasscodeLockProperty;
    private global::CyraTor.Protocol.Application.PBPasscodeLockProperty passcodeLockProperty_;
    public bool HasPasscodeLockProperty {
      get { return hasPasscodeLockProperty; }
    }
    public global::CyraTor.Protocol.Application.PBPasscodeLockProperty PasscodeLockProperty {
      get { return passcodeLockProperty_ ?? global::CyraTor.Protocol.Application.PBPasscodeLockProperty.DefaultInstance; }
    }
    
    /// <summary>
    /// Eight fields must be present for the message to count as initialized; PasscodeLockProperty
    /// is optional and is not checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasShowAlerts) return false;
        if (!hasShowMessageAlerts) return false;
        if (!hasShowGroupAlerts) return false;
        if (!hasShowPreviewInAlerts) return false;
        if (!hasShowEncryptedPreviewInAlerts) return false;
        if (!hasChatModeProperty) return false;
        if (!hasMessageSound) return false;
        if (!hasGroupSound) return false;
        // Presence alone is not enough for the nested chat-mode message: its own required fields
        // must also be set.
        if (!ChatModeProperty.IsInitialized) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes only fields whose has flag is set, in ascending field number; each call passes the
    /// field number together with the field name for output formats that key on names.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written, so later SerializedSize reads
      // return the cached value at once.
      CalcSerializedSize();
      string[] field_names = _aTDevicePropertyFieldNames;
      if (hasShowAlerts) {
        output.WriteBool(1, field_names[4], ShowAlerts);
      }
      if (hasShowMessageAlerts) {
        output.WriteBool(2, field_names[7], ShowMessageAlerts);
      }
      if (hasShowGroupAlerts) {
        output.WriteBool(3, field_names[6], ShowGroupAlerts);
      }
      if (hasShowPreviewInAlerts) {
        output.WriteBool(4, field_names[8], ShowPreviewInAlerts);
      }
      if (hasShowEncryptedPreviewInAlerts) {
        output.WriteBool(5, field_names[5], ShowEncryptedPreviewInAlerts);
      }
      if (hasChatModeProperty) {
        output.WriteMessage(6, field_names[0], ChatModeProperty);
      }
      if (hasMessageSound) {
        output.WriteUInt32(7, field_names[2], MessageSound);
      }
      if (hasGroupSound) {
        output.WriteUInt32(8, field_names[1], GroupSound);
      }
      if (hasPasscodeLockProperty) {
        output.WriteMessage(9, field_names[3], PasscodeLockProperty);
      }
      // Fields this type did not recognise while parsing are written back last, so they survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; 0 cannot serve as the marker because a message with no fields set
    /// really encodes to 0 bytes.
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
    /// Sums the tag and value size of every present field plus the unknown fields, then caches the
    /// total. For example, with only ShowAlerts set the total is 1 tag byte + 1 value byte = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasShowAlerts) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, ShowAlerts);
      }
      if (hasShowMessageAlerts) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, ShowMessageAlerts);
      }
      if (hasShowGroupAlerts) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, ShowGroupAlerts);
      }
      if (hasShowPreviewInAlerts) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, ShowPreviewInAlerts);
      }
      if (hasShowEncryptedPreviewInAlerts) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, ShowEncryptedPreviewInAlerts);
      }
      if (hasChatModeProperty) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, ChatModeProperty);
      }
      if (hasMessageSound) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, MessageSound);
      }
      if (hasGroupSound) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, GroupSound);
      }
      if (hasPasscodeLockProperty) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, PasscodeLockProperty);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh Builder and then builds the result;
    /// the overloads differ only in input source and extension registry.
    /// </summary>
    public static ATDeviceProperty ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ATDeviceProperty ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ATDeviceProperty ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ATDeviceProperty ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ATDeviceProperty ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ATDeviceProperty ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can follow one
    /// another in a single stream.
    /// </summary>
    public static ATDeviceProperty ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ATDeviceProperty ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ATDeviceProperty ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ATDeviceProperty ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; built messages are kept from later writes by the
    /// Builder's resultIsReadOnly flag, not by this method.
    /// </summary>
    private ATDeviceProperty MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance and copies it only on its first write, so calling
    /// ToBuilder alone allocates no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ATDeviceProperty prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ATDeviceProperty, Builder> {
      /// <summary>
      /// True while result may be shared with callers (the default instance, a prototype, or a
      /// built message); the next write must then copy it.
      /// </summary>
      private bool resultIsReadOnly;
      private ATDeviceProperty result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = ATDeviceProperty.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ATDeviceProperty cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step: when result is shared, replaces it with a new private instance and
      /// merges the old values into it. Starting from the default instance costs only the
      /// allocation, because MergeFrom returns at once for it.
      /// </summary>
      private ATDeviceProperty PrepareBuilder() {
        if (resultIsReadOnly) {
          ATDeviceProperty original = result;
          result = new ATDeviceProperty();
          // The flag must be cleared before MergeFrom runs: MergeFrom calls PrepareBuilder again,
          // and with the flag still set that call would start another copy and recurse without
          // end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Goes through PrepareBuilder so that base-class code writing to the message under
      /// construction gets the private copy, not a shared instance.
      /// </summary>
      protected override ATDeviceProperty MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all values by pointing back at the shared default; no copy is made until the next
      /// write.
      /// </summary>
      public override Builder Clear() {
        result = ATDeviceProperty.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      /// <summary>
      /// A shared result can be shared again safely. A private result is copied field by field, so
      /// the clone and this Builder never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CyraTor.Protocol.Application.ATDeviceProperty.Descriptor; }
      }
      
      public override ATDeviceProperty DefaultInstanceForType {
        get { return global::CyraTor.Protocol.Application.ATDeviceProperty.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the message without checking required fields. It then marks it shared, so a later
      /// setter copies it first; repeated calls without writes in between return the same instance.
      /// </summary>
      public override ATDeviceProperty BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of another type go to the base class's generic merge; ATDeviceProperty instances
      /// use the typed merge below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ATDeviceProperty) {
          return MergeFrom((ATDeviceProperty) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ATDeviceProperty other) {
        // Merging the shared empty instance changes nothing, so the method returns before any copy
        // is made.
        if (other == global::CyraTor.Protocol.Application.ATDeviceProperty.DefaultInstance) return this;
        PrepareBuilder();
        // Scalar fields are overwritten only when the other message has them set; fields absent
        // there keep their current values here.
        if (other.HasShowAlerts) {
          ShowAlerts = other.ShowAlerts;
        }
        if (other.HasShowMessageAlerts) {
          ShowMessageAlerts = other.ShowMessageAlerts;
        }
        if (other.HasShowGroupAlerts) {
          ShowGroupAlerts = other.ShowGroupAlerts;
        }
        if (other.HasShowPreviewInAlerts) {
          ShowPreviewInAlerts = other.ShowPreviewInAlerts;
        }
        if (other.HasShowEncryptedPreviewInAlerts) {
          ShowEncryptedPreviewInAlerts = other.ShowEncryptedPreviewInAlerts;
        }
        // Nested messages are merged field by field rather than replaced, through
        // MergeChatModeProperty and MergePasscodeLockProperty.
        if (other.HasChatModeProperty) {
          MergeChatModeProperty(other.ChatModeProperty);
        }
        if (other.HasMessageSound) {
          MessageSound = other.MessageSound;
        }
        if (other.HasGroupSound) {
          GroupSound = other.GroupSound;
        }
        if (other.HasPasscodeLockProperty) {
          MergePasscodeLockProperty(other.PasscodeLockProperty);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tag after tag until the stream ends or an end-group tag appears, storing known
      /// fields directly into result and collecting anything else as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, and seeded from the existing
        // UnknownFields so that earlier unknown data is kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input keyed by field name; the name is mapped to its
          // wire tag through the sorted name array, and names not found there are kept as unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_aTDevicePropertyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _aTDevicePropertyFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is never valid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is parsed as a group; unknown fields
              // gathered so far are saved before returning.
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
              // ReadBool fills the value through the ref argument and returns whether a value was
              // read, which becomes the has flag.
              result.hasShowAlerts = input.ReadBool(ref result.showAlerts_);
              break;
            }
            case 16: {
              result.hasShowMessageAlerts = input.ReadBool(ref result.showMessageAlerts_);
              break;
            }
            case 24: {
              result.hasShowGroupAlerts = input.ReadBool(ref result.showGroupAlerts_);
              break;
            }
            case 32: {
              result.hasShowPreviewInAlerts = input.ReadBool(ref result.showPreviewInAlerts_);
              break;
            }
            case 40: {
              result.hasShowEncryptedPreviewInAlerts = input.ReadBool(ref result.showEncryptedPreviewInAlerts_);
              break;
            }
            case 50: {
              // If the field already has a value, a second occurrence in the input is merged into
              // it instead of replacing it.
              global::CyraTor.Protocol.Application.PBChatModeProperty.Builder subBuilder = global::CyraTor.Protocol.Application.PBChatModeProperty.CreateBuilder();
              if (result.hasChatModeProperty) {
                subBuilder.MergeFrom(ChatModeProperty);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigns through the setter, which checks for null; its PrepareBuilder call does
              // nothing here, because the copy was made at the start of the method.
              ChatModeProperty = subBuilder.BuildPartial();
              break;
            }
            case 56: {
              result.hasMessageSound = input.ReadUInt32(ref result.messageSound_);
              break;
            }
            case 64: {
              result.hasGroupSound = input.ReadUInt32(ref result.groupSound_);
              break;
            }
            case 74: {
              global::CyraTor.Protocol.Application.PBPasscodeLockProperty.Builder subBuilder = global::CyraTor.Protocol.Application.PBPasscodeLockProperty.CreateBuilder();
              if (result.hasPasscodeLockProperty) {
                subBuilder.MergeFrom(PasscodeLockProperty);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PasscodeLockProperty = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        // Unknown fields are published only at the end, so a parse that throws part-way leaves
        // UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// The getters read result directly and do not call PrepareBuilder, so reading never triggers
      /// a copy.
      /// </summary>
      public bool HasShowAlerts {
        get { return result.hasShowAlerts; }
      }
      public bool ShowAlerts {
        get { return result.ShowAlerts; }
        set { SetShowAlerts(value); }
      }
      /// <summary>
      /// Each setter copies a shared result first, then sets both the value and its has flag; every
      /// setter returns the Builder so calls can be chained.
      /// </summary>
      public Builder SetShowAlerts(bool value) {
        PrepareBuilder();
        result.hasShowAlerts = true;
        result.showAlerts_ = value;
        return this;
      }
      /// <summary>
      /// Clears the has flag and resets the stored value to false, so the getter then reports the
      /// type's default value.
      /// </summary>
      public Builder ClearShowAlerts() {
        PrepareBuilder();
        result.hasShowAlerts = false;
        result.showAlerts_ = false;
        return this;
      }
      
      public bool HasShowMessageAlerts {
        get { return result.hasShowMessageAlerts; }
      }
      public bool ShowMessageAlerts {
        get { return result.ShowMessageAlerts; }
        set { SetShowMessageAlerts(value); }
      }
      public Builder SetShowMessageAlerts(bool value) {
        PrepareBuilder();
        result.hasShowMessageAlerts = true;
        result.showMessageAlerts_ = value;
        return this;
      }
      public Builder ClearShowMessageAlerts() {
        PrepareBuilder();
        result.hasShowMessageAlerts = false;
        result.showMessageAlerts_ = false;
        return this;
      }
      
      public bool HasShowGroupAlerts {
        get { return result.hasShowGroupAlerts; }
      }
      public bool ShowGroupAlerts {
        get { return result.ShowGroupAlerts; }
        set { SetShowGroupAlerts(value); }
      }
      public Builder SetShowGroupAlerts(bool value) {
        PrepareBuilder();
        result.hasShowGroupAlerts = true;
        result.showGroupAlerts_ = value;
        return this;
      }
      public Builder ClearShowGroupAlerts() {
        PrepareBuilder();
        result.hasShowGroupAlerts = false;
        result.showGroupAlerts_ = false;
        return this;
      }
      
      public bool HasShowPreviewInAlerts {
        get { return result.hasShowPreviewInAlerts; }
      }
      public bool ShowPreviewInAlerts {
        get { return result.ShowPreviewInAlerts; }
        set { SetShowPreviewInAlerts(value); }
      }
      public Builder SetShowPreviewInAlerts(bool value) {
        PrepareBuilder();
        result.hasShowPreviewInAlerts = true;
        result.showPreviewInAlerts_ = value;
        return this;
      }
      public Builder ClearShowPreviewInAlerts() {
        PrepareBuilder();
        result.hasShowPreviewInAlerts = false;
        result.showPreviewInAlerts_ = false;
        return this;
      }
      
      public bool HasShowEncryptedPreviewInAlerts {
        get { return result.hasShowEncryptedPreviewInAlerts; }
      }
      public bool ShowEncryptedPreviewInAlerts {
        get { return result.ShowEncryptedPreviewInAlerts; }
        set { SetShowEncryptedPreviewInAlerts(value); }
      }
      public Builder SetShowEncryptedPreviewInAlerts(bool value) {
        PrepareBuilder();
        result.hasShowEncryptedPreviewInAlerts = true;
        result.showEncryptedPreviewInAlerts_ = value;
        return this;
      }
      public Builder ClearShowEncryptedPreviewInAlerts() {
        PrepareBuilder();
        result.hasShowEncryptedPreviewInAlerts = false;
        result.showEncryptedPreviewInAlerts_ = false;
        return this;
      }
      
      public bool HasChatModeProperty {
        get { return result.hasChatModeProperty; }
      }
      public global::CyraTor.Protocol.Application.PBChatModeProperty ChatModeProperty {
        get { return result.ChatModeProperty; }
        set { SetChatModeProperty(value); }
      }
      /// <summary>
      /// The null check runs before PrepareBuilder, so a rejected call leaves the Builder without a
      /// needless copy.
      /// </summary>
      public Builder SetChatModeProperty(global::CyraTor.Protocol.Application.PBChatModeProperty value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChatModeProperty = true;
        result.chatModeProperty_ = value;
        return this;
      }
      /// <summary>
      /// Builds the given sub-builder at call time and stores the resulting message.
      /// </summary>
      public Builder SetChatModeProperty(global::CyraTor.Protocol.Application.PBChatModeProperty.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChatModeProperty = true;
        result.chatModeProperty_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into a present, non-default value and otherwise stores the argument as it is. For
      /// example, if the current value sets one field and the argument sets another, the result
      /// carries both; when the field is unset, the argument is stored directly.
      /// </summary>
      public Builder MergeChatModeProperty(global::CyraTor.Protocol.Application.PBChatModeProperty value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChatModeProperty &&
            result.chatModeProperty_ != global::CyraTor.Protocol.Application.PBChatModeProperty.DefaultInstance) {
            result.chatModeProperty_ = global::CyraTor.Protocol.Application.PBChatModeProperty.CreateBuilder(result.chatModeProperty_).MergeFrom(value).BuildPartial();
        } else {
          result.chatModeProperty_ = value;
        }
        result.hasChatModeProperty = true;
        return this;
      }
      /// <summary>
      /// Stores null rather than a default instance; the ChatModeProperty getter then falls back to
      /// PBChatModeProperty.DefaultInstance.
      /// </summary>
      public Builder ClearChatModeProperty() {
        PrepareBuilder();
        result.hasChatModeProperty = false;
        result.chatModeProperty_ = null;
        return this;
      }
      
      public bool HasMessageSound {
        get { return result.hasMessageSound; }
      }
      [global::System.CLSCompliant(false)]
      public uint MessageSound {
        get { return result.MessageSound; }
        set { SetMessageSound(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMessageSound(uint value) {
        PrepareBuilder();
        result.hasMessageSound = true;
        result.messageSound_ = value;
        return this;
      }
      /// <summary>
      /// Resets the stored value to 0 together with the has flag, so a cleared field reads the same
      /// as one that was never set.
      /// </summary>
      public Builder ClearMessageSound() {
        PrepareBuilder();
        result.hasMessageSound = false;
        result.messageSound_ = 0;
        return this;
      }
      
      public bool HasGroupSound {
        get { return result.hasGroupSound; }
      }
      [global::System.CLSCompliant(false)]
      public uint GroupSound {
        get { return result.GroupSound; }
        set { SetGroupSound(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGroupSound(uint value) {
        PrepareBuilder();
        result.hasGroupSound = true;
        result.groupSound_ = value;
        return this;
      }
      public Builder ClearGroupSound() {
        PrepareBuilder();
        result.hasGroupSound = false;
        result.groupSound_ = 0;
        return this;
      }
      
      public bool HasPasscodeLockProperty {
        get { return result.hasPasscodeLockProperty; }
      }
      public global::CyraTor.Protocol.Application.PBPasscodeLockProperty PasscodeLockProperty {
        get { return result.PasscodeLockProperty; }
        set { SetPasscodeLockProperty(value); }
      }
      public Builder SetPasscodeLockProperty(global::CyraTor.Protocol.Application.PBPasscodeLockProperty value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPasscodeLockProperty = true;
        result.passcodeLockProperty_ = value;
        return this;
      }
      public Builder SetPasscodeLockProperty(global::CyraTor.Protocol.Application.PBPasscodeLockProperty.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPasscodeLockProperty = true;
        result.passcodeLockProperty_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeChatModeProperty: combines with a present, non-default
      /// passcode-lock value and otherwise takes the argument as it is.
      /// </summary>
      public Builder MergePasscodeLockProperty(global::CyraTor.Protocol.Application.PBPasscodeLockProperty value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPasscodeLockProperty &&
            result.passcodeLockProperty_ != global::CyraTor.Protocol.Application.PBPasscodeLockProperty.DefaultInstance) {
            result.passcodeLockProperty_ = global::CyraTor.Protocol.Application.PBPasscodeLockProperty.CreateBuilder(result.passcodeLockProperty_).MergeFrom(value).BuildPartial();
        } else {
          result.passcodeLockProperty_ = value;
        }
        result.hasPasscodeLockProperty = true;
        return this;
      }
      /// <summary>
      /// Stores null, and the PasscodeLockProperty getter then returns
      /// PBPasscodeLockProperty.DefaultInstance.
      /// </summary>
      public Builder ClearPasscodeLockProperty() {
        PrepareBuilder();
        result.hasPasscodeLockProperty = false;
        result.passcodeLockProperty_ = null;
        return this;
      }
    }
    /// <summary>
    /// Reading Settings.Descriptor runs the Settings type initializer before this type is used,
    /// because Descriptor and the field accessor table are read from Settings.
    /// </summary>
    static ATDeviceProperty() {
      object.ReferenceEquals(global::CyraTor.Protocol.Application.Settings.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
