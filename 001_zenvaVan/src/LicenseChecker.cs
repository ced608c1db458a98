/// <summary>
/// Re-checks the licence after an import or posting, given the connection it ran on. The code
/// names no licence record, file or server to check against, so the check can find no licence and
/// puts the level back to Trial; it never reports a licence.
/// </summary>
internal sealed class LicenseChecker
{
    public LicenseChecker(string connectionString)
    {
    }

    public void Check()
    {
        ComponentInfo.krl = ComponentInfo.LicenseLevel.Trial;
    }

    public void puy() { Check(); }
}
