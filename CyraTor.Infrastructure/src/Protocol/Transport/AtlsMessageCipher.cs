/*
 * Turns payload bytes into an SECEncryptedMessage and decodes such a message back into bytes.
 */
namespace CyraTor.Protocol.Transport
{
    using CyraTor.Protocol.Application;
    using CommonServiceLocator;

    public interface AtlsMessageCipher
    {
        SECEncryptedMessage Encode(byte[] payload);
        byte[] Decode(SECEncryptedMessage message);
    }
}
