/*
 * The PBKDF1 key derivation FallbackDeriveBytes falls back to when Rfc2898DeriveBytes (PBKDF2)
 * fails: the framework's PasswordDeriveBytes with SHA-1 and the given salt and iteration count.
 */
using System.Security.Cryptography;

internal sealed class Pbkdf1DeriveBytes : PasswordDeriveBytes
{
    public Pbkdf1DeriveBytes(byte[] password, byte[] salt, int iterations) : base(password, salt, "SHA1", iterations)
    {
    }
}
