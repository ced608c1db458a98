/*
 * Holds the item picked for the line being edited: a picker or a lookup sets the fields, the form
 * reads them back and then clears the context. The callers name the same field in several ways
 * (GetUnit, Unit(), jzl()...), so each field has one store and the names share it. A name called
 * with a value sets it, the same name called without one reads it; jzh, Apply and Store take a
 * code or a price and, called bare, clear the context.
 */
internal sealed class DocumentContext
{
    /// <summary>
    /// Every string field starts empty rather than null, so readers return an empty string until a
    /// setter runs. Reset restores this state. A setter given null stores null, and the matching
    /// readers then return null until the next Reset.
    /// </summary>
    private string code = string.Empty;
    private string itemId = string.Empty;
    private string altCode = string.Empty;
    private string alias = string.Empty;
    private string barcode = string.Empty;
    private string batch = string.Empty;
    private string name = string.Empty;
    private string description = string.Empty;
    private string unit = string.Empty;
    private string itemType = string.Empty;
    private string group = string.Empty;
    private string category = string.Empty;
    private string kind = string.Empty;
    private string location = string.Empty;
    private string note = string.Empty;
    private string extra = string.Empty;
    private string taxCode = string.Empty;
    private string status = string.Empty;
    private string trackFlag = string.Empty;
    /// <summary>
    /// The three numbers start at 0.0. Price and rate are separate stores, so SetRate never changes
    /// what GetPrice, Price or wba return.
    /// </summary>
    private double price;
    private double rate;
    private double quantity;

    public DocumentContext()
    {
    }

    /// <summary>
    /// Clears every field in one pass, so a context reused for the next line carries nothing over
    /// from the previous pick. Strings go back to empty, never null, and the numbers go back to
    /// 0.0.
    /// </summary>
    public void Reset()
    {
        // The chained assignment gives each field in the chain the same empty string. The next
        // line does the same for the remaining strings.
        code = itemId = altCode = alias = barcode = batch = name = description = unit = itemType = string.Empty;
        group = category = kind = location = note = extra = taxCode = status = trackFlag = string.Empty;
        price = rate = quantity = 0.0;
    }

    /// <summary>
    /// All four parameterless names do the same reset. The same names called with an argument set a
    /// field instead, so leaving out the argument turns a write into a clear.
    /// </summary>
    public void Clear() { Reset(); }
    public void jzh() { Reset(); }
    public void Apply() { Reset(); }
    public void Store() { Reset(); }

    // code
    public string GetCode() { return code; }
    public string GetItemCode() { return code; }
    public string waz() { return code; }
    public void SetCode(string value) { code = value; }
    public void SetItemCode(string value) { code = value; }
    public void Code(string value) { code = value; }
    /// <summary>
    /// jzh, Apply and SetValue each have a string and a double overload: a string goes to the code
    /// and a double goes to the price. Overload resolution picks by the argument's static type, so
    /// an int such as 5 passed to jzh converts to double and lands in the price.
    /// </summary>
    public void jzh(string value) { code = value; }
    public void Apply(string value) { code = value; }
    public void SetValue(string value) { code = value; }
    public void SetAltCode(string value) { altCode = value; }
    public void jzi(string value) { altCode = value; }
    public void SetAlias(string value) { alias = value; }
    public void SetBarcode(string value) { barcode = value; }
    public void SetBatch(string value) { batch = value; }
    public string ItemId() { return itemId; }
    /// <summary>
    /// Unlike the string overloads of jzh and Apply, Store with a string writes the item id, not
    /// the code, and only ItemId reads it back. Store with a double writes the price.
    /// </summary>
    public void Store(string value) { itemId = value; }

    // price, rate, quantity
    public double GetPrice() { return price; }
    public double Price() { return price; }
    public double wba() { return price; }
    /// <summary>
    /// Every price setter overwrites the same field, so the last call wins whichever name it uses.
    /// </summary>
    public void SetPrice(double value) { price = value; }
    public void jzh(double value) { price = value; }
    public void Apply(double value) { price = value; }
    public void Store(double value) { price = value; }
    public void SetValue(double value) { price = value; }
    public double GetRate() { return rate; }
    public void SetRate(double value) { rate = value; }
    public double GetQuantity() { return quantity; }

    // name and description
    public string GetName() { return name; }
    public string GetItemName() { return name; }
    /// <summary>
    /// The item name, description, unit, item type, group and category each have a reader that
    /// takes no parameter and a writer that takes one string under the same name. The parameter
    /// count alone decides whether a call reads or writes.
    /// </summary>
    public string ItemName() { return name; }
    public string jzj() { return name; }
    public void SetName(string value) { name = value; }
    public void SetItemName(string value) { name = value; }
    public void ItemName(string value) { name = value; }
    public void jzj(string value) { name = value; }
    public string Description() { return description; }
    public string jzk() { return description; }
    public void Description(string value) { description = value; }
    public void jzk(string value) { description = value; }

    // unit and type
    public string GetUnit() { return unit; }
    public string Unit() { return unit; }
    public string jzl() { return unit; }
    /// <summary>
    /// SetUnit, SetUnitCode, Unit and jzl all write one unit field, and GetUnit, Unit and jzl all
    /// read it.
    /// </summary>
    public void SetUnit(string value) { unit = value; }
    public void SetUnitCode(string value) { unit = value; }
    public void Unit(string value) { unit = value; }
    public void jzl(string value) { unit = value; }
    public string GetItemType() { return itemType; }
    public string ItemType() { return itemType; }
    public string jzo() { return itemType; }
    public void SetItemType(string value) { itemType = value; }
    public void ItemType(string value) { itemType = value; }
    public void jzo(string value) { itemType = value; }

    // group, category, kind
    public string GetGroup() { return group; }
    public string Group() { return group; }
    public string jzp() { return group; }
    public void SetGroup(string value) { group = value; }
    public void Group(string value) { group = value; }
    public void jzp(string value) { group = value; }
    /// <summary>
    /// Group and category are separate stores, so setting one leaves the other as it was.
    /// </summary>
    public string GetCategory() { return category; }
    public string Category() { return category; }
    public string jzn() { return category; }
    public void SetCategory(string value) { category = value; }
    public void Category(string value) { category = value; }
    public void jzn(string value) { category = value; }
    public string GetKind() { return kind; }
    public void SetKind(string value) { kind = value; }

    // location, note, extra, tax, status, tracking
    public string GetLocation() { return location; }
    public void SetLocation(string value) { location = value; }
    public string GetNote() { return note; }
    public string jzm() { return note; }
    public void SetNote(string value) { note = value; }
    public void jzm(string value) { note = value; }
    public void SetExtra(string value) { extra = value; }
    /// <summary>
    /// Three writers share the tax code: TaxCode with a value, SetTax and SetTaxCode. Only TaxCode
    /// called bare reads it.
    /// </summary>
    public string TaxCode() { return taxCode; }
    public void TaxCode(string value) { taxCode = value; }
    public void SetTax(string value) { taxCode = value; }
    public void SetTaxCode(string value) { taxCode = value; }
    /// <summary>
    /// Status and TrackFlag follow the same rule: called bare the name reads the field, and called
    /// with a value it writes it.
    /// </summary>
    public string Status() { return status; }
    public void Status(string value) { status = value; }
    public string TrackFlag() { return trackFlag; }
    public void TrackFlag(string value) { trackFlag = value; }
}
