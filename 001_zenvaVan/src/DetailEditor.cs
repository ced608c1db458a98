/*
 * The settlement rows of a document (EntryForm, GridEditorForm): the documents the entry settles,
 * with date, type, amount due and amount applied, in the table the caller keeps (the columns of
 * EntryForm.CreateInstallmentTable). The rows are edited in a grid on a copy; a new row takes
 * today's date and the entry's type. OK hands the rows back (1), Clear hands them back empty (3:
 * the caller then unlocks its header), closing otherwise keeps the caller's rows (0). Which open
 * documents an account has is not in the program's files, so the document numbers are typed in.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

internal sealed class DetailEditor : XtraForm
{
    private readonly DataTable rows;
    private readonly GridView view = new GridView();
    private string note = string.Empty, account = string.Empty, type = string.Empty, reference = string.Empty;
    private double amount;
    private int result;

    public DetailEditor(ValueConverter.EditMode mode, string moduleCode) : this(null, null, mode, moduleCode) { }

    public DetailEditor(DataTable rows, string key, ValueConverter.EditMode mode, string moduleCode)
    {
        if (rows == null)
        {
            rows = new DataTable(StringLookup.Get(-374807823));
            rows.Columns.Add(StringLookup.Get(-374807871));
            rows.Columns.Add(StringLookup.Get(-374600762), typeof(DateTime));
            rows.Columns.Add(StringLookup.Get(-374586843));
            rows.Columns.Add(StringLookup.Get(-374807854), typeof(double));
            rows.Columns.Add(StringLookup.Get(-374808031), typeof(double));
        }
        this.rows = rows.Copy();
        GridControl grid = new GridControl { Dock = DockStyle.Fill, MainView = view };
        view.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        view.InitNewRow += (s, e) =>
        {
            view.SetRowCellValue(e.RowHandle, StringLookup.Get(-374600762), DateTime.Today);
            view.SetRowCellValue(e.RowHandle, StringLookup.Get(-374586843), type);
        };
        grid.DataSource = this.rows;
        FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
        SimpleButton ok = new SimpleButton { Text = "OK" }, clear = new SimpleButton { Text = "Clear" }, cancel = new SimpleButton { Text = "Cancel" };
        ok.Click += (s, e) => { result = 1; Close(); };
        clear.Click += (s, e) => { this.rows.Clear(); result = 3; Close(); };
        cancel.Click += (s, e) => Close();
        buttons.Controls.AddRange(new Control[] { ok, clear, cancel });
        Controls.Add(grid);
        Controls.Add(buttons);
        CancelButton = cancel;
        StartPosition = FormStartPosition.CenterParent;
    }

    public void SetNote(string value) { note = value; }
    public void SetValue(string value) { account = value; }
    public void SetType(string value) { type = value; }
    public void SetValue(double value) { amount = value; }
    public void SetReference(string value) { reference = value; }

    public int ShowEditor()
    {
        Text = string.Join(" ", reference, account, amount.ToString("N2"), note).Trim();
        ShowDialog();
        return result;
    }

    public DataTable ResultRows() { return rows; }

    // GridEditorForm calls the same members by other names.
    public void vcx(string value) { SetNote(value); }
    public void vcv(string value) { SetValue(value); }
    public void vcy(string value) { SetType(value); }
    public void vcv(double value) { SetValue(value); }
    public void vcw(string value) { SetReference(value); }
    public int wpe() { return ShowEditor(); }
    public DataTable wpd() { return ResultRows(); }
}
