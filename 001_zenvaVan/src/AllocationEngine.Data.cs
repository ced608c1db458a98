/*
 * Table work of AllocationEngine. Tables read, none of them given by the first commit:
 *   partners(code, name, kind, category, address, bank, owner, term_days)
 *   code_list(list, code, name, rate, mode, text1, text2, text3, text4)
 *   item_units(item_code, unit)
 *   discounts(partner_category, item_code, mode, rate1, rate2, rate3, rate4)
 *   price_discounts(item_code, unit, price_group, valid_from, min_price, rate1, rate2, rate3, rate4)
 *   charges(code, rate, mode, basis)
 *   freight(category, store_no, goods_no, context, store_type, m_freight, o_freight, add_freight, ship_internal)
 *   ms_Warehouse(whcode, whname)
 * A read that fails or finds nothing leaves the control empty and the ref values as they were.
 */
using System;
using System.Data;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

internal sealed partial class AllocationEngine
{
    /// <summary>
    /// One DataAccess serves every query of this engine. Each query sets its SQL and then adds its
    /// parameters on this same object, so the SetQuery, AddParameter and Fill steps in Query must
    /// stay in that order.
    /// </summary>
    private DataAccess data;

    public AllocationEngine(ConnectionSettings2 connection)
    {
        data = new DataAccess(connection);
    }

    private DataTable Query(string sql, params object[] nameValues)
    {
        data.SetQuery(sql);
        // Names and values are taken in pairs. A trailing name with no value is skipped, so ("@a",
        // 1, "@b") binds only @a.
        for (int i = 0; i + 1 < nameValues.Length; i += 2)
            data.AddParameter((string)nameValues[i], nameValues[i + 1]);
        DataTable table = null;
        // A positive Fill result, or no table at all, is treated as a failed read and replaced by
        // an empty table. Every caller then sees zero rows instead of an error.
        if (data.Fill("result", ref table) > 0 || table == null)
            return new DataTable("result");
        return table;
    }

    /// <summary>
    /// Returns null for an empty result. The single-value readers below rely on that: they use
    /// ?[0], so a missing row reaches Number as null.
    /// </summary>
    private DataRow FirstRow(string sql, params object[] nameValues)
    {
        DataTable table = Query(sql, nameValues);
        return table.Rows.Count > 0 ? table.Rows[0] : null;
    }

    /// <summary>
    /// Gives the first column of the first row as text. It returns an empty string when no row
    /// matches, so partner and code-list readers return "" for an unknown code.
    /// </summary>
    internal string Text(string sql, params object[] nameValues)
    {
        DataRow row = FirstRow(sql, nameValues);
        return row == null ? string.Empty : Convert.ToString(row[0]);
    }

    private static double Number(object value)
    {
        return value == null || value == DBNull.Value ? 0.0 : Convert.ToDouble(value);
    }

    // ---- binding -------------------------------------------------------------------------

    private static void Bind(LookUpEdit edit, DataTable table)
    {
        // Columns are cleared before re-adding, so binding the same look-up again does not stack
        // duplicate code and name columns.
        edit.Properties.Columns.Clear();
        // The look-up stores the code as its EditValue and shows the name. The bound table must
        // therefore have columns called code and name, as Partners returns.
        edit.Properties.ValueMember = "code";
        edit.Properties.DisplayMember = "name";
        edit.Properties.DataSource = table;
        // Code and name columns are given widths 30 and 70, both visible and unsorted.
        edit.Properties.Columns.AddRange(new LookUpColumnInfo[]
        {
            new LookUpColumnInfo("code", "code", 30, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None),
            new LookUpColumnInfo("name", "name", 70, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None)
        });
    }

    /// <summary>
    /// Combos and lists take only the first column of each row. A code, name table therefore fills
    /// them with codes alone.
    /// </summary>
    private static void Bind(ComboBoxEdit combo, DataTable table)
    {
        combo.Properties.Items.Clear();
        foreach (DataRow row in table.Rows)
            combo.Properties.Items.Add(Convert.ToString(row[0]));
    }

