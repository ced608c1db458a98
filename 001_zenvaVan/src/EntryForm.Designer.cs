using DevExpress.XtraEditors;

/// <summary>
/// EntryForm's designer part is not in the first commit: the controls come from FormLayout, and
/// the handlers of EntryForm.Records/.Events are hooked to the events their names and arguments point to.
/// </summary>
public sealed partial class EntryForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        FormLayout.Build(this);
        this.Load += this.OnFormLoad;
        this.Activated += this.RefreshOnActivate;
        this.FormClosing += this.ConfirmFormClosing;
        this.editButton.Click += this.HandleNewClick;
        this.saveButton.Click += this.HandleSaveClick;
        this.cancelButton.Click += this.HandleCloseClick;
        this.detailButton.Click += this.HandleDetailClick;
        this.removeItemButton.Click += this.HandleDeleteClick;
        this.gridView.CellValueChanging += this.HandleCellValueChanged;
        this.gridView.CellValueChanged += this.RecalculateOnCellChange;
        this.gridView.SelectionChanged += this.HandleSelectionChanged;
        this.gridView.InvalidRowException += this.HandleInvalidRow;
        this.gridView.ValidateRow += this.ValidateGridRow;
        this.gridView.InitNewRow += this.PrepareNewRow;
        this.gridView.ValidatingEditor += this.ValidateEditorValue;
        this.gridView.FocusedRowChanged += this.UpdateEditPermission;
        this.gridView.CustomRowCellEdit += this.ClampCellValue;
        this.gridView.PopupMenuShowing += this.DisablePopupMenu;
        this.gridView.KeyDown += this.HandleGridShortcuts;
        this.gridView.RowUpdated += this.RecalculateOnRowObject;
    }
}
