/// <summary>
/// Item look-up of RecordRepository: the typed code comes in through zif, the item's fields are
/// shown for the user to complete and, on a result of 1 from zie, read back one by one. muj
/// (AllowSelect) decides whether the fields can be changed.
/// </summary>
public sealed class LookupDialog : FieldDialog
{
    public LookupDialog(bool withCode, bool withName, bool withGroup, bool withPrice, bool withPhoto, ValueConverter.ConvertMode mode, string filter)
        : base("ItemID", "Barcode", "ItemName", "ShortName", "Price", "Unit", "Tax", "GroupCode", "Brand", "Category", "SubCategory", "Location", "Supplier")
    {
    }

    public void zif(string code) { Put("ItemID", code); }
    public void muj(bool allowSelect) { LockFields(!allowSelect); }
    public int zie() { return Run(); }

    public string zig() { return Str("ItemID"); }
    public string mul() { return Str("Barcode"); }
    public string mun() { return Str("ItemName"); }
    public string mum() { return Str("ShortName"); }
    public double zid() { return Number("Price"); }
    public string muo() { return Str("Unit"); }
    public string mup() { return Str("Tax"); }
    public string muq() { return Str("GroupCode"); }
    public string mur() { return Str("Brand"); }
    public string mus() { return Str("Category"); }
    public string mut() { return Str("SubCategory"); }
    public string muu() { return Str("Location"); }
    public string muv() { return Str("Supplier"); }
}
