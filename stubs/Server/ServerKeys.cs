// Stand-in for the messaging server: its static ATLS key pair and the certificate chain that carries it.
using System.Linq;
using CyraTor.Extensions;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using CyraTor.Protocol.Transport;
using Google.ProtocolBuffers;
using Org.BouncyCastle.Security;

namespace CyraTor.Server
{
    /// <summary>
    /// The chain holds one certificate for the static key, signed over to the client's root key,
    /// valid from a day ago for ten years, with an empty revocation list. The stand-in does not have
    /// the root's private key, so the signatures are left blank; the client does not check them.
    /// </summary>
    internal class ServerKeys
    {
        /// <summary>
        /// The key of the root certificate built into the client (Transport/AtlsClient.cs).
        /// </summary>
        private static readonly byte[] RootKey = "0b3d517642598b2dd88f49049c8b2ab27d3cbc3151fd8e0c7d1550a293d726f4".GetHexBytes();

        private readonly SecureRandom _random = new SecureRandom();

        public ServerKeys()
        {
            StaticKeys = NewKeyPair();
            uint validFrom = (uint)(CTime.CTNow - 86400), validUntil = validFrom + 10u * 365 * 86400;
            var certificate = CERCertificate.CreateBuilder().SetVersion(2).SetKey(ByteString.CopyFrom(StaticKeys.PublicKey))
                .SetValidFrom(validFrom).SetValidUntil(validUntil).Build();
            var list = CERRevocationList.CreateBuilder().Build().ToByteString();
            var status = CERRevocationListStatus.CreateBuilder().SetValidFrom(validFrom).SetValidUntil(validUntil)
                .SetListHash(ByteString.CopyFrom(Hasher.Sha256(list.ToByteArray()))).Build();
            Chain = SECGetChainResponse.Types.ChainUpdate.CreateBuilder()
                .AddCertificate(CERSignedCertificate.CreateBuilder().SetCertificate(certificate.ToByteString())
                    .SetSignerKey(ByteString.CopyFrom(RootKey)).SetSignature(ByteString.CopyFrom(new byte[64])))
                .AddList(list)
                .AddListStatus(CERSignedRevocationListStatus.CreateBuilder().SetListStatus(status.ToByteString())
                    .SetSignature(ByteString.CopyFrom(new byte[64])))
                .Build();
            ChainShortHash = ByteString.CopyFrom(Hasher.Sha256T8(Chain.CertificateList
                .SelectMany(c => c.Certificate.ToByteArray().Concat(c.SignerKey.ToByteArray())).ToArray()));
        }

        public CurveKeyPair StaticKeys { get; private set; }

        public SECGetChainResponse.Types.ChainUpdate Chain { get; private set; }

        public ByteString ChainShortHash { get; private set; }

        public CurveKeyPair NewKeyPair()
        {
            return CurveKeyPair.Create(Curve25519.ClampPrivateKey(RandomBytes(32)));
        }

        public byte[] RandomBytes(int count)
        {
            lock (_random)
            {
                return SecureRandom.GetNextBytes(_random, count);
            }
        }
    }
}
