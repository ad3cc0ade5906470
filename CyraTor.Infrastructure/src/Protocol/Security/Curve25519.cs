namespace CyraTor.Protocol.Security
{
    using Org.BouncyCastle.Math.EC.Rfc7748;

    /// <summary>
    /// X25519 key agreement (RFC 7748) on BouncyCastle: private keys are 32 clamped bytes, public
    /// keys and shared secrets 32 bytes.
    /// </summary>
    public static class Curve25519
    {
        public static byte[] ClampPrivateKey(byte[] rawKey)
        {
            var key = (byte[])rawKey.Clone();
            key[0] &= 248;
            key[31] &= 127;
            key[31] |= 64;
            return key;
        }

        public static byte[] GetPublicKey(byte[] privateKey)
        {
            var publicKey = new byte[X25519.PointSize];
            X25519.ScalarMultBase(privateKey, 0, publicKey, 0);
            return publicKey;
        }

        public static byte[] GetSharedSecret(byte[] privateKey, byte[] peerPublicKey)
        {
            var sharedSecret = new byte[X25519.PointSize];
            X25519.ScalarMult(privateKey, 0, peerPublicKey, 0, sharedSecret, 0);
            return sharedSecret;
        }
    }
}
