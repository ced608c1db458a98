using System.Windows.Forms;

public sealed partial class DocumentForm
{
    /// <summary>
    /// The designer part is not in the first commit: FormLayout makes the controls. The buttons are
    /// hooked to the handlers that OnFormKeyDown runs for them.
    /// </summary>
    private void InitializeComponent()
    {
        FormLayout.Build(this);
        this.KeyPreview = true;
        this.Load += this.OnFormLoad;
        this.KeyDown += this.OnFormKeyDown;
        this.FormClosing += this.OnFormClosingConfirm;
        this.Activated += this.OnFormActivate;
        this.Deactivate += this.OnFormDeactivate;
        this.Resize += this.ResizeNotesMemo;
        this.refreshTimer.Tick += this.OnTimeStampRefresh;
        this.refreshTimer.Enabled = true;
        this.confirmButton.Click += this.OnEndEditClick;
        this.closeButton.Click += this.OnRefreshClick;
        this.finishButton.Click += this.OnSaveClick;
        this.deleteItemButton.Click += this.OnNoteEditClick;
        this.historyButton.Click += this.SaveSelectedRecord;
        this.itemsGrid.CellValueChanged += this.OnItemCellValueChanged;
        this.itemsGrid.ValidateRow += this.OnValidateRow;
        this.itemsGrid.ValidatingEditor += this.OnValidateCodeEditor;
        this.itemsGrid.InitNewRow += this.OnInitNewRowHandler;
        this.itemsGrid.InvalidRowException += this.OnInvalidRowException;
        this.itemsGrid.RowUpdated += this.OnRowObjectChanged;
        this.itemsGrid.SelectionChanged += this.OnSelectionChanged;
        this.itemsGrid.FocusedRowChanged += this.OnFocusedRowChanged;
        this.itemsGrid.PopupMenuShowing += this.OnPopupMenuShowing;
        this.itemsGrid.CustomRowCellEdit += this.OnCustomRowCellEdit;
    }
}
