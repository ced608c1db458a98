/*
 * Payment dialog of the invoice form. The form sets the payment values and the balance due,
 * Execute shows them and returns 1 when cancelled, 2 when the edited values are to be copied back,
 * and 3 when the invoice is to go back to draft. "Save" hands the edited values to the owner form,
 * which copies and saves them itself (InvoiceForm.ApplyRecord); a save that worked closes the
 * dialog like a cancel, since nothing is left to copy. SetOwner is in BookingRecord.Owner.cs.
 */
using System;
using System.Windows.Forms;

public sealed partial class BookingRecord : ValueSheetForm
{
    private Func<BookingRecord, int> saveThroughOwner;

    public BookingRecord()
    {
        Text = "Payment";
    }

    public int Execute()
    {
        while (true)
        {
            DialogResult result = Edit(Tuple.Create("Draft", DialogResult.Retry, false), Tuple.Create("Save", DialogResult.Yes, true));
            if (result == DialogResult.OK)
                return 2;
            if (result == DialogResult.Retry)
                return 3;
            if (result != DialogResult.Yes)
                return 1;
            if (saveThroughOwner == null || saveThroughOwner(this) == 0)
                return 1;
        }
    }

    public void SetBalanceDue(double value) { Set("Balance due", value, true); }
    public void SetUnitCode(string value) { Set("Unit code", value, true); }
    public void SetDate(DateTime value) { Set("Date", value, true); }
    public void SetPaid(double value) { Set("Paid", value); }
    public void SetChange(double value) { Set("Change", value); }
    public void SetPreviousBalance(double value) { Set("Previous balance", value); }
    public void SetPendingAdjustment(double value) { Set("Adjustment", value); }
    public void SetPendingCode(string value) { Set("Pending code", value); }
    public void SetPendingStatus(string value) { Set("Pending status", value); }
    public void SetPendingReference(string value) { Set("Pending reference", value); }
    public void SetCategoryTag(string value) { Set("Category tag", value); }
    public void SetCategory(string value) { Set("Category", value); }
    public void SetPeriodCode(string value) { Set("Period", value); }
    public void SetCurrencyCode(string value) { Set("Currency", value); }
    public void SetDiscountCaption(string value) { Set("Discount", value); }
    public void SetBankCaption(string value) { Set("Bank", value); }
    public void SetDueDate(DateTime value) { Set("Due date", value); }
    public double GetPaid() { return Get<double>("Paid"); }
    public double GetChange() { return Get<double>("Change"); }
    public double GetPreviousBalance() { return Get<double>("Previous balance"); }
    public double GetPendingAdjustment() { return Get<double>("Adjustment"); }
    public string GetPendingCode() { return Get<string>("Pending code"); }
    public string GetPendingStatus() { return Get<string>("Pending status"); }
    public string GetPendingReference() { return Get<string>("Pending reference"); }
    public string GetCategoryTag() { return Get<string>("Category tag"); }
    public string GetCategory() { return Get<string>("Category"); }
    public string GetPeriodCode() { return Get<string>("Period"); }
    public string GetCurrencyCode() { return Get<string>("Currency"); }
    public string GetDiscountCaption() { return Get<string>("Discount"); }
    public string GetBankCaption() { return Get<string>("Bank"); }
    public DateTime GetDueDate() { return Get<DateTime>("Due date"); }
}
