using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// AllocationForm.Save/.Grid/.Events/.TransferCost/.BatchSave call members of AllocationForm by other names. Each is joined to the
/// member that does that work, found from the same step in the form's other pieces and in
/// DocumentForm and BillingEntryForm, whose code runs the same steps under their own names.
/// </summary>
public sealed partial class AllocationForm
{
    // Designer fields under the names of AllocationForm.Events.
    private SimpleButton applyButton => this.deleteButton; // F11 saves; enabled in the modes the silent-save button of the sibling forms is
    private SimpleButton categoryButton, ownerButton, searchButton, deliveryButton, openSearchButton, newDocumentButton, printButton, saveRowButton;
    private Panel gridPanel;
    private LabelControl quantityLabel;
    private TextEdit timestampLabel => this.codeEditor; // the clock field, as codeEdit2 in DocumentForm
    private ref string ownerCode => ref this.agentCode;  // LoadDocument reads it before ReadCurrentValues, as OnCustomerPicked does
    private DocumentContext lineInfo => this.originalBuffer; // the line holder beside headerInfo
    private string ls_category; // receives the category in RecalculateRows; not read afterwards

    // Saving (AllocationForm.Save and .BatchSave): checks, queued commands, and what follows a save.
    private int ValidateDetails() { return this.ValidateLines(); }
    private int CheckPendingChanges() { return this.ValidateLines(); }
    private void QueueLinkedUpdates(ref RecordWriter writer) { this.BuildLedgerEntries(ref writer); }
    private void AppendPendingCommands(ref RecordWriter writer) { this.BuildLedgerEntries(ref writer); }
    private void QueueHistory(ref RecordWriter writer) { this.BuildStockEntries(ref writer); }
    private void AppendLinkedCommands(ref RecordWriter writer) { this.BuildStockEntries(ref writer); }
    private void QueueLineReversal(string documentNo, string lineKey, ref RecordWriter writer) { this.AppendLinesToReportByKind(documentNo, lineKey, ref writer); }
    private void QueueLinkedRemoval(string documentNo, string lineKey, ref RecordWriter writer) { this.AppendLinesToReportByKind(documentNo, lineKey, ref writer); }
    private void UpdateControlState() { this.ApplyModeButtons(); }
    private void UpdateToolbarState() { this.ApplyModeButtons(); }
    private void ShowDocumentState() { this.ApplyModeButtons(); }
    private void ClearDetails(bool readOnly) { this.SetReadOnlyState(readOnly); } // before a document loads, as in HandleLoad
    private void RefreshTotals() { this.RefreshOpenMainWindows(); }
    private void DiscardDocument(bool confirm) { this.SaveDocument(confirm); }
    private void ResetDocument(bool confirm) { this.SaveDocument(confirm); }
    private void OnReloadDocument(object sender, EventArgs e) { this.LoadDocument(this.currentNumber); }

    // Totals, prices and lines (AllocationForm.Grid/.Events/.TransferCost).
    private void UpdateTotals() { this.Recalculate(); }
    private void chz() { this.Recalculate(); }
    private void RefreshSummary() { this.ReturnToEditMode(); }
    private void ReloadData() { this.ReturnToEditMode(); }
    private void UpdateButtons() { this.ShowTotalMessage(); }
    private void RecalculatePrices() { this.RecalculateAmounts(); }
    private void BeginLineEntry(bool allowFocus) { this.SetColumnFocus(allowFocus); }
    private void cho(bool allowFocus) { this.SetColumnFocus(allowFocus); }
    private void AddComponentRows(string itemCode, string lineKey) { this.LoadWorkRows(itemCode, lineKey); } // the item's parts, under the parent line
    private void chn(string itemCode, string lineKey) { this.LoadWorkRows(itemCode, lineKey); }
    private void RefreshTab() { this.ApplyTabColumns(); }
    private void LoadOwnerDetails() { this.ReadCurrentValues(); }
    private string CurrentPriceGroup() { return this.documentTypeComboBox.Text; } // the price list the lines are priced from
    private string vsc() { return this.CurrentPriceGroup(); }
    private string GetAllocationContext() { return Convert.ToString(this.categoryLookUp.EditValue); } // as in the other GetFreight call of the loop

    // Shortcut targets of ProcessShortcutKey (AllocationForm.Events).
    private void OnCancelDocument(object sender, EventArgs e) { this.OnSaveClicked2(sender, e); } // F9: a new document
    private void OnApplyClicked(object sender, EventArgs e) { this.OnRefreshClicked2(sender, e); } // F11: save
    private void OnGoToEnd(object sender, EventArgs e) { this.OnCloseClicked(sender, e); }        // Ctrl+End: close
    private void OnDeleteRowClicked(object sender, EventArgs e) { this.OnDeleteClicked(sender, e); }
}
