/*
 * The Generated kind of CryptoContext.SymmetricCipher: a SymmetricAlgorithm that generates its key at
 * the size it starts with. The work is done by the framework's AES, handed on as in
 * ConfigurableSymmetric.
 */
using System.Security.Cryptography;

internal sealed class GeneratedKeySymmetric : ConfigurableSymmetric
{
    public GeneratedKeySymmetric() : base(Aes.Create())
    {
    }
}
