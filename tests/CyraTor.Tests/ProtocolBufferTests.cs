/*
 * Checks the generated protocol-buffer message classes against the wire format. A nested response
 * survives a serialize-parse cycle byte for byte, and a repeated int field is written packed but
 * can be read in either form. Required fields are enforced on build and on parse, unknown fields
 * are kept when the message is rewritten, and descriptor defaults and file dependencies load. Each
 * test builds messages through the generated builders, then compares either the parsed properties
 * or the raw bytes.
 */
using System.Linq;
using CyraTor.Protocol.Application;
using Google.ProtocolBuffers;
using Xunit;

namespace CyraTor.Tests
{
    public class ProtocolBufferTests
    {
        /// <summary>
        /// One message covers scalar, string, nested message, bytes and two repeated fields. The
        /// values 255 and 300000 are above 127, so their encodings take more than one byte.
        /// </summary>
        private static PBProfile Profile()
        {
            return PBProfile.CreateBuilder()
                .SetUid(42)
                .SetPublicId("123-456-789")
                .SetGlobalFullName(PBUserFullName.CreateBuilder().SetFirstName("Ann").SetLastName("Lee").SetCompanyName(""))
                .SetEncryptionStamp(ByteString.CopyFrom(new byte[] { 0, 1, 255 }))
                .AddRangeEncryptionKeyEnteredMember(new ulong[] { 7, 300000 })
                .AddRangeCapabilities(new[] { 1, 2, 1000 })
                .Build();
        }

        [Fact]
        public void MessageWithNestedRepeatedPackedBytesAndEnumRoundTrips()
        {
            var response = PBGetUserProfileResponse.CreateBuilder()
                .SetPbMessageType(PBMessageType.GetUserProfileResponse)
                .AddUser(Profile())
                .AddNotFoundUid(9)
                .Build();

            var parsed = PBGetUserProfileResponse.ParseFrom(response.ToByteArray());

            Assert.Equal(PBMessageType.GetUserProfileResponse, parsed.PbMessageType);
            Assert.Equal(new ulong[] { 9 }, parsed.NotFoundUidList);
            var profile = parsed.GetUser(0);
            Assert.Equal(42UL, profile.Uid);
            Assert.Equal("123-456-789", profile.PublicId);
            Assert.Equal("Lee", profile.GlobalFullName.LastName);
            Assert.Equal(new byte[] { 0, 1, 255 }, profile.EncryptionStamp.ToByteArray());
            Assert.Equal(new ulong[] { 7, 300000 }, profile.EncryptionKeyEnteredMemberList);
            Assert.Equal(new[] { 1, 2, 1000 }, profile.CapabilitiesList);
            // Equal re-serialized bytes show that parsing dropped nothing and that the writer
            // orders fields the same way both times.
            Assert.Equal(response.ToByteArray(), parsed.ToByteArray());
        }

        [Fact]
        public void PackedFieldIsWrittenPackedAndUnpackedFormIsReadToo()
        {
            // Field 15 (capabilities) is written once as a packed run: tag 122, length 3, values 1 2 3.
            var without = Profile().ToBuilder().ClearCapabilities().Build().ToByteArray();
            // Clearing and re-adding only the capabilities leaves every other field unchanged. The
            // bytes can differ from without only by an appended run, which holds because field 15
            // is written after every other set field. The tag 122 is 15 shifted left by 3, or-ed
            // with wire type 2 (length-delimited).
            var packed = Profile().ToBuilder().ClearCapabilities().AddRangeCapabilities(new[] { 1, 2, 3 }).Build().ToByteArray();
            Assert.Equal(without.Concat(new byte[] { 122, 3, 1, 2, 3 }), packed);

            // The same values written unpacked (tag 120 per element) parse to the same list.
            var unpacked = without.Concat(new byte[] { 120, 1, 120, 2, 120, 3 }).ToArray();
            // The tag 120 is 15 shifted left by 3 with wire type 0 (varint), repeated before each
            // element. The parser accepts this form as well as the packed one.
            Assert.Equal(new[] { 1, 2, 3 }, PBProfile.ParseFrom(unpacked).CapabilitiesList);
        }

        [Fact]
        public void BuildRefusesMissingRequiredField()
        {
            // SECEncryptedMessage requires iv, encryptedData and mac.
            var builder = SECEncryptedMessage.CreateBuilder().SetIv(ByteString.CopyFrom(new byte[16]));
            // Build throws because encryptedData and mac are unset. BuildPartial skips that check,
            // and its bytes are then refused by ParseFrom with a different exception type.
            Assert.Throws<UninitializedMessageException>(() => builder.Build());
            Assert.Throws<InvalidProtocolBufferException>(() => SECEncryptedMessage.ParseFrom(builder.BuildPartial().ToByteArray()));
        }

        [Fact]
        public void UnknownFieldSurvivesParseAndRewrite()
        {
            // PBUserFullName knows fields 2-4; field 20 (varint 5) and field 21 (bytes "x") are unknown to it.
            var data = new byte[] { 18, 1, (byte)'A', 26, 0, 34, 0, 160, 1, 5, 170, 1, 1, (byte)'x' };
            // Bytes 18, 26 and 34 are the tags of fields 2, 3 and 4. The pair 160 1 is the varint
            // 160, which is 20 shifted left by 3 with type 0; it needs two bytes because it
            // exceeds 127. The pair 170 1 is 21 shifted left by 3 with type 2.
            var name = PBUserFullName.ParseFrom(data);
            Assert.Equal("A", name.FirstName);
            // The unknown fields are written back, so the output equals the input both directly
            // and after copying through a builder.
            Assert.Equal(data, name.ToByteArray());
            Assert.Equal(data, name.ToBuilder().Build().ToByteArray());
        }

        [Fact]
        public void DefaultsOfTheDescriptorAreKept()
        {
            var version = PBProtocolVersion.CreateBuilder();
            // A fresh builder reports the descriptor's defaults with no setter called.
            // DefaultInstance likewise carries its default message type.
            Assert.Equal(15, version.MajorVersion);
            Assert.Equal(8, version.MinorVersion);
            Assert.Equal(PBMessageType.SendAddressBookResponse, PBSendAddressBookResponse.DefaultInstance.PbMessageType);
        }

        [Fact]
        public void SettingsDescriptorLoadsWithItsDependencies()
        {
            // Reading Descriptor builds the file descriptor, which needs Security.proto loaded as
            // a dependency. Nested types and types from other files are then resolved by name.
            var settings = Settings.Descriptor;
            Assert.NotNull(settings);
            Assert.Contains(settings.Dependencies, d => d.Name == "Security.proto");
            Assert.Equal("ChainUpdate", SECGetChainResponse.Types.ChainUpdate.Descriptor.Name);
            Assert.Equal("CERSignedCertificate", CERSignedCertificate.Descriptor.Name);
            Assert.Equal("Complete", UPLResponse.Types.Complete.Descriptor.Name);
        }
    }
}
