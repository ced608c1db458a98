/*
 * STAND-IN for the outside report engine that ReportPrinter and ReportExporter drive (a
 * Crystal-style engine: connection, report file, selection formula, formulas, parameters, summary
 * fields, export and print). No such engine is served by a registry here and a renderer is not
 * rebuilt. This stand-in keeps what it is given so the calling code runs to the end: connecting
 * always works, loading a report file that does not exist sets an error, summaries read 0, and
 * Print/Export render nothing. Obfuscated names: prt/pru/zlw/zlx are the same calls as the plain ones.
 */
using System.Collections.Generic;

internal static class ReportEngine
{
    private static int lastError;
    private static string reportFile;
    private static string dataSource;
    private static string selectionFormula;
    private static readonly Dictionary<string, object> formulas = new Dictionary<string, object>();
    private static readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

    public static void Connect(string server, string user, string password, string database, int port) { lastError = 0; }
    public static int LastError() { return lastError; }

    public static void LoadReport(string fileName)
    {
        reportFile = fileName;
        formulas.Clear();
        parameters.Clear();
        lastError = System.IO.File.Exists(fileName) ? 0 : 1;
    }

    public static void SetDataSource(string name) { dataSource = name; }
    public static void SetSelectionFormula(string formula) { selectionFormula = formula; }
    public static void SetFormula(string name, object value) { formulas[name] = value; }
    public static void SetParameter(string name, object value) { parameters[name] = value; }
    public static void SetOption(string name, bool value) { parameters[name] = value; }

    public static void SetDateParameter(string name, int year, int month, int day, int hour, int minute, int second)
    {
        parameters[name] = new System.DateTime(year, month, day, hour, minute, second);
    }

    public static double GetSummary(string field) { return 0.0; }
    public static void ExportReport(string destination, string format, bool prompt) { }
    public static void Print(bool prompt) { }
    public static void CloseReport() { reportFile = null; }
    public static void Release() { formulas.Clear(); parameters.Clear(); }

    public static void prt(string server, string user, string password, string database, int port) { Connect(server, user, password, database, port); }
    public static int prt() { return LastError(); }
    public static void prt(string fileName) { LoadReport(fileName); }
    public static void prt(string name, object value) { SetParameter(name, value); }
    public static void prt(string destination, string format, bool prompt) { ExportReport(destination, format, prompt); }
    public static void prt(bool prompt) { Print(prompt); }
    public static void pru(string formula) { SetSelectionFormula(formula); }
    public static void pru(string name, object value) { SetFormula(name, value); }
    public static void pru() { CloseReport(); }
    public static void zlx(string name) { SetDataSource(name); }
    public static void zlw() { Release(); }
}