    /// <summary>
    /// Same rule as the ComboBoxEdit binding, applied to an in-grid repository combo: old items are
    /// cleared, then one item is added per row.
    /// </summary>
    private static void Bind(RepositoryItemComboBox combo, DataTable table)
    {
        combo.Items.Clear();
        foreach (DataRow row in table.Rows)
            combo.Items.Add(Convert.ToString(row[0]));
    }

    /// <summary>
    /// For checked lists too, the first column (the partner code) becomes the item text.
    /// </summary>
    private static void Bind(CheckedListBoxControl list, DataTable table)
    {
        list.Items.Clear();
        foreach (DataRow row in table.Rows)
            list.Items.Add(Convert.ToString(row[0]));
    }

    /// <summary>
    /// Partners of one kind, ordered by code. AccountPicker builds its pick list from this same
    /// query.
    /// </summary>
    internal DataTable Partners(string kind)
    {
        return Query("SELECT code, name FROM partners WHERE kind = @kind ORDER BY code", "@kind", kind);
    }

    /// <summary>
    /// Returns only the code column of one named list, ordered by code.
    /// </summary>
    private DataTable List(string list)
    {
        return Query("SELECT code FROM code_list WHERE list = @list ORDER BY code", "@list", list);
    }

    /// <summary>
    /// Units defined for one item, in alphabetical order.
    /// </summary>
    private DataTable Units(string itemCode)
    {
        return Query("SELECT unit FROM item_units WHERE item_code = @item ORDER BY unit", "@item", itemCode);
    }

    // ---- partner look-ups ------------------------------------------------------------------

    public void msv(LookUpEdit edit, string kind) { Bind(edit, Partners(kind)); }
    /// <summary>
    /// Each of these names binds exactly as msv(LookUpEdit, string) does.
    /// </summary>
    public void FillLookup(LookUpEdit edit, string kind) { msv(edit, kind); }
    public void FillLookUp(LookUpEdit edit, string kind) { msv(edit, kind); }
    public void Fill(LookUpEdit edit, string kind) { msv(edit, kind); }
    public void FillAccounts(LookUpEdit edit, string kind) { msv(edit, kind); }
    public void LoadLookup(LookUpEdit edit, string kind) { msv(edit, kind); }
    public void BindLookup(LookUpEdit edit, string kind) { msv(edit, kind); }
    public void Load(LookUpEdit edit, string kind) { msv(edit, kind); }
    /// <summary>
    /// With a kind, only partners of that kind are listed. The overload below lists every partner.
    /// </summary>
    public void msv(CheckedListBoxControl list, string kind) { Bind(list, Partners(kind)); }
    public void msv(CheckedListBoxControl list) { Bind(list, Query("SELECT code, name FROM partners ORDER BY code")); }

    // ---- item units ------------------------------------------------------------------------

    public void msv(RepositoryItemComboBox combo, string itemCode) { Bind(combo, Units(itemCode)); }
    /// <summary>
    /// Without an item code, the combo gets every unit used by any item, each listed once.
    /// </summary>
    public void msv(RepositoryItemComboBox combo) { Bind(combo, Query("SELECT DISTINCT unit FROM item_units ORDER BY unit")); }
    public void FillUnits(RepositoryItemComboBox combo, string itemCode) { msv(combo, itemCode); }
    public void FillItems(RepositoryItemComboBox combo, string itemCode) { msv(combo, itemCode); }
    public void FillLookup(RepositoryItemComboBox combo, string itemCode) { msv(combo, itemCode); }
    public void LoadItemUnits(RepositoryItemComboBox combo, string itemCode) { msv(combo, itemCode); }
    public void LoadItems(RepositoryItemComboBox combo, string itemCode) { msv(combo, itemCode); }
    public void Load(RepositoryItemComboBox combo, string itemCode) { msv(combo, itemCode); }
    /// <summary>
    /// The item-units overload of msw takes two arguments. The one-argument msw fills currencies
    /// instead.
    /// </summary>
    public void msw(ComboBoxEdit combo, string itemCode) { Bind(combo, Units(itemCode)); }
    public void LoadItems(ComboBoxEdit combo, string itemCode) { msw(combo, itemCode); }

