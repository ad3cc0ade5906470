namespace CyraTor.Protocol.Transport
{
    using CyraTor.Protocol.Application;
    using Microsoft.Practices.ServiceLocation;

    /// <summary>
    /// Encode and Decode are inverse operations between raw bytes and SECEncryptedMessage.
    /// </summary>
    public interface AtlsMessageCipher
    {
        SECEncryptedMessage Encode(byte[] payload);
        byte[] Decode(SECEncryptedMessage message);
    }
}
