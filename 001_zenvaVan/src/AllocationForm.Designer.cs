/// <summary>
/// AllocationForm's designer part is not in the first commit: FormLayout makes the controls. The
/// buttons are hooked to the handlers that ProcessShortcutKey runs for them, the grid and editors to
/// the handlers whose names and arguments point to them.
/// </summary>
public sealed partial class AllocationForm
{
    private void InitializeComponent()
    {
        FormLayout.Build(this);
        this.KeyPreview = true;
        this.Load += this.HandleLoad;
        this.Shown += this.OnShownFocusSearch;
        this.Activated += this.OnFormActivated;
        this.FormClosing += this.ConfirmFormClosing;
        this.KeyDown += this.HandleKeyDown;
        this.Resize += this.ResizeGridPanel;
        this.refreshTimer.Tick += this.RecalculateTotals;
        this.refreshTimer.Enabled = true;
        this.cancelButton.Click += this.OnCancelDocument;
        this.applyButton.Click += this.OnApplyClicked;
        this.closeButton.Click += this.OnCloseClicked;
        this.searchButton.Click += this.OnSearchClicked;
        this.deliveryButton.Click += this.OpenDeliveryDialog;
        this.openSearchButton.Click += this.OnOpenSearch;
        this.newDocumentButton.Click += this.OnNewDocument;
        this.printButton.Click += this.OnPrintClick;
        this.saveRowButton.Click += this.SaveSelectedRow;
        this.categoryButton.Click += this.ApplyItemSelection;
        this.ownerButton.Click += this.OpenCustomerPicker;
        this.categoryLookUp.EditValueChanged += this.OnCategoryChanged;
        this.ownerLookUp.EditValueChanged += this.OnCustomerPicked;
        this.documentTypeComboBox.EditValueChanged += this.OnLookupChanged;
        this.dataGrid.DoubleClick += this.OnRowDoubleClick;
        this.dataView.ValidatingEditor += this.ValidateGridCell;
        this.dataView.InitNewRow += this.HandleInitNewRow;
        this.dataView.ValidateRow += this.ValidateRow;
        this.dataView.CellValueChanged += this.HandleCellChanged;
        this.dataView.RowUpdated += this.OnRowRefresh;
        this.dataView.InvalidRowException += this.OnInvalidRow;
        this.dataView.SelectionChanged += this.OnGridSelectionChanged;
        this.dataView.FocusedRowChanged += this.OnFocusedRowChanged;
        this.dataView.CustomRowCellEdit += this.OnCustomRowCellEdit;
        this.dataView.PopupMenuShowing += this.OnPopupMenuShowing;
        this.dataView.KeyDown += this.HandleDeleteKeyDown;
    }
}