    // ---- code lists ------------------------------------------------------------------------

    public void msw(ComboBoxEdit combo) { Bind(combo, List("currency")); }
    public void FillCurrencies(ComboBoxEdit combo) { msw(combo); }
    /// <summary>
    /// Warehouse codes come from ms_Warehouse, not from code_list like the other combos here.
    /// </summary>
    public void msy(ComboBoxEdit combo) { Bind(combo, Query("SELECT whcode FROM ms_Warehouse ORDER BY whcode")); }
    public void FillWarehouses(ComboBoxEdit combo) { msy(combo); }
    public void LoadLocations(ComboBoxEdit combo) { msy(combo); }
    public void mtc(ComboBoxEdit combo) { Bind(combo, List("category")); }
    public void FillCategories(ComboBoxEdit combo) { mtc(combo); }
    public void FillCategoryCombo(ComboBoxEdit combo) { mtc(combo); }
    public void LoadCategories(ComboBoxEdit combo) { mtc(combo); }
    public void mtb(ComboBoxEdit combo) { Bind(combo, List("group")); }
    public void mta(ComboBoxEdit combo) { Bind(combo, List("subgroup")); }
    public void mtd(ComboBoxEdit combo) { Bind(combo, List("user")); }
    /// <summary>
    /// Each of these fills from one fixed list name of code_list.
    /// </summary>
    public void FillCombo(ComboBoxEdit combo) { Bind(combo, List("account")); }
    public void FillDocumentTypes(ComboBoxEdit combo) { Bind(combo, List("document_type")); }
    public void FillTypeCombo(ComboBoxEdit combo) { FillDocumentTypes(combo); }
    public void FillSources(ComboBoxEdit combo) { Bind(combo, List("source")); }
    public void FillStations(ComboBoxEdit combo) { Bind(combo, List("station")); }
    public void FillStatuses(ComboBoxEdit combo) { Bind(combo, List("status")); }
    public void FillStatusCombo(ComboBoxEdit combo) { FillStatuses(combo); }

    // ---- values behind a partner code --------------------------------------------------------

    /// <summary>The type (currency or document type) a partner is booked under.</summary>
    public string mta(string partner) { return Text("SELECT category FROM partners WHERE code = @code", "@code", partner); }
    /// <summary>
    /// Every name in this group reads the same category column, so GetName and ResolveStatus also
    /// return the partner's category.
    /// </summary>
    public string GetCategory(string partner) { return mta(partner); }
    public string GetAccountCurrency(string partner) { return mta(partner); }
    public string GetDocumentType(string partner) { return mta(partner); }
    public string GetName(string partner) { return mta(partner); }
    public string GetRateType(string partner) { return mta(partner); }
    public string ResolveStatus(string partner) { return mta(partner); }

    /// <summary>
    /// Reads the address column. GetNotes, GetDescription and ResolveDescription return that
    /// address too.
    /// </summary>
    public string mtb(string partner) { return Text("SELECT address FROM partners WHERE code = @code", "@code", partner); }
    public string GetAddress(string partner) { return mtb(partner); }
    public string GetNotes(string partner) { return mtb(partner); }
    public string GetDescription(string partner) { return mtb(partner); }
    public string ResolveDescription(string partner) { return mtb(partner); }

    /// <summary>
    /// Reads the bank column of the partner.
    /// </summary>
    public string mtd(string partner) { return Text("SELECT bank FROM partners WHERE code = @code", "@code", partner); }

    /// <summary>
    /// Reads the owner column. ResolveSubcategory returns the same owner value.
    /// </summary>
    public string GetOwner(string partner) { return Text("SELECT owner FROM partners WHERE code = @code", "@code", partner); }
    public string ResolveSubcategory(string partner) { return GetOwner(partner); }

    /// <summary>Days of credit given to a partner; 0 when none is set.</summary>
    public int wer(string partner)
    {
        // The cast truncates, so a stored 30.9 gives 30. An unknown partner gives 0 through the
        // null row.
        return (int)Number(FirstRow("SELECT term_days FROM partners WHERE code = @code", "@code", partner)?[0]);
    }

