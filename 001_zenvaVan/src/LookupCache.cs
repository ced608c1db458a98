/*
 * Holds forty-three numbered string-to-int tables plus one further table as static fields, so
 * every caller in the process shares the same instances. No field is given a value here, so each
 * stays null until other code assigns it, and a lookup before that throws NullReferenceException.
 * The fields are mutable and have no locking, so code that fills or changes them from several
 * threads must synchronize outside this class.
 */
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// The class is sealed but only has static members, so all access goes through the type name.
/// </summary>
internal sealed class LookupCache
{
    // Fields
    internal static Dictionary<string, int> CodeTable01;
    /// <summary>
    /// The table names carry only a sequence number, and nothing here ties a number to a meaning,
    /// so check the code that fills a table before reading from it.
    /// </summary>
    internal static Dictionary<string, int> CodeTable02;
    internal static Dictionary<string, int> CodeTable03;
    internal static Dictionary<string, int> CodeTable04;
    internal static Dictionary<string, int> CodeTable05;
    internal static Dictionary<string, int> CodeTable06;
    internal static Dictionary<string, int> CodeTable07;
    internal static Dictionary<string, int> CodeTable08;
    internal static Dictionary<string, int> CodeTable09;
    internal static Dictionary<string, int> CodeTable10;
    internal static Dictionary<string, int> CodeTable11;
    internal static Dictionary<string, int> CodeTable12;
    internal static Dictionary<string, int> CodeTable13;
    internal static Dictionary<string, int> CodeTable14;
    internal static Dictionary<string, int> CodeTable15;
    internal static Dictionary<string, int> CodeTable16;
    internal static Dictionary<string, int> CodeTable17;
    internal static Dictionary<string, int> CodeTable18;
    internal static Dictionary<string, int> CodeTable19;
    internal static Dictionary<string, int> CodeTable20;
    internal static Dictionary<string, int> CodeTable21;
    internal static Dictionary<string, int> CodeTable22;
    internal static Dictionary<string, int> CodeTable23;
    internal static Dictionary<string, int> CodeTable24;
    internal static Dictionary<string, int> CodeTable25;
    internal static Dictionary<string, int> CodeTable26;
    internal static Dictionary<string, int> CodeTable27;
    internal static Dictionary<string, int> CodeTable28;
    internal static Dictionary<string, int> CodeTable29;
    internal static Dictionary<string, int> CodeTable30;
    internal static Dictionary<string, int> CodeTable31;
    internal static Dictionary<string, int> CodeTable32;
    internal static Dictionary<string, int> CodeTable33;
    internal static Dictionary<string, int> CodeTable34;
    internal static Dictionary<string, int> CodeTable35;
    internal static Dictionary<string, int> CodeTable36;
    internal static Dictionary<string, int> CodeTable37;
    internal static Dictionary<string, int> CodeTable38;
    internal static Dictionary<string, int> CodeTable39;
    internal static Dictionary<string, int> CodeTable40;
    internal static Dictionary<string, int> CodeTable41;
    internal static Dictionary<string, int> CodeTable42;
    /// <summary>
    /// Indexing any of these tables with an absent key throws KeyNotFoundException, and TryGetValue
    /// avoids that for keys that may be missing.
    /// </summary>
    internal static Dictionary<string, int> CodeTable43;
    /// <summary>Setting name to case number, built by SettingsLoader on first use.</summary>
    internal static Dictionary<string, int> umx;
}
