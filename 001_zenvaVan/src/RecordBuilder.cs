/*
 * Builds the DataSet behind the label and list templates of the export form: an "items" table
 * (one row per label copy), an "entries" table and a "details" table. The n-argument calls add n
 * empty rows for designing a new template; the row calls add one row (the item call one per copy);
 * vzk hands the DataSet over and keeps it for the static preview (RecordBuilder.ial()), which
 * shows it in a window. The preview calls (ial) and the writing calls (iam) add the same rows.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal sealed class RecordBuilder
{
    private static DataSet lastBuilt;
    private readonly DataSet data = new DataSet("Template");
    private bool preview;

    private static readonly string[] ItemColumns = { "Text", "ItemCode", "Text2", "Description", "UnitCode", "Text6", "Text7", "Text8", "Text9", "Text5", "Amount", "Price" };
    private static readonly string[] EntryColumns = { "EconomyID", "MallID", "MallCode", "MallName", "AreaCode", "Text", "StoreCode", "SaleGroupName", "SaleGroupID", "Extra", "Text2", "Quantity", "Price", "Line" };
    private static readonly string[] DetailColumns = { "StoreCode", "MallID", "MallCode", "MallName", "Text2", "Text", "Text3", "ReasonCode", "BatchNo", "Text4", "Text5", "Text6",
        "UnitValue", "Quantity", "Num3", "Sum", "Num4", "SupplierDiscountType", "Text9", "Text10", "Text7", "Line" };

    public RecordBuilder()
    {
    }

    private DataTable Table(string name, string[] columns)
    {
        if (data.Tables.Contains(name))
            return data.Tables[name];
        DataTable table = data.Tables.Add(name);
        foreach (string column in columns)
            table.Columns.Add(column, typeof(object));
        return table;
    }

    private static void AddBlank(DataTable table, int count)
    {
        for (int i = 0; i < count; i++)
            table.Rows.Add(table.NewRow());
    }

    public void vzj() { preview = true; }
    public void ial(int count) { AddBlank(Table("items", ItemColumns), count); }
    public void iam(int count) { AddBlank(Table("entries", EntryColumns), count); }
    public void iam() { Table("entries", EntryColumns).Clear(); }
    public void ian() { Table("details", DetailColumns).Clear(); }
    public void iao() { Table("entries", EntryColumns).AcceptChanges(); }
    public void iap() { Table("details", DetailColumns).AcceptChanges(); }

    public void iam(string economyId, string mallId, string mallCode, string mallName, string areaCode, string text, string storeCode,
        string saleGroupName, string saleGroupId, string extra, string text2, string quantity, double price, int line)
    {
        Table("entries", EntryColumns).Rows.Add(economyId, mallId, mallCode, mallName, areaCode, text, storeCode, saleGroupName, saleGroupId, extra, text2, quantity, price, line);
    }

    public void ial(string economyId, string mallId, string mallCode, string mallName, string areaCode, string text, string storeCode,
        string saleGroupName, string saleGroupId, string extra, string text2, string quantity, double price, int line)
    {
        iam(economyId, mallId, mallCode, mallName, areaCode, text, storeCode, saleGroupName, saleGroupId, extra, text2, quantity, price, line);
    }

    public void iam(string storeCode, string mallId, string mallCode, string mallName, string text2, string text, string text3, string reasonCode,
        string batchNo, string text4, string text5, string text6, string unitValue, double quantity, double num3, double sum, double num4,
        string supplierDiscountType, string text9, string text10, string text7, int line)
    {
        Table("details", DetailColumns).Rows.Add(storeCode, mallId, mallCode, mallName, text2, text, text3, reasonCode, batchNo, text4, text5, text6,
            unitValue, quantity, num3, sum, num4, supplierDiscountType, text9, text10, text7, line);
    }

    public void ial(string storeCode, string mallId, string mallCode, string mallName, string text2, string text, string text3, string reasonCode,
        string batchNo, string text4, string text5, string text6, string unitValue, double quantity, double num3, double sum, double num4,
        string supplierDiscountType, string text9, string text10, string text7, int line)
    {
        iam(storeCode, mallId, mallCode, mallName, text2, text, text3, reasonCode, batchNo, text4, text5, text6, unitValue, quantity, num3, sum, num4,
            supplierDiscountType, text9, text10, text7, line);
    }

    /// <summary>One label row per copy asked for (at least one).</summary>
    public void ial(string text, string itemCode, string text2, string description, string unitCode, string text6, string text7,
        string text8, string text9, string text5, string amount, double price, int copies, bool preview)
    {
        this.preview = this.preview || preview;
        DataTable table = Table("items", ItemColumns);
        for (int i = 0; i < System.Math.Max(1, copies); i++)
            table.Rows.Add(text, itemCode, text2, description, unitCode, text6, text7, text8, text9, text5, amount, price);
    }

    /// <summary>Takes a query result as it stands, for the preview.</summary>
    public void ial(DataTable table)
    {
        data.Tables.Add(table.Copy());
        lastBuilt = data;
    }

    public DataSet vzk()
    {
        lastBuilt = data;
        return data;
    }

    /// <summary>Shows the last DataSet built, one tab per table.</summary>
    public static void ial()
    {
        if (lastBuilt == null)
            return;
        using (Form form = new Form { Text = lastBuilt.DataSetName, Size = new Size(800, 500), StartPosition = FormStartPosition.CenterParent })
        {
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (DataTable table in lastBuilt.Tables)
            {
                TabPage page = new TabPage(table.TableName);
                page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, DataSource = table });
                tabs.TabPages.Add(page);
            }
            form.Controls.Add(tabs);
            form.ShowDialog();
        }
    }
}
