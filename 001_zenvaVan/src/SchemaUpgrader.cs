/*
 * Upgrades a database schema one version at a time, from the number stored in the database up to
 * 59. UpgradeSchema reads that number through GetSchemaVersion, then calls the UpgradeToVersionN
 * methods in array order, reading the number back after each one to decide whether to go on. Each
 * step gets its command text in one of three ways: straight from StringLookup.alk, from a file
 * produced by FileTransformer.jlc, or by joining fragments over a list of table names. It passes
 * the text to the shared DataAccess object and runs it with voi. A step records its number through
 * SetSchemaVersion only when its last run, or in UpgradeToVersion23 every run, does not throw. A
 * step that fails or returns early leaves the stored number unchanged, which ends the chain, so
 * the next call to UpgradeSchema starts again at that same step.
 */
#region Using Directives
using System;
using System.IO;
using System.Windows.Forms;

#endregion

/// <summary>
/// One DataAccess object serves the whole instance, so GetSchemaVersion, SetSchemaVersion and every
/// step share it, and each step's uf call is followed by its own voi before the next step loads
/// anything.
/// </summary>
internal sealed class SchemaUpgrader
{
    /// <summary>
    /// Read only in the constructor, to build oDataAccess; no other member of the class uses it
    /// afterwards.
    /// </summary>
    private ConnectionSettings2 oConnectionSettings;
    /// <summary>
    /// Shared by all methods here; every command is loaded with uf and then run with voi, so a step
    /// must keep that order for its own text to be the one that runs.
    /// </summary>
    private DataAccess oDataAccess;

    /// <summary>
    /// Builds the DataAccess object once from the given settings; the argument is passed on as is,
    /// so a null here reaches DataAccess unchanged.
    /// </summary>
    public SchemaUpgrader(ConnectionSettings2 oConnect)
    {
        oConnectionSettings = oConnect;
        oDataAccess = new DataAccess(oConnectionSettings);
    }

