/*
 * Keeps a run count as text in a file inside a folder under the user's ApplicationData directory.
 * The first three methods each build the path the same way, from the static fields and a
 * StringTable separator. IncrementRunCounter creates the folder and file as needed, reads the
 * stored number, adds one and rewrites the file. ReadRunCount reads the number without changing
 * it, and DeleteRunCounter removes the file. ShowNoticeIfNeeded shows a NoticeForm while the count
 * is below 8.
 */
using System;
using System.IO;
using System.Windows.Forms;

sealed class RunTracker
{

    #region Constructors

    public RunTracker()
    {

    }

    #endregion

    #region Fields

    private static string sFolderToSaveFile5DEVICETROUBLE1 = "\\bravaDor228417V8AFV8_Ut_ec";
    /// <summary>
    /// Resolved once, when the class is first used.
    /// </summary>
    private static string sAppData5DEVICE3 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
    private static string sFileTrials5DEVICE1TROUBLE1 = "\\iX10S96_Qgx_Gn";

    #endregion



    #region Public Static Methods

    public static void IncrementRunCounter()
    {
        string sPath2SaveFile = sAppData5DEVICE3 + sFolderToSaveFile5DEVICETROUBLE1;
        string sFile2Read = sPath2SaveFile + StringTable.goq(-1823356209) + sFileTrials5DEVICE1TROUBLE1;

        // Errors while creating the folder are swallowed; the CreateText calls below would then
        // throw.
        if (!Directory.Exists(sPath2SaveFile))
        {
            try
            {
                Directory.CreateDirectory(sPath2SaveFile);
            }
            catch (Exception)
            {
            }
        }

        int iCounter = 0;
        //read
        if (!File.Exists(sFile2Read))
        {

            // With no file yet, the call writes 1 and returns without reading.
            using (StreamWriter outputFile = File.CreateText(sFile2Read))
            {
                outputFile.WriteLine("1");
            }
            return;
        }
        else
        {
            using (StreamReader sr = File.OpenText(sFile2Read))
            {
                try
                {
                    string sReadUserText = string.Empty;
                    // Each line is parsed and the last one wins. An empty, non-numeric or
                    // out-of-Int16 line throws and resets the count to 0, so the file is rewritten
                    // as 1.
                    while ((sReadUserText = sr.ReadLine()) != null)
                    {
                        iCounter = System.Convert.ToInt16(sReadUserText);
                    }
                }
                catch (Exception)
                {
                    iCounter = 0;
                }
            }
        }

        iCounter = iCounter + 1;

        File.Delete(sFile2Read);
        using (StreamWriter outputFile = File.CreateText(sFile2Read))
        {
            outputFile.WriteLine(iCounter);
        }
    }

    public static int ReadRunCount()
    {
        string sPath2SaveFile = sAppData5DEVICE3 + sFolderToSaveFile5DEVICETROUBLE1;
        string sFile2Read = sPath2SaveFile + StringTable.goq(-1823356209) + sFileTrials5DEVICE1TROUBLE1;

        int iCounter = 0;

        if (File.Exists(sFile2Read))
        {

            using (StreamReader sr = File.OpenText(sFile2Read))
            {
                try
                {
                    string sReadUserText = string.Empty;
                    while ((sReadUserText = sr.ReadLine()) != null)
                    {
                        iCounter = System.Convert.ToInt16(sReadUserText);
                    }
                }
                catch (Exception)
                {
                    iCounter = 0;
                }
            }

        }
        return iCounter;
    }

    public static void DeleteRunCounter()
    {
        string sPath2SaveFile = sAppData5DEVICE3 + sFolderToSaveFile5DEVICETROUBLE1;
        string sFile2Read = sPath2SaveFile + StringTable.goq(-1823356209) + sFileTrials5DEVICE1TROUBLE1;

        File.Delete(sFile2Read);
    }

    public static void ShowNoticeIfNeeded(Form frmParent)
    {
        int icounter = ReadRunCount();

        // Counts 0 through 7 show the notice, including the 0 returned for a missing file. Show is
        // modeless, so the caller continues at once.
        if (icounter < 8)
        {
            NoticeForm noticeForm = new NoticeForm();
            noticeForm.Owner = frmParent;
            noticeForm.StartPosition = FormStartPosition.CenterScreen;
            noticeForm.Show();
        }
        return;
    }


    #endregion


}
