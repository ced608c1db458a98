using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

/// <summary>
/// Builds the controls of a form whose designer part is not in the first commit (EntryForm,
/// InvoiceForm): every control or component field the form declares gets a new instance, the
/// labels and editors go in a header row, the buttons in a bar under the grid, and the grid fills
/// the rest with the form's first view as its main view (it then shows the columns of the table
/// it is given). The lost designer's captions and places are not known, so a button or label
/// without text shows its field name. The form's own InitializeComponent hooks up its handlers.
/// </summary>
internal static class FormLayout
{
    public static void Build(Form form)
    {
        FlowLayoutPanel header = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
        GridControl grid = null;
        BaseView view = null;
        foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            Type type = field.FieldType;
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null || field.GetValue(form) != null)
                continue;
            object item = Activator.CreateInstance(type);
            field.SetValue(form, item);
            if (item is Control control)
                control.Name = field.Name;
            if (item is GridControl g)
                grid = grid ?? g;
            else if (item is BaseView v)
                view = view ?? v;
            else if (item is SimpleButton || item is LabelControl)
            {
                ((Control)item).Text = field.Name;
                (item is SimpleButton ? buttons : header).Controls.Add((Control)item);
            }
            else if (item is BaseEdit edit)
                header.Controls.Add(edit);
        }
        if (grid != null)
        {
            grid.MainView = view;
            grid.Dock = DockStyle.Fill;
            form.Controls.Add(grid);
        }
        form.Controls.Add(buttons);
        form.Controls.Add(header);
    }
}
