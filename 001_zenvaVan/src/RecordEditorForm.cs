/*
 * A modal DevExpress dialog that collects rows into one of two DataTables, chosen by the mode
 * string passed to the constructor. On load, ApplyMode binds the grid to entries or details and
 * shows the controls for that mode. The Add button then goes to AddEntry, which looks up and
 * prices one record through RecordGateway, or to LoadDetails, which runs a DataAccess query
 * filtered by the code box, the name box and the selected type, adding one row per result. Callers
 * may swap either table through the setters before showing the form and read it back afterwards.
 * ShowAndGetResult reports confirm, cancel or any other close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

public sealed class RecordEditorForm : XtraForm
{
    // Properties
    private DataAccess dataAccess;
    /// <summary>
    /// Used only by AddEntry, both to fetch a record's fields and to price it.
    /// </summary>
    private RecordGateway recordGateway;
    /// <summary>
    /// Fills the lot combo for the current code through LoadLots.
    /// </summary>
    private AllocationEngine allocationEngine;
    /// <summary>
    /// Backing table for the first mode. AddEntry appends to it, and the grid is bound to it when
    /// that mode is active.
    /// </summary>
    private DataTable entries;
    /// <summary>
    /// Backing table for the second mode. LoadDetails appends to it.
    /// </summary>
    private DataTable details;
    /// <summary>
    /// Compared against two lookup values in ApplyMode and OnAddClick. Any other value leaves the
    /// grid unbound and makes Add do nothing.
    /// </summary>
    private string mode = string.Empty;
    /// <summary>
    /// Stays -1 until Cancel sets 0 or Confirm sets 1, so closing the window any other way returns
    /// -1.
    /// </summary>
    private int result = -1;

    // Methods
    public RecordEditorForm(string mode)
    {
        this.InitializeComponent();
        this.dataAccess = new DataAccess(ConnectionSettings.Current);
        this.dataAccess = new DataAccess(ConnectionSettings.Current);
        this.recordGateway = new RecordGateway(ConnectionSettings.Current);
        this.allocationEngine = new AllocationEngine(ConnectionSettings.Current);
        this.mode = mode;
        // The tables are built after the controls exist. SetEntries and SetDetails called after
        // construction replace these instances.
        this.InitializeTables();
    }

    /// <summary>
    /// Builds the empty schemas. Entries gets 14 columns and details gets 22. Columns added without
    /// a type are strings, and only the explicitly typed ones hold double or int values. Both
    /// tables share column names through the same lookup keys, so grid columns bound by FieldName
    /// show data in either mode.
    /// </summary>
    private void InitializeTables()
    {
        this.entries = null;
        this.entries = new DataTable(StringLookup.Get(-374549788));
        this.entries.Columns.Add(StringLookup.Get(-374549934));
        this.entries.Columns.Add(StringLookup.Get(-374550112));
        this.entries.Columns.Add(StringLookup.Get(-374550095));
        this.entries.Columns.Add(StringLookup.Get(-374602098));
        this.entries.Columns.Add(StringLookup.Get(-374550140));
        this.entries.Columns.Add(StringLookup.Get(-374550121));
        this.entries.Columns.Add(StringLookup.Get(-374550037));
        this.entries.Columns.Add(StringLookup.Get(-374550017));
        this.entries.Columns.Add(StringLookup.Get(-374550027));
        this.entries.Columns.Add(StringLookup.Get(-374550075));
        this.entries.Columns.Add(StringLookup.Get(-374550063));
        // This double column takes the set price in AddEntry.
        this.entries.Columns.Add(StringLookup.Get(-374550213), typeof(double));
        this.entries.Columns.Add(StringLookup.Get(-374600856));
        // The int column takes the spin value. It is the last column of both tables.
        this.entries.Columns.Add(StringLookup.Get(-374601142), typeof(int));
        this.details = null;
        this.details = new DataTable(StringLookup.Get(-374550257));
        this.details.Columns.Add(StringLookup.Get(-374550112));
        this.details.Columns.Add(StringLookup.Get(-374549934));
        this.details.Columns.Add(StringLookup.Get(-374602098));
        this.details.Columns.Add(StringLookup.Get(-374550140));
        this.details.Columns.Add(StringLookup.Get(-374550121));
        this.details.Columns.Add(StringLookup.Get(-374550037));
        this.details.Columns.Add(StringLookup.Get(-374550017));
        this.details.Columns.Add(StringLookup.Get(-374550243));
        this.details.Columns.Add(StringLookup.Get(-374550161));
        this.details.Columns.Add(StringLookup.Get(-374550175));
        this.details.Columns.Add(StringLookup.Get(-374550157));
        this.details.Columns.Add(StringLookup.Get(-374550203));
        this.details.Columns.Add(StringLookup.Get(-374550353));
        this.details.Columns.Add(StringLookup.Get(-374550343));
        this.details.Columns.Add(StringLookup.Get(-374550397));
        this.details.Columns.Add(StringLookup.Get(-374550063));
        // These four double columns are zeroed or copied from the query row, depending on the type
        // branch in LoadDetails.
        this.details.Columns.Add(StringLookup.Get(-374550291), typeof(double));
        this.details.Columns.Add(StringLookup.Get(-374550304), typeof(double));
        this.details.Columns.Add(StringLookup.Get(-374550285), typeof(double));
        this.details.Columns.Add(StringLookup.Get(-374550330), typeof(double));
        this.details.Columns.Add(StringLookup.Get(-374600856));
        this.details.Columns.Add(StringLookup.Get(-374601142), typeof(int));
    }

    /// <summary>
    /// Runs once, from the Load event. It resets the search-by combo to its two options and selects
    /// the code option before calling UpdateSearchMode, because UpdateSearchMode reads EditValue
    /// and would fail on a null value.
    /// </summary>
    private void ApplyMode()
    {
        this.cboSearchBy.Properties.Items.Clear();
        this.cboSearchBy.Properties.Items.Add(StringLookup.Get(-374550112));
        this.cboSearchBy.Properties.Items.Add(StringLookup.Get(-374549934));
        this.cboSearchBy.EditValue = StringLookup.Get(-374550112);
        this.UpdateSearchMode();
        if (this.mode == StringLookup.Get(-374582383))
        {
            this.rdoType.Visible = false;
            this.lblType.Visible = false;
            this.lblSearchBy.Visible = true;
            this.cboSearchBy.Visible = true;
            // In the first mode the quantity defaults to 10. The spin editor accepts 1 to 9999.
            this.spinQuantity.Value = 10M;
            this.colReference.Visible = true;
            this.gridControl.DataSource = this.entries;
        }
        else
        {
            if (this.mode == StringLookup.Get(-374582295))
            {
                this.rdoType.Visible = true;
                this.lblType.Visible = true;
                this.lblSearchBy.Visible = false;
                this.cboSearchBy.Visible = false;
                // In the second mode the quantity defaults to 1, the type radio group replaces the
                // search-by controls, and the reference column is hidden.
                this.spinQuantity.Value = 1M;
                this.colReference.Visible = false;
                this.gridControl.DataSource = this.details;
            }
        }
    }

    /// <summary>
    /// This only reaches the grid if called before the form loads, because ApplyMode binds
    /// DataSource at load time.
    /// </summary>
    public void SetEntries(DataTable table)
    {
        this.entries = table;
    }

    /// <summary>
    /// Returns the same instance the grid edits, so rows added or deleted in the dialog are visible
    /// to the caller.
    /// </summary>
    public DataTable GetEntries()
    {
        return this.entries;
    }

    public void SetDetails(DataTable table)
    {
        this.details = table;
    }

    public DataTable GetDetails()
    {
        return this.details;
    }

    /// <summary>
    /// ShowDialog blocks until the form closes. Its own DialogResult is ignored in favour of the
    /// result field set by the button handlers.
    /// </summary>
    public int ShowAndGetResult()
    {
        base.ShowDialog();
        return this.result;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        this.ApplyMode();
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        this.result = 0;
        base.Close();
    }

    /// <summary>
    /// Setting Allow to false suppresses every grid context menu.
    /// </summary>
    private void OnGridPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void OnDeleteClick(object sender, EventArgs e)
    {
        string str = string.Empty;
        int item = -1;
        try
        {
            // With no row selected, indexing the first element of the empty array throws. The
            // catch shows a notice and returns without deleting anything.
            item = this.gridView.GetSelectedRows()[0];
        }
        catch (Exception)
        {
            str = StringLookup.Get(-374573953);
            MessageBox.Show(str, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        str = StringLookup.Get(-374540180);
        DialogResult result = MessageBox.Show(str, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (result == DialogResult.Yes)
        {
            // Deleting through the view removes the row via the grid's data source, which is the
            // table the caller reads back.
            this.gridView.DeleteRow(item);
        }
    }

    private void OnFindClick(object sender, EventArgs e)
    {
        // The dialog is seeded with the current code text. Only a result of 1 copies back the code
        // and the name.
        FindDialog dialog = new FindDialog(true, true, true, true, false, ValueConverter.SearchScope.All, string.Empty);
        dialog.SetSearchText(this.txtCode.Text);
        int num = dialog.ShowAndGetResult();
        if (num == 1)
        {
            this.txtCode.Text = dialog.GetCode();
            this.txtName.Text = dialog.GetName();
        }
        // This runs even when the search is cancelled, so the lot list is reloaded for whatever
        // code is now in the box.
        this.UpdateSearchMode();
    }

    /// <summary>
    /// When the code option is selected the lot controls are hidden; any other selection shows them
    /// and refills the lot combo.
    /// </summary>
    private void UpdateSearchMode()
    {
        string a = this.cboSearchBy.EditValue.ToString();
        if (a.Equals(StringLookup.Get(-374550112)))
        {
            this.lblLot.Visible = false;
            this.cboLot.Visible = false;
        }
        else
        {
            this.lblLot.Visible = true;
            this.cboLot.Visible = true;
            this.LoadLots();
        }
    }

    /// <summary>
    /// A blank code returns early and leaves the lot combo's current items untouched.
    /// </summary>
    private void LoadLots()
    {
        if (this.txtCode.Text.Trim().Equals(string.Empty))
        {
            return;
        }
        this.allocationEngine.LoadItems(this.cboLot, this.txtCode.Text.Trim());
    }

    private void OnSearchByChanged(object sender, EventArgs e)
    {
        this.UpdateSearchMode();
    }

    /// <summary>
    /// Dispatches on mode. A mode that matches neither value makes the button a no-op.
    /// </summary>
    private void OnAddClick(object sender, EventArgs e)
    {
        if (this.mode == StringLookup.Get(-374582383))
        {
            this.AddEntry();
        }
        else
        {
            if (this.mode == StringLookup.Get(-374582295))
            {
                this.LoadDetails();
            }
        }
    }

    /// <summary>
    /// Looks up one record either by the code box or by the chosen lot, prices it, and appends one
    /// row to entries using the current spin quantity.
    /// </summary>
    private void AddEntry()
    {

        string code, product_ref, product_detail;
        code = string.Empty;
        product_ref = string.Empty;
        product_detail = string.Empty;
        string product_lot = string.Empty;
        double setprice = 0.0;
        double totalprice = 0.0;
        string unit = string.Empty;
        string owner = string.Empty;
        string structure1 = string.Empty;
        string structure2 = string.Empty;
        string structure3 = string.Empty;
        string structure4 = string.Empty;
        string punit1 = string.Empty;
        string punit2 = string.Empty;
        string m_sType = string.Empty;

        // A blank code shows a warning and moves focus back to the box, adding nothing.
        if (this.txtCode.Text.Trim().Equals(string.Empty))
        {
            m_sType = StringLookup.Get(-374551660);
            MessageBox.Show(m_sType, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.txtCode.Focus();
        }
        else
        {
            int num = -1;
            // Searching by code uses the typed text as the reference. Otherwise the lot combo text
            // is the reference and must not be blank.
            if (this.cboSearchBy.EditValue.ToString().Equals(StringLookup.Get(-374550112)))
            {
                product_ref = this.txtCode.Text;
                num = this.recordGateway.FetchRecordFields(product_ref, ref code, ref product_detail, ref product_lot, ref unit, ref setprice, ref punit1, ref punit2, ref owner, ref structure1, ref structure2, ref structure3, ref structure4);
            }
            else
            {
                product_ref = this.cboLot.Text;
                if (this.cboLot.Text.Trim().Equals(string.Empty))
                {
                    m_sType = StringLookup.Get(-374551564);
                    MessageBox.Show(m_sType, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cboLot.Focus();
                    return;
                }

                num = this.recordGateway.FetchRecordFieldsAlt(product_ref, ref code, ref product_detail, ref product_lot, ref unit, ref setprice, ref punit1, ref punit2, ref owner, ref structure1, ref structure2, ref structure3, ref structure4);
            }
            // Only a status of 0 or 1 overwrites the code box with the returned code and fetches
            // the two prices. Both prices use a factor of 1.0 and the configured price list code.
            if (num == 0 || num == 1)
            {
                this.txtCode.Text = code;
                setprice = this.recordGateway.FetchRoundedAmount(code, string.Empty, unit, 1.0, AppSettings.PriceListCode, 1.0);
                totalprice = this.recordGateway.FetchConvertedAmount(code, unit, AppSettings.PriceListCode, 1.0);
            }

            // The row is added whatever the status was. With another status both prices stay 0.0,
            // and the text fields keep whatever the fetch left in the ref variables.
            DataRow row = this.entries.NewRow();
            row[StringLookup.Get(-374549934)] = product_ref;
            row[StringLookup.Get(-374550112)] = code;
            row[StringLookup.Get(-374550095)] = product_detail;
            row[StringLookup.Get(-374602098)] = product_lot;
            row[StringLookup.Get(-374550140)] = unit;
            row[StringLookup.Get(-374550121)] = structure1;
            row[StringLookup.Get(-374550037)] = structure2;
            row[StringLookup.Get(-374550017)] = structure3;
            row[StringLookup.Get(-374550027)] = structure4;
            // This column is always left empty here.
            row[StringLookup.Get(-374550075)] = string.Empty;
            row[StringLookup.Get(-374550063)] = totalprice;
            row[StringLookup.Get(-374550213)] = setprice;
            row[StringLookup.Get(-374600856)] = owner;
            row[StringLookup.Get(-374601142)] = this.spinQuantity.Value;
            this.entries.Rows.Add(row);
        }
    }

    /// <summary>
    /// Builds the WHERE-style fragment that LoadDetails appends to its per-type query prefix. It
    /// returns an empty string when both the code and the name boxes are blank.
    /// </summary>
    private string BuildFilter()
    {
        string str = string.Empty;
        string str2 = string.Empty;
        string str3 = string.Empty;
        string str4 = string.Empty;
        string str5 = this.rdoType.EditValue.ToString();
        if (!this.txtCode.Text.Trim().Equals(string.Empty))
        {
            str3 = str3 + StringLookup.Get(-374551724);
            // Two of the type values add one extra clause. Any type other than those and a third
            // value adds a different clause, and the third value adds none.
            if ((str5 == StringLookup.Get(-374551926)) || (str5 == StringLookup.Get(-374551935)))
            {
                str4 = str4 + StringLookup.Get(-374551911);
            }
            else if (str5 != StringLookup.Get(-374582239))
            {
                str4 = str4 + StringLookup.Get(-374551958);
            }
            str = str3 + str4;
            str = str.Trim();
            // Drops the last three characters of the trimmed combination. For example, a
            // 20-character text keeps its first 17. A trimmed text shorter than three characters
            // makes Substring throw.
            str = str.Substring(0, str.Length - 3);
            str2 = StringLookup.Get(-374551983) + str + StringLookup.Get(-374552156);
        }
        // The name clause is appended to whatever str2 holds, including the empty string when the
        // code box was blank. Its form depends on the same two type values as above.
        if (!this.txtName.Text.Trim().Equals(string.Empty))
        {
            string str6;
            if (((str6 = str5) != null) && ((str6 == StringLookup.Get(-374551926)) || (str6 == StringLookup.Get(-374551935))))
            {
                str2 = str2 + StringLookup.Get(-374552134);
            }
            else
            {
                str2 = str2 + StringLookup.Get(-374552173);
            }
        }
        return str2;
    }

    /// <summary>
    /// Second-mode Add. It builds a query for the selected type, runs it through DataAccess, and
    /// appends one details row per result row. One type additionally runs a nested query per row.
    /// </summary>
    private void LoadDetails()
    {
        string code = string.Empty;
        string code2, product_detail, produt_type, sWoodType;
        string unit;
        DataTable table;
        string product_ref, owner, structure1, structure2, structure3;
        double n;
        // This key is passed as the first argument of every fill call that receives a result
        // table.
        string typepickup = StringLookup.Get(-374552297);
        code2 = string.Empty;
        product_detail = string.Empty;
        unit = string.Empty;
        owner = string.Empty;
        structure1 = string.Empty;
        structure2 = string.Empty;
        structure3 = string.Empty;
        // The four radio values set in InitializeComponent correspond to the four prefix branches
        // below.
        produt_type = this.rdoType.EditValue.ToString();

        this.dataAccess = new DataAccess(ConnectionSettings.Current);
        // Each type has its own query prefix, and two of them also append a suffix after the
        // filter. A type matching none of the four leaves the query text empty.
        if (produt_type == StringLookup.Get(-374551935))
        {
            code = StringLookup.Get(-374540216) + this.BuildFilter();
        }
        else if (produt_type == StringLookup.Get(-374582239))
        {
            code = StringLookup.Get(-374540421) + this.BuildFilter();
        }
        else if (produt_type == StringLookup.Get(-374582359))
        {
            code = StringLookup.Get(-374540772) + this.BuildFilter() + StringLookup.Get(-374541105);
        }
        else if (produt_type == StringLookup.Get(-374582183))
        {
            code = StringLookup.Get(-374541403) + this.BuildFilter() + StringLookup.Get(-374541866);
        }
        this.dataAccess.Query(code);
        // The code text is passed twice and the name text once, each under its own key, before the
        // fill call.
        this.dataAccess.Query(StringLookup.Get(-374554209), this.txtCode.Text);
        this.dataAccess.Query(StringLookup.Get(-374554129), this.txtCode.Text);
        this.dataAccess.Query(StringLookup.Get(-374554161), this.txtName.Text);
        table = null;
        this.dataAccess.Query(typepickup, ref table);
        // An empty result shows a notice and adds no rows.
        if (table.Rows.Count == 0)
        {
            MessageBox.Show(StringLookup.Get(-374541999), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            this.dataAccess = null;
            this.dataAccess = new DataAccess(ConnectionSettings.Current);

            // For this type, each result row triggers a second query keyed by the row's own value,
            // and that query's rows fill numbered column groups.
            if (produt_type == StringLookup.Get(-374582239))
            {
                foreach (DataRow row2 in table.Rows)
                {
                    sWoodType = ValueConverter.ToText(row2[StringLookup.Get(-374550543)]);
                    code2 = StringLookup.Get(-374542181);
                    this.dataAccess.Query(code2);
                    this.dataAccess.Query(StringLookup.Get(-374554209), sWoodType);

                    DataTable dt_Data_wood = null;
                    this.dataAccess.Query(typepickup, ref dt_Data_wood);
                    product_detail = string.Empty;
                    product_ref = ValueConverter.ToText(row2[StringLookup.Get(-374550543)]);
                    owner = ValueConverter.ToText(row2[StringLookup.Get(-374550571)]);
                    structure2 = ValueConverter.ToText(row2[StringLookup.Get(-374597744)]);
                    structure1 = ValueConverter.ToText(row2[StringLookup.Get(-374550727)]);
                    structure3 = ValueConverter.ToText(row2[StringLookup.Get(-374550771)]);
                    n = ValueConverter.ToDouble(row2[StringLookup.Get(-374550899)]);
                    DataRow row3 = this.details.NewRow();
                    // In this branch the reference column gets a fixed lookup text instead of a
                    // value from the query.
                    row3[StringLookup.Get(-374549934)] = StringLookup.Get(-374542459);
                    row3[StringLookup.Get(-374550112)] = product_ref;
                    row3[StringLookup.Get(-374602098)] = owner;
                    row3[StringLookup.Get(-374550121)] = structure2;
                    row3[StringLookup.Get(-374550037)] = structure1;
                    row3[StringLookup.Get(-374550017)] = structure3;
                    row3[StringLookup.Get(-374550243)] = string.Empty;
                    row3[StringLookup.Get(-374550161)] = string.Empty;
                    row3[StringLookup.Get(-374550175)] = string.Empty;
                    row3[StringLookup.Get(-374550157)] = string.Empty;
                    row3[StringLookup.Get(-374550203)] = string.Empty;
                    row3[StringLookup.Get(-374550353)] = string.Empty;
                    row3[StringLookup.Get(-374550343)] = string.Empty;
                    row3[StringLookup.Get(-374550397)] = string.Empty;
                    row3[StringLookup.Get(-374550063)] = n;
                    row3[StringLookup.Get(-374550291)] = 0M;
                    row3[StringLookup.Get(-374550304)] = 0M;
                    row3[StringLookup.Get(-374550285)] = 0M;
                    row3[StringLookup.Get(-374550330)] = 0M;
                    // Unit is never assigned in this method, so this column always receives an
                    // empty string.
                    row3[StringLookup.Get(-374600856)] = unit;
                    row3[StringLookup.Get(-374601142)] = this.spinQuantity.Value;

                    // The counter m runs from 1 and stops after 4. If the nested query returns six
                    // rows, only the first four fill the groups suffixed 1 to 4, and rows five and
                    // six are ignored.
                    int m = 1;
                    foreach (DataRow row5 in dt_Data_wood.Rows)
                    {
                        // Each name is a lookup text followed by m. The resulting names must exist
                        // as columns of details, or the DataRow indexer throws.
                        row3[StringLookup.Get(-374542358) + m] = ValueConverter.ToText(row5[StringLookup.Get(-374539227)]);
                        row3[StringLookup.Get(-374550140) + m] = ValueConverter.ToText(row5[StringLookup.Get(-374550746)]);
                        row3[StringLookup.Get(-374550213) + m] = ValueConverter.ToDouble(row5[StringLookup.Get(-374542347)]);
                        if (m == 4)
                        {
                            break;
                        }
                        m++;
                    }
                    this.details.Rows.Add(row3);
                }
            }
            else if (produt_type == StringLookup.Get(-374551935))
            {
                // Here only the first of the four double values is copied from the query row. The
                // other three are set to 0.
                foreach (DataRow row4 in table.Rows)
                {
                    product_detail = ValueConverter.ToText(row4[StringLookup.Get(-374539227)]);
                    product_ref = ValueConverter.ToText(row4[StringLookup.Get(-374550543)]);
                    owner = ValueConverter.ToText(row4[StringLookup.Get(-374550571)]);
                    structure2 = ValueConverter.ToText(row4[StringLookup.Get(-374597744)]);
                    structure1 = ValueConverter.ToText(row4[StringLookup.Get(-374550727)]);
                    structure3 = ValueConverter.ToText(row4[StringLookup.Get(-374550771)]);
                    n = ValueConverter.ToDouble(row4[StringLookup.Get(-374550899)]);
                    DataRow row = this.details.NewRow();
                    row[StringLookup.Get(-374549934)] = product_detail;
                    row[StringLookup.Get(-374550112)] = product_ref;
                    row[StringLookup.Get(-374602098)] = owner;
                    row[StringLookup.Get(-374550121)] = structure2;
                    row[StringLookup.Get(-374550037)] = structure1;
                    row[StringLookup.Get(-374550017)] = structure3;
                    row[StringLookup.Get(-374550243)] = string.Empty;
                    row[StringLookup.Get(-374550161)] = string.Empty;
                    row[StringLookup.Get(-374550175)] = string.Empty;
                    row[StringLookup.Get(-374550157)] = string.Empty;
                    row[StringLookup.Get(-374550063)] = n;
                    row[StringLookup.Get(-374550291)] = ValueConverter.ToDouble(row4[StringLookup.Get(-374550291)]);
                    row[StringLookup.Get(-374550304)] = 0;
                    row[StringLookup.Get(-374550285)] = 0;
                    row[StringLookup.Get(-374550330)] = 0;
                    row[StringLookup.Get(-374600856)] = unit;
                    row[StringLookup.Get(-374601142)] = this.spinQuantity.Value;
                    this.details.Rows.Add(row);
                }
            }
            else
            {
                // Every remaining type copies all four double values straight from the query row.
                foreach (DataRow row in table.Rows)
                {
                    product_detail = ValueConverter.ToText(row[StringLookup.Get(-374539227)]);
                    product_ref = ValueConverter.ToText(row[StringLookup.Get(-374550543)]);
                    owner = ValueConverter.ToText(row[StringLookup.Get(-374550571)]);
                    structure2 = ValueConverter.ToText(row[StringLookup.Get(-374597744)]);
                    structure1 = ValueConverter.ToText(row[StringLookup.Get(-374550727)]);
                    structure3 = ValueConverter.ToText(row[StringLookup.Get(-374550771)]);
                    n = ValueConverter.ToDouble(row[StringLookup.Get(-374550899)]);
                    DataRow row2 = this.details.NewRow();
                    row2[StringLookup.Get(-374549934)] = product_detail;
                    row2[StringLookup.Get(-374550112)] = product_ref;
                    row2[StringLookup.Get(-374602098)] = owner;
                    row2[StringLookup.Get(-374550121)] = structure2;
                    row2[StringLookup.Get(-374550037)] = structure1;
                    row2[StringLookup.Get(-374550017)] = structure3;
                    row2[StringLookup.Get(-374550243)] = string.Empty;
                    row2[StringLookup.Get(-374550161)] = string.Empty;
                    row2[StringLookup.Get(-374550175)] = string.Empty;
                    row2[StringLookup.Get(-374550157)] = string.Empty;
                    row2[StringLookup.Get(-374550063)] = n;
                    row2[StringLookup.Get(-374550291)] = ValueConverter.ToDouble(row[StringLookup.Get(-374550291)]);
                    row2[StringLookup.Get(-374550304)] = ValueConverter.ToDouble(row[StringLookup.Get(-374550304)]);
                    row2[StringLookup.Get(-374550285)] = ValueConverter.ToDouble(row[StringLookup.Get(-374550285)]);
                    row2[StringLookup.Get(-374550330)] = ValueConverter.ToDouble(row[StringLookup.Get(-374550330)]);
                    row2[StringLookup.Get(-374600856)] = unit;
                    row2[StringLookup.Get(-374601142)] = this.spinQuantity.Value;
                    this.details.Rows.Add(row2);
                }
            }
        }
    }

    /// <summary>
    /// Sets the result before closing, so ShowAndGetResult returns 1. The button's own Cancel
    /// DialogResult does not affect that value.
    /// </summary>
    private void OnConfirmClick(object sender, EventArgs e)
    {
        this.result = 1;
        base.Close();
    }

    /// <summary>
    /// Disposes the designer container, then lets the base form release its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }


    // Fields
    private IContainer components;
    /// <summary>
    /// These controls are created and positioned in InitializeComponent. Grid columns bind to table
    /// columns through their FieldName.
    /// </summary>
    private SimpleButton btnConfirm;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraGrid.Columns.GridColumn colReference;
    private SimpleButton btnCancel;
    private DevExpress.XtraGrid.Columns.GridColumn colCode;
    private DevExpress.XtraGrid.Columns.GridColumn colLot;
    private DevExpress.XtraGrid.Columns.GridColumn colExtra;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
    private SimpleButton btnDelete;
    private SimpleButton btnAdd;
    private TextEdit txtCode;
    private LabelControl lblCode;
    private SimpleButton btnFind;
    private ComboBoxEdit cboSearchBy;
    private LabelControl lblSearchBy;
    private LabelControl lblQuantity;
    private ComboBoxEdit cboLot;
    /// <summary>
    /// Its Value becomes the quantity column of each row added.
    /// </summary>
    private SpinEdit spinQuantity;
    private LabelControl lblLot;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
    /// <summary>
    /// Its EditValue selects the query branch in LoadDetails and the clauses added by BuildFilter.
    /// </summary>
    private RadioGroup rdoType;
    private System.Windows.Forms.Label lblType;
    private DevExpress.XtraGrid.Columns.GridColumn colUnit;
    /// <summary>
    /// This box is created hidden. Its text is only set by OnFindClick, and it feeds the name
    /// clause and a query argument in LoadDetails.
    /// </summary>
    private TextEdit txtName;

    /// <summary>
    /// Creates and lays out the controls and wires the events: Load to OnFormLoad, the four
    /// buttons, search-by changes and the grid's popup menu. It sets the spin range to 1 through
    /// 9999 with a default of 10, and gives the radio group four type values, the default being the
    /// one handled by the second LoadDetails branch.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager manager = new ComponentResourceManager(typeof(RecordEditorForm));
        this.btnConfirm = new SimpleButton();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colExtra = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLot = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colReference = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.btnCancel = new SimpleButton();
        this.btnDelete = new SimpleButton();
        this.btnAdd = new SimpleButton();
        this.txtCode = new TextEdit();
        this.lblCode = new LabelControl();
        this.btnFind = new SimpleButton();
        this.cboSearchBy = new ComboBoxEdit();
        this.lblSearchBy = new LabelControl();
        this.lblQuantity = new LabelControl();
        this.cboLot = new ComboBoxEdit();
        this.spinQuantity = new SpinEdit();
        this.lblLot = new LabelControl();
        this.rdoType = new RadioGroup();
        this.lblType = new System.Windows.Forms.Label();
        this.txtName = new TextEdit();
        ((ISupportInitialize) this.gridControl).BeginInit();
        ((ISupportInitialize) this.gridView).BeginInit();
        ((ISupportInitialize) this.repositoryItemTextEdit).BeginInit();
        ((ISupportInitialize) this.txtCode.Properties).BeginInit();
        ((ISupportInitialize) this.cboSearchBy.Properties).BeginInit();
        ((ISupportInitialize) this.cboLot.Properties).BeginInit();
        ((ISupportInitialize) this.spinQuantity.Properties).BeginInit();
        ((ISupportInitialize) this.rdoType.Properties).BeginInit();
        ((ISupportInitialize) this.txtName.Properties).BeginInit();
        base.SuspendLayout();
        this.btnConfirm.DialogResult = DialogResult.Cancel;
        this.btnConfirm.Image = ImageResources.GetImage158();
        this.btnConfirm.Location = new Point(0x1e9, 0x123);
        this.btnConfirm.Name = StringLookup.Get(-374574434);
        this.btnConfirm.RightToLeft = RightToLeft.No;
        this.btnConfirm.Size = new Size(0x45, 0x18);
        this.btnConfirm.TabIndex = 15;
        this.btnConfirm.Text = StringLookup.Get(-374582789);
        this.btnConfirm.Click += new EventHandler(this.OnConfirmClick);
        this.gridControl.Location = new Point(11, 0x76);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = StringLookup.Get(-374599410);
        this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemTextEdit });
        this.gridControl.Size = new Size(0x223, 0xa7);
        this.gridControl.TabIndex = 12;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colExtra, this.colCode, this.colLot, this.colUnit, this.colReference, this.colQuantity });
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = StringLookup.Get(-374599423);
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridPopupMenuShowing);
        this.colExtra.Caption = StringLookup.Get(-374542395);
        this.colExtra.FieldName = StringLookup.Get(-374600823);
        this.colExtra.Name = StringLookup.Get(-374600806);
        this.colExtra.OptionsColumn.AllowEdit = false;
        this.colExtra.OptionsColumn.ReadOnly = true;
        this.colExtra.OptionsFilter.AllowAutoFilter = false;
        this.colExtra.OptionsFilter.AllowFilter = false;
        this.colCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colCode.Caption = StringLookup.Get(-374539331);
        this.colCode.FieldName = StringLookup.Get(-374550112);
        this.colCode.Name = StringLookup.Get(-374539379);
        this.colCode.OptionsColumn.AllowEdit = false;
        this.colCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCode.OptionsColumn.ReadOnly = true;
        this.colCode.OptionsFilter.AllowAutoFilter = false;
        this.colCode.OptionsFilter.AllowFilter = false;
        this.colCode.Visible = true;
        this.colCode.VisibleIndex = 0;
        this.colCode.Width = 0x41;
        this.colLot.AppearanceHeader.Options.UseTextOptions = true;
        this.colLot.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colLot.Caption = StringLookup.Get(-374542379);
        this.colLot.FieldName = StringLookup.Get(-374602098);
        this.colLot.Name = StringLookup.Get(-374600935);
        this.colLot.OptionsColumn.AllowEdit = false;
        this.colLot.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colLot.OptionsColumn.ReadOnly = true;
        this.colLot.OptionsFilter.AllowAutoFilter = false;
        this.colLot.OptionsFilter.AllowFilter = false;
        this.colLot.Visible = true;
        this.colLot.VisibleIndex = 1;
        this.colLot.Width = 0x92;
        this.colUnit.AppearanceHeader.Options.UseTextOptions = true;
        this.colUnit.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colUnit.Caption = StringLookup.Get(-374550140);
        this.colUnit.FieldName = StringLookup.Get(-374550140);
        this.colUnit.Name = StringLookup.Get(-374539307);
        this.colUnit.OptionsColumn.AllowEdit = false;
        this.colUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colUnit.OptionsColumn.ReadOnly = true;
        this.colUnit.OptionsFilter.AllowAutoFilter = false;
        this.colUnit.OptionsFilter.AllowFilter = false;
        this.colReference.AppearanceHeader.Options.UseTextOptions = true;
        this.colReference.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colReference.Caption = StringLookup.Get(-374542555);
        this.colReference.FieldName = StringLookup.Get(-374549934);
        this.colReference.Name = StringLookup.Get(-374539368);
        this.colReference.OptionsColumn.AllowEdit = false;
        this.colReference.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colReference.OptionsColumn.ReadOnly = true;
        this.colReference.OptionsFilter.AllowAutoFilter = false;
        this.colReference.OptionsFilter.AllowFilter = false;
        this.colReference.Visible = true;
        this.colReference.VisibleIndex = 2;
        this.colReference.Width = 0x79;
        this.colQuantity.AppearanceHeader.Options.UseTextOptions = true;
        this.colQuantity.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colQuantity.Caption = StringLookup.Get(-374601142);
        this.colQuantity.FieldName = StringLookup.Get(-374601142);
        this.colQuantity.Name = StringLookup.Get(-374539278);
        this.colQuantity.OptionsColumn.AllowEdit = false;
        this.colQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colQuantity.OptionsFilter.AllowAutoFilter = false;
        this.colQuantity.OptionsFilter.AllowFilter = false;
        this.colQuantity.Visible = true;
        this.colQuantity.VisibleIndex = 3;
        this.repositoryItemTextEdit.AutoHeight = false;
        this.repositoryItemTextEdit.Name = StringLookup.Get(-374542542);
        this.btnCancel.Image = ImageResources.GetImage003();
        this.btnCancel.Location = new Point(0x198, 0x123);
        this.btnCancel.Name = StringLookup.Get(-374573054);
        this.btnCancel.Size = new Size(0x4b, 0x18);
        this.btnCancel.TabIndex = 14;
        this.btnCancel.Text = StringLookup.Get(-374542588);
        this.btnCancel.Click += new EventHandler(this.OnCancelClick);
        this.btnDelete.Image = ImageResources.GetImage059();
        this.btnDelete.Location = new Point(12, 0x123);
        this.btnDelete.Name = StringLookup.Get(-374574277);
        this.btnDelete.Size = new Size(0x54, 0x18);
        this.btnDelete.TabIndex = 13;
        this.btnDelete.Text = StringLookup.Get(-374574324);
        this.btnDelete.Click += new EventHandler(this.OnDeleteClick);
        this.btnAdd.Appearance.Font = new Font(StringLookup.Get(-374583713), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.btnAdd.Appearance.Options.UseFont = true;
        this.btnAdd.Image = ImageResources.GetImage004();
        this.btnAdd.Location = new Point(0x1d8, 0x54);
        this.btnAdd.Name = StringLookup.Get(-374598884);
        this.btnAdd.Size = new Size(0x54, 0x18);
        this.btnAdd.TabIndex = 11;
        this.btnAdd.Text = StringLookup.Get(-374598804);
        this.btnAdd.Click += new EventHandler(this.OnAddClick);
        this.txtCode.Location = new Point(0x79, 9);
        this.txtCode.Name = StringLookup.Get(-374554297);
        this.txtCode.Properties.MaxLength = 100;
        this.txtCode.Size = new Size(0x7b, 20);
        this.txtCode.TabIndex = 1;
        this.lblCode.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblCode.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblCode.Location = new Point(9, 12);
        this.lblCode.Name = StringLookup.Get(-374583815);
        this.lblCode.Size = new Size(0x6a, 13);
        this.lblCode.TabIndex = 0;
        this.lblCode.Text = StringLookup.Get(-374554264);
        this.btnFind.Image = ImageResources.GetImage039();
        this.btnFind.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.btnFind.Location = new Point(250, 7);
        this.btnFind.Name = StringLookup.Get(-374538569);
        this.btnFind.Size = new Size(0x1d, 0x18);
        this.btnFind.TabIndex = 2;
        this.btnFind.Click += new EventHandler(this.OnFindClick);
        this.cboSearchBy.Location = new Point(0x79, 0x21);
        this.cboSearchBy.Name = StringLookup.Get(-374554250);
        this.cboSearchBy.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.cboSearchBy.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cboSearchBy.Size = new Size(0x7b, 20);
        this.cboSearchBy.TabIndex = 4;
        this.cboSearchBy.SelectedIndexChanged += new EventHandler(this.OnSearchByChanged);
        this.lblSearchBy.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblSearchBy.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblSearchBy.Location = new Point(9, 0x24);
        this.lblSearchBy.Name = StringLookup.Get(-374542565);
        this.lblSearchBy.Size = new Size(0x6a, 13);
        this.lblSearchBy.TabIndex = 3;
        this.lblSearchBy.Text = StringLookup.Get(-374554457);
        this.lblQuantity.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblQuantity.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblQuantity.Location = new Point(9, 0x55);
        this.lblQuantity.Name = StringLookup.Get(-374573310);
        this.lblQuantity.Size = new Size(0x6a, 13);
        this.lblQuantity.TabIndex = 7;
        this.lblQuantity.Text = StringLookup.Get(-374554376);
        this.cboLot.Location = new Point(0x79, 0x39);
        this.cboLot.Name = StringLookup.Get(-374554391);
        this.cboLot.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.cboLot.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cboLot.Size = new Size(0x7b, 20);
        this.cboLot.TabIndex = 6;
        this.spinQuantity.EditValue = 10M;
        this.spinQuantity.Location = new Point(0x79, 0x51);
        this.spinQuantity.Name = StringLookup.Get(-374554431);
        this.spinQuantity.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.spinQuantity.Properties.DisplayFormat.FormatString = StringLookup.Get(-374554577);
        this.spinQuantity.Properties.Mask.EditMask = StringLookup.Get(-374554577);
        this.spinQuantity.Properties.MaxLength = 4;
        this.spinQuantity.Properties.MaxValue = 9999M;
        this.spinQuantity.Properties.MinValue = 1M;
        this.spinQuantity.Size = new Size(0x48, 20);
        this.spinQuantity.TabIndex = 8;
        this.lblLot.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblLot.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblLot.Location = new Point(9, 60);
        this.lblLot.Name = StringLookup.Get(-374542482);
        this.lblLot.Size = new Size(0x6a, 13);
        this.lblLot.TabIndex = 5;
        this.lblLot.Text = StringLookup.Get(-374554466);
        this.rdoType.EditValue = StringLookup.Get(-374551935);
        this.rdoType.Location = new Point(300, 0x18);
        this.rdoType.Name = StringLookup.Get(-374538444);
        this.rdoType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.rdoType.Properties.Appearance.Font = new Font(StringLookup.Get(-374583713), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.rdoType.Properties.Appearance.Options.UseBackColor = true;
        this.rdoType.Properties.Appearance.Options.UseFont = true;
        this.rdoType.Properties.BorderStyle = BorderStyles.NoBorder;
        this.rdoType.Properties.Columns = 1;
        this.rdoType.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem(StringLookup.Get(-374551935), StringLookup.Get(-374538493)), new RadioGroupItem(StringLookup.Get(-374582239), StringLookup.Get(-374542465)), new RadioGroupItem(StringLookup.Get(-374582183), StringLookup.Get(-374601142)), new RadioGroupItem(StringLookup.Get(-374582359), StringLookup.Get(-374538478)) });
        this.rdoType.Size = new Size(0xc2, 0x4d);
        this.rdoType.TabIndex = 10;
        this.lblType.Font = new Font(StringLookup.Get(-374583713), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblType.Location = new Point(0x129, 7);
        this.lblType.Name = StringLookup.Get(-374542501);
        this.lblType.Size = new Size(0x6a, 0x12);
        this.lblType.TabIndex = 9;
        this.lblType.Text = StringLookup.Get(-374538400);
        this.lblType.TextAlign = ContentAlignment.MiddleLeft;
        this.txtName.Location = new Point(0xc7, 0x51);
        this.txtName.Name = StringLookup.Get(-374542678);
        this.txtName.Properties.MaxLength = 100;
        this.txtName.Size = new Size(80, 20);
        this.txtName.TabIndex = 0x10;
        this.txtName.Visible = false;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x238, 0x142);
        base.Controls.Add(this.txtName);
        base.Controls.Add(this.lblType);
        base.Controls.Add(this.lblQuantity);
        base.Controls.Add(this.cboLot);
        base.Controls.Add(this.spinQuantity);
        base.Controls.Add(this.lblLot);
        base.Controls.Add(this.cboSearchBy);
        base.Controls.Add(this.lblSearchBy);
        base.Controls.Add(this.txtCode);
        base.Controls.Add(this.lblCode);
        base.Controls.Add(this.btnFind);
        base.Controls.Add(this.btnAdd);
        base.Controls.Add(this.btnDelete);
        base.Controls.Add(this.btnCancel);
        base.Controls.Add(this.btnConfirm);
        base.Controls.Add(this.gridControl);
        base.Controls.Add(this.rdoType);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.Icon = (Icon) manager.GetObject(StringLookup.Get(-374584068));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringLookup.Get(-374542660);
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringLookup.Get(-374542711);
        base.Load += new EventHandler(this.OnFormLoad);
        ((ISupportInitialize) this.gridControl).EndInit();
        ((ISupportInitialize) this.gridView).EndInit();
        ((ISupportInitialize) this.repositoryItemTextEdit).EndInit();
        ((ISupportInitialize) this.txtCode.Properties).EndInit();
        ((ISupportInitialize) this.cboSearchBy.Properties).EndInit();
        ((ISupportInitialize) this.cboLot.Properties).EndInit();
        ((ISupportInitialize) this.spinQuantity.Properties).EndInit();
        ((ISupportInitialize) this.rdoType.Properties).EndInit();
        ((ISupportInitialize) this.txtName.Properties).EndInit();
        base.ResumeLayout(false);
    }
}
