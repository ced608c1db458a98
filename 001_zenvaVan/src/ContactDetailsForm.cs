/// <summary>
/// Contact and terms of the owner of an allocation document. AllocationForm puts the values in,
/// shows the editor and reads them back on a result of 1.
/// </summary>
public sealed class ContactDetailsForm : FieldDialog
{
    /// <summary>
    /// The nine names passed to the base are the same strings that every Put, Str and Number call
    /// below uses, so a renamed field must be changed in all three places.
    /// </summary>
    public ContactDetailsForm() : base("Segment", "Owner", "ContactName", "ContactPhone", "ContactEmail", "DiscountRate", "TaxRate", "FreightCharge", "ClosingBalance") { }

    /// <summary>
    /// Hands Run's result back unchanged; AllocationForm reads the values back only when it is 1,
    /// the result CodeLookupForm also treats as OK.
    /// </summary>
    public int ShowEditor() { return Run(); }

    public void SetSegment(string value) { Put("Segment", value); }
    public void SetOwner(string value) { Put("Owner", value); }
    public void SetContactName(string value) { Put("ContactName", value); }
    public void SetContactPhone(string value) { Put("ContactPhone", value); }
    public void SetContactEmail(string value) { Put("ContactEmail", value); }
    /// <summary>
    /// These four fields take doubles, while the five setters before them take strings.
    /// </summary>
    public void SetDiscountRate(double value) { Put("DiscountRate", value); }
    public void SetTaxRate(double value) { Put("TaxRate", value); }
    public void SetFreightCharge(double value) { Put("FreightCharge", value); }
    public void SetClosingBalance(double value) { Put("ClosingBalance", value); }

    public string GetSegment() { return Str("Segment"); }
    public string GetOwner() { return Str("Owner"); }
    public string GetContactName() { return Str("ContactName"); }
    public string GetContactPhone() { return Str("ContactPhone"); }
    public string GetContactEmail() { return Str("ContactEmail"); }
    /// <summary>
    /// These four read back through Number rather than Str, matching the doubles their setters put
    /// in.
    /// </summary>
    public double GetDiscountRate() { return Number("DiscountRate"); }
    public double GetTaxRate() { return Number("TaxRate"); }
    public double GetFreightCharge() { return Number("FreightCharge"); }
    public double GetClosingBalance() { return Number("ClosingBalance"); }
}
