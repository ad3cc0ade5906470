namespace CyraTor.Protocol.Security
{
    using System;
    using System.Linq;
    using System.Text;
    using Org.BouncyCastle.Utilities;

    /// <summary>
    /// A chat key that people type: 26 random symbols and 2 check symbols from a 32-symbol alphabet,
    /// written in groups of four (34 characters). The AES-128 key and the HMAC key are derived from
    /// the symbols; a key made from a salt (avatars) derives them from the salt. A new key (isNew)
    /// gets its check symbols appended; a typed or stored one must already carry them to be valid.
    /// </summary>
    public class EncryptionKey
    {
        private const string Alphabet = "ABCDEFGHJKLMNPQRTUVWXY1234567890";
        private const int SymbolCount = 26;
        private const int KeyLength = 16;

        private readonly string _symbols = string.Empty;

        public EncryptionKey(string key)
            : this(key, false)
        {
        }

        public EncryptionKey(string key, bool isNew)
        {
            var symbols = new string((key ?? string.Empty).ToUpperInvariant().Where(c => c != '-' && !char.IsWhiteSpace(c)).ToArray());
            if (isNew && symbols.Length == SymbolCount)
            {
                symbols += GetCheckSymbols(symbols);
            }
            _symbols = symbols;
            IsValid = symbols.Length == SymbolCount + 2
                && symbols.All(c => Alphabet.IndexOf(c) >= 0)
                && symbols.Substring(SymbolCount) == GetCheckSymbols(symbols.Substring(0, SymbolCount));
            if (IsValid)
            {
                Derive(Encoding.ASCII.GetBytes(symbols));
            }
        }

        public EncryptionKey(byte[] salt)
        {
            Salt = salt;
            IsValid = true;
            Derive(salt);
        }

        public byte[] Key { get; private set; }

        public byte[] HmacKey { get; private set; }

        public byte[] Salt { get; private set; }

        public byte[] Stamp { get; set; }

        public DateTime CTime { get; set; }

        public bool IsValid { get; private set; }

        public bool HasKey
        {
            get { return _symbols.Length > 0; }
        }

        public override string ToString()
        {
            var groups = Enumerable.Range(0, (_symbols.Length + 3) / 4)
                .Select(i => _symbols.Substring(i * 4, Math.Min(4, _symbols.Length - i * 4)));
            return string.Join("-", groups);
        }

        private static string GetCheckSymbols(string symbols)
        {
            int sum = 0, weighted = 0;
            for (int i = 0; i < symbols.Length; i++)
            {
                var index = Alphabet.IndexOf(symbols[i]);
                sum += index;
                weighted += (i + 1) * index;
            }
            return new string(new[] { Alphabet[sum % Alphabet.Length], Alphabet[weighted % Alphabet.Length] });
        }

        private void Derive(byte[] material)
        {
            var pseudoRandomKey = HmacSha256.KdfExtract(new byte[32], material);
            var keys = HmacSha256.KdfExpand(pseudoRandomKey, new byte[0], 3 * KeyLength);
            Key = Arrays.CopyOfRange(keys, 0, KeyLength);
            HmacKey = Arrays.CopyOfRange(keys, KeyLength, 3 * KeyLength);
        }
    }
}
