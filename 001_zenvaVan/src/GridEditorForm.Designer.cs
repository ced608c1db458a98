namespace zenvaVan.AraclarUI
{
    /// <summary>
    /// GridEditorForm's designer part is not in the first commit: the controls come from
    /// FormLayout, and the handlers of the pieces are hooked to the events their names, arguments
    /// and keyboard shortcuts point to.
    /// </summary>
    public sealed partial class GridEditorForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FormLayout.Build(this);
            this.Load += this.OnFormLoad;
            this.Activated += this.OnActivatedRefresh;
            this.FormClosing += this.ConfirmFormClosing;
            this.KeyDown += this.HandleEditorKeyDown;
            this.deleteButton.Click += this.NewButtonClick;
            this.addButton.Click += this.SaveButtonClick;
            this.actionButton.Click += this.SaveDocumentClick;
            this.saveLineButton.Click += this.EditEntryClick;
            this.gridView.SelectionChanged += this.OnSelectionChanged;
            this.gridView.CellValueChanged += this.OnCellValueChanged;
            this.gridView.ValidateRow += this.OnValidateRow;
            this.gridView.ValidatingEditor += this.ValidateItemValue;
            this.gridView.InitNewRow += this.HandleInitNewRow;
            this.gridView.RowUpdated += this.OnRowObjectChanged;
            this.gridView.InvalidRowException += this.HandleInvalidRowException;
            this.gridView.PopupMenuShowing += this.SuppressGridPopupMenu;
            this.gridView.FocusedRowChanged += this.OnFocusedRowChanged;
            this.gridView.CustomRowCellEdit += this.NormalizeCellValue;
            this.gridView.KeyDown += this.HandleGridKeyDown;
        }
    }
}
