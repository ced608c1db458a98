/// <summary>
/// Extra header values of a document: a previous value, up to four codes and four amounts. The
/// callers put them in, show the editor and read them back on a result of 1. The short names
/// (uef, ueb...) set a code with a text argument and an amount with a number.
/// </summary>
public sealed class DetailsDialog : FieldDialog
{
    public DetailsDialog() : base("Previous", "Code1", "Code2", "Code3", "Code4", "Amount1", "Amount2", "Amount3", "Amount4") { }

    public void SetReadOnly(bool readOnly) { LockFields(readOnly); }
    public int ShowEditor() { return Run(); }
    public int wnu() { return Run(); }

    public void SetPreviousValue(string value) { Put("Previous", value); }
    public void uef(string value) { Put("Previous", value); }
    public string GetPreviousValue() { return Str("Previous"); }
    public string uef() { return Str("Previous"); }

    public void SetExtraCodeOne(string value) { Put("Code1", value); }
    public void ueb(string value) { Put("Code1", value); }
    public string GetExtraCodeOne() { return Str("Code1"); }
    public string wns() { return Str("Code1"); }
    public void SetExtraCodeTwo(string value) { Put("Code2", value); }
    public void uec(string value) { Put("Code2", value); }
    public string GetExtraCodeTwo() { return Str("Code2"); }
    public string uec() { return Str("Code2"); }
    public void SetExtraCodeThree(string value) { Put("Code3", value); }
    public void ued(string value) { Put("Code3", value); }
    public string GetExtraCodeThree() { return Str("Code3"); }
    public string ued() { return Str("Code3"); }
    public void uee(string value) { Put("Code4", value); }
    public string uee() { return Str("Code4"); }

    public void SetAmountOne(double value) { Put("Amount1", value); }
    public void ueb(double value) { Put("Amount1", value); }
    public double GetAmountOne() { return Number("Amount1"); }
    public double wnt() { return Number("Amount1"); }
    public void SetAmountTwo(double value) { Put("Amount2", value); }
    public void uec(double value) { Put("Amount2", value); }
    public double GetAmountTwo() { return Number("Amount2"); }
    public double wnv() { return Number("Amount2"); }
    public void SetAmountThree(double value) { Put("Amount3", value); }
    public void ued(double value) { Put("Amount3", value); }
    public double GetAmountThree() { return Number("Amount3"); }
    public double wnx() { return Number("Amount3"); }
    public void SetAmountFour(double value) { Put("Amount4", value); }
    public void uee(double value) { Put("Amount4", value); }
    public double GetAmountFour() { return Number("Amount4"); }
    public double wny() { return Number("Amount4"); }
}