    /// <summary>
    /// All four names return the same term_days value.
    /// </summary>
    public int GetTermDays(string partner) { return wer(partner); }
    public int GetDueDays(string partner) { return wer(partner); }
    public int GetPaymentDays(string partner) { return wer(partner); }
    public int GetDefaultCount(string partner) { return wer(partner); }

    // ---- values behind a code-list entry ---------------------------------------------------

    /// <summary>Rate of a currency (or other code-list entry); 0 when unknown.</summary>
    public double weq(string code)
    {
        // The query filters by code only, not by list. A code present in several lists gives
        // whichever row the database returns first.
        return Number(FirstRow("SELECT rate FROM code_list WHERE code = @code", "@code", code)?[0]);
    }

    /// <summary>
    /// Both names return the rate column.
    /// </summary>
    public double GetRate(string code) { return weq(code); }
    public double ResolveAmount(string code) { return weq(code); }

    /// <summary>Mode of a code-list entry (how its rate applies).</summary>
    public string msz(string code) { return Text("SELECT mode FROM code_list WHERE code = @code", "@code", code); }
    /// <summary>
    /// GetStockKey passes a unit as the code. It returns that entry's mode, which CalculateBalance
    /// reads as a decimal count.
    /// </summary>
    public string GetRateMode(string code) { return msz(code); }
    public string GetStockKey(string unit) { return msz(unit); }

    /// <summary>Name of a code in one list.</summary>
    public string msw(string list, string code)
    {
        // Unlike the rate and mode readers, this one is scoped to one list, so the same code can
        // carry different names in different lists.
        return Text("SELECT name FROM code_list WHERE list = @list AND code = @code", "@list", list, "@code", code);
    }

    /// <summary>
    /// The average cost here is the rate of the code_list row whose code equals the unit.
    /// </summary>
    public double GetAverageCost(string unit) { return weq(unit); }

    /// <summary>Rate and the four linked codes (accounts, job, project) of a type.</summary>
    public void msv(string code, ref double rate, ref string first, ref string second, ref string third, ref string fourth)
    {
        // Columns are read by position: rate, then text1 to text4 into first to fourth.
        DataRow row = FirstRow("SELECT rate, text1, text2, text3, text4 FROM code_list WHERE code = @code", "@code", code);
        if (row == null)
            return;
        // A row with a null rate still overwrites rate with 0.0. Only a missing row keeps the
        // caller's value.
        rate = Number(row[0]);
        // A null text column becomes an empty string.
        first = Convert.ToString(row[1]);
        second = Convert.ToString(row[2]);
        third = Convert.ToString(row[3]);
        fourth = Convert.ToString(row[4]);
    }

    /// <summary>
    /// All five names do the same code_list read.
    /// </summary>
    public void ReadCurrency(string code, ref double rate, ref string a, ref string b, ref string c, ref string d) { msv(code, ref rate, ref a, ref b, ref c, ref d); }
    public void ReadDocumentType(string code, ref double rate, ref string a, ref string b, ref string c, ref string d) { msv(code, ref rate, ref a, ref b, ref c, ref d); }
    public void LookupRate(string code, ref double rate, ref string a, ref string b, ref string c, ref string d) { msv(code, ref rate, ref a, ref b, ref c, ref d); }
    public void Fill(string code, ref double rate, ref string a, ref string b, ref string c, ref string d) { msv(code, ref rate, ref a, ref b, ref c, ref d); }
    public void Load(string code, ref double rate, ref string a, ref string b, ref string c, ref string d) { msv(code, ref rate, ref a, ref b, ref c, ref d); }

    // ---- discounts, charges, freight -------------------------------------------------------

    /// <summary>Discount mode and four rates agreed for a partner category on an item.</summary>
    public void msv(string category, string itemCode, out string mode, out double first, out double second, out double third, out double fourth)
    {
        // These are out parameters, so a missing row must still assign them: mode becomes "" and
        // every rate 0.0.
        DataRow row = FirstRow("SELECT mode, rate1, rate2, rate3, rate4 FROM discounts WHERE partner_category = @category AND item_code = @item",
            "@category", category, "@item", itemCode);
        mode = row == null ? string.Empty : Convert.ToString(row[0]);
        first = row == null ? 0.0 : Number(row[1]);
        second = row == null ? 0.0 : Number(row[2]);
        third = row == null ? 0.0 : Number(row[3]);
        fourth = row == null ? 0.0 : Number(row[4]);
    }

