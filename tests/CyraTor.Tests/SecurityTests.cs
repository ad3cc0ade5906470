/*
 * Exercises the security layer. Curve25519 key agreement feeds session-key derivation, and
 * HMAC-SHA256 extract and expand are checked against known outputs. The AES-128-CBC message cipher
 * is checked with its MAC and ordering rules, along with the text form of encryption keys with
 * check symbols and CTime conversion. Key and random material comes from one seeded Random, so
 * every run sees the same bytes.
 */
using System;
using System.Linq;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using CyraTor.Protocol.Transport;
using Google.ProtocolBuffers;
using Xunit;

namespace CyraTor.Tests
{
    public class SecurityTests
    {
        /// <summary>
        /// The fixed seed 7 makes the keys and random blocks repeatable between runs. All methods
        /// of the class draw from this one shared instance.
        /// </summary>
        private static readonly Random Random = new Random(7);

        private static byte[] RandomBytes(int count)
        {
            var bytes = new byte[count];
            Random.NextBytes(bytes);
            return bytes;
        }

        private static CurveKeyPair NewKeyPair()
        {
            // The random bytes are clamped before they become a Curve25519 private key.
            return CurveKeyPair.Create(Curve25519.ClampPrivateKey(RandomBytes(32)));
        }

        [Fact]
        public void BothSidesOfTheExchangeDeriveTheSameKeys()
        {
            var client = NewKeyPair();
            var server = NewKeyPair();

            var clientSecret = client.SharedSecret(server.PublicKey);
            // Each side combines its own private key with the other side's public key, and both
            // must reach the same secret.
            Assert.Equal(clientSecret, server.SharedSecret(client.PublicKey));

            var keys = AtlsKeys.create(clientSecret);
            Assert.All(new[] { keys.ClientEncryption, keys.ClientHmac, keys.ServerEncryption, keys.ServerHmac }, k => Assert.Equal(16, k.Length));
            // All four keys are 16 bytes long and no two are equal. A count of 4 distinct Base64
            // strings proves that none matched another.
            Assert.Equal(4, new[] { keys.ClientEncryption, keys.ClientHmac, keys.ServerEncryption, keys.ServerHmac }.Select(Convert.ToBase64String).Distinct().Count());
        }

        [Fact]
        public void KeyDerivationFollowsRfc5869()
        {
            // RFC 5869, test case 1.
            var ikm = Enumerable.Repeat((byte)0x0b, 22).ToArray();
            var salt = Enumerable.Range(0, 13).Select(i => (byte)i).ToArray();
            var info = Enumerable.Range(0xf0, 10).Select(i => (byte)i).ToArray();
            var prk = HmacSha256.KdfExtract(salt, ikm);
            // Extract turns salt and key material into a 32-byte PRK. Expand stretches it with
            // info to 42 bytes, which needs two HMAC blocks: 32 bytes plus 10.
            var okm = HmacSha256.KdfExpand(prk, info, 42);
            Assert.Equal("077709362c2e32df0ddc3f0dc47bba6390b6c73bb50f9c3122ec844ad7c2b3e5", BitConverter.ToString(prk).Replace("-", "").ToLowerInvariant());
            Assert.Equal("3cb25f25faacd57a90434f64d0362f2a2d2d0a90cf1a5a4c5db02d56ecc4c5bf34007208d5b887185865", BitConverter.ToString(okm).Replace("-", "").ToLowerInvariant());
            // Encode128 gives exactly the first 16 bytes of the extract output for the same salt
            // and key material.
            Assert.Equal(prk.Take(16), HmacSha256.Encode128(salt, ikm));
        }

        [Fact]
        public void MessageCipherRoundTripsInOrderAndRejectsAChangedByte()
        {
            var client = NewKeyPair();
            var server = NewKeyPair();
            // Each side gets its own key pair and the other side's public key, so one side's
            // Encode matches the other's Decode. The delegate hands each Encode 16 fresh random
            // bytes.
            var clientCipher = Aes128CbcMessageCipher.Client(client, server.PublicKey, () => RandomBytes(16));
            var serverCipher = Aes128CbcMessageCipher.Server(server, client.PublicKey, () => RandomBytes(16));

            var first = clientCipher.Encode(new byte[] { 1, 2, 3 });
            var second = clientCipher.Encode(new byte[0]);
            Assert.Equal(new byte[] { 1, 2, 3 }, serverCipher.Decode(first));
            // An empty payload must round trip too.
            Assert.Equal(new byte[0], serverCipher.Decode(second));
            // The server-to-client direction works alongside the client-to-server traffic already
            // decoded.
            Assert.Equal(new byte[] { 9 }, clientCipher.Decode(serverCipher.Encode(new byte[] { 9 })));

            // A changed ciphertext byte fails the MAC, and so does a replay of an old message,
            // whose counter is behind; the next genuine message is still accepted.
            var third = clientCipher.Encode(new byte[] { 4 });
            var data = third.EncryptedData.ToByteArray();
            data[0] ^= 1;
            // Flipping the lowest bit of the first ciphertext byte makes Decode return null
            // instead of throwing.
            Assert.Null(serverCipher.Decode(third.ToBuilder().SetEncryptedData(ByteString.CopyFrom(data)).Build()));
            Assert.Null(serverCipher.Decode(first));
            // Neither rejected message moved the server past the genuine third one, so it still
            // decodes.
            Assert.Equal(new byte[] { 4 }, serverCipher.Decode(third));
        }

        [Fact]
        public void EncryptionKeyTextRoundTripsAndItsCheckSymbolsAreChecked()
        {
            var generated = new EncryptionKey("ABCD-EFGH-JKLM-NPQR-TUVW-XY12-34", true);
            var text = generated.ToString();
            // ToString gives a 34-character text with check symbols, and the generated key counts
            // as valid.
            Assert.Equal(34, text.Length);
            Assert.True(generated.IsValid);

            // A lowercase copy parsed with false gives back the same text and the same key and
            // HMAC key.
            var typed = new EncryptionKey(text.ToLowerInvariant(), false);
            Assert.True(typed.IsValid);
            Assert.Equal(text, typed.ToString());
            Assert.Equal(generated.Key, typed.Key);
            Assert.Equal(generated.HmacKey, typed.HmacKey);

            // The last character is replaced with a different letter, 'B' if it was 'A' and 'A'
            // otherwise, so the check symbols no longer match.
            var wrong = text.Substring(0, 33) + (text[33] == 'A' ? 'B' : 'A');
            Assert.False(new EncryptionKey(wrong, false).IsValid);
            // Empty text produces no key.
            Assert.False(new EncryptionKey(string.Empty, true).HasKey);

            var salted = new EncryptionKey(RandomBytes(16));
            // Rebuilding from the salt gives the same key, so deriving the key from its salt is
            // deterministic.
            Assert.Equal(salted.Key, new EncryptionKey(salted.Salt).Key);
        }

        [Fact]
        public void CTimeRoundTripsThroughDateTime()
        {
            var now = CTime.CTNow;
            // The current time survives a trip through DateTime. The epoch values show that CTime
            // counts seconds from the Unix epoch in UTC: one day later is 86400.
            Assert.Equal(now, CTime.FromDateTime(CTime.ToDateTime(now)));
            Assert.Equal(0UL, CTime.FromDateTime(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)));
            Assert.Equal(86400UL, CTime.FromDateTime(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc)));
            // Zero formats as empty text.
            Assert.Equal(string.Empty, 0UL.ToSpecialString());
        }
    }
}
