/*
 * Pairs a Curve25519 private key with the public key computed from it. It derives a shared secret
 * from a peer's public key, which the peer obtains identically from its own private key.
 */
using CyraTor.Protocol.Security;

namespace CyraTor.Protocol.Transport
{
    public class CurveKeyPair
    {
        private byte[] PrivateKey { get; set; }

        public byte[] PublicKey { get; private set; }


        public static CurveKeyPair Create(byte[] privateKey)
        {
            return new CurveKeyPair(privateKey, Curve25519.GetPublicKey(privateKey));
        }

        private CurveKeyPair(byte[] privateKey, byte[] publicKey)
        {
            PrivateKey = privateKey;
            PublicKey = publicKey;
        }

        public byte[] SharedSecret(byte[] peerPublicKey)
        {
            return Curve25519.GetSharedSecret(PrivateKey, peerPublicKey);
        }
    }
}
