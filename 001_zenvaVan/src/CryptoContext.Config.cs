/*
 * The rest of CryptoContext: the config type its second constructor takes and sas(), which that
 * constructor calls. Nothing in the program builds a CryptoConfig or shows what sas() reads from it
 * (RegistryProfile uses the parameterless constructor), so sas() throws NotSupportedException.
 */
using System;

public sealed partial class CryptoContext
{
    public sealed class CryptoConfig
    {
    }

    private void sas()
    {
        throw new NotSupportedException("CryptoContext.sas: what it takes from a CryptoConfig is not in the program's files");
    }
}
