/*
 * Shape shared by the small value dialogs (ValueInputDialog, FilterDialog, DetailsDialog and the
 * like): one labelled box per value, then OK and Cancel. The caller puts its values in before
 * showing the dialog and reads them back only after a result of 1 (OK); Cancel gives 0, so the
 * caller's values stay as they were. A name ending in '?' is a yes/no box, one ending in '@' a
 * date; every other value is typed as text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

public class FieldDialog : Form
{
    private readonly Dictionary<string, Control> fields = new Dictionary<string, Control>();
    private readonly Dictionary<string, Label> labels = new Dictionary<string, Label>();
    private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
    private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

    protected FieldDialog(params string[] names)
    {
        Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        buttons.Controls.AddRange(new Control[] { cancel, ok });
        foreach (string name in names)
        {
            string key = name.TrimEnd('?', '@');
            Control box = name.EndsWith("?") ? new CheckBox() : name.EndsWith("@") ? new DateTimePicker() : (Control)new TextBox { Width = 260 };
            labels[key] = new Label { Text = key, AutoSize = true, Anchor = AnchorStyles.Left };
            table.Controls.Add(labels[key]);
            table.Controls.Add(box);
            fields[key] = box;
        }
        Controls.Add(table);
        Controls.Add(buttons);
        AcceptButton = ok;
        CancelButton = cancel;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        Width = 420;
        Height = Math.Min(600, 90 + 30 * names.Length);
    }

    protected void Put(string name, object value)
    {
        Control box = fields[name];
        if (box is CheckBox) ((CheckBox)box).Checked = Convert.ToBoolean(value);
        else if (box is DateTimePicker) ((DateTimePicker)box).Value = Convert.ToDateTime(value);
        else box.Text = Convert.ToString(value, CultureInfo.CurrentCulture);
    }

    /// <summary>Adds a button left of OK and Cancel.</summary>
    protected void AddButton(string text, EventHandler click)
    {
        Button button = new Button { Text = text, AutoSize = true };
        button.Click += click;
        buttons.Controls.Add(button);
    }

    /// <summary>Shows a caller's caption in place of the value's name.</summary>
    protected void Caption(string name, string text) { labels[name].Text = text; }

    protected string Str(string name) { return fields[name].Text; }

    protected double Number(string name)
    {
        double value;
        return double.TryParse(fields[name].Text, NumberStyles.Any, CultureInfo.CurrentCulture, out value) ? value : 0.0;
    }

    protected bool Flag(string name) { return ((CheckBox)fields[name]).Checked; }

    protected DateTime Date(string name) { return ((DateTimePicker)fields[name]).Value; }

    /// <summary>Read-only boxes still show their values; OK then hands them back unchanged.</summary>
    protected void LockFields(bool locked)
    {
        foreach (string name in fields.Keys)
            Lock(name, locked);
    }

    /// <summary>Makes only the named boxes read-only.</summary>
    protected void LockFields(params string[] names)
    {
        foreach (string name in names)
            Lock(name, true);
    }

    private void Lock(string name, bool locked)
    {
        Control box = fields[name];
        if (box is TextBox) ((TextBox)box).ReadOnly = locked;
        else box.Enabled = !locked;
    }

    /// <summary>Shows the dialog modally: 1 when closed with OK, 0 otherwise.</summary>
    protected int Run() { return ShowDialog() == DialogResult.OK ? 1 : 0; }
}
