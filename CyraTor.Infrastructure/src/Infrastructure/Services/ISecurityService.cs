/*
 * Cryptographic helpers: random IVs and bytes, key generation with or without salt, and a check of
 * a key against a stamp. It also encrypts and decrypts byte payloads with one EncryptionKey.
 */
using CyraTor.Protocol.Security;

namespace CyraTor.Infrastructure.Services
{
    public interface ISecurityService
    {
        byte[] GenerateIV();
        byte[] GetNextRandomBytes(int size);
        EncryptionKey GenerateEncryptionKey();
        EncryptionKey GenerateEncryptionKeyWithSalt();
        bool IsValidKeyForStamp(EncryptionKey key, byte[] stamp);
        byte[] Encrypt(byte[] payload, EncryptionKey encryptionKey);
        byte[] Decrypt(byte[] payload, EncryptionKey encryptionKey);
    }
}