    /// <summary>
    /// Both names return the same category and item discount row.
    /// </summary>
    public void GetCustomerDiscounts(string category, string itemCode, out string mode, out double a, out double b, out double c, out double d) { msv(category, itemCode, out mode, out a, out b, out c, out d); }
    public void LoadRates(string category, string itemCode, out string mode, out double a, out double b, out double c, out double d) { msv(category, itemCode, out mode, out a, out b, out c, out d); }

    /// <summary>
    /// Shared by both price-step lookups. All four rates are written together or none are.
    /// </summary>
    private void PriceDiscounts(DataRow row, ref double first, ref double second, ref double third, ref double fourth)
    {
        if (row == null)
            return;
        first = Number(row[0]);
        second = Number(row[1]);
        third = Number(row[2]);
        fourth = Number(row[3]);
    }

    /// <summary>Discounts of the item and unit in a price group, for the highest price step not above price.</summary>
    public void msv(string itemCode, string unit, string priceGroup, double price, ref double first, ref double second, ref double third, ref double fourth)
    {
        // Example: steps at min_price 0, 100 and 500 with price 250. Rows 0 and 100 qualify, and
        // DESC picks the 100 row. A price below every step finds no row.
        PriceDiscounts(FirstRow("SELECT rate1, rate2, rate3, rate4 FROM price_discounts WHERE item_code = @item AND unit = @unit AND price_group = @group AND min_price <= @price ORDER BY min_price DESC",
            "@item", itemCode, "@unit", unit, "@group", priceGroup, "@price", price), ref first, ref second, ref third, ref fourth);
    }

    /// <summary>Discounts of the item and unit valid on a date, for the highest price step not above price.</summary>
    public void msv(string itemCode, string unit, DateTime date, double price, ref double first, ref double second, ref double third, ref double fourth)
    {
        // The newest valid_from not after the date wins first. Only within that date does the
        // highest qualifying step decide. This overload ignores price_group, as the group overload
        // ignores dates.
        PriceDiscounts(FirstRow("SELECT rate1, rate2, rate3, rate4 FROM price_discounts WHERE item_code = @item AND unit = @unit AND valid_from <= @date AND min_price <= @price ORDER BY valid_from DESC, min_price DESC",
            "@item", itemCode, "@unit", unit, "@date", date, "@price", price), ref first, ref second, ref third, ref fourth);
    }

    /// <summary>
    /// ApplyDiscounts always uses the price-group lookup, not the dated one.
    /// </summary>
    public void ApplyDiscounts(string itemCode, string unit, string priceGroup, double price, ref double a, ref double b, ref double c, ref double d) { msv(itemCode, unit, priceGroup, price, ref a, ref b, ref c, ref d); }

    /// <summary>
    /// Fills one charge slot. Mode and basis are truncated to int, so 2.7 becomes 2.
    /// </summary>
    private void Charge(string code, ref double rate, ref int mode, ref int basis)
    {
        DataRow row = FirstRow("SELECT rate, mode, basis FROM charges WHERE code = @code", "@code", code);
        if (row == null)
            return;
        rate = Number(row[0]);
        mode = (int)Number(row[1]);
        basis = (int)Number(row[2]);
    }

    /// <summary>Rate, mode and basis of each of the four charge codes.</summary>
    public void msv(string code1, string code2, string code3, string code4,
        ref double rate1, ref double rate2, ref double rate3, ref double rate4,
        ref int mode1, ref int mode2, ref int mode3, ref int mode4,
        ref int basis1, ref int basis2, ref int basis3, ref int basis4)
    {
        // Each code is looked up on its own. If code2 is unknown, only rate2, mode2 and basis2
        // keep their values while the others are set.
        Charge(code1, ref rate1, ref mode1, ref basis1);
        Charge(code2, ref rate2, ref mode2, ref basis2);
        Charge(code3, ref rate3, ref mode3, ref basis3);
        Charge(code4, ref rate4, ref mode4, ref basis4);
    }

