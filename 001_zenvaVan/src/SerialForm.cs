/*
 * Serial numbers of one document line, shared by CreditDialog (outgoing) and EntryEditorForm
 * (incoming). The caller hands in its serial table; the rows of this line (line-key column equal
 * to the line key) are edited in a copy, one serial per row, so Cancel leaves the table as it
 * was. OK puts the edited rows back in place of the line's old ones. A new row gets the line key,
 * the item code and the new-row status, the same values the callers' save code looks for.
 */
using System;
using System.Data;
using System.Windows.Forms;

public class SerialForm : Form
{
    private readonly DataTable serials;
    private readonly DataTable lineRows;
    private readonly string lineKey;
    private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
    private bool changed;
    private bool saved;

    protected SerialForm(string itemCode, string lineKey, double quantity, string title, DataTable serials)
    {
        this.serials = serials;
        this.lineKey = lineKey;
        lineRows = serials.Clone();
        foreach (DataRow row in serials.Rows)
        {
            if (row.RowState != DataRowState.Deleted && Convert.ToString(row[StringLookup.Get(-374597164)]).Equals(lineKey))
                lineRows.ImportRow(row);
        }
        lineRows.TableNewRow += delegate(object sender, DataTableNewRowEventArgs e)
        {
            SetIfPresent(e.Row, StringLookup.Get(-374597164), lineKey);
            SetIfPresent(e.Row, StringLookup.Get(-374550112), itemCode);
            SetIfPresent(e.Row, StringLookup.Get(-374597339), StringLookup.Get(-374597890));
        };
        lineRows.RowChanged += delegate { changed = true; };
        lineRows.RowDeleted += delegate { changed = true; };
        grid.DataSource = lineRows;

        Button ok = new Button { Text = "OK" };
        Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        ok.Click += delegate { Save(); };
        FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
        buttons.Controls.AddRange(new Control[] { cancel, ok });
        Controls.Add(grid);
        Controls.Add(buttons);
        CancelButton = cancel;
        Text = title + " " + itemCode + " (" + quantity + ")";
        StartPosition = FormStartPosition.CenterParent;
        ShowInTaskbar = false;
        Width = 520;
        Height = 400;
    }

    private static void SetIfPresent(DataRow row, string column, object value)
    {
        if (row.Table.Columns.Contains(column))
            row[column] = value;
    }

    private void Save()
    {
        grid.EndEdit();
        BindingContext[lineRows].EndCurrentEdit();
        for (int i = serials.Rows.Count - 1; i >= 0; i--)
        {
            DataRow row = serials.Rows[i];
            if (row.RowState != DataRowState.Deleted && Convert.ToString(row[StringLookup.Get(-374597164)]).Equals(lineKey))
                serials.Rows.Remove(row);
        }
        foreach (DataRow row in lineRows.Rows)
        {
            if (row.RowState != DataRowState.Deleted)
                serials.ImportRow(row);
        }
        saved = changed;
        DialogResult = DialogResult.OK;
    }

    /// <summary>True after OK when rows of the line were added, changed or removed.</summary>
    protected bool Saved { get { return saved; } }

    /// <summary>Only shows the serials; no row can be added, changed or removed.</summary>
    protected void SetEditable(bool editable)
    {
        grid.ReadOnly = !editable;
        grid.AllowUserToAddRows = editable;
        grid.AllowUserToDeleteRows = editable;
    }

    /// <summary>Adds the caller's context (warehouse, status, user...) to the title.</summary>
    protected void AddToTitle(string text)
    {
        Text = Text + " - " + text;
    }
}
