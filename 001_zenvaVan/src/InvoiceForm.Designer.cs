namespace zenvaVan;

/// <summary>
/// InvoiceForm's designer part is not in the first commit: the controls come from FormLayout, and
/// the handlers of the other pieces are hooked to the events their names and arguments point to.
/// </summary>
public sealed partial class InvoiceForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        FormLayout.Build(this);
        this.Load += this.RefreshHeader;
        this.Activated += this.OnFormActivated;
        this.Resize += this.OnFormResize;
        this.FormClosing += this.ConfirmClosing;
        this.KeyDown += this.HandleKeyDown;
        this.primaryActionButton.Click += this.OnSaveClick;
        this.discardButton.Click += this.OnReturnToDraftClick;
        this.editLineButton.Click += this.OnEditRowClick;
        this.deleteRowButton.Click += this.OnDeleteRowClick;
        this.addPaymentButton.Click += this.OnSaveClick2;
        this.refreshButton.Click += this.RefreshAll;
        this.closeButton.Click += this.OnCloseClick;
        this.bankLookUp.EditValueChanged += this.OnCustomerSelected;
        this.categoryLookUp.EditValueChanged += this.OnProductChanged;
        this.gridView.ValidatingEditor += this.ValidateItemCell;
        this.gridView.InitNewRow += this.HandleInitNewRow;
        this.gridView.RowUpdated += this.OnRowChanged;
        this.gridView.InvalidRowException += this.HandleInvalidRow;
        this.gridView.SelectionChanged += this.OnRowSelectionChanged;
        this.gridView.FocusedRowChanged += this.OnFocusedRowChanged;
        this.gridView.CustomRowCellEdit += this.OnCustomRowCellEdit;
        this.gridView.PopupMenuShowing += this.OnGridPopupMenuShowing;
        this.gridView.KeyDown += this.HandleDeleteKey;
    }
}
