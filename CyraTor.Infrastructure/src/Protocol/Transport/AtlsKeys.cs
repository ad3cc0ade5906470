/*
 * Derives four 16-byte session keys from a Curve25519 shared secret. An HMAC-SHA256 extract step
 * with a fixed salt yields a pseudorandom key, and an expand step stretches it to 64 bytes.
 * Consecutive slices of that output become the client and server encryption and MAC keys.
 */
using System.Text;
using CyraTor.Protocol.Security;
using Org.BouncyCastle.Utilities;

namespace CyraTor.Protocol.Transport
{
    public class AtlsKeys
    {
        private const int KEY_LEN = 16;

        private const string EXTRACTION_SALT = @"com.cyrator.atls.extractionSalt";
        private const string EXPANSION_SALT = @"com.cyrator.atls.expansionSalt";


        public byte[] ClientEncryption { get; private set; }

        public byte[] ClientHmac { get; private set; }

        public byte[] ServerEncryption { get; private set; }

        public byte[] ServerHmac { get; private set; }


        public AtlsKeys(byte[] clientEncryption,
                        byte[] clientHmac,
                        byte[] serverEncryption,
                        byte[] serverHmac)
        {
            ClientEncryption = clientEncryption;
            ClientHmac = clientHmac;
            ServerEncryption = serverEncryption;
            ServerHmac = serverHmac;
        }


        public static AtlsKeys create(byte[] sharedSecret)
        {
            byte[] extractionSalt = Encoding.UTF8.GetBytes(EXTRACTION_SALT);
            byte[] expansionSalt = Encoding.UTF8.GetBytes(EXPANSION_SALT);
            byte[] prk = HmacSha256.KdfExtract(extractionSalt, sharedSecret);
            // Requests exactly 4 * 16 = 64 bytes, so the four slices below use up the output.
            byte[] okm = HmacSha256.KdfExpand(prk, expansionSalt, 4 * KEY_LEN);


            // i advances by 16 inside each call, so the slices are bytes 0–15, 16–31, 32–47 and
            // 48–63 in this fixed order, which both ends must share.
            int i = 0;
            var clientEncryption = Arrays.CopyOfRange(okm, i, i += KEY_LEN);
            var clientHmac = Arrays.CopyOfRange(okm, i, i += KEY_LEN);
            var serverEncryption = Arrays.CopyOfRange(okm, i, i += KEY_LEN);
            var serverHmac = Arrays.CopyOfRange(okm, i, i += KEY_LEN);

            return new AtlsKeys(clientEncryption, clientHmac, serverEncryption, serverHmac);
        }
    }
}