    /// <summary>
    /// All three names fill the same four charge slots.
    /// </summary>
    public void GetAgentRates(string c1, string c2, string c3, string c4, ref double r1, ref double r2, ref double r3, ref double r4, ref int m1, ref int m2, ref int m3, ref int m4, ref int b1, ref int b2, ref int b3, ref int b4) { msv(c1, c2, c3, c4, ref r1, ref r2, ref r3, ref r4, ref m1, ref m2, ref m3, ref m4, ref b1, ref b2, ref b3, ref b4); }
    public void GetChargeSettings(string c1, string c2, string c3, string c4, ref double r1, ref double r2, ref double r3, ref double r4, ref int m1, ref int m2, ref int m3, ref int m4, ref int b1, ref int b2, ref int b3, ref int b4) { msv(c1, c2, c3, c4, ref r1, ref r2, ref r3, ref r4, ref m1, ref m2, ref m3, ref m4, ref b1, ref b2, ref b3, ref b4); }
    public void LoadAdjustments(string c1, string c2, string c3, string c4, ref double r1, ref double r2, ref double r3, ref double r4, ref int m1, ref int m2, ref int m3, ref int m4, ref int b1, ref int b2, ref int b3, ref int b4) { msv(c1, c2, c3, c4, ref r1, ref r2, ref r3, ref r4, ref m1, ref m2, ref m3, ref m4, ref b1, ref b2, ref b3, ref b4); }

    /// <summary>Store type and the four freight rates of a store for a partner category.</summary>
    public void GetFreight(string category, string storeNo, out string storeType, out double main, out double other, out double added, out double shipInternal)
    {
        // The store-level row is the one with goods_no IS NULL. The per-goods rows read by the
        // other GetFreight are kept apart by that column.
        DataRow row = FirstRow("SELECT store_type, m_freight, o_freight, add_freight, ship_internal FROM freight WHERE category = @category AND store_no = @store AND goods_no IS NULL",
            "@category", category, "@store", storeNo);
        // Out parameters again: a missing row gives an empty store type and zero freight.
        storeType = row == null ? string.Empty : Convert.ToString(row[0]);
        main = row == null ? 0.0 : Number(row[1]);
        other = row == null ? 0.0 : Number(row[2]);
        added = row == null ? 0.0 : Number(row[3]);
        shipInternal = row == null ? 0.0 : Number(row[4]);
    }

    /// <summary>Adds the per-unit freight of goods at a store, times quantity, to the running freight.</summary>
    public void GetFreight(string storeNo, string goodsNo, string context, double quantity, ref double main, ref double other, ref double added, ref double shipInternal)
    {
        // The per-goods row is keyed by store, goods and context, with no partner category.
        DataRow row = FirstRow("SELECT m_freight, o_freight, add_freight, ship_internal FROM freight WHERE store_no = @store AND goods_no = @goods AND context = @context",
            "@store", storeNo, "@goods", goodsNo, "@context", context);
        if (row == null)
            return;
        // Values accumulate rather than replace. With main at 10, a per-unit 2.5 and quantity 4,
        // main becomes 20. Callers must start the totals themselves.
        main += Number(row[0]) * quantity;
        other += Number(row[1]) * quantity;
        added += Number(row[2]) * quantity;
        shipInternal += Number(row[3]) * quantity;
    }

    // ---- sequences -------------------------------------------------------------------------

    /// <summary>Next running number for code in table: the rows it already has plus one.</summary>
    public int GetSequence(string table, string column, string code)
    {
        // With 3 matching rows the result is 4. With none, or a failed read, it is 1. Table and
        // column are put into the SQL text, and only code is a parameter.
        return (int)Number(FirstRow("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @code", "@code", code)?[0]) + 1;
    }

    /// <summary>
    /// NextNumber returns exactly what GetSequence returns.
    /// </summary>
    public int NextNumber(string table, string column, string code) { return GetSequence(table, column, code); }
}
