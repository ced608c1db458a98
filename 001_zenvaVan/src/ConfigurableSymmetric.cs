/*
 * The Configurable kind of CryptoContext.SymmetricCipher: a SymmetricAlgorithm whose key size the
 * caller sets (the cipher sets the largest legal size before GenerateKey). The work is done by the
 * framework's RC2; mode, padding, key and IV are handed on to it.
 */
using System.Security.Cryptography;

internal class ConfigurableSymmetric : SymmetricAlgorithm
{
    private readonly SymmetricAlgorithm inner;

    public ConfigurableSymmetric() : this(RC2.Create())
    {
    }

    protected ConfigurableSymmetric(SymmetricAlgorithm inner)
    {
        this.inner = inner;
        LegalKeySizesValue = inner.LegalKeySizes;
        LegalBlockSizesValue = inner.LegalBlockSizes;
        BlockSizeValue = inner.BlockSize;
        FeedbackSizeValue = inner.FeedbackSize;
        KeySizeValue = inner.KeySize;
    }

    public override void GenerateKey()
    {
        inner.KeySize = KeySizeValue;
        inner.GenerateKey();
        KeyValue = inner.Key;
    }

    public override void GenerateIV()
    {
        inner.GenerateIV();
        IVValue = inner.IV;
    }

    public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
    {
        Prepare(rgbKey);
        return inner.CreateEncryptor(rgbKey, rgbIV);
    }

    public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
    {
        Prepare(rgbKey);
        return inner.CreateDecryptor(rgbKey, rgbIV);
    }

    private void Prepare(byte[] rgbKey)
    {
        inner.KeySize = rgbKey.Length * 8;
        inner.Mode = Mode;
        inner.Padding = Padding;
    }
}