    /// <summary>
    /// Returns the stored schema version, or -1 when it cannot be read or does not parse as a whole
    /// number. UpgradeSchema calls it once before the steps and again after each step to see
    /// whether that step wrote its number.
    /// </summary>
    public int GetSchemaVersion()
    {

        int iVersion;
        string sVersion;
        string sDescription;

        // Starts at -1 so the early return below reports an unreadable version with the same value
        // as a failed parse.
        iVersion = -1;
        // Stays empty until a row is read, which is what lets TryParse turn the no-row case into
        // -1.
        sVersion = string.Empty;

        //1) GET CURRENT VERSION
        oDataAccess.uf(StringLookup.alk(-374564960));
        // Filled by the uf overload that takes a ref DataTable; if that call does not assign it,
        // it keeps this null.
        System.Data.DataTable dtLibVersion = null;
        // Only a result of 0 or less lets the rows be read; any positive count ends the method at
        // once with -1 and leaves dtLibVersion unread.
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374564883), ref dtLibVersion);
        if (iItemsCount > 0)
            return iVersion;

        // Each row overwrites both values, so with several rows the last one decides the version;
        // sDescription is read but never returned.
        foreach (System.Data.DataRow rItem in dtLibVersion.Rows)
        {
            // The cell is turned into a string by ValueConverter.wmh before parsing; a cell giving
            // "57", for example, parses to 57 and is returned as is.
            sVersion = ValueConverter.wmh(rItem[StringLookup.alk(-374544123)]);
            sDescription = ValueConverter.wmh(rItem[StringLookup.alk(-374564865)]);
        }

        // If no row was read, sVersion is still empty, the parse fails and -1 is returned.
        // A non-numeric stored value returns -1 the same way.
        if (!int.TryParse(sVersion, out iVersion))
            return -1;

        // Any parsed value is returned unchecked, including 0 or negatives, and UpgradeSchema's
        // range guard decides what to do with it.
        return iVersion;

    }

    /// <summary>
    /// Applies every upgrade step newer than the current schema version
    /// </summary>
    public void UpgradeSchema()
    {
        // Starts at -1 so a failed read falls through to the range guard below. A -1, any value
        // below 2, and any value of 59 or more all make the method return before any step runs,
        // since the start index iVersion - 2 would be negative or past the last entry.
        int iVersion = -1;
        //1) GET VERSION NUMBER
        iVersion = GetSchemaVersion();

        // Index i holds the step to version i + 3, so the 57 entries cover versions 3 to 59. The
        // order must match the version numbers, because the loop expects iStep + 3 after each
        // call. A new step goes at the end of this list, and the guard's upper bound of 58 must
        // rise with it, or a database at 59 would never reach the new step.
        Action[] aUpgradeSteps = new Action[]
        {
            UpgradeToVersion3,
            UpgradeToVersion4,
            UpgradeToVersion5,
            UpgradeToVersion6,
            UpgradeToVersion7,
            UpgradeToVersion8,
            UpgradeToVersion9,
            UpgradeToVersion10,
            UpgradeToVersion11,
            UpgradeToVersion12,
            UpgradeToVersion13,
            UpgradeToVersion14,
            UpgradeToVersion15,
            UpgradeToVersion16,
            UpgradeToVersion17,
            UpgradeToVersion18,
            UpgradeToVersion19,
            UpgradeToVersion20,
            UpgradeToVersion21,
            UpgradeToVersion22,
            UpgradeToVersion23,
            UpgradeToVersion24,
            UpgradeToVersion25,
            UpgradeToVersion26,
            UpgradeToVersion27,
            UpgradeToVersion28,
            UpgradeToVersion29,
            UpgradeToVersion30,
            UpgradeToVersion31,
            UpgradeToVersion32,
            UpgradeToVersion33,
            UpgradeToVersion34,
            UpgradeToVersion35,
            UpgradeToVersion36,
            UpgradeToVersion37,
            UpgradeToVersion38,
            UpgradeToVersion39,
            UpgradeToVersion40,
            UpgradeToVersion41,
            UpgradeToVersion42,
            UpgradeToVersion43,
            UpgradeToVersion44,
            UpgradeToVersion45,
            UpgradeToVersion46,
            UpgradeToVersion47,
            UpgradeToVersion48,
            UpgradeToVersion49,
            UpgradeToVersion50,
            UpgradeToVersion51,
            UpgradeToVersion52,
            UpgradeToVersion53,
            UpgradeToVersion54,
            UpgradeToVersion55,
            UpgradeToVersion56,
            UpgradeToVersion57,
            UpgradeToVersion58,
            UpgradeToVersion59
        };

        //2) APPLY EVERY STEP AFTER THE CURRENT VERSION
        if (iVersion < 2 || iVersion > 58)
            return;

        // Version v starts at index v - 2, which holds the step for v + 1. For example, a stored
        // version 2 starts at index 0 (UpgradeToVersion3), and a stored 58 starts at index 56
        // (UpgradeToVersion59), the last entry. Every later step then runs in array order, stopping
        // at the first step that does not record its version.
        for (int iStep = iVersion - 2; iStep < aUpgradeSteps.Length; iStep++)
        {
            // Most failures inside a step are caught in the step itself, so success shows only
            // through the version it writes, which the read-back below checks.
            aUpgradeSteps[iStep]();
            // For a stored 40 the loop starts at index 38, runs UpgradeToVersion41 and goes on
            // only if the read-back is 41. A step that did not write its number, or a read that
            // returns -1, stops the loop with the later steps left for the next call.
            if (GetSchemaVersion() != iStep + 3)
                break;
        }
    }

    /// <summary>
    /// Single-command step: SetSchemaVersion(3) follows voi inside the try, so a throwing voi
    /// leaves 2 stored and UpgradeSchema stops before UpgradeToVersion4.
    /// </summary>
    private void UpgradeToVersion3()
    {
        // This uf call sits outside the try, as it does in the other steps; an exception from it
        // leaves this method and UpgradeSchema as well.
        oDataAccess.uf(StringLookup.alk(-374565083));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(3);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Same single-command pattern as UpgradeToVersion3, recording 4; a throw leaves 3 stored and
    /// the chain ends here.
    /// </summary>
    private void UpgradeToVersion4()
    {

        oDataAccess.uf(StringLookup.alk(-374564999));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(4);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Runs two commands in order. A failure of the first is caught and ignored, so the second
    /// still runs, and only the second's success records version 5.
    /// </summary>
    private void UpgradeToVersion5()
    {

        // Reused for each command text in turn and passed to uf; it is never opened as a path
        // here.
        string sFileToCopy = string.Empty;


        sFileToCopy = StringLookup.alk(-374565449);
        oDataAccess.uf(sFileToCopy);
        try
        {
            oDataAccess.voi();
        }
        catch (Exception) { }

        // The second command is loaded only after the first voi has finished or thrown, so the two
        // never share one load.
        sFileToCopy = StringLookup.alk(-374565559);
        oDataAccess.uf(sFileToCopy);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(5);
        }
        catch (Exception) { }




    }

    /// <summary>
    /// Takes its command from a file. FileTransformer.jlc is given a script path under the program
    /// folder, a target path under a user-level environment variable, and a name from
    /// StringLookup.alk. The target file's whole text is then run as one command, and version 6 is
    /// recorded if voi does not throw. Each later file-based step repeats this flow with its own
    /// source and target suffixes.
    /// </summary>
    private void UpgradeToVersion6()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        // Read at user scope only; if the variable is unset the result is null, and since a null
        // concatenates as an empty string, the target path becomes the suffix alone.
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        // Application.StartupPath is the folder of the running executable, so the source script
        // has to sit beside the program for this step to run.
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374565937);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374565928);
        // Every file-based step passes this same lookup as the name argument to jlc.
        sFileName = StringLookup.alk(-374566103);

        // With no source script, the step returns without recording version 6. UpgradeSchema then
        // stops before the later steps.
        if (!System.IO.File.Exists(sSourcePath))
            return;

        // Whatever jlc produces is checked only by the existence test below; its return value is
        // not used.
        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        // If jlc left no target file, the step returns without a version write, which stops the
        // chain just as a missing source does.
        if (!System.IO.File.Exists(sTargetPath))
            return;

        // The whole file is read into one string and handed to uf as a single command, whatever
        // its size.
        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        // The target file is removed once its text is in memory, before the command runs; a retry
        // still works, because a later call builds the target again from the source script.
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            // Reached only when voi returns, so a failed script leaves 5 stored.
            SetSchemaVersion(6);
        }
        catch (Exception) { }


    }

    /// <summary>
    /// Same file-based flow as UpgradeToVersion6; only the source and target suffixes differ, and
    /// the number written is 7.
    /// </summary>
    private void UpgradeToVersion7()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374566088);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374566143);
        sFileName = StringLookup.alk(-374566103);

        // A missing source returns without writing 7, so a database at 6 stays there and steps 8
        // onward wait.
        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(7);
        }
        catch (Exception) { }
    }


    /// <summary>
    /// Single-command step writing 8; a throw leaves 7 stored, the read-back sees 7 instead of 8,
    /// and the loop stops.
    /// </summary>
    private void UpgradeToVersion8()
    {

        oDataAccess.uf(StringLookup.alk(-374566126));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(8);
        }
        catch (Exception) { }

    }

    /// <summary>
    /// Builds one batch over a list of table names. After a first command, a query returns rows
    /// whose name column is read. Three particular names get one set of four fragments and every
    /// other table another set, each fragment placed after a shared prefix and the table name. The
    /// batch runs in a single voi, so a throw anywhere in it skips the version write.
    /// </summary>
    private void UpgradeToVersion9()
    {
        //create functions
        string sSQLAdd = string.Empty;
        string sTableName = string.Empty;
        // This first command, the table query and the name column key below are reused through the
        // same lookup keys by steps 17, 21, 32, 38, 40, 45, 46, 48 and 51.
        sSQLAdd = StringLookup.alk(-374566391);
        oDataAccess.uf(sSQLAdd);
        System.Data.DataTable dtTables = null;
        // As in GetSchemaVersion, a positive count ends the step with no version written; only
        // zero or less goes on to read the rows.
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374566302), ref dtTables);
        if (iItemsCount > 0)
            return;
        // Cleared so the batch holds only the per-table fragments and not the first command's
        // text.
        sSQLAdd = string.Empty;
        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sTableName = ValueConverter.wmh(rItem[StringLookup.alk(-374586762)]);
            // The three names share the second fragment with all other tables but get their own
            // first, third and fourth fragments.
            if (sTableName == StringLookup.alk(-374566286) || sTableName == StringLookup.alk(-374566306) || sTableName == StringLookup.alk(-374566320))
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374566453);
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374566614);
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374566649);
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374566558);
                // continue skips the general fragments, so each table receives exactly four
                // pieces; two ordinary tables and one special one give twelve in all.
                continue;
            }
            sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374566563);
            sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374566614);
            sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374566725);
            sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374566763);
        }
        // With no rows the batch stays an empty string, and whatever voi does with it decides
        // whether 9 is written.
        oDataAccess.uf(sSQLAdd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(9);
        }
        catch (Exception) { }
    }


    /// <summary>
    /// Same shape as the table steps, but the query returns groups: each group value is placed
    /// between a fixed prefix and suffix, and all the pieces run as one batch.
    /// </summary>
    private void UpgradeToVersion10()
    {

        string sSQLAdd = string.Empty;
        string sGroup = string.Empty;
        sSQLAdd = StringLookup.alk(-374566705);
        oDataAccess.uf(sSQLAdd);
        System.Data.DataTable dtTables = null;
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374566875), ref dtTables);
        // A positive count returns before any batch is built, leaving 9 stored.
        if (iItemsCount > 0)
            return;
        sSQLAdd = string.Empty;
        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sGroup = ValueConverter.wmh(rItem[StringLookup.alk(-374566859)]);
            // Values are inserted as read and in row order; three groups give three
            // prefix-value-suffix pieces in one string.
            sSQLAdd += StringLookup.alk(-374566908) + sGroup + StringLookup.alk(-374566935);
        }
        oDataAccess.uf(sSQLAdd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(10);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 11; a throw leaves 10 and ends the chain.
    /// </summary>
    private void UpgradeToVersion11()
    {

        oDataAccess.uf(StringLookup.alk(-374566915));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(11);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6, writing 12. If its source script is missing from the
    /// program folder, a database at 11 stays there and steps 13 onward wait.
    /// </summary>
    private void UpgradeToVersion12()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374567140);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374567067);
        sFileName = StringLookup.alk(-374566103);

        // Checked before jlc is called, so nothing is produced in the target folder when the
        // source is missing.
        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(12);
        }
        catch (Exception) { }


    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 13.
    /// </summary>
    private void UpgradeToVersion13()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374567050);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374567073);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(13);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 14.
    /// </summary>
    private void UpgradeToVersion14()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374567088);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374567240);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(14);
        }
        catch (Exception) { }
    }


    /// <summary>
    /// Three commands in order. The first two run with their failures ignored, and only the third's
    /// success records 15, so a stored 15 does not show that the first two succeeded.
    /// </summary>
    private void UpgradeToVersion15()
    {

        string sFileToCopy = string.Empty;
        sFileToCopy = StringLookup.alk(-374567288);
        oDataAccess.uf(sFileToCopy);
        try
        {
            oDataAccess.voi();
        }
        catch (Exception) { }


        sFileToCopy = StringLookup.alk(-374567202);
        oDataAccess.uf(sFileToCopy);
        try
        {
            oDataAccess.voi();
        }
        catch (Exception) { }

        sFileToCopy = StringLookup.alk(-374567363);
        oDataAccess.uf(sFileToCopy);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(15);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 16; a throw leaves 15 stored.
    /// </summary>
    private void UpgradeToVersion16()
    {

        oDataAccess.uf(StringLookup.alk(-374567656));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(16);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Uses the same first command, table query, name column and three special names as
    /// UpgradeToVersion9, but appends two fragments per table: special names get one pair and other
    /// tables another.
    /// </summary>
    private void UpgradeToVersion17()
    {
        string sSQLAdd = string.Empty;
        string sTableName = string.Empty;
        sSQLAdd = StringLookup.alk(-374566391);
        oDataAccess.uf(sSQLAdd);
        System.Data.DataTable dtTables = null;
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374566302), ref dtTables);
        if (iItemsCount > 0)
            return;
        sSQLAdd = string.Empty;
        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sTableName = ValueConverter.wmh(rItem[StringLookup.alk(-374586762)]);
            if (sTableName == StringLookup.alk(-374566286) || sTableName == StringLookup.alk(-374566306) || sTableName == StringLookup.alk(-374566320))
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374567767);
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374567806);
                continue;
            }
            sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374567685);
            sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374567725);
        }
        // All fragments run in one voi call; a throw leaves 16 stored and the loop stops.
        oDataAccess.uf(sSQLAdd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(17);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6, writing 18; both existence checks must pass before any
    /// command is loaded.
    /// </summary>
    private void UpgradeToVersion18()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374567925);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374567917);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(18);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 19; a throw leaves 18 stored.
    /// </summary>
    private void UpgradeToVersion19()
    {

        oDataAccess.uf(StringLookup.alk(-374567837));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(19);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 20.
    /// </summary>
    private void UpgradeToVersion20()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374567974);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374568158);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(20);
        }
        catch (Exception) { }


    }

    /// <summary>
    /// Same table list as UpgradeToVersion9. Each table gets one fragment appended twice, with the
    /// three special names using one fragment and every other table another, so two ordinary tables
    /// give four pieces.
    /// </summary>
    private void UpgradeToVersion21()
    {

        string sSQLAdd = string.Empty;
        string sTableName = string.Empty;
        sSQLAdd = StringLookup.alk(-374566391);
        oDataAccess.uf(sSQLAdd);
        System.Data.DataTable dtTables = null;
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374566302), ref dtTables);
        if (iItemsCount > 0)
            return;
        // Cleared so the first command's text is not part of the batch.
        sSQLAdd = string.Empty;




        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sTableName = ValueConverter.wmh(rItem[StringLookup.alk(-374586762)]);
            if (sTableName == StringLookup.alk(-374566286) || sTableName == StringLookup.alk(-374566306) || sTableName == StringLookup.alk(-374566320))
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374568142);
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374568142);
                continue;
            }
            sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374568173);
            sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374568173);
        }

        // The whole batch is loaded once, and a single voi below decides whether 21 is written.
        oDataAccess.uf(sSQLAdd);

        try
        {
            oDataAccess.voi();
            SetSchemaVersion(21);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 22.
    /// </summary>
    private void UpgradeToVersion22()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374568077);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374568101);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(22);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Failures increase iErrors without ending the step, and version 23 is recorded at the end
    /// only when iErrors is still 0. The two early returns also skip the version write.
    /// </summary>
    private void UpgradeToVersion23()
    {
        // Counts caught failures across all parts of the step; any count above zero blocks the
        // version write at the end.
        int iErrors = 0;
        string sSQL = string.Empty;
        string sTableName;
        System.Data.DataTable dtTables;
        int iItemsCount;

        // The five values and six names are looked up once and reused below. sValue2, sValue4 and
        // sValue5 use the same lookup keys as the three values in UpgradeToVersion27.
        string sValue1 = StringLookup.alk(-374568277);
        string sValue2 = StringLookup.alk(-374568258);
        string sValue3 = StringLookup.alk(-374568271);
        string sValue4 = StringLookup.alk(-374568316);
        string sValue5 = StringLookup.alk(-374568297);
        string sName1 = StringLookup.alk(-374575903);
        string sName2 = StringLookup.alk(-374575040);
        string sName3 = StringLookup.alk(-374575887);
        string sName4 = StringLookup.alk(-374575404);
        string sName5 = StringLookup.alk(-374575935);
        string sName6 = StringLookup.alk(-374575920);

        sSQL = StringLookup.alk(-374568214);
        oDataAccess.uf(sSQL);
        // This uf overload takes a key and an object value. Three are given after the command and
        // before voi, and the third is AppSettings.buq.
        oDataAccess.uf(StringLookup.alk(-374568453), (object)sValue1);
        oDataAccess.uf(StringLookup.alk(-374568498), (object)sValue2);
        oDataAccess.uf(StringLookup.alk(-374568511), (object)AppSettings.buq);
        try
        {
            oDataAccess.voi();
        }
        catch (Exception) { iErrors++; }

        // The second part first runs a query, and its row count picks which of two commands
        // follows.
        sSQL = StringLookup.alk(-374568489);
        oDataAccess.uf(sSQL);
        dtTables = null;
        iItemsCount = oDataAccess.uf(StringLookup.alk(-374568684), ref dtTables);
        if (iItemsCount > 0)
            return;

        // With at least one row, the first command runs with a fixed looked-up first value; with
        // none, the second command uses sValue3. Both pass sValue4 and AppSettings.buq as the
        // other two values.
        if (dtTables.Rows.Count > 0)
        {
            sSQL = StringLookup.alk(-374568605);
            oDataAccess.uf(sSQL);
            oDataAccess.uf(StringLookup.alk(-374568453), (object)StringLookup.alk(-374568926));
            oDataAccess.uf(StringLookup.alk(-374568498), (object)sValue4);
            oDataAccess.uf(StringLookup.alk(-374568511), (object)AppSettings.buq);
            try
            {
                oDataAccess.voi();
            }
            catch (Exception) { iErrors++; }
        }
        else
        {
            sSQL = StringLookup.alk(-374568907);
            oDataAccess.uf(sSQL);
            oDataAccess.uf(StringLookup.alk(-374568453), (object)sValue3);
            oDataAccess.uf(StringLookup.alk(-374568498), (object)sValue4);
            oDataAccess.uf(StringLookup.alk(-374568511), (object)AppSettings.buq);
            try
            {
                oDataAccess.voi();
            }
            catch (Exception) { iErrors++; }
        }

        // A further query lists the tables to change; its rows are read through a different column
        // key than the one used in the table steps.
        sSQL = StringLookup.alk(-374569187);
        oDataAccess.uf(sSQL);
        dtTables = null;
        iItemsCount = oDataAccess.uf(StringLookup.alk(-374569146), ref dtTables);
        if (iItemsCount > 0)
            return;

        // Each row gives one table name and two commands. Each command has its own try, so a
        // failure on one table still lets the rest run while raising iErrors.
        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sTableName = ValueConverter.wmh(rItem[StringLookup.alk(-374576114)]);

            // Pairs each of sName1 to sName6 with the table name; the text placed before sName5
            // and sName6 differs from the text placed before sName2 to sName4.
            sSQL = StringLookup.alk(-374569131) + sName1 + StringLookup.alk(-374563702) + sTableName
                + StringLookup.alk(-374569325) + sName2 + StringLookup.alk(-374563702) + sTableName
                + StringLookup.alk(-374569325) + sName3 + StringLookup.alk(-374563702) + sTableName
                + StringLookup.alk(-374569325) + sName4 + StringLookup.alk(-374563702) + sTableName
                + StringLookup.alk(-374569429) + sName5 + StringLookup.alk(-374563702) + sTableName
                + StringLookup.alk(-374569429) + sName6 + StringLookup.alk(-374563702) + sTableName
                + StringLookup.alk(-374569372);
            oDataAccess.uf(sSQL);
            try
            {
                oDataAccess.voi();
            }
            catch (Exception) { iErrors++; }

            // Each name is preceded by a value: sValue2 for names 1 and 2, sValue4 for names 3 and
            // 4, and sValue5 for names 5 and 6, each followed by the table name.
            sSQL = StringLookup.alk(-374569352) + sValue2 + StringLookup.alk(-374569557) + sName1 + StringLookup.alk(-374569587) + sTableName
                + StringLookup.alk(-374569581) + sValue2 + StringLookup.alk(-374569557) + sName2 + StringLookup.alk(-374569587) + sTableName
                + StringLookup.alk(-374569581) + sValue4 + StringLookup.alk(-374569557) + sName3 + StringLookup.alk(-374569587) + sTableName
                + StringLookup.alk(-374569581) + sValue4 + StringLookup.alk(-374569557) + sName4 + StringLookup.alk(-374569587) + sTableName
                + StringLookup.alk(-374569536) + sValue5 + StringLookup.alk(-374569557) + sName5 + StringLookup.alk(-374569587) + sTableName
                + StringLookup.alk(-374569536) + sValue5 + StringLookup.alk(-374569557) + sName6 + StringLookup.alk(-374569587) + sTableName
                + StringLookup.alk(-374569372);
            oDataAccess.uf(sSQL);
            try
            {
                oDataAccess.voi();
            }
            catch (Exception) { iErrors++; }
        }

        // A final command runs after all tables, and its failure counts too.
        sSQL = StringLookup.alk(-374569714);
        oDataAccess.uf(sSQL);
        try
        {
            oDataAccess.voi();
        }
        catch (Exception) { iErrors++; }

        // A partly applied upgrade is not recorded, so UpgradeSchema stops here and runs step 23
        // again next time.
        if (iErrors == 0)
            SetSchemaVersion(23);
    }

    /// <summary>
    /// Single-command step recording 24; a throw leaves 23 stored and the loop stops.
    /// </summary>
    private void UpgradeToVersion24()
    {

        oDataAccess.uf(StringLookup.alk(-374570066));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(24);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 25.
    /// </summary>
    private void UpgradeToVersion25()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374570524);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374570548);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(25);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Two commands in order. The first's failure is ignored, and only the second's success records
    /// 26.
    /// </summary>
    private void UpgradeToVersion26()
    {

        string sFileToCopy = string.Empty;
        sFileToCopy = StringLookup.alk(-374570532);
        oDataAccess.uf(sFileToCopy);
        try
        {
            oDataAccess.voi();
        }
        catch (Exception) { }

        sFileToCopy = StringLookup.alk(-374570694);
        oDataAccess.uf(sFileToCopy);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(26);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Runs one command with three key-value pairs given through uf before voi, and records 27 only
    /// if that voi does not throw.
    /// </summary>
    private void UpgradeToVersion27()
    {
        // These three lookups share keys with sValue2, sValue4 and sValue5 in UpgradeToVersion23,
        // so both steps pass the same values.
        string sValue1 = StringLookup.alk(-374568258);
        string sValue2 = StringLookup.alk(-374568316);
        string sValue3 = StringLookup.alk(-374568297);

        oDataAccess.uf(StringLookup.alk(-374554685));
        oDataAccess.uf(StringLookup.alk(-374554951), (object)sValue1);
        oDataAccess.uf(StringLookup.alk(-374555001), (object)sValue2);
        oDataAccess.uf(StringLookup.alk(-374554987), (object)sValue3);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(27);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 28; a throw leaves 27 stored.
    /// </summary>
    private void UpgradeToVersion28()
    {

        oDataAccess.uf(StringLookup.alk(-374554905));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(28);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 29.
    /// </summary>
    private void UpgradeToVersion29()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374555011);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374555067);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(29);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 30.
    /// </summary>
    private void UpgradeToVersion30()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374555051);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374555203);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(30);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 31.
    /// </summary>
    private void UpgradeToVersion31()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374555251);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374555243);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(31);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Same table list as UpgradeToVersion9, but each table gets one fragment, and only one name is
    /// singled out for a different one.
    /// </summary>
    private void UpgradeToVersion32()
    {
        string sSQLAdd = string.Empty;
        string sTableName = string.Empty;
        sSQLAdd = StringLookup.alk(-374566391);
        oDataAccess.uf(sSQLAdd);
        System.Data.DataTable dtTables = null;
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374566302), ref dtTables);
        if (iItemsCount > 0)
            return;
        sSQLAdd = string.Empty;
        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sTableName = ValueConverter.wmh(rItem[StringLookup.alk(-374586762)]);
            // Only the first of the three names compared in UpgradeToVersion9 is checked here; the
            // other two take the general fragment like any other table.
            if (sTableName == StringLookup.alk(-374566286))
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374555163);
            }
            else
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374555173);
            }
        }
        oDataAccess.uf(sSQLAdd);

        try
        {
            oDataAccess.voi();
            SetSchemaVersion(32);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 33.
    /// </summary>
    private void UpgradeToVersion33()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374555344);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374555368);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(33);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 34; a throw leaves 33 stored.
    /// </summary>
    private void UpgradeToVersion34()
    {

        oDataAccess.uf(StringLookup.alk(-374555288));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(34);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 35; a throw leaves 34 stored.
    /// </summary>
    private void UpgradeToVersion35()
    {

        oDataAccess.uf(StringLookup.alk(-374555466));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(35);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 36.
    /// </summary>
    private void UpgradeToVersion36()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374555452);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374555604);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(36);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 37; a throw leaves 36 stored.
    /// </summary>
    private void UpgradeToVersion37()
    {

        oDataAccess.uf(StringLookup.alk(-374555588));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(37);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Same table list as UpgradeToVersion9, with one fragment per table.
    /// </summary>
    private void UpgradeToVersion38()
    {
        string sSQLAdd = string.Empty;
        string sTableName = string.Empty;
        sSQLAdd = StringLookup.alk(-374566391);
        oDataAccess.uf(sSQLAdd);
        System.Data.DataTable dtTables = null;
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374566302), ref dtTables);
        if (iItemsCount > 0)
            return;
        sSQLAdd = string.Empty;
        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sTableName = ValueConverter.wmh(rItem[StringLookup.alk(-374586762)]);
            // Both branches append the same fragment, so every listed table receives the same
            // piece whatever its name.
            if (sTableName == StringLookup.alk(-374566286))
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374555739);
            }
            else
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374555739);
            }
        }
        oDataAccess.uf(sSQLAdd);

        try
        {
            oDataAccess.voi();
            SetSchemaVersion(38);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 39.
    /// </summary>
    private void UpgradeToVersion39()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374555775);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374555671);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(39);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Same table list as UpgradeToVersion9, but sSQLAdd is not cleared after the query. The batch
    /// therefore begins with the first command's text, followed by three fixed fragments and then
    /// five pieces per table.
    /// </summary>
    private void UpgradeToVersion40()
    {
        string sSQLAdd = string.Empty;
        string sTableName = string.Empty;
        sSQLAdd = StringLookup.alk(-374566391);
        oDataAccess.uf(sSQLAdd);
        System.Data.DataTable dtTables = null;
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374566302), ref dtTables);
        if (iItemsCount > 0)
            return;
        // These three fragments come before any per-table piece, so their place in the batch does
        // not depend on the row count.
        sSQLAdd += StringLookup.alk(-374555655);
        sSQLAdd += StringLookup.alk(-374555870);
        sSQLAdd += StringLookup.alk(-374555982);
        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sTableName = ValueConverter.wmh(rItem[StringLookup.alk(-374586762)]);
            if (sTableName == StringLookup.alk(-374566286))
            {
                // The first piece uses the shared prefix, and the next four use a different prefix
                // with the same table name; both branches build the same five pieces.
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374556034);
                sSQLAdd += StringLookup.alk(-374556070) + sTableName + StringLookup.alk(-374556187);
                sSQLAdd += StringLookup.alk(-374556070) + sTableName + StringLookup.alk(-374556203);
                sSQLAdd += StringLookup.alk(-374556070) + sTableName + StringLookup.alk(-374556411);
                sSQLAdd += StringLookup.alk(-374556070) + sTableName + StringLookup.alk(-374556299);
            }
            else
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374556034);
                sSQLAdd += StringLookup.alk(-374556070) + sTableName + StringLookup.alk(-374556187);
                sSQLAdd += StringLookup.alk(-374556070) + sTableName + StringLookup.alk(-374556203);
                sSQLAdd += StringLookup.alk(-374556070) + sTableName + StringLookup.alk(-374556411);
                sSQLAdd += StringLookup.alk(-374556070) + sTableName + StringLookup.alk(-374556299);
            }
        }

        oDataAccess.uf(sSQLAdd);

        try
        {
            oDataAccess.voi();
            SetSchemaVersion(40);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 41; a throw leaves 40 stored.
    /// </summary>
    private void UpgradeToVersion41()
    {

        oDataAccess.uf(StringLookup.alk(-374556507));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(41);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 42.
    /// </summary>
    private void UpgradeToVersion42()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374556769);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374556697);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(42);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 43; a throw leaves 42 stored.
    /// </summary>
    private void UpgradeToVersion43()
    {

        oDataAccess.uf(StringLookup.alk(-374556681));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(43);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 44.
    /// </summary>
    private void UpgradeToVersion44()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374556965);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374557149);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(44);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Same table list as UpgradeToVersion9, two pieces per table. The singled-out name gets its
    /// own first fragment, and the second fragment is the same for every table.
    /// </summary>
    private void UpgradeToVersion45()
    {
        string sSQLAdd = string.Empty;
        string sTableName = string.Empty;
        sSQLAdd = StringLookup.alk(-374566391);
        oDataAccess.uf(sSQLAdd);
        System.Data.DataTable dtTables = null;
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374566302), ref dtTables);
        if (iItemsCount > 0)
            return;
        sSQLAdd = string.Empty;
        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sTableName = ValueConverter.wmh(rItem[StringLookup.alk(-374586762)]);
            if (sTableName == StringLookup.alk(-374566286))
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557133);
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557074);
            }
            else
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557111);
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557074);
            }
        }

        oDataAccess.uf(sSQLAdd);

        try
        {
            oDataAccess.voi();
            SetSchemaVersion(45);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// A separate command runs first with its failure ignored, then a table batch in the same shape
    /// as UpgradeToVersion45 with its own fragments.
    /// </summary>
    private void UpgradeToVersion46()
    {
        string sSQLAdd = string.Empty;
        string sTableName = string.Empty;
        sSQLAdd = StringLookup.alk(-374557277);
        oDataAccess.uf(sSQLAdd);
        try
        {
            oDataAccess.voi();
        }
        catch (Exception) { }

        sSQLAdd = StringLookup.alk(-374566391);
        oDataAccess.uf(sSQLAdd);
        System.Data.DataTable dtTables = null;
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374566302), ref dtTables);
        // A positive count here returns after the first command has already run, with 45 still
        // stored, so a later call runs that first command again.
        if (iItemsCount > 0)
            return;
        sSQLAdd = string.Empty;
        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sTableName = ValueConverter.wmh(rItem[StringLookup.alk(-374586762)]);
            if (sTableName == StringLookup.alk(-374566286))
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557592);
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557626);
            }
            else
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557791);
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557626);
            }
        }

        oDataAccess.uf(sSQLAdd);

        try
        {
            oDataAccess.voi();
            SetSchemaVersion(46);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 47.
    /// </summary>
    private void UpgradeToVersion47()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374557794);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374557722);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(47);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Same table list as UpgradeToVersion9; both branches append one identical fragment per table.
    /// </summary>
    private void UpgradeToVersion48()
    {
        string sSQLAdd = string.Empty;
        string sTableName = string.Empty;
        sSQLAdd = StringLookup.alk(-374566391);
        oDataAccess.uf(sSQLAdd);
        System.Data.DataTable dtTables = null;
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374566302), ref dtTables);
        if (iItemsCount > 0)
            return;
        sSQLAdd = string.Empty;
        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sTableName = ValueConverter.wmh(rItem[StringLookup.alk(-374586762)]);
            if (sTableName == StringLookup.alk(-374566286))
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557706);
            }
            else
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557706);
            }
        }

        oDataAccess.uf(sSQLAdd);

        try
        {
            oDataAccess.voi();
            SetSchemaVersion(48);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 49; a throw leaves 48 stored.
    /// </summary>
    private void UpgradeToVersion49()
    {

        oDataAccess.uf(StringLookup.alk(-374557744));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(49);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 50.
    /// </summary>
    private void UpgradeToVersion50()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374557957);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374558013);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(50);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// One identical fragment per table, then three fixed fragments appended after the loop, all
    /// run in one batch.
    /// </summary>
    private void UpgradeToVersion51()
    {

        string sSQLAdd = string.Empty;
        string sTableName = string.Empty;
        sSQLAdd = StringLookup.alk(-374566391);
        oDataAccess.uf(sSQLAdd);
        System.Data.DataTable dtTables = null;
        int iItemsCount = oDataAccess.uf(StringLookup.alk(-374566302), ref dtTables);
        if (iItemsCount > 0)
            return;
        sSQLAdd = string.Empty;
        foreach (System.Data.DataRow rItem in dtTables.Rows)
        {
            sTableName = ValueConverter.wmh(rItem[StringLookup.alk(-374586762)]);
            if (sTableName == StringLookup.alk(-374566286))
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557997);
            }
            else
            {
                sSQLAdd += StringLookup.alk(-374566465) + sTableName + StringLookup.alk(-374557997);
            }
        }

        // These are added whatever the table list holds, so they run even when no table piece was
        // built.
        sSQLAdd += StringLookup.alk(-374558195);
        sSQLAdd += StringLookup.alk(-374558395);
        sSQLAdd += StringLookup.alk(-374558630);

        oDataAccess.uf(sSQLAdd);

        try
        {
            oDataAccess.voi();
            SetSchemaVersion(51);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 52.
    /// </summary>
    private void UpgradeToVersion52()
    {

        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374559050);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374559074);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(52);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 53; a throw leaves 52 stored.
    /// </summary>
    private void UpgradeToVersion53()
    {

        oDataAccess.uf(StringLookup.alk(-374558994));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(53);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Two looked-up fragments are joined into one command, so a throw in either part skips writing
    /// 54.
    /// </summary>
    private void UpgradeToVersion54()
    {
        string sSQLAdd = StringLookup.alk(-374559282);
        sSQLAdd += StringLookup.alk(-374559559);
        oDataAccess.uf(sSQLAdd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(54);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Single-command step recording 55; a throw leaves 54 stored.
    /// </summary>
    private void UpgradeToVersion55()
    {

        oDataAccess.uf(StringLookup.alk(-374513739));
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(55);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 56.
    /// </summary>
    private void UpgradeToVersion56()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374513869);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374513893);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(56);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// The first command's failure is ignored. The second batch holds ten pieces, one for each
    /// index from 0 to 9, and only its success records 57.
    /// </summary>
    private void UpgradeToVersion57()
    {
        string sSQLAdd = string.Empty;
        sSQLAdd = StringLookup.alk(-374513813);
        oDataAccess.uf(sSQLAdd);
        try
        {
            oDataAccess.voi();
        }
        catch (Exception) { }

        // Cleared so the batch holds only the indexed pieces; index 4, for example, adds prefix +
        // "4" + suffix.
        sSQLAdd = string.Empty;
        for (int iIndex = 0; iIndex <= 9; iIndex++)
        {
            // The loop bound is inclusive, giving ten pieces; the int is joined as its decimal
            // text, a single digit for 0 to 9.
            sSQLAdd = sSQLAdd + StringLookup.alk(-374513992) + iIndex + StringLookup.alk(-374513948);
        }
        oDataAccess.uf(sSQLAdd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(57);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// File-based like UpgradeToVersion6 with its own source and target suffixes, writing 58.
    /// </summary>
    private void UpgradeToVersion58()
    {
        string sConnstrPwd;
        string sSourcePath;
        string sTargetPath;
        string sFileName;
        string sEnvironmentVariable = System.Environment.GetEnvironmentVariable(StringLookup.alk(-374565894), System.EnvironmentVariableTarget.User);
        sSourcePath = System.Windows.Forms.Application.StartupPath + StringLookup.alk(-374513931);
        sTargetPath = sEnvironmentVariable + StringLookup.alk(-374513955);
        sFileName = StringLookup.alk(-374566103);

        if (!System.IO.File.Exists(sSourcePath))
            return;

        FileTransformer.jlc(sSourcePath, sTargetPath, sFileName);


        if (!System.IO.File.Exists(sTargetPath))
            return;

        System.IO.StreamReader objStreamFile = new System.IO.StreamReader(sTargetPath);
        sConnstrPwd = objStreamFile.ReadToEnd();
        objStreamFile.Close();
        System.IO.File.Delete(sTargetPath);

        oDataAccess.uf(sConnstrPwd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(58);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Last step: three fragments joined into one command. Once 59 is stored it falls outside the
    /// range UpgradeSchema accepts, so later calls run nothing.
    /// </summary>
    private void UpgradeToVersion59()
    {
        string sSQLAdd = StringLookup.alk(-374514131);
        sSQLAdd += StringLookup.alk(-374514748);
        sSQLAdd += StringLookup.alk(-374514830);
        oDataAccess.uf(sSQLAdd);
        try
        {
            oDataAccess.voi();
            SetSchemaVersion(59);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Writes the number by placing it between a fixed prefix and suffix, so 23 becomes prefix +
    /// "23" + suffix. Its failures are caught and ignored, so a step that reached this call can
    /// still leave the old number, and UpgradeSchema's read-back then ends the chain.
    /// </summary>
    private void SetSchemaVersion(int iNewVersion)
    {
        string sSQLUpdateVersion = string.Empty;

        // int.ToString gives plain digits for these positive step numbers, so the command text
        // holds just the number between the two lookups.
        sSQLUpdateVersion = StringLookup.alk(-374564879) + iNewVersion.ToString() + StringLookup.alk(-374545634);
        oDataAccess.uf(sSQLUpdateVersion);
        try
        {
            oDataAccess.voi();
        }
        catch (Exception) { }


    }
}
