/*
 * Wraps BouncyCastle AES in CBC mode with the library's default PKCS7 padding for one-shot
 * encryption and decryption. A fresh cipher is built for every call, so calls share no state. MACs
 * are handed to HmacSha256.Encode128.
 */
namespace CyraTor.Protocol.Security
{
    using Org.BouncyCastle.Crypto;
    using Org.BouncyCastle.Crypto.Engines;
    using Org.BouncyCastle.Crypto.Modes;
    using Org.BouncyCastle.Crypto.Paddings;
    using Org.BouncyCastle.Crypto.Parameters;

    public static class Aes128CbcCipher
    {
        /// <summary>
        /// A new instance per call is needed because an initialized BouncyCastle cipher carries CBC
        /// chaining state from one use to the next.
        /// </summary>
        static PaddedBufferedBlockCipher GetCipher()
        {
            return new PaddedBufferedBlockCipher(new CbcBlockCipher(new AesEngine()));
        }

        public static byte[] Encrypt(byte[] key, byte[] iv, byte[] data)
        {
            var cipher = GetCipher();
            var keyParams = new KeyParameter(key);
            var encKeyWithIv = new ParametersWithIV(keyParams, iv);
            cipher.Init(true, encKeyWithIv);
            return cipher.DoFinal(data);
        }

        /// <summary>
        /// DoFinal checks and strips the padding, so a wrong key, wrong IV or corrupted data
        /// usually raises InvalidCipherTextException instead of returning bytes.
        /// </summary>
        public static byte[] Decrypt(byte[] key, byte[] iv, byte[] data)
        {
            var cipher = GetCipher();
            var keyParams = new KeyParameter(key);
            var encKeyWithIv = new ParametersWithIV(keyParams, iv);
            cipher.Init(false, encKeyWithIv);
            return cipher.DoFinal(data);
        }

        public static byte[] GetMac(byte[] key, byte[] data)
        {
            return HmacSha256.Encode128(key, data);
        }
    }
}
