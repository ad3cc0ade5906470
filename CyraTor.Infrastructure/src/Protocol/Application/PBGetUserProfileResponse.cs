/*
 * Holds the reply to a user-profile lookup as an immutable protocol buffer message with an
 * optional message-type enum, a list of PBProfile entries and a list of unsigned 64-bit ids. The
 * nested Builder fills a private working copy, either by decoding a coded stream or by merging
 * another message, and then freezes it through BuildPartial. Writing first computes and caches the
 * encoded size, then emits the set fields in field-number order, followed by any unknown fields
 * kept from parsing. The builder shares a read-only instance until its first change and then
 * copies it, so the default instance and built messages are not altered through it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace CyraTor.Protocol.Application {
	/// <summary>
	/// Read-only message whose two lists are frozen by MakeReadOnly before the instance is handed
	/// out; all changes go through Builder.
	/// </summary>
	[DebuggerNonUserCodeAttribute()]
	public sealed class PBGetUserProfileResponse : GeneratedMessage<PBGetUserProfileResponse, PBGetUserProfileResponse.Builder> {
		private PBGetUserProfileResponse() { }
		/// <summary>
		/// Shared empty instance, frozen at type load; Builder starts from it and MergeFrom uses it
		/// as a no-op shortcut.
		/// </summary>
		private static readonly PBGetUserProfileResponse defaultInstance = new PBGetUserProfileResponse().MakeReadOnly();
		/// <summary>
		/// Names must stay in ordinal sorted order because MergeFrom binary-searches them, and each
		/// index pairs with the tag at the same index in the next array.
		/// </summary>
		private static readonly string[] _pBGetUserProfileResponseFieldNames = new string[] { "notFoundUid", "pbMessageType", "user" };
		/// <summary>
		/// Each tag is field number shifted left by three plus wire type: notFoundUid 3&lt;&lt;3|0
		/// = 24, pbMessageType 1&lt;&lt;3|0 = 8, user 2&lt;&lt;3|2 = 18.
		/// </summary>
		private static readonly uint[] _pBGetUserProfileResponseFieldTags = new uint[] { 24, 8, 18 };
		
		public const int PbMessageTypeFieldNumber = 1;
		private bool hasPbMessageType;
		/// <summary>
		/// Starts at GetUserProfileResponse while hasPbMessageType is false, so the getter returns
		/// that value even when the field was never set or written.
		/// </summary>
		private PBMessageType pbMessageType_ = PBMessageType.GetUserProfileResponse;
		
		public const int UserFieldNumber = 2;
		private pbc::PopsicleList<global::CyraTor.Protocol.Application.PBProfile> user_ = new pbc::PopsicleList<global::CyraTor.Protocol.Application.PBProfile>();
		
		public const int NotFoundUidFieldNumber = 3;
		private pbc::PopsicleList<ulong> notFoundUid_ = new pbc::PopsicleList<ulong>();
		
		/// <summary>
		/// -1 means not yet computed; CalcSerializedSize stores the total here and later calls
		/// return it directly.
		/// </summary>
		private int memoizedSerializedSize = -1;
		
		public static PBGetUserProfileResponse DefaultInstance {
			get { return defaultInstance; }
		}
		
		public override PBGetUserProfileResponse DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		protected override PBGetUserProfileResponse ThisMessage {
			get { return this; }
		}
		
		public static pbd::MessageDescriptor Descriptor {
			get { return CyraTor.Protocol.Application.Commands.internal__static_PBGetUserProfileResponse__Descriptor; }
		}
		
		protected override pb::FieldAccess.FieldAccessorTable<PBGetUserProfileResponse, PBGetUserProfileResponse.Builder> InternalFieldAccessors {
			get { return CyraTor.Protocol.Application.Commands.internal__static_PBGetUserProfileResponse__FieldAccessorTable; }
		}
		
		public bool HasPbMessageType {
			get { return hasPbMessageType; }
		}
		public PBMessageType PbMessageType {
			get { return pbMessageType_; }
		}
		
		public scg::IList<global::CyraTor.Protocol.Application.PBProfile> UserList {
			get { return user_; }
		}
		public int UserCount {
			get { return user_.Count; }
		}
		public global::CyraTor.Protocol.Application.PBProfile GetUser(int index) {
			return user_[index];
		}
		
		[global::System.CLSCompliant(false)]
		public scg::IList<ulong> NotFoundUidList {
			// Wrapped read-only, unlike UserList, which returns the frozen list itself.
			get { return pbc::Lists.AsReadOnly(notFoundUid_); }
		}
		public int NotFoundUidCount {
			get { return notFoundUid_.Count; }
		}
		[global::System.CLSCompliant(false)]
		public ulong GetNotFoundUid(int index) {
			return notFoundUid_[index];
		}
		/// <summary>
		/// The message has no required fields of its own, so it is complete exactly when every
		/// contained profile is; an empty user list counts as initialized.
		/// </summary>
		public override bool IsInitialized {
			get {
				foreach (CyraTor.Protocol.Application.PBProfile element in UserList) {
					if (!element.IsInitialized) return false;
				}
				return true;
			}
		}
		
		public override void WriteTo(pb::ICodedOutputStream output) {
			int size = SerializedSize;
			string[] field_names = _pBGetUserProfileResponseFieldNames;
			if (hasPbMessageType) {
				// Field names are indexed by sorted position, not field number, so pbMessageType
				// is entry 1 and notFoundUid below is entry 0.
				output.WriteEnum(1, field_names[1], (int) PbMessageType, PbMessageType);
			}
			if (user_.Count > 0) {
				output.WriteMessageArray(2, field_names[2], user_);
			}
			if (notFoundUid_.Count > 0) {
				// Ids are written as separate varint entries, one tag each, which is what the
				// one-byte-per-element term in CalcSerializedSize counts.
				output.WriteUInt64Array(3, field_names[0], notFoundUid_);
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
		/// Sums tag and payload sizes of each present field plus unknown fields, then caches the
		/// result.
		/// </summary>
		private int CalcSerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
			if (hasPbMessageType) {
				size += pb::CodedOutputStream.ComputeEnumSize(1, (int) PbMessageType);
			}
			foreach (CyraTor.Protocol.Application.PBProfile element in UserList) {
				size += pb::CodedOutputStream.ComputeMessageSize(2, element);
			}
			{
				int dataSize = 0;
				foreach (ulong element in NotFoundUidList) {
					dataSize += pb::CodedOutputStream.ComputeUInt64SizeNoTag(element);
				}
				size += dataSize;
				// Field 3 with varint wire type has tag 24, which fits in one byte, so three ids
				// valued 1, 300 and 70000 cost 1+2+3 data bytes plus 3 tag bytes, 9 in all.
				size += 1 * notFoundUid_.Count;
			}
			size += UnknownFields.SerializedSize;
			memoizedSerializedSize = size;
			return size;
		}
		/// <summary>
		/// Every ParseFrom and ParseDelimitedFrom overload builds a fresh builder, merges the input
		/// into it and returns the frozen result via BuildParsed.
		/// </summary>
		public static PBGetUserProfileResponse ParseFrom(pb::ByteString data) {
			return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
		}
		public static PBGetUserProfileResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
			return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
		}
		public static PBGetUserProfileResponse ParseFrom(byte[] data) {
			return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
		}
		public static PBGetUserProfileResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
			return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
		}
		public static PBGetUserProfileResponse ParseFrom(global::System.IO.Stream input) {
			return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
		}
		public static PBGetUserProfileResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
			return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
		}
		/// <summary>
		/// Reads a length prefix first and consumes only that many bytes, so several messages can
		/// follow one another on one stream.
		/// </summary>
		public static PBGetUserProfileResponse ParseDelimitedFrom(global::System.IO.Stream input) {
			return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
		}
		public static PBGetUserProfileResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
			return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
		}
		public static PBGetUserProfileResponse ParseFrom(pb::ICodedInputStream input) {
			return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
		}
		public static PBGetUserProfileResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
		}
		/// <summary>
		/// Freezes both lists in place and returns the same instance, so later attempts to change
		/// them through the lists are rejected.
		/// </summary>
		private PBGetUserProfileResponse MakeReadOnly() {
			user_.MakeReadOnly();
			notFoundUid_.MakeReadOnly();
			return this;
		}
		
		public static Builder CreateBuilder() { return new Builder(); }
		public override Builder ToBuilder() { return CreateBuilder(this); }
		public override Builder CreateBuilderForType() { return new Builder(); }
		public static Builder CreateBuilder(PBGetUserProfileResponse prototype) {
			return new Builder(prototype);
		}
		
		[DebuggerNonUserCodeAttribute()]
		public sealed class Builder : GeneratedBuilder<PBGetUserProfileResponse, Builder> {
			/// <summary>
			/// True while result may be shared with others, the default instance or a prototype,
			/// and so must be copied before any change.
			/// </summary>
			private bool resultIsReadOnly;
			private PBGetUserProfileResponse result;
			
			protected override Builder ThisBuilder {
				get { return this; }
			}
			public Builder() {
				result = DefaultInstance;
				resultIsReadOnly = true;
			}
			internal Builder(PBGetUserProfileResponse cloneFrom) {
				result = cloneFrom;
				resultIsReadOnly = true;
			}
			
			/// <summary>
			/// Copy-on-write step: on the first change it replaces a shared result with a new
			/// message and merges the old contents into it, so the original stays unchanged.
			/// </summary>
			private PBGetUserProfileResponse PrepareBuilder() {
				if (resultIsReadOnly) {
					PBGetUserProfileResponse original = result;
					result = new PBGetUserProfileResponse();
					resultIsReadOnly = false;
					MergeFrom(original);
				}
				return result;
			}
			
			public override bool IsInitialized {
				get { return result.IsInitialized; }
			}
			
			protected override PBGetUserProfileResponse MessageBeingBuilt {
				get { return PrepareBuilder(); }
			}
			
			public override Builder Clear() {
				result = DefaultInstance;
				resultIsReadOnly = true;
				return this;
			}
			/// <summary>
			/// A shared read-only result can be shared again; a result still being edited is copied
			/// by merging so the two builders do not change each other.
			/// </summary>
			public override Builder Clone() {
				if (resultIsReadOnly) {
					return new Builder(result);
				} else {
					return new Builder().MergeFrom(result);
				}
			}
			
			public override pbd::MessageDescriptor DescriptorForType {
				get { return global::CyraTor.Protocol.Application.PBGetUserProfileResponse.Descriptor; }
			}
			
			public override PBGetUserProfileResponse DefaultInstanceForType {
				get { return global::CyraTor.Protocol.Application.PBGetUserProfileResponse.DefaultInstance; }
			}
			
			/// <summary>
			/// Marks result read-only and freezes it; a later setter on this builder then copies it
			/// rather than altering the returned message.
			/// </summary>
			public override PBGetUserProfileResponse BuildPartial() {
				if (resultIsReadOnly) {
					return result;
				}
				resultIsReadOnly = true;
				return result.MakeReadOnly();
			}
			
			public override Builder MergeFrom(pb::IMessage other) {
				if (other is PBGetUserProfileResponse) {
					return MergeFrom((PBGetUserProfileResponse) other);
				} else {
					base.MergeFrom(other);
					return this;
				}
			}
			
			/// <summary>
			/// Reference check against the default instance skips empty input without forcing a
			/// copy. The enum is overwritten only when other has it set, while both lists are
			/// appended: users [A] merged with [B, C] gives [A, B, C].
			/// </summary>
			public override Builder MergeFrom(PBGetUserProfileResponse other) {
				if (other == global::CyraTor.Protocol.Application.PBGetUserProfileResponse.DefaultInstance) return this;
				PrepareBuilder();
				if (other.HasPbMessageType) {
					PbMessageType = other.PbMessageType;
				}
				if (other.user_.Count != 0) {
					result.user_.Add(other.user_);
				}
				if (other.notFoundUid_.Count != 0) {
					result.notFoundUid_.Add(other.notFoundUid_);
				}
				this.MergeUnknownFields(other.UnknownFields);
				return this;
			}
			
			public override Builder MergeFrom(pb::ICodedInputStream input) {
				return MergeFrom(input, pb::ExtensionRegistry.Empty);
			}
			
			/// <summary>
			/// Reads tags until the input reports none left; a tag of 0 with a field name comes
			/// from name-keyed input and is mapped to a numeric tag through the sorted names array.
			/// </summary>
			public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
				PrepareBuilder();
				UnknownFieldSet.Builder unknownFields = null;
				uint tag;
				string field_name;
				while (input.ReadTag(out tag, out field_name)) {
					if(tag == 0 && field_name != null) {
						int field_ordinal = global::System.Array.BinarySearch(_pBGetUserProfileResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
						if(field_ordinal >= 0)
							tag = _pBGetUserProfileResponseFieldTags[field_ordinal];
						else {
							// Unknown-field builder is created lazily from the fields already
							// held, so earlier unknown data is kept alongside new entries.
							if (unknownFields == null) {
								unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
							}
							ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
							continue;
						}
					}
					switch (tag) {
						case 0: {
							throw InvalidProtocolBufferException.InvalidTag();
						}
						default: {
							// End-group tag ends this message inside an enclosing group, so it
							// returns without consuming further fields.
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
							// ReadEnum fails on a value the enum does not define; that raw number
							// is stored as unknown varint field 1 so it is written back out and
							// not lost.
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
							input.ReadMessageArray(tag, field_name, result.user_, global::CyraTor.Protocol.Application.PBProfile.DefaultInstance, extensionRegistry);
							break;
						}
						case 24:
						// Tag 26 is field 3 with length-delimited wire type (3<<3|2), the packed
						// form of the id list; both forms append to the same list.
						case 26: {
							input.ReadUInt64Array(tag, field_name, result.notFoundUid_);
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
				// Restores the same default the field starts with, so a cleared message reads like
				// one that never had the field set.
				result.pbMessageType_ = PBMessageType.GetUserProfileResponse;
				return this;
			}
			
			/// <summary>
			/// Returns the working list itself after PrepareBuilder, so edits made through it
			/// change this builder's result directly.
			/// </summary>
			public pbc::IPopsicleList<global::CyraTor.Protocol.Application.PBProfile> UserList {
				get { return PrepareBuilder().user_; }
			}
			public int UserCount {
				get { return result.UserCount; }
			}
			public global::CyraTor.Protocol.Application.PBProfile GetUser(int index) {
				return result.GetUser(index);
			}
			public Builder SetUser(int index, global::CyraTor.Protocol.Application.PBProfile value) {
				pb::ThrowHelper.ThrowIfNull(value, "value");
				PrepareBuilder();
				result.user_[index] = value;
				return this;
			}
			public Builder SetUser(int index, global::CyraTor.Protocol.Application.PBProfile.Builder builderForValue) {
				pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
				PrepareBuilder();
				result.user_[index] = builderForValue.Build();
				return this;
			}
			public Builder AddUser(global::CyraTor.Protocol.Application.PBProfile value) {
				pb::ThrowHelper.ThrowIfNull(value, "value");
				PrepareBuilder();
				result.user_.Add(value);
				return this;
			}
			public Builder AddUser(global::CyraTor.Protocol.Application.PBProfile.Builder builderForValue) {
				pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
				PrepareBuilder();
				result.user_.Add(builderForValue.Build());
				return this;
			}
			/// <summary>
			/// Appends after the existing entries and does not replace them.
			/// </summary>
			public Builder AddRangeUser(scg::IEnumerable<global::CyraTor.Protocol.Application.PBProfile> values) {
				PrepareBuilder();
				result.user_.Add(values);
				return this;
			}
			public Builder ClearUser() {
				PrepareBuilder();
				result.user_.Clear();
				return this;
			}
			
			[global::System.CLSCompliant(false)]
			public pbc::IPopsicleList<ulong> NotFoundUidList {
				get { return PrepareBuilder().notFoundUid_; }
			}
			public int NotFoundUidCount {
				get { return result.NotFoundUidCount; }
			}
			[global::System.CLSCompliant(false)]
			public ulong GetNotFoundUid(int index) {
				return result.GetNotFoundUid(index);
			}
			[global::System.CLSCompliant(false)]
			public Builder SetNotFoundUid(int index, ulong value) {
				PrepareBuilder();
				result.notFoundUid_[index] = value;
				return this;
			}
			[global::System.CLSCompliant(false)]
			public Builder AddNotFoundUid(ulong value) {
				PrepareBuilder();
				result.notFoundUid_.Add(value);
				return this;
			}
			[global::System.CLSCompliant(false)]
			public Builder AddRangeNotFoundUid(scg::IEnumerable<ulong> values) {
				PrepareBuilder();
				result.notFoundUid_.Add(values);
				return this;
			}
			public Builder ClearNotFoundUid() {
				PrepareBuilder();
				result.notFoundUid_.Clear();
				return this;
			}
		}
		/// <summary>
		/// Reading Commands.Descriptor runs that type's static initialization first, so the
		/// descriptor and accessor table used above exist before any message is described.
		/// </summary>
		static PBGetUserProfileResponse() {
			object.ReferenceEquals(global::CyraTor.Protocol.Application.Commands.Descriptor, null);
		}
	}
	
}
