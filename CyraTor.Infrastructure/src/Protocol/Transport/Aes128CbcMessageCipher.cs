/*
 * Encrypts and authenticates outgoing payloads, and verifies and decrypts incoming ones, for one
 * end of a channel. It uses AES-128-CBC and a MAC computed over a version, a per-direction message
 * counter, the IV and the ciphertext. The Server and Client factories derive one key set from a
 * Curve25519 shared secret and assign it mirrored, so each side's outgoing keys are the other
 * side's incoming keys. Encode and Decode keep separate counters, so messages must be decoded in
 * the same order they were encoded.
 */
using System;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using Google.ProtocolBuffers;

namespace CyraTor.Protocol.Transport
{
    public class Aes128CbcMessageCipher : AtlsMessageCipher
    {
        /// <summary>
        /// Number of messages encoded so far; its current value goes into the MAC of the next
        /// outgoing message.
        /// </summary>
        private long EncodingCounter { get; set; }

        /// <summary>
        /// Number of messages accepted by Decode; it must equal the sender's EncodingCounter for
        /// the next incoming MAC to match.
        /// </summary>
        private long DecodingCounter { get; set; }

        private byte[] OwnEncryption { get; set; }

        private byte[] OwnHmac { get; set; }

        private byte[] PeerEncryption { get; set; }

        private byte[] PeerHmac { get; set; }

        /// <summary>
        /// Called once per Encode; its result travels in the clear and is covered by the MAC.
        /// </summary>
        private Func<byte[]> IvGenerator { get; set; }

        /// <summary>
        /// Outgoing messages use the server keys and incoming ones the client keys; Client below is
        /// the mirror image, so a server and client built from each other's public keys pair up.
        /// </summary>
        public static Aes128CbcMessageCipher Server(CurveKeyPair serverKeyPair, byte[] clientPublicKey, Func<byte[]> ivGenerator)
        {
            var sharedSecret = serverKeyPair.SharedSecret(clientPublicKey);
            var keys = AtlsKeys.create(sharedSecret);

            return new Aes128CbcMessageCipher(keys.ServerEncryption,
                                              keys.ServerHmac,
                                              keys.ClientEncryption,
                                              keys.ClientHmac,
                                              ivGenerator);
        }

        public static Aes128CbcMessageCipher Client(CurveKeyPair clientKeyPair, byte[] serverPublicKey, Func<byte[]> ivGenerator)
        {
            var sharedSecret = clientKeyPair.SharedSecret(serverPublicKey);
            var keys = AtlsKeys.create(sharedSecret);

            return new Aes128CbcMessageCipher(keys.ClientEncryption,
                                              keys.ClientHmac,
                                              keys.ServerEncryption,
                                              keys.ServerHmac,
                                              ivGenerator);
        }

        public Aes128CbcMessageCipher(byte[] ownEncryption,
                                      byte[] ownHmac,
                                      byte[] peerEncryption,
                                      byte[] peerHmac,
                                      Func<byte[]> ivGenerator)
        {
            EncodingCounter = 0;
            DecodingCounter = 0;

            OwnEncryption = ownEncryption;
            OwnHmac = ownHmac;
            PeerEncryption = peerEncryption;
            PeerHmac = peerHmac;
            IvGenerator = ivGenerator;
        }


        public SECEncryptedMessage Encode(byte[] payload)
        {
            var count = EncodingCounter;
            var iv = IvGenerator();
            var encrypted = Encrypt(payload, iv);
            var macData = GetMacData(count, iv, encrypted);
            // The MAC covers the ciphertext rather than the plaintext, and uses the counter value
            // read before this message.
            var mac = Aes128CbcCipher.GetMac(OwnHmac, macData);
            var message = SECEncryptedMessage.CreateBuilder()
                                             .SetIv(ByteString.CopyFrom(iv))
                                             .SetEncryptedData(ByteString.CopyFrom(encrypted))
                                             .SetMac(ByteString.CopyFrom(mac))
                                             .Build();

            // Advanced only once the message is built, so an exception in encryption or MAC leaves
            // the counter unchanged.
            EncodingCounter = count + 1;

            return message;
        }

        public byte[] Decode(SECEncryptedMessage message)
        {
           var count = DecodingCounter;
           var iv = message.Iv.ToByteArray();
           var encrypted = message.EncryptedData.ToByteArray();
           var mac = message.Mac.ToByteArray();
           // The expected MAC uses the local decode counter, so a replayed, dropped or reordered
           // message gives a different MAC.
           var calculatedMac = Aes128CbcCipher.GetMac(PeerHmac, GetMacData(count, iv, encrypted));

           if (!Org.BouncyCastle.Utilities.Arrays.AreEqual(mac, calculatedMac)) {
                // On mismatch nothing is decrypted and the counter does not advance, so the next
                // message is checked against the same count.
                return null;
           }

           // decrypt
           var decrypted = Decrypt(encrypted, iv);

           DecodingCounter = count + 1;
   
           return decrypted;
        }

        private byte[] Encrypt(byte[] data, byte[] iv)
        {
            return Aes128CbcCipher.Encrypt(OwnEncryption, iv, data);
        }

        private byte[] Decrypt(byte[] data, byte[] iv)
        {
            return Aes128CbcCipher.Decrypt(PeerEncryption, iv, data);
        }

        /// <summary>
        /// Authenticated bytes are the constant version 1 as 4 bytes, the counter as 8 bytes, then
        /// the IV and ciphertext; e.g. a 16-byte IV and a 32-byte ciphertext give 4 + 8 + 16 + 32 =
        /// 60 bytes.
        /// </summary>
        private byte[] GetMacData(long counter, byte[] iv, byte[] encrypted)
        {
            byte[] versionBytes = BitConverter.GetBytes(1);
            byte[] counterBytes = BitConverter.GetBytes(counter);

            // BitConverter follows host byte order, so reversing on little-endian hosts makes both
            // numbers big-endian on every platform, which both ends need for their MACs to agree.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(versionBytes);
                Array.Reverse(counterBytes);
            }

            return Org.BouncyCastle.Utilities.Arrays.ConcatenateAll(versionBytes, counterBytes, iv, encrypted);
        }
    }
}
