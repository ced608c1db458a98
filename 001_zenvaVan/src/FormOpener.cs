/*
 * Opens one management window for a menu command. The code is compared in turn against strings
 * from StringTable, and the caller's right to the matching form is checked through
 * AppContext.checkIsRightToUseForm. Only when that check passes is the form built with the menu
 * text, named, sized by _pop_position and shown modally. Codes for features that are not yet
 * offered show an information box instead, and a code that matches nothing has no effect. Every
 * branch returns, so one call shows at most one window or message.
 */
using System;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Holds no state: the constructor is empty and all the work is done in static methods.
/// </summary>
sealed class FormOpener
{

    public FormOpener()
    { }

    /// <summary>
    /// The menu argument is handed unchanged to the selected form's constructor, and code alone
    /// picks the branch. If code is null and none of the looked-up strings is null, every == test
    /// is false and the first code.Equals call further down throws NullReferenceException.
    /// </summary>
    public static void OpenByCommand(string menu, string code)
    {
        // A new AppContext is created on each call and is used here only for the rights checks.
        AppContext validation = new AppContext();
        new ComboBinder(ConnectionSettings.ConnectionString);

        // This branch requires AccessLevel.Central, as does the ListForm branch below, while the
        // others accept AccessLevel.All; changing the level changes who can open the window.
        if (code == StringTable.Get(-1823325303))
        {
            // When the right is denied, the method returns without creating the form, so any
            // message to the user has to come from checkIsRightToUseForm itself.
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822962056), AppContext.AccessLevel.Central, true))
            {
                return;
            }
            else
            {
                EntryForm item = new EntryForm(menu);
                item.Name = StringTable.Get(-1822962076);
                // Sizing and window state must be set before ShowDialog, because ShowDialog
                // displays the form at once and blocks until it closes.
                _pop_position(item);
                // ShowDialog is modal, so OpenByCommand does not return until the user closes the
                // window, and the user cannot work in the calling window meanwhile.
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }

        // Every form branch below follows the same four steps: check the right, construct with
        // menu, set Name, then _pop_position and ShowDialog; a new window type should keep that
        // order.
        if (code == StringTable.Get(-1823325608))
        {
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822962090), AppContext.AccessLevel.All, true))
            {
                return;
            }
            else
            {
                SearchForm item = new SearchForm(menu);
                item.Name = StringTable.Get(-1822962105);
                _pop_position(item);
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }

        if (code == StringTable.Get(-1823325595))
        {
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822962121), AppContext.AccessLevel.Central, true))
            {
                return;
            }
            else
            {
                ListForm item = new ListForm(menu);
                item.Name = StringTable.Get(-1822962141);
                _pop_position(item);
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }

        if (code == StringTable.Get(-1823325614))
        {
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822962131), AppContext.AccessLevel.All, true))
            {
                return;
            }
            else
            {
                EditForm item = new EditForm(menu);
                item.Name = StringTable.Get(-1822962146);
                _pop_position(item);
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }

        if (code == StringTable.Get(-1823325631))
        {
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822962167), AppContext.AccessLevel.All, true))
            {
                return;
            }
            else
            {
                ReportForm item = new ReportForm(menu);
                item.Name = StringTable.Get(-1822961922);
                _pop_position(item);
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }
        if (code == StringTable.Get(-1823325618))
        {
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822961938), AppContext.AccessLevel.All, true))
            {
                return;
            }
            else
            {
                AddForm item = new AddForm(menu);
                item.Name = StringTable.Get(-1822961953);
                _pop_position(item);
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }
        if (code == StringTable.Get(-1823325641))
        {
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822961969), AppContext.AccessLevel.All, true))
            {
                return;
            }
            else
            {
                FilterForm item = new FilterForm(menu);
                item.Name = StringTable.Get(-1822961987);
                _pop_position(item);
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }
        if (code == StringTable.Get(-1823325636))
        {
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822962030), AppContext.AccessLevel.All, true))
            {
                return;
            }
            else
            {
                ImportForm item = new ImportForm(menu);
                item.Name = StringTable.Get(-1822962042);
                _pop_position(item);
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }
        if (code == StringTable.Get(-1823303309))
        {
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822953094), AppContext.AccessLevel.All, true))
            {
                return;
            }
            else
            {
                SettingsForm item = new SettingsForm(menu);
                item.Name = StringTable.Get(-1822953106);
                _pop_position(item);
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }
        if (code == StringTable.Get(-1823303402))
        {
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822953150), AppContext.AccessLevel.All, true))
            {
                return;
            }
            else
            {
                ExportForm2 item = new ExportForm2(menu);
                item.Name = StringTable.Get(-1822953106);
                _pop_position(item);
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }
        if (code == StringTable.Get(-1822953167))
        {
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822953154), AppContext.AccessLevel.All, true))
            {
                return;
            }
            else
            {
                ViewForm item = new ViewForm(menu);
                item.Name = StringTable.Get(-1822953169);
                _pop_position(item);
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }
        if (code == StringTable.Get(-1822953214))
        {
            if (!validation.checkIsRightToUseForm(StringTable.Get(-1822953205), AppContext.AccessLevel.All, true))
            {
                return;
            }
            else
            {
                NewItemForm item = new NewItemForm(menu);
                item.Name = StringTable.Get(-1822953169);
                _pop_position(item);
                item.ShowDialog();
                item.Dispose();
                return;
            }
        }

        // The remaining codes open no window and skip the rights check: they show a fixed text
        // from StringTable with StringValues.FirstValue as the caption and an information icon.
        if (code.Equals(StringTable.Get(-1823360491)))
        {
            MessageBox.Show(StringTable.Get(-1822952968), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (code.Equals(StringTable.Get(-1823325659)))
        {
            MessageBox.Show(StringTable.Get(-1822953017), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (code.Equals(StringTable.Get(-1823384217)))
        {
            MessageBox.Show(StringTable.Get(-1822953069), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // This last branch needs no return because nothing follows it, and a code that matches no
        // branch falls through silently.
        if (code.Equals(StringTable.Get(-1823384952)))
        {
            MessageBox.Show(StringTable.Get(-1822953370), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
    /// <summary>
    /// Every opened form starts maximized, so Size and StartPosition only describe the window after
    /// the user restores it. For example, restoring gives an 800 by 500 window that MinimumSize
    /// keeps from shrinking further.
    /// </summary>
    static void _pop_position(Form _form)
    {
        _form.StartPosition = FormStartPosition.CenterParent;
        _form.WindowState = FormWindowState.Maximized;
        // Keeps each dialog off the taskbar so that only the main window appears there.
        _form.ShowInTaskbar = false;
        // MinimumSize is set before Size; both are 800 by 500, so Size is never smaller than the
        // minimum.
        _form.MinimumSize = new System.Drawing.Size(800, 500);
        _form.Size = new System.Drawing.Size(800, 500);
    }
}
