/*
 * The designer parts (InitializeComponent) of some forms are not in the first commit. Build gives
 * each control field that such a form declares a new control of the field's type, lays the
 * controls out in declaration order and gives each grid the first view declared after it (the
 * view makes its columns from the table it is bound to). The events stay with the form's own
 * InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

internal static class FormBuilder
{
    public static void Build(Form form)
    {
        FlowLayoutPanel layout = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        GridControl grid = null;
        foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            Type type = field.FieldType;
            if (field.GetValue(form) != null) continue;
            if (type == typeof(IContainer)) { field.SetValue(form, new Container()); continue; }
            if (!typeof(Component).IsAssignableFrom(type) || typeof(Form).IsAssignableFrom(type) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) continue;
            object part = Activator.CreateInstance(type);
            field.SetValue(form, part);
            if (part is Control control) { control.Name = field.Name; layout.Controls.Add(control); }
            if (part is GridControl g) grid = g;
            else if (part is BaseView view && grid != null && grid.MainView == null) grid.MainView = view;
        }
        form.Name = form.GetType().Name;
        form.Controls.Add(layout);
    }
}
