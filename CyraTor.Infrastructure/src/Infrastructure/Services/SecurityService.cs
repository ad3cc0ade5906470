/*
 * Makes and checks symmetric encryption keys, and seals payloads in a self-describing frame using
 * the Aes128CbcCipher and HmacSha256 helpers. Encrypt writes one schema byte (3), one options
 * byte, a 16-byte IV, the ciphertext, and a 32-byte MAC over everything before it. Decrypt splits
 * the same layout with GetEncryptedRawData, checks the MAC, and decrypts only if it matches.
 * GenerateEncryptionKey builds a readable key string and attaches a stamp, a random block
 * encrypted under that key, which IsValidKeyForStamp uses later to test a key. All randomness
 * comes from one SecureRandom instance.
 */
using CyraTor.Extensions;
using CyraTor.Protocol.Security;
using Google.ProtocolBuffers;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CyraTor.Infrastructure.Services
{
    public class SecurityService : ISecurityService
    {
        // Symmetric key length - 16 bytes = 128 bits used by AES
        private const int KEY_LEN = 16;

        /// <summary>
        /// One instance serves every random step here: the alphabet shuffle, the key characters,
        /// raw keys, stamps and IVs.
        /// </summary>
        private SecureRandom _random;
        /// <summary>
        /// The alphabet for readable keys has 32 characters: 22 letters, with I, O, S and Z absent,
        /// plus the 10 digits.
        /// </summary>
        private string _charsToUse;


        public SecurityService()
        {
            _random = new SecureRandom();
            _charsToUse = "ABCDEFGHJKLMNPQRTUVWXY1234567890";
        }

        public EncryptionKey GenerateEncryptionKey()
        {
            string randomChars = Shuffle(_charsToUse);
            // Each of the 26 X's in the pattern is replaced by a character drawn independently
            // from the shuffled alphabet, so repeats are possible. The result is six
            // dash-separated groups of four characters followed by a group of two.
            string chatKey = Regex.Replace("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XX", "X", (m) => { return randomChars[_random.Next(randomChars.Length)].ToString(); });
            EncryptionKey encryptionKey = new EncryptionKey(chatKey, true);
            // The stamp can only be made once the key exists, because the stamp is encrypted with
            // that key.
            GenerateEncryptionStamp(encryptionKey);
            return encryptionKey;
        }

        /// <summary>
        /// Fills 16 random bytes and builds a key directly from them. No stamp or creation time is
        /// set on this path.
        /// </summary>
        public EncryptionKey GenerateEncryptionKeyWithSalt()
        {
            byte[] key = new byte[KEY_LEN];
            _random.NextBytes(key);
            return new EncryptionKey(key);
        }

        /// <summary>
        /// Encrypts 16 random bytes under the key, stores the framed result as Stamp, and sets
        /// CTime to local now.
        /// </summary>
        private void GenerateEncryptionStamp(EncryptionKey key)
        {
            byte[] data = new byte[KEY_LEN];
            _random.NextBytes(data);
            key.Stamp = Encrypt(data, key);
            key.CTime = DateTime.Now;
        }

        /// <summary>
        /// A key matches a stamp when the stamp is neither empty nor all zeros and Decrypt accepts
        /// it. Decrypt accepts it only if the MAC verifies under the key's HmacKey. The decrypted
        /// bytes are not compared with anything, and on a match the stamp is stored on the key.
        /// </summary>
        public bool IsValidKeyForStamp(EncryptionKey key, byte[] stamp)
        {
            ByteString stampBytes = ByteString.CopyFrom(stamp);
            if (!stampBytes.IsEmptyOrZero())
            {
                byte[] decrypted = Decrypt(stamp, key);
                if (decrypted != null)
                {
                    key.Stamp = stamp;
                    return true;
                }
            }

            return false;
        }

        public byte[] Decrypt(byte[] payload, EncryptionKey encryptionKey)
        {
            if (payload == null)
            {
                return null;
            }
            // Frames under 50 bytes give null. The header and IV take 1 + 1 + 16 bytes and the MAC
            // takes 32, so 50 is the minimum; a 50-byte frame has an empty ciphertext. This guard
            // also keeps GetEncryptedRawData from asking for a range outside the array.
            if (payload.Length < 50)
            {
                return null;
            }
            PayloadComponents components = GetEncryptedRawData(payload);
            // The MAC is recomputed over schema, options, IV and ciphertext in the order Encrypt
            // used. A mismatch returns null before any decryption is attempted.
            List<byte> list = new List<byte>();
            list.AddRange(components.schema);
            list.AddRange(components.options);
            list.AddRange(components.iv);
            list.AddRange(components.ciphertext);
            byte[] hmac = HmacSha256.Encode(encryptionKey.HmacKey, list.ToArray());
            if (!Arrays.AreEqual(hmac, components.hmac))
            {
                return null;
            }
            return Aes128CbcCipher.Decrypt(encryptionKey.Key, components.iv, components.ciphertext);
        }

        public byte[] Encrypt(byte[] payload, EncryptionKey encryptionKey)
        {
            PayloadComponents components = default(PayloadComponents);
            // Every frame starts with schema byte 3 and a zero options byte. Decrypt reads both
            // back and includes them in the MAC, but does not check their values.
            components.schema = new byte[]
            {
                3
            };
            components.options = new byte[1];
            // Each call gets a fresh 16-byte IV, so encrypting the same payload twice gives
            // different frames.
            components.iv = GenerateIV();
            components.ciphertext = Aes128CbcCipher.Encrypt(encryptionKey.Key, components.iv, payload);
            List<byte> list = new List<byte>();
            list.AddRange(components.schema);
            list.AddRange(components.options);
            list.AddRange(components.iv);
            list.AddRange(components.ciphertext);
            // The MAC covers the header, IV and ciphertext and is appended as the last 32 bytes.
            components.hmac = HmacSha256.Encode(encryptionKey.HmacKey, list.ToArray());
            list.AddRange(components.hmac);
            return list.ToArray();
        }

        /// <summary>
        /// Splits a frame by fixed offsets: byte 0 is the schema, byte 1 the options, bytes 2 to 17
        /// the IV, and the last 32 bytes the MAC. The ciphertext is everything in between, so in an
        /// 82-byte frame it is bytes 18 to 49.
        /// </summary>
        private PayloadComponents GetEncryptedRawData(byte[] encryptedBytes)
        {
            List<byte> list = new List<byte>();
            list.AddRange(encryptedBytes);
            PayloadComponents components = default(PayloadComponents);
            int index = 0;
            components.schema = list.GetRange(0, 1).ToArray();
            index++;
            components.options = list.GetRange(1, 1).ToArray();
            index++;
            components.iv = list.GetRange(index, KEY_LEN).ToArray();
            index += components.iv.Length;
            // The ciphertext length is the frame length minus the 32-byte MAC and the 18-byte
            // header, which is why Decrypt requires at least 50 bytes.
            components.ciphertext = list.GetRange(index, list.Count - 32 - index).ToArray();
            index += components.ciphertext.Length;
            components.hmac = list.GetRange(index, 32).ToArray();
            return components;
        }

        private string Shuffle(string input)
        {
            char[] array = input.ToCharArray();
            Shuffle(array);
            return new string(array);
        }

        /// <summary>
        /// A Fisher-Yates shuffle done in place: position i swaps with a random r in [i, n). For
        /// the 32-character alphabet, i = 0 picks r from 0 to 31 and the last step can only swap
        /// with itself.
        /// </summary>
        private void Shuffle<T>(T[] array)
        {
            int n = array.Length;
            for (int i = 0; i < n; i++)
            {
                int r = i + (int)(_random.NextDouble() * ((double)n - i));
                T value = array[r];
                array[r] = array[i];
                array[i] = value;
            }
        }

        public byte[] GenerateIV()
        {
            // IVs use the same 16-byte KEY_LEN as keys, which also matches the AES block size.
            return GetNextRandomBytes(KEY_LEN);
        }

        public byte[] GetNextRandomBytes(int size)
        {
            return SecureRandom.GetNextBytes(_random, size);
        }

        /// <summary>
        /// Holds the byte slices of one frame. On the wire they run schema, options, IV,
        /// ciphertext, MAC, which is not the order the fields are declared in.
        /// </summary>
        private struct PayloadComponents
        {
            public byte[] schema;
            public byte[] options;
            public byte[] iv;
            public byte[] hmac;
            public byte[] ciphertext;
        }
    }
}
