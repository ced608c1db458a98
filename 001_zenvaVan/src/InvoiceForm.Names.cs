using DevExpress.XtraEditors;

namespace zenvaVan;

/// <summary>
/// The global pieces of InvoiceForm (InvoiceForm.cs, .2-.5) call the fields and methods of
/// zenvaVan/InvoiceForm.cs by other names. Each is joined to the member that LoadHeader fills from
/// the same column, or that does the same step; bankCode (also ids, customerCode) is the code picked
/// in bankLookUp, which no piece declared.
/// </summary>
public sealed partial class InvoiceForm
{
    private string bankCode = string.Empty;
    private ref string ids => ref bankCode;
    private ref string customerCode => ref bankCode;
    private ref double idx => ref secondAmount;

    // header and lines tables: the first and second table constants, as in EntryForm (InvoiceForm.Records
    // deletes the lines table headerText before its parent captionText)
    private ref string headerTable => ref captionText;
    private ref string detailTableName => ref headerText;
    private ref TextEdit sourceLookUp => ref accountEdit;
    private ref TextEdit statusComboBox => ref customerCodeEdit;
    private ref TextEdit balanceEdit => ref noteEdit;
    private ref TextEdit remarksEdit => ref currencyEdit;
    private ref TextEdit taxModeEdit => ref creditEdit;
    private ref LookUpEdit referenceLookUp => ref bankLookUp;
    private ref string headerValue1 => ref dateCaption;
    private ref string headerValue2 => ref numberCaption;
    private ref string headerValue3 => ref customerCaption;
    private ref string headerValue4 => ref bankCaption;
    private ref string headerValue5 => ref currencyCode3;
    private ref string headerValue6 => ref amountCaption;
    private ref string headerValue7 => ref accountKey;
    private ref string headerValue8 => ref periodCode;
    private ref string headerValue9 => ref discountCaption;
    private ref string linkedCode1 => ref categoryTag;
    private ref string linkedCode2 => ref pendingReference;
    private ref string linkedValue1 => ref pendingCode;
    private ref string linkedValue2 => ref pendingStatus;
    private ref string paymentReference => ref remarkCaption;
    private ref string previousDetail => ref rateCode;
    private ref double previousPaidAmount => ref defaultPayment;

    private int ValidateDetails() => ValidateAllocations();
    private void WriteLinkedRecords(ref RecordWriter writer) => SyncLinkedRows(ref writer);
    private void WriteJournal(ref RecordWriter writer) => SyncDetailRows(ref writer);
    private void RemoveDetailJournal(string code, string lineId, ref RecordWriter writer) => AddLinesFromRows(code, lineId, ref writer);
    private void ShowRecord(string code) => LoadHeader(code);
    private void UpdateControlState() => ApplyFormMode();
    private void UpdateFormState() => ApplyFormMode();
    private void UpdateStatusDisplay() => UpdateBalanceVisibility();
    // EntryForm and GridEditorForm take the next number with no step before it; nothing names one here.
    private void PrepareNewInvoice() { }
}
