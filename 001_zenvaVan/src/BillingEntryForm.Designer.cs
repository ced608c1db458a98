using System.Windows.Forms;

public sealed partial class BillingEntryForm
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
        this.FormClosing += this.OnFormClosing;
        this.Resize += this.ResizeMemoEdit;
        this.refreshTimer.Tick += this.OnNoteTimeStamp;
        this.refreshTimer.Enabled = true;
        this.printButton.Click += this.OnNewClick;
        this.editButton.Click += this.OnRefreshClick;
        this.primaryButton.Click += this.OnSaveClick;
        this.removeLineButton.Click += this.OnItemPickerClick;
        this.copyButton.Click += this.SaveSelectedRow;
        this.editRowButton.Click += this.OnEditRowClick;
        this.refreshButton.Click += this.OnRefreshClicked;
        this.gridView.CellValueChanged += this.OnLineCellValueChanged;
        this.gridView.ValidateRow += this.OnLineValidateRow;
        this.gridView.ValidatingEditor += this.OnLineValidatingEditor;
        this.gridView.InitNewRow += this.OnInitNewRow;
        this.gridView.InvalidRowException += this.OnInvalidRowException;
        this.gridView.RowUpdated += this.OnRowObjectChanged;
        this.gridView.SelectionChanged += this.OnRowSelectionChanged;
        this.gridView.FocusedRowChanged += this.OnFocusedRowChanged;
        this.gridView.PopupMenuShowing += this.OnPopupMenuShowing;
        this.gridView.CustomRowCellEdit += this.OnCustomRowCellEdit;
        this.gridView.KeyDown += this.OnGridKeyDown;
    }
}
