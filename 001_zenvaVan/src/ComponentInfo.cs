/*
 * Licence state of the program. The level decides what the forms lock (Trial stops imports after
 * the record limit and switches printing/exports off; Basic switches Excel export off, ...). No
 * licence is read or entered anywhere in the code, so the level stays Trial, the first value, and
 * the record limit stays 0. No key or code unlocks it.
 */
public static class ComponentInfo
{
    public enum LicenseLevel { Trial, Basic, Freelance, terminal, jam, STOCK_RECEIVAL, DBConetion29, XtraTemplate2 }

    public static LicenseLevel krl = LicenseLevel.Trial;
    public static LicenseLevel CurrentLevel { get { return krl; } set { krl = value; } }
    public static LicenseLevel Level { get { return krl; } set { krl = value; } }

    /// <summary>Product code of the licence (the forms test for 55 and 856).</summary>
    public static int krn;
    public static int ProductCode { get { return krn; } set { krn = value; } }

    /// <summary>Rows a Trial licence may import.</summary>
    public static int MaxRecords;
    public static int RecordLimit { get { return MaxRecords; } set { MaxRecords = value; } }
}
