/*
 * Gives the form's fields and methods other names through ref-returning properties, so code in the
 * other partial files reads and writes the underlying fields themselves rather than copies. Many
 * pairs of names return the same field, such as docType and documentType, or lueSite and
 * cboWarehouse, so assigning through one name changes what the other reads. The methods at the end
 * forward to another method with their arguments unchanged. PrepareTables builds the four
 * in-memory tables in a fixed order.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace zenvaVan.AraclarUI
{
    /// <summary>
    /// The pieces GridEditorForm.cs and GridEditorForm.Posting/.Lines/.Events call the members of
    /// zenvaVan/AraclarUI/GridEditorForm.cs by other names (the two save paths each by their own).
    /// Each is joined to the field that holds the same header column (the keys that .cs writes and
    /// .2 loads), or that stands in the same place in the sibling forms EntryForm and InvoiceForm.
    /// </summary>
    public sealed partial class GridEditorForm
    {
        // header table, lines table, module code and ledger kind (EntryForm's first, second, third and fourth constants)
        private ref string headerTableName => ref titleKey;
        /// <summary>
        /// SaveDocument deletes child rows from the table named here, then the header from
        /// headerTableName, so both fields must hold table names before a saved document is voided.
        /// </summary>
        private ref string detailTableName => ref sequenceKey;
        /// <summary>
        /// Both names return currentUser, so the document type written into line records and passed
        /// to the balance calls is whatever that field holds.
        /// </summary>
        private ref string docType => ref currentUser;
        private ref string documentType => ref currentUser;
        /// <summary>
        /// Every BalanceLedger.Adjust call in the posting and void paths passes this value as the
        /// ledger kind.
        /// </summary>
        private ref string ledgerType => ref scopeKey;
        private ref zenvaVan.Base.ValueConverter.EditMode editMode => ref currentEditMode;
        private ref string currentDocNo => ref currentNumber;
        private ref string previousSite => ref selectedType;
        /// <summary>
        /// LoadRecord sets originalWarehouse from the warehouse editor, and every stock reversal
        /// reads it. Writing through previousSite changes the warehouse those reversals use.
        /// </summary>
        private ref string originalWarehouse => ref selectedType;
        private ref string originalCustomer => ref lastSearch;
        /// <summary>
        /// FillBalanceRows resets this to zero and sums the loaded amounts into it. LoadRecord
        /// locks the customer, currency and rate when the total is above zero.
        /// </summary>
        private ref double loadedBalanceTotal => ref lastValue;
        private ref double raw => ref lastValue;
        /// <summary>
        /// FillDetailGrid only raises this, to the highest number found in a loaded line key, and
        /// never lowers it.
        /// </summary>
        private ref int lastLineNumber => ref itemCount;
        private ref bool extraAmount => ref includeTaxInTotal;
        /// <summary>
        /// LoadRecord writes the header flag through recordFlag, which also changes what
        /// extraAmount reads.
        /// </summary>
        private ref bool recordFlag => ref includeTaxInTotal;
        private ref double headerValue1 => ref totalQuantity;
        private ref double headerValue2 => ref totalCost;

        // tables: grid lines, their links, components, balance rows
        private ref DataTable serialItems => ref itemsTable;
        private ref DataTable serialAssignments => ref paymentsTable;
        /// <summary>
        /// PostDocumentLines matches stored links against this table, and FillSourceRows fills it.
        /// </summary>
        private ref DataTable sourceTable => ref paymentsTable;
        private ref DataTable serialDetails => ref detailTable;
        /// <summary>
        /// PostDetailLines and RecalculateAll walk this table. FillLineRows marks its rows as
        /// loaded.
        /// </summary>
        private ref DataTable lineTable => ref detailTable;
        private ref DataTable balanceTable => ref summaryTable;
        /// <summary>
        /// balanceTable and ram share summaryTable, which TotalBalance and PostBalanceChanges read.
        /// </summary>
        private ref DataTable ram => ref summaryTable;
        /// <summary>
        /// FillDetailGrid sets the DataSource to itemsTable, and RecalculateAll casts it back to a
        /// DataTable.
        /// </summary>
        private ref GridControl gridDetail => ref gridControl;

        // charge settings codes and amounts, and the seven setting values
        private ref string addressLine1 => ref customerCode;
        /// <summary>
        /// LoadRecord writes the second, third and fourth header codes through the addressLine
        /// names, so the optionalValue names then read the same values.
        /// </summary>
        private ref string addressLine2 => ref headerNote;
        private ref string optionalValue1 => ref headerNote;
        private ref string addressLine3 => ref headerReference;
        private ref string optionalValue2 => ref headerReference;
        private ref string addressLine4 => ref fourthAdjustmentCode;
        private ref string optionalValue3 => ref fourthAdjustmentCode;
        /// <summary>
        /// Each extraAmount and extraText pair shares one double field, and LoadRecord writes the
        /// first of each pair.
        /// </summary>
        private ref double extraAmount1 => ref firstAdjustment;
        private ref double extraText1 => ref firstAdjustment;
        private ref double extraAmount2 => ref headerDiscountRate;
        private ref double extraText2 => ref headerDiscountRate;
        private ref double extraAmount3 => ref headerTaxAmount;
        private ref double extraText3 => ref headerTaxAmount;
        private ref double extraAmount4 => ref fourthAdjustment;
        private ref double extraText4 => ref fourthAdjustment;
        /// <summary>
        /// Each extraField and extraValue pair shares one string field, and LoadRecord writes the
        /// extraField names.
        /// </summary>
        private ref string extraField1 => ref defaultNumberFormat;
        private ref string extraValue1 => ref defaultNumberFormat;
        private ref string extraField2 => ref defaultDateFormat;
        private ref string extraValue2 => ref defaultDateFormat;
        private ref string extraField3 => ref defaultCurrencyCode;
        private ref string extraValue3 => ref defaultCurrencyCode;
        private ref string extraField4 => ref defaultTaxCode;
        private ref string extraValue4 => ref defaultTaxCode;
        private ref string extraField5 => ref defaultWarehouseCode;
        private ref string extraValue5 => ref defaultWarehouseCode;
        private ref string extraField6 => ref defaultStatusCode;
        private ref string extraValue6 => ref defaultStatusCode;
        private ref string extraField7 => ref defaultUnitCode;
        private ref string extraValue7 => ref defaultUnitCode;

        // header editors
        private ref TextEdit txtDocNo => ref codeEdit;
        /// <summary>
        /// Posting, loading and voiding all take the document number from this editor's Text.
        /// </summary>
        private ref TextEdit txtDocumentNo => ref codeEdit;
        private ref DateEdit dtDocDate => ref dateEdit;
        private ref DateEdit dteDocumentDate => ref dateEdit;
        private ref TextEdit lueSource => ref exchangeRateEdit;
        private ref TextEdit txtReference => ref exchangeRateEdit;
        private ref ComboBoxEdit lueSite => ref typeComboBox;
        /// <summary>
        /// The warehouse text is where new and re-costed stock is posted, while reversals use
        /// originalWarehouse.
        /// </summary>
        private ref ComboBoxEdit cboWarehouse => ref typeComboBox;
        private ref LookUpEdit lueCurrency => ref customerLookUp;
        /// <summary>
        /// LoadRecord and RecalculateAll call EditValue.ToString() on this editor, so its EditValue
        /// must not be null there.
        /// </summary>
        private ref LookUpEdit cboCustomer => ref customerLookUp;
        private ref LookUpEdit lueReference => ref customerLookupEdit;
        private ref LookUpEdit txtAddress => ref customerLookupEdit;
        private ref ComboBoxEdit luePartner => ref categoryCombo;
        /// <summary>
        /// UpdateAmountEnabled compares this text with the base currency to decide whether the rate
        /// can be edited.
        /// </summary>
        private ref ComboBoxEdit cboCurrency => ref categoryCombo;
        private ref TextEdit txtDescription => ref quantityEdit;
        private ref TextEdit txtExchangeRate => ref quantityEdit;
        private ref TextEdit txtNote => ref detailEdit;
        private ref TextEdit lueLocation => ref codeEdit2;
        private ref TextEdit txtStatus => ref codeEdit2;
        private ref TextEdit txtSubtotal => ref baseAmountEdit2;
        private ref TextEdit txtSubTotal => ref baseAmountEdit2;
        private ref TextEdit txtDiscount => ref baseAmountEdit;
        private ref TextEdit txtDiscountRate => ref baseAmountEdit;
        private ref TextEdit txtTaxBase => ref discountAmountEdit;
        private ref TextEdit txtTax => ref taxAmountEdit;
        /// <summary>
        /// LoadRecord writes the header's discount amount through txtDiscountAmount, the same
        /// editor txtTax names.
        /// </summary>
        private ref TextEdit txtDiscountAmount => ref taxAmountEdit;
        private ref TextEdit txtOtherCost => ref priceEdit;
        private ref TextEdit txtTotalAmount => ref priceEdit;
        private ref TextEdit txtTotal => ref grossEdit;
        private ref TextEdit txtTaxAmount => ref grossEdit;
        private ref TextEdit txtDownPayment => ref currencyEdit;
        private ref TextEdit txtRemainingDeposit => ref deductionEdit;
        private ref TextEdit txtPaidAmount => ref deductionEdit;
        private ref TextEdit txtPenalty => ref balanceEdit;
        private ref TextEdit txtChangeAmount => ref balanceEdit;
        private ref TextEdit txtTerms => ref discountEdit;
        private ref TextEdit txtDepositAmount => ref discountEdit;
        /// <summary>
        /// LoadRecord disables this button when loaded balances total above zero.
        /// </summary>
        private ref SimpleButton btnBalance => ref addButton2;
        private ref SimpleButton ctlPenaltyEntry => ref browseButton;
        private ref SimpleButton rec => ref saveLineButton;
        private ref Panel rem => ref footerPanel;

        private void RefreshButtons() => UpdateButtonStates();
        /// <summary>
        /// Both names reach UpdateButtonStates.
        /// </summary>
        private void UpdateControlState() => UpdateButtonStates();
        private void CalculateTotals() => RecalculateTotals();
        private void ResetForm() => ClearFields();
        /// <summary>
        /// Each Clear method rebuilds its table through the matching Create method.
        /// </summary>
        private void ClearDetailTable() => CreateItemsTable();
        private void ClearSourceTable() => CreatePaymentsTable();
        private void ClearLineTable() => CreateDetailTable();
        private void ClearBalanceTable() => CreateSummaryTable();
        /// <summary>
        /// PrepareTables builds the items, payments, detail and summary tables in that order.
        /// LoadRecord runs it before any Fill method.
        /// </summary>
        private void PrepareTables() { CreateItemsTable(); CreatePaymentsTable(); CreateDetailTable(); CreateSummaryTable(); }
        /// <summary>
        /// RecalculateAll calls this with a null sender and null args, so the target receives
        /// nulls.
        /// </summary>
        private void Amount_EditValueChanged(object sender, System.EventArgs e) => OnDiscountPercentEdited(sender, e);
        /// <summary>
        /// LoadRecord calls this with nulls after loading, so the target must accept a null sender
        /// and null args.
        /// </summary>
        private void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) => OnSelectionChanged(sender, e);
        /// <summary>
        /// Each handler from here down passes sender and e unchanged to the method it names.
        /// </summary>
        private void OnNewButtonClick(object sender, System.EventArgs e) => NewButtonClick(sender, e);
        private void OnEditButtonClick(object sender, System.EventArgs e) => SaveButtonClick(sender, e);
        private void OnDeleteButtonClick(object sender, System.EventArgs e) => SaveDocumentClick(sender, e);
        private void OnGridEndShortcut(object sender, System.EventArgs e) => CloseButtonClick(sender, e);
        private void OnDeleteRowClick(object sender, System.EventArgs e) => DeleteRowClick(sender, e);
    }
}
