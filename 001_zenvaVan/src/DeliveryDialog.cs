/*
 * Delivery details of an allocation line. AllocationForm puts the values in and shows it with
 * ShowDelivery: OK gives 2 (the caller copies the edited values back), Cancel gives 1 (nothing
 * kept) and "Cancel document" gives 3 (the caller cancels the whole document). "Save" hands the
 * dialog to the owner form's LoadInvoice, which applies the values and saves at once; a save
 * result of 0 closes the dialog with 1, since nothing is left to copy.
 */
using System;
using System.Windows.Forms;

public sealed class DeliveryDialog : FieldDialog
{
    private AllocationForm ownerForm;

    public DeliveryDialog()
        : base("Customer", "DiscountAmount", "LineTax", "Adjustment", "OtherCharge", "Total", "Memo", "Carrier", "Approver",
               "ReleaseNote", "SegmentTwo", "SegmentThree", "JobCode", "ProjectCode", "DocumentDate@", "DueDate@")
    {
        LockFields("Total", "DocumentDate");
        AddButton("Cancel document", delegate { DialogResult = DialogResult.Abort; });
        AddButton("Save and search", delegate { Save(true); });
        AddButton("Save", delegate { Save(false); });
    }

    private void Save(bool openSearch)
    {
        if (ownerForm.LoadInvoice(this, openSearch) == 0)
            DialogResult = DialogResult.Ignore;
    }

    public int ShowDelivery()
    {
        DialogResult result = ShowDialog();
        return result == DialogResult.OK ? 2 : result == DialogResult.Abort ? 3 : 1;
    }

    public void SetCaption(string text) { Text = text; }
    public void SetOwnerForm(AllocationForm form) { ownerForm = form; }
    public void SetTotal(double value) { Put("Total", value); }
    public void SetDocumentDate(DateTime value) { Put("DocumentDate", value); }

    public void SetCustomer(string value) { Put("Customer", value); }
    public void SetDiscountAmount(double value) { Put("DiscountAmount", value); }
    public void SetLineTax(double value) { Put("LineTax", value); }
    public void SetAdjustment(double value) { Put("Adjustment", value); }
    public void SetOtherCharge(double value) { Put("OtherCharge", value); }
    public void SetMemo(string value) { Put("Memo", value); }
    public void SetCarrier(string value) { Put("Carrier", value); }
    public void SetApprover(string value) { Put("Approver", value); }
    public void SetReleaseNote(string value) { Put("ReleaseNote", value); }
    public void SetSegmentTwo(string value) { Put("SegmentTwo", value); }
    public void SetSegmentThree(string value) { Put("SegmentThree", value); }
    public void SetJobCode(string value) { Put("JobCode", value); }
    public void SetProjectCode(string value) { Put("ProjectCode", value); }
    public void SetDueDate(DateTime value) { Put("DueDate", value); }

    public string GetCustomer() { return Str("Customer"); }
    public double GetDiscountAmount() { return Number("DiscountAmount"); }
    public double GetLineTax() { return Number("LineTax"); }
    public double GetAdjustment() { return Number("Adjustment"); }
    public double GetOtherCharge() { return Number("OtherCharge"); }
    public string GetMemo() { return Str("Memo"); }
    public string GetCarrier() { return Str("Carrier"); }
    public string GetApprover() { return Str("Approver"); }
    public string GetReleaseNote() { return Str("ReleaseNote"); }
    public string GetSegmentTwo() { return Str("SegmentTwo"); }
    public string GetSegmentThree() { return Str("SegmentThree"); }
    public string GetJobCode() { return Str("JobCode"); }
    public string GetProjectCode() { return Str("ProjectCode"); }
    public DateTime GetDueDate() { return Date("DueDate"); }
}
