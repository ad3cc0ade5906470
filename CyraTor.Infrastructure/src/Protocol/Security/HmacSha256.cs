/*
 * Builds every MAC through Encode, which runs BouncyCastle's HMac over Sha256Digest. Encode128
 * passes that result to Hasher.Truncate16, and the HKDF steps call Encode for extraction and for
 * each expansion block.
 */
namespace CyraTor.Protocol.Security
{
    using Org.BouncyCastle.Crypto.Digests;
    using Org.BouncyCastle.Crypto.Macs;
    using Org.BouncyCastle.Crypto.Parameters;
    using Org.BouncyCastle.Utilities;

    /// <summary>
    /// HMAC-SHA256, its 128-bit truncation, and the HKDF (RFC 5869) extract and expand steps built
    /// on it.
    /// </summary>
    public static class HmacSha256
    {
        public static byte[] Encode(byte[] key, byte[] data)
        {
            var hmac = new HMac(new Sha256Digest());
            hmac.Init(new KeyParameter(key));
            hmac.BlockUpdate(data, 0, data.Length);
            // GetMacSize gives 32 here, so Encode always returns 32 bytes.
            var result = new byte[hmac.GetMacSize()];
            hmac.DoFinal(result, 0);
            return result;
        }

        public static byte[] Encode128(byte[] key, byte[] data)
        {
            return Hasher.Truncate16(Encode(key, data));
        }

        public static byte[] KdfExtract(byte[] salt, byte[] inputKeyMaterial)
        {
            return Encode(salt, inputKeyMaterial);
        }

        public static byte[] KdfExpand(byte[] pseudoRandomKey, byte[] info, int length)
        {
            var result = new byte[length];
            var block = new byte[0];
            // Block n is HMAC(PRK, block n-1 | info | n), starting from an empty block. A length
            // of 40 copies 32 bytes and then 8, and a length of 0 runs no round and returns an
            // empty array.
            for (int offset = 0, counter = 1; offset < length; counter++)
            {
                block = Encode(pseudoRandomKey, Arrays.ConcatenateAll(block, info, new[] { (byte)counter }));
                var count = System.Math.Min(block.Length, length - offset);
                System.Array.Copy(block, 0, result, offset, count);
                offset += count;
            }
            return result;
        }
    }
}
