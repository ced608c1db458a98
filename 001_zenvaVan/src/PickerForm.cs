/*
 * Shape shared by the pickers (AccountPicker, CustomerPicker, ItemPicker...): a read-only grid of
 * rows, OK and Cancel. A double click or OK on a row picks it. Run gives 1 when a row was picked
 * and 0 otherwise; Picked reads a cell of the picked row, empty when nothing was picked.
 */
using System;
using System.Data;
using System.Windows.Forms;

public class PickerForm : Form
{
    protected readonly DataGridView grid = new DataGridView
    {
        Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
        SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
    };
    private DataGridViewRow picked;

    protected PickerForm(DataTable rows)
    {
        Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
        buttons.Controls.AddRange(new Control[] { cancel, ok });
        grid.DataSource = rows;
        grid.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) DialogResult = DialogResult.OK;
        };
        Controls.Add(grid);
        Controls.Add(buttons);
        AcceptButton = ok;
        CancelButton = cancel;
        StartPosition = FormStartPosition.CenterParent;
        ShowInTaskbar = false;
        Width = 600;
        Height = 420;
    }

    protected int Run()
    {
        picked = ShowDialog() == DialogResult.OK ? grid.CurrentRow : null;
        return picked == null ? 0 : 1;
    }

    protected string Picked(int column)
    {
        return picked == null ? string.Empty : Convert.ToString(picked.Cells[column].Value);
    }
}
