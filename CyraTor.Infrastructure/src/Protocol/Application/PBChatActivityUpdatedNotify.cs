/*
 * Defines a protocol-buffers message with five optional-or-required scalar fields, built on
 * Google.ProtocolBuffers: an enum message type, an int activity type, two ulong ids named Uid and
 * Dest, and a bool IsPrivate. Each field has a has-flag, so "unset" is kept apart from "set to the
 * default". The message is only filled through its nested Builder, which points at a shared
 * instance and copies it on the first write. Parsing runs ParseFrom, then Builder.MergeFrom, which
 * reads tags straight into the builder's instance, then BuildParsed. Serializing runs WriteTo,
 * which writes each present field in field-number order and then any unknown fields.
 */
namespace CyraTor.Protocol.Application
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Descriptors;
    using pb = global::Google.ProtocolBuffers;
    using pbc = global::Google.ProtocolBuffers.Collections;
    using pbd = global::Google.ProtocolBuffers.Descriptors;

    /// <summary>
    /// Has no public setters; only the nested Builder writes the private fields, which it can reach
    /// because it is nested in this class.
    /// </summary>
    [DebuggerNonUserCode]
    public sealed class PBChatActivityUpdatedNotify : pb::GeneratedMessage<PBChatActivityUpdatedNotify, PBChatActivityUpdatedNotify.Builder>
    {
        /// <summary>
        /// Private, so new instances come only from the static default below and from
        /// Builder.PrepareBuilder.
        /// </summary>
        private PBChatActivityUpdatedNotify()
        {
        }

        /// <summary>
        /// A shared empty message with every has-flag false and pbMessageType_ at its initializer
        /// value; MakeReadOnly just returns the same object, so nothing here prevents writes and
        /// only the Builder's flag keeps this instance unchanged.
        /// </summary>
        private static readonly PBChatActivityUpdatedNotify defaultInstance = new PBChatActivityUpdatedNotify().MakeReadOnly();

        public static PBChatActivityUpdatedNotify DefaultInstance
        {
            get { return defaultInstance; }
        }

        public override PBChatActivityUpdatedNotify DefaultInstanceForType
        {
            get { return DefaultInstance; }
        }

        protected override PBChatActivityUpdatedNotify ThisMessage
        {
            get { return this; }
        }

        /// <summary>
        /// Comes from the Notifications class; the static constructor near the end touches that
        /// class so the descriptor exists before any member of this type is used.
        /// </summary>
        public static pbd::MessageDescriptor Descriptor
        {
            get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBChatActivityUpdatedNotify__Descriptor; }
        }

        protected override pb::FieldAccess.FieldAccessorTable<PBChatActivityUpdatedNotify, PBChatActivityUpdatedNotify.Builder> InternalFieldAccessors
        {
            get { return global::CyraTor.Protocol.Application.Notifications.internal__static_PBChatActivityUpdatedNotify__FieldAccessorTable; }
        }

        #region Nested types
        [DebuggerNonUserCode]
        public sealed class Builder : pb::GeneratedBuilder<PBChatActivityUpdatedNotify, Builder>
        {
            /// <summary>
            /// True while result may be shared with others (the default instance, a prototype
            /// passed in, or a message already returned by BuildPartial), so it must not be
            /// written; PrepareBuilder clears it after making a private copy.
            /// </summary>
            private bool resultIsReadOnly;
            private PBChatActivityUpdatedNotify result;

            protected override Builder ThisBuilder
            {
                get { return this; }
            }

            /// <summary>
            /// Starts on the shared default and allocates nothing until the first setter or merge
            /// calls PrepareBuilder.
            /// </summary>
            public Builder()
            {
                result = DefaultInstance;
                resultIsReadOnly = true;
            }

            /// <summary>
            /// Wraps the given message without copying it; ToBuilder and the shared branch of Clone
            /// rely on the copy being made later, on the first write.
            /// </summary>
            internal Builder(PBChatActivityUpdatedNotify cloneFrom)
            {
                result = cloneFrom;
                resultIsReadOnly = true;
            }

            /// <summary>
            /// Copy-on-write step that every mutating member calls first. For example,
            /// CreateBuilder(msg).SetUid(7) finds result == msg marked read-only, so it allocates a
            /// new instance, merges msg's present fields and unknowns into it, and sets Uid on the
            /// copy; msg keeps its old value. The flag must be cleared before MergeFrom, because
            /// MergeFrom calls PrepareBuilder again and would otherwise recurse.
            /// </summary>
            private PBChatActivityUpdatedNotify PrepareBuilder()
            {
                if (resultIsReadOnly)
                {
                    PBChatActivityUpdatedNotify original = result;
                    result = new PBChatActivityUpdatedNotify();
                    resultIsReadOnly = false;
                    MergeFrom(original);
                }
                return result;
            }

            /// <summary>
            /// Reads result directly, so checking required fields never forces a copy.
            /// </summary>
            public override bool IsInitialized
            {
                get { return result.IsInitialized; }
            }

            /// <summary>
            /// Goes through PrepareBuilder, so library code that reaches the message this way
            /// always gets a private, writable instance.
            /// </summary>
            protected override PBChatActivityUpdatedNotify MessageBeingBuilt
            {
                get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Resets by pointing back at the shared default; the instance built so far is dropped
            /// rather than cleared field by field.
            /// </summary>
            public override Builder Clear()
            {
                result = DefaultInstance;
                resultIsReadOnly = true;
                return this;
            }

            /// <summary>
            /// A shared result can be shared by both builders, since each copies before writing. A
            /// private result is instead merged into a fresh builder, so the two builders never
            /// write to the same instance.
            /// </summary>
            public override Builder Clone()
            {
                if (resultIsReadOnly)
                {
                    return new Builder(result);
                }
                else
                {
                    return new Builder().MergeFrom(result);
                }
            }

            public override pbd::MessageDescriptor DescriptorForType
            {
                get { return global::CyraTor.Protocol.Application.PBChatActivityUpdatedNotify.Descriptor; }
            }

            public override PBChatActivityUpdatedNotify DefaultInstanceForType
            {
                get { return global::CyraTor.Protocol.Application.PBChatActivityUpdatedNotify.DefaultInstance; }
            }

            /// <summary>
            /// Does not check required fields. It marks result shared again, so later setters on
            /// this builder copy first and the returned message stays unchanged; calling it twice
            /// without writes in between returns the same instance.
            /// </summary>
            public override PBChatActivityUpdatedNotify BuildPartial()
            {
                if (resultIsReadOnly)
                {
                    return result;
                }

                resultIsReadOnly = true;
                return result.MakeReadOnly();
            }

            /// <summary>
            /// Uses the typed merge below for this message type; any other IMessage goes through
            /// the library's generic, descriptor-driven merge.
            /// </summary>
            public override Builder MergeFrom(pb::IMessage other)
            {
                if (other is PBChatActivityUpdatedNotify)
                {
                    return MergeFrom((PBChatActivityUpdatedNotify)other);
                }
                else
                {
                    base.MergeFrom(other);
                    return this;
                }
            }

            /// <summary>
            /// Copies only the fields flagged present in other, so absent ones keep their current
            /// values; if this has Uid 5 and other has only Dest 9, the result has Uid 5 and Dest
            /// 9. Merging the default instance returns at once and so avoids a needless copy.
            /// </summary>
            public override Builder MergeFrom(PBChatActivityUpdatedNotify other)
            {
                if (other == global::CyraTor.Protocol.Application.PBChatActivityUpdatedNotify.DefaultInstance) return this;
                PrepareBuilder();
                if (other.HasPbMessageType)
                {
                    PbMessageType = other.PbMessageType;
                }

                if (other.HasActivityType)
                {
                    ActivityType = other.ActivityType;
                }

                if (other.HasUid)
                {
                    Uid = other.Uid;
                }

                if (other.HasDest)
                {
                    Dest = other.Dest;
                }

                if (other.HasIsPrivate)
                {
                    IsPrivate = other.IsPrivate;
                }

                // Adds other's unknown fields to this builder's set, so data this type does not
                // model survives the merge.
                this.MergeUnknownFields(other.UnknownFields);
                return this;
            }

            public override Builder MergeFrom(pb::ICodedInputStream input)
            {
                return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }

            /// <summary>
            /// Reads until ReadTag reports end of input or an end-group tag. Each binary tag is the
            /// field number times eight plus the wire type, so field 1 as a varint is 8, field 2 is
            /// 16, and so on to 40 for field 5.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
            {
                PrepareBuilder();
                UnknownFieldSet.Builder unknownFields = null;
                uint tag;
                string field_name;
                while (input.ReadTag(out tag, out field_name))
                {
                    // A zero tag that comes with a name means the input stream named the field
                    // instead of numbering it; the name is looked up by binary search in the
                    // sorted name table and turned into the matching binary tag.
                    if (tag == 0 && field_name != null)
                    {
                        int field_ordinal = global::System.Array.BinarySearch(_pBChatActivityUpdatedNotifyFieldNames, field_name, global::System.StringComparer.Ordinal);
                        if (field_ordinal >= 0)
                            tag = _pBChatActivityUpdatedNotifyFieldTags[field_ordinal];
                        else
                        {
                            // Created lazily from the current unknown set, so fields already
                            // stored there are kept and appended to rather than replaced.
                            if (unknownFields == null)
                            {
                                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                            }
                            // A name with no match is stored as an unknown field, and continue
                            // skips the switch because the tag is still zero.
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                            continue;
                        }
                    }
                    switch (tag)
                    {
                        // A zero tag with no name is not a valid field key, so parsing stops with
                        // an exception.
                        case 0:
                            {
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            }
                        default:
                            {
                                // An end-group tag means this message was read as a nested group,
                                // so the loop ends here; pending unknown fields are stored first
                                // so they are not lost on the early return.
                                if (pb::WireFormat.IsEndGroupTag(tag))
                                {
                                    if (unknownFields != null)
                                    {
                                        this.UnknownFields = unknownFields.Build();
                                    }
                                    return this;
                                }
                                if (unknownFields == null)
                                {
                                    unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                                }
                                // Any tag not handled below, including a known field number with
                                // an unexpected wire type, is kept as an unknown field so it can
                                // be written back out.
                                ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                                break;
                            }
                        case 8:
                            {
                                object unknown;
                                // ReadEnum writes straight into result's field and returns false
                                // when the number is not a defined PBMessageType. That number is
                                // then kept as an unknown varint under field 1 so it survives a
                                // round trip, and HasPbMessageType stays as it was.
                                if (input.ReadEnum(ref result.pbMessageType_, out unknown))
                                {
                                    result.hasPbMessageType = true;
                                }
                                else if (unknown is int)
                                {
                                    if (unknownFields == null)
                                    {
                                        unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                                    }
                                    unknownFields.MergeVarintField(1, (ulong)(int)unknown);
                                }
                                break;
                            }
                        case 16:
                            {
                                // The has-flag takes the read's return value. A field that appears
                                // twice in the input ends up with its last value.
                                result.hasActivityType = input.ReadInt32(ref result.activityType_);
                                break;
                            }
                        case 24:
                            {
                                result.hasUid = input.ReadUInt64(ref result.uid_);
                                break;
                            }
                        case 32:
                            {
                                result.hasDest = input.ReadUInt64(ref result.dest_);
                                break;
                            }
                        case 40:
                            {
                                result.hasIsPrivate = input.ReadBool(ref result.isPrivate_);
                                break;
                            }
                    }
                }

                // Reached when the input ends normally; any unknown fields gathered in the loop
                // replace the builder's set only at this point.
                if (unknownFields != null)
                {
                    this.UnknownFields = unknownFields.Build();
                }
                return this;
            }


            public bool HasPbMessageType
            {
                get { return result.hasPbMessageType; }
            }

            public global::CyraTor.Protocol.Application.PBMessageType PbMessageType
            {
                get { return result.PbMessageType; }
                set { SetPbMessageType(value); }
            }

            /// <summary>
            /// PrepareBuilder runs before both writes, so a shared instance is never changed in
            /// place.
            /// </summary>
            public Builder SetPbMessageType(global::CyraTor.Protocol.Application.PBMessageType value)
            {
                PrepareBuilder();
                result.hasPbMessageType = true;
                result.pbMessageType_ = value;
                return this;
            }

            /// <summary>
            /// Resets the value to the same enum member as the field initializer, so a cleared
            /// field reads exactly like one that was never set.
            /// </summary>
            public Builder ClearPbMessageType()
            {
                PrepareBuilder();
                result.hasPbMessageType = false;
                result.pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.ChatActivityUpdatedNotify;
                return this;
            }

            public bool HasActivityType
            {
                get { return result.hasActivityType; }
            }

            public int ActivityType
            {
                get { return result.ActivityType; }
                set { SetActivityType(value); }
            }

            public Builder SetActivityType(int value)
            {
                PrepareBuilder();
                result.hasActivityType = true;
                result.activityType_ = value;
                return this;
            }

            /// <summary>
            /// Like the other Clear methods, this drops the has-flag and restores the type's zero
            /// value, so WriteTo and CalcSerializedSize then skip the field.
            /// </summary>
            public Builder ClearActivityType()
            {
                PrepareBuilder();
                result.hasActivityType = false;
                result.activityType_ = 0;
                return this;
            }

            public bool HasUid
            {
                get { return result.hasUid; }
            }

            [global::System.CLSCompliant(false)]
            public ulong Uid
            {
                get { return result.Uid; }
                set { SetUid(value); }
            }

            [global::System.CLSCompliant(false)]
            public Builder SetUid(ulong value)
            {
                PrepareBuilder();
                result.hasUid = true;
                result.uid_ = value;
                return this;
            }

            public Builder ClearUid()
            {
                PrepareBuilder();
                result.hasUid = false;
                result.uid_ = 0UL;
                return this;
            }

            public bool HasDest
            {
                get { return result.hasDest; }
            }

            [global::System.CLSCompliant(false)]
            public ulong Dest
            {
                get { return result.Dest; }
                set { SetDest(value); }
            }

            [global::System.CLSCompliant(false)]
            public Builder SetDest(ulong value)
            {
                PrepareBuilder();
                result.hasDest = true;
                result.dest_ = value;
                return this;
            }

            public Builder ClearDest()
            {
                PrepareBuilder();
                result.hasDest = false;
                result.dest_ = 0UL;
                return this;
            }

            public bool HasIsPrivate
            {
                get { return result.hasIsPrivate; }
            }

            public bool IsPrivate
            {
                get { return result.IsPrivate; }
                set { SetIsPrivate(value); }
            }

            public Builder SetIsPrivate(bool value)
            {
                PrepareBuilder();
                result.hasIsPrivate = true;
                result.isPrivate_ = value;
                return this;
            }

            public Builder ClearIsPrivate()
            {
                PrepareBuilder();
                result.hasIsPrivate = false;
                result.isPrivate_ = false;
                return this;
            }
        }

        #endregion
        /// <summary>
        /// Each field-number constant times eight gives the varint tag the parser switches on: 1
        /// gives 8, 2 gives 16, up to 5 giving 40.
        /// </summary>
        public const int PbMessageTypeFieldNumber = 1;
        private bool hasPbMessageType;
        /// <summary>
        /// The default is a non-zero enum member, so PbMessageType reads as
        /// ChatActivityUpdatedNotify even when HasPbMessageType is false.
        /// </summary>
        private global::CyraTor.Protocol.Application.PBMessageType pbMessageType_ = global::CyraTor.Protocol.Application.PBMessageType.ChatActivityUpdatedNotify;

        public bool HasPbMessageType
        {
            get { return hasPbMessageType; }
        }

        public global::CyraTor.Protocol.Application.PBMessageType PbMessageType
        {
            get { return pbMessageType_; }
        }

        public const int ActivityTypeFieldNumber = 2;
        private bool hasActivityType;
        private int activityType_;

        public bool HasActivityType
        {
            get { return hasActivityType; }
        }

        public int ActivityType
        {
            get { return activityType_; }
        }

        public const int UidFieldNumber = 3;
        private bool hasUid;
        private ulong uid_;

        public bool HasUid
        {
            get { return hasUid; }
        }

        [global::System.CLSCompliant(false)]
        public ulong Uid
        {
            get { return uid_; }
        }

        public const int DestFieldNumber = 4;
        private bool hasDest;
        private ulong dest_;

        public bool HasDest
        {
            get { return hasDest; }
        }

        [global::System.CLSCompliant(false)]
        public ulong Dest
        {
            get { return dest_; }
        }

        public const int IsPrivateFieldNumber = 5;
        private bool hasIsPrivate;
        private bool isPrivate_;

        public bool HasIsPrivate
        {
            get { return hasIsPrivate; }
        }

        public bool IsPrivate
        {
            get { return isPrivate_; }
        }

        /// <summary>
        /// Four fields are required and PbMessageType is not. A message with only Uid and Dest set
        /// reports false here.
        /// </summary>
        public override bool IsInitialized
        {
            get
            {
                if (!hasActivityType) return false;
                if (!hasUid) return false;
                if (!hasDest) return false;
                if (!hasIsPrivate) return false;
                return true;
            }
        }

        /// <summary>
        /// Computes and caches the size before writing anything. The names are indexed by their
        /// sorted position, not by field number: pbMessageType is at index 3 and uid at index 4.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output)
        {
            CalcSerializedSize();
            string[] field_names = _pBChatActivityUpdatedNotifyFieldNames;
            if (hasPbMessageType)
            {
                output.WriteEnum(1, field_names[3], (int)PbMessageType, PbMessageType);
            }

            if (hasActivityType)
            {
                output.WriteInt32(2, field_names[0], ActivityType);
            }

            if (hasUid)
            {
                output.WriteUInt64(3, field_names[4], Uid);
            }

            if (hasDest)
            {
                output.WriteUInt64(4, field_names[1], Dest);
            }

            if (hasIsPrivate)
            {
                output.WriteBool(5, field_names[2], IsPrivate);
            }

            // Unknown fields are written after all known fields, so their original position among
            // the known fields is not kept.
            UnknownFields.WriteTo(output);
        }

        /// <summary>
        /// -1 marks "not yet computed"; the first computation is stored and returned on every later
        /// call.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public override int SerializedSize
        {
            get
            {
                int size = memoizedSerializedSize;
                if (size != -1) return size;

                return CalcSerializedSize();
            }
        }

        /// <summary>
        /// Each present field adds its tag bytes plus its value bytes. With only Uid = 1 and
        /// IsPrivate = true the size is 2 + 2 = 4: one tag byte and one varint byte for field 3,
        /// and one tag byte and one bool byte for field 5, plus whatever the unknown fields take.
        /// </summary>
        private int CalcSerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (hasPbMessageType)
            {
                size += pb::CodedOutputStream.ComputeEnumSize(1, (int)PbMessageType);
            }

            if (hasActivityType)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(2, ActivityType);
            }

            if (hasUid)
            {
                size += pb::CodedOutputStream.ComputeUInt64Size(3, Uid);
            }

            if (hasDest)
            {
                size += pb::CodedOutputStream.ComputeUInt64Size(4, Dest);
            }

            if (hasIsPrivate)
            {
                size += pb::CodedOutputStream.ComputeBoolSize(5, IsPrivate);
            }

            size += UnknownFields.SerializedSize;
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// Every ParseFrom overload follows the same path: a fresh builder, a merge of the whole
        /// input, then BuildParsed, which checks the required fields above.
        /// </summary>
        public static PBChatActivityUpdatedNotify ParseFrom(pb::ByteString data)
        {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }

        public static PBChatActivityUpdatedNotify ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }

        public static PBChatActivityUpdatedNotify ParseFrom(byte[] data)
        {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }

        public static PBChatActivityUpdatedNotify ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }

        public static PBChatActivityUpdatedNotify ParseFrom(global::System.IO.Stream input)
        {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }

        public static PBChatActivityUpdatedNotify ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// Reads a length prefix before the message body, so several messages can be read one after
        /// another from the same stream.
        /// </summary>
        public static PBChatActivityUpdatedNotify ParseDelimitedFrom(global::System.IO.Stream input)
        {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }

        public static PBChatActivityUpdatedNotify ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }

        public static PBChatActivityUpdatedNotify ParseFrom(pb::ICodedInputStream input)
        {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }

        public static PBChatActivityUpdatedNotify ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// Makes no change to the object. Read-only status is tracked only by the Builder's
        /// resultIsReadOnly flag, not by the message itself.
        /// </summary>
        private PBChatActivityUpdatedNotify MakeReadOnly()
        {

            return this;
        }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        /// <summary>
        /// The returned builder shares this instance and copies it only when first written to, so
        /// changes made through it never reach this message.
        /// </summary>
        public override Builder ToBuilder()
        {
            return CreateBuilder(this);
        }

        public override Builder CreateBuilderForType()
        {
            return new Builder();
        }

        public static Builder CreateBuilder(PBChatActivityUpdatedNotify prototype)
        {
            return new Builder(prototype);
        }

        /// <summary>
        /// Touching the Notifications descriptor runs that class's static setup before this type's
        /// descriptor or accessor table is read.
        /// </summary>
        static PBChatActivityUpdatedNotify()
        {
            _ = global::CyraTor.Protocol.Application.Notifications.Descriptor;
        }
        /// <summary>
        /// Names are in ordinal sort order, which the binary search in MergeFrom needs, and each
        /// tag sits at the same index as its name (activityType with 16, uid with 24). A new field
        /// must be added to both arrays at the same sorted position.
        /// </summary>
        private static readonly string[] _pBChatActivityUpdatedNotifyFieldNames = new string[] { "activityType", "dest", "isPrivate", "pbMessageType", "uid" };
        private static readonly uint[] _pBChatActivityUpdatedNotifyFieldTags = new uint[] { 16, 32, 40, 8, 24 };
    }

}
