/*
 * Creates cipher and hash algorithms from a kind enum, or wraps one supplied directly, for
 * CryptoContext to hold. Both CryptoContext constructors load the same default text, but only the
 * one given a config calls sas().
 */
using System.Security.Cryptography;

public sealed partial class CryptoContext
{
    private CryptoContext.CryptoConfig config;
    private bool primaryFlag;
    private bool secondaryFlag;
    private string text;
    private CryptoContext.HashDigest hash;
    private CryptoContext.SymmetricCipher cipher;
    private string defaultText = string.Empty;

    public CryptoContext()
    {
        defaultText = StringTable.goq(-1823356065);
    }

    public CryptoContext(CryptoContext.CryptoConfig config)
    {
        this.config = config;
        defaultText = StringTable.goq(-1823356065);
        sas();
    }

    public sealed class SymmetricCipher
    {
        /// <summary>
        /// Left null when the kind constructor gets a value with no case.
        /// </summary>
        private SymmetricAlgorithm algorithm;

        public SymmetricCipher(SymmetricAlgorithm algorithm)
        {
            this.algorithm = algorithm;
        }

        /// <summary>
        /// Only the Configurable and Generated kinds set mode, key and IV here; the four framework
        /// providers keep their defaults.
        /// </summary>
        public SymmetricCipher(SymmetricKind kind)
        {
            switch (kind)
            {
                case SymmetricKind.Des:
                    algorithm = new DESCryptoServiceProvider();
                    return;
                case SymmetricKind.RC2:
                    algorithm = new RC2CryptoServiceProvider();
                    return;
                case SymmetricKind.Rijndael:
                    algorithm = new RijndaelManaged();
                    return;
                case SymmetricKind.TripleDes:
                    algorithm = new TripleDESCryptoServiceProvider();
                    return;
                case SymmetricKind.Configurable:
                    algorithm = new ConfigurableSymmetric();
                    algorithm.Mode = CipherMode.CBC;
                    // KeySize comes before GenerateKey because setting KeySize on a
                    // SymmetricAlgorithm discards the current key, so the reverse order would
                    // throw the generated key away.
                    int maxKeySize = 0;
                    foreach (KeySizes sizes in algorithm.LegalKeySizes)
                    {
                        if (sizes.MaxSize > maxKeySize)
                        {
                            maxKeySize = sizes.MaxSize;
                        }
                    }
                    algorithm.KeySize = maxKeySize;
                    algorithm.GenerateKey();
                    algorithm.GenerateIV();
                    return;
                case SymmetricKind.Generated:
                    // Unlike Configurable, this kind generates its key at whatever size the class
                    // starts with.
                    algorithm = new GeneratedKeySymmetric();
                    algorithm.Mode = CipherMode.CBC;
                    algorithm.GenerateKey();
                    algorithm.GenerateIV();
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// A member added here without a switch case yields a cipher whose algorithm stays null.
        /// </summary>
        public enum SymmetricKind
        {
            Des = 0,
            RC2 = 1,
            Rijndael = 2,
            TripleDes = 3,
            Configurable = 4,
            Generated = 5
        }
    }

    public sealed class HashDigest
    {
        private HashAlgorithm algorithm;

        public HashDigest(HashAlgorithm algorithm)
        {
            this.algorithm = algorithm;
        }

        /// <summary>
        /// SHA1 and MD5 use the CryptoServiceProvider wrappers; the SHA-2 kinds use the managed
        /// classes.
        /// </summary>
        public HashDigest(HashKind kind)
        {
            switch (kind)
            {
                case HashKind.Sha1:
                    algorithm = new SHA1CryptoServiceProvider();
                    return;
                case HashKind.Sha256:
                    algorithm = new SHA256Managed();
                    return;
                case HashKind.Sha384:
                    algorithm = new SHA384Managed();
                    return;
                case HashKind.Sha512:
                    algorithm = new SHA512Managed();
                    return;
                case HashKind.Md5:
                    algorithm = new MD5CryptoServiceProvider();
                    return;
                // An unmatched kind returns with the algorithm still null, as in SymmetricCipher.
                default:
                    return;
            }
        }

        public enum HashKind
        {
            Sha1 = 0,
            Sha256 = 1,
            Sha384 = 2,
            Sha512 = 3,
            Md5 = 4
        }
    }
}
