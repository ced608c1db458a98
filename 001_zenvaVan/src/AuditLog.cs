/*
 * Audit trail of the allocation form: Write (and clg) keeps a line per priced item or quantity
 * change, Flush appends the kept lines, stamped with the time and the user and source given to
 * Configure, to audit.log in the program folder. Reset drops unflushed lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

internal static class AuditLog
{
    private static readonly List<string> lines = new List<string>();
    private static string user = string.Empty;
    private static string source = string.Empty;

    public static void Configure(string auditUser, string auditSource)
    {
        user = auditUser;
        source = auditSource;
    }

    public static void Reset()
    {
        lines.Clear();
    }

    public static void Write(string name, string value)
    {
        lines.Add(string.Join("\t", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), user, source, name, value));
    }

    public static void clg(string name, string value) { Write(name, value); }

    public static void Flush()
    {
        if (lines.Count == 0)
            return;
        File.AppendAllLines(Path.Combine(Application.StartupPath, "audit.log"), lines);
        lines.Clear();
    }
}
