/*
 * Base of the line and payment dialogs (ItemRecord, BookingRecord): the caller sets named values,
 * Edit shows each as a labelled box in the order it was set, and when the user confirms (OK, or an
 * extra button marked to keep the edits) each box is read back as the type it was given; a number
 * that does not parse keeps its old value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

public class ValueSheetForm : Form
{
    private readonly List<string> order = new List<string>();
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();
    private readonly HashSet<string> readOnly = new HashSet<string>();
    protected bool AllowEditing = true;

    public ValueSheetForm()
    {
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = false;
        MaximizeBox = false;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
    }

    protected void Set(string key, object value, bool fixedValue = false)
    {
        if (!values.ContainsKey(key))
            order.Add(key);
        values[key] = value;
        if (fixedValue)
            readOnly.Add(key);
    }

    protected T Get<T>(string key)
    {
        object value;
        return values.TryGetValue(key, out value) && value is T ? (T)value : default(T);
    }

    /// <summary>Shows the values; extra buttons are (text, result, keeps the edits).</summary>
    protected DialogResult Edit(params Tuple<string, DialogResult, bool>[] extraButtons)
    {
        Controls.Clear();
        TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
        Dictionary<string, TextBox> boxes = new Dictionary<string, TextBox>();
        foreach (string key in order)
        {
            object value = values[key];
            string text = value is DateTime ? ((DateTime)value).ToString("d", CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
            TextBox box = new TextBox { Width = 220, ReadOnly = !AllowEditing || readOnly.Contains(key), Text = text };
            table.Controls.Add(new Label { Text = key, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(box);
            boxes[key] = box;
        }
        List<Tuple<string, DialogResult, bool>> buttons = new List<Tuple<string, DialogResult, bool>>(extraButtons);
        buttons.Insert(0, Tuple.Create("OK", DialogResult.OK, true));
        buttons.Add(Tuple.Create("Cancel", DialogResult.Cancel, false));
        foreach (Tuple<string, DialogResult, bool> spec in buttons)
        {
            Button button = new Button { Text = spec.Item1, DialogResult = spec.Item2, AutoSize = true };
            table.Controls.Add(button);
            if (spec.Item2 == DialogResult.OK)
                AcceptButton = button;
            if (spec.Item2 == DialogResult.Cancel)
                CancelButton = button;
        }
        Controls.Add(table);
        DialogResult result = ShowDialog();
        if (!buttons.Exists(b => b.Item2 == result && b.Item3))
            return result;
        foreach (KeyValuePair<string, TextBox> pair in boxes)
        {
            object old = values[pair.Key];
            string text = pair.Value.Text;
            double number;
            bool flag;
            DateTime date;
            if (old is double)
                values[pair.Key] = double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out number) ? number : old;
            else if (old is bool)
                values[pair.Key] = bool.TryParse(text, out flag) ? flag : old;
            else if (old is DateTime)
                values[pair.Key] = DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? date : old;
            else
                values[pair.Key] = text;
        }
        return result;
    }
}
