/*
 * Edits one header record and its grid of detail rows, stored in the tables named by STabelMaster
 * and STabelDetail. The constructor picks the mode in snf. FormLoad then either reserves a new
 * number or loads a record through Tampil and TampilDetail into dtbARang. Grid edits mark each
 * row's Status and rerun HitungTotalGrid. Simpan validates the form and queues every insert,
 * update and delete in one RecordWriter batch, committed once; Hapus batches the detail deletes
 * before the header delete. snf drives SetTombol's buttons and read-only state, EditProses moves
 * Saved to Edited on any change, and SetTipe should run before Load because most branches compare
 * against tipe.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;

/// <summary>
/// Database reads go through dbs, and writes go through a fresh RecordWriter for each save or
/// delete. Lookups go through kmt and itb. The form's own state is dtbARang, snf, id_tipe,
/// MaxNoUrut and the two boolean flags.
/// </summary>
public sealed class StockEntryForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Does the reads in Tampil, TampilDetail and Simpan's edit path. Each read is three uf calls;
    /// the last passes a DataTable by ref that the caller then reads, and a result above zero makes
    /// the caller return early.
    /// </summary>
    private DataAccess dbs;
    /// <summary>
    /// Supplies the msz values that HitungTotalGrid branches on, the weq numbers written to
    /// textEditKurs and the dgcKurs column, and the items of cbMataUang through msw.
    /// </summary>
    private AllocationEngine kmt;
    /// <summary>
    /// Fills the code and supplier lookups through kab and kac. It also answers per-code queries:
    /// kac gives the row name, kad gives the currency, and kab with a date gives textEditSaldo.
    /// </summary>
    private ConfigReader itb;
    /// <summary>
    /// Built in FormLoad from tipe, so it is null until the form loads. vna yields the next number,
    /// vmz receives the save batch when the number was changed, and wpn is called after a delete.
    /// </summary>
    private ReferenceUpdater2 iqm;

    /// <summary>
    /// Backing table of the grid. BuatTabelArang replaces it with a new object, so every rebuild is
    /// followed by assigning it again to dgjBarangMasuk.DataSource.
    /// </summary>
    private DataTable dtbARang;
    /// <summary>
    /// Highest row number seen so far. It is reset to 0 with each new dtbARang, raised by
    /// TampilDetail from loaded rows, and incremented for every new row in
    /// dgvTrans_CellValueChanged, where it keeps generated row keys distinct.
    /// </summary>
    private int MaxNoUrut; 
    /// <summary>
    /// Permission checks. Each jzt call passes a tipe-specific key, an AccessLevel and true, and a
    /// false result makes the calling action return without doing anything further.
    /// </summary>
    private PermissionChecker hak;
    /// <summary>
    /// True while the grid's new-item row, which has a negative handle, is being initialised. It is
    /// cleared when a real row is initialised or any row validates.
    /// </summary>
    private bool BarisBaru = false;
    /// <summary>
    /// Mode of the form: Baru for a reserved but unsaved number, Edited for unsaved changes to a
    /// stored record, Saved after a load or save, and Deleted after Hapus.
    /// </summary>
    private ValueConverter.EditMode    snf;
    /// <summary>
    /// Pending-recompute flag. It is set after each committed cell change, consumed by the
    /// selection-changed and grid-leave handlers, and cleared by ClearIsi.
    /// </summary>
    private bool SelectionChanged = false;
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraEditors.PanelControl panelControlTombol;
    private System.Windows.Forms.Panel panelTutup;
    private DevExpress.XtraEditors.SimpleButton simpleButtonHapus;
    private DevExpress.XtraEditors.SimpleButton simpleButtonTutup;
    private DevExpress.XtraEditors.SimpleButton simpleButtonSimpan;
    private DevExpress.XtraGrid.GridControl dgjBarangMasuk;
    private DevExpress.XtraGrid.Views.Grid.GridView dgvTrans;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewCadangan1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewCadangan2;
    private DevExpress.XtraEditors.DateEdit dtpTgl;
    private DevExpress.XtraEditors.TextEdit textEditNoUrut;
    private DevExpress.XtraEditors.ComboBoxEdit cbMataUang;
    private DevExpress.XtraEditors.TextEdit textEditJam;
    private DevExpress.XtraEditors.TextEdit textEditCabang;
    private DevExpress.XtraEditors.TextEdit textEditTotal;
    private DevExpress.XtraEditors.LabelControl labelControlTotal;
    private DevExpress.XtraGrid.Columns.GridColumn dgcNoUrut;
    private DevExpress.XtraGrid.Columns.GridColumn dgcKode;
    private DevExpress.XtraGrid.Columns.GridColumn dgcNama;
    private DevExpress.XtraGrid.Columns.GridColumn dgcJumlah;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPilih;
    private DevExpress.XtraEditors.SimpleButton simpleButtonBaru;
    private DevExpress.XtraEditors.MemoEdit memoEditKeterangan;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteRow;
    private DevExpress.XtraGrid.Columns.GridColumn dgcNo;
    private DevExpress.XtraGrid.Columns.GridColumn dgcStatus;
    private System.Windows.Forms.Timer timerJam;
    private DevExpress.XtraEditors.TextEdit textEditKurs;
    private DevExpress.XtraEditors.TextEdit textEditPengguna;
    private System.Windows.Forms.Panel panelBawah;
    private System.Windows.Forms.Panel panelTotal;
    private System.Windows.Forms.Panel panelAtas;
    private System.Windows.Forms.Panel panelInfo;
    private DevExpress.XtraEditors.LabelControl labelControlNomor;
    private DevExpress.XtraEditors.LabelControl labelControlTanggal;
    private DevExpress.XtraEditors.LabelControl labelControlMataUang;
    private DevExpress.XtraEditors.LabelControl labelControlCabang;
    private DevExpress.XtraEditors.LabelControl labelControlJam;
    private DevExpress.XtraEditors.LabelControl labelControlKeterangan;
    private DevExpress.XtraEditors.LabelControl labelControlKurs;
    private DevExpress.XtraEditors.LabelControl labelControlAkun;
    private DevExpress.XtraEditors.LookUpEdit lkpSupplier;
    private DevExpress.XtraEditors.LabelControl labelControlJumlah;
    private DevExpress.XtraEditors.TextEdit textEditJumlah;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditJumlah;
    private DevExpress.XtraEditors.LabelControl labelControlJudulDetil;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditKode;
    private DevExpress.XtraGrid.Columns.GridColumn dgcMataUang;
    private DevExpress.XtraGrid.Columns.GridColumn dgcKurs;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditKurs;
    private DevExpress.XtraEditors.LabelControl labelControlPengguna;
    private DevExpress.XtraEditors.TextEdit textEditSaldo;
    private DevExpress.XtraEditors.LabelControl labelControlSaldo;

    /// <summary>
    /// Table names used in the RecordWriter batches and in Simpan's duplicate check. The detail
    /// name is also concatenated into the query text in Simpan's edit path.
    /// </summary>
    private string    STabelMaster = "tkeu_hut_pemb_form";
    private string    STabelDetail = "tkeu_hut_pemb_form_detil";
    /// <summary>
    /// Set only through SetTipe. It selects the permission key, the labels in ClearIsi and the list
    /// form that RefreshDaftar refreshes, and it is saved into the header row.
    /// </summary>
    private string tipe = string.Empty;
    /// <summary>
    /// Number under which the record is stored or reserved, kept apart from the editable
    /// textEditNoUrut. Updates and deletes are keyed on it, and a successful Simpan sets it to the
    /// saved number.
    /// </summary>
    private string id_tipe = string.Empty;


    /// <summary>
    /// New-record form. snf starts as Baru and SetTombol runs before tipe is known, so its
    /// SetReadOnly call skips the tipe-specific locks. The number itself is reserved later, in
    /// FormLoad.
    /// </summary>
    public StockEntryForm()
    {
        InitializeComponent();
        snf = ValueConverter.EditMode.Baru;
        dbs   = new DataAccess(ConnectionSettings.MainConnectionString);
        kmt   = new AllocationEngine(ConnectionSettings.MainConnectionString);
        itb   = new ConfigReader();
        hak   = new PermissionChecker();
        SetTombol();
        id_tipe = string.Empty;
    }

    /// <summary>
    /// Opens the stored record numbered tik. Edited here only routes FormLoad to Tampil, which
    /// switches the mode to Saved once the header row is found.
    /// </summary>
    public StockEntryForm(string tik)
    {
        InitializeComponent();
        snf = ValueConverter.EditMode.Edited;
        dbs   = new DataAccess(ConnectionSettings.MainConnectionString);
        kmt   = new AllocationEngine(ConnectionSettings.MainConnectionString);
        itb   = new ConfigReader();
        hak   = new PermissionChecker();
        SetTombol();
        id_tipe = tik;
    }

    private void FormLoad(object sender, EventArgs e)
    {
        // iqm is built first because SetNomorBaru, and later Simpan and Hapus, call into it.
        iqm = new ReferenceUpdater2(tipe);
        if(snf == ValueConverter.EditMode.Baru)
        {
            SetNomorBaru();
            SetReadOnly(false);
        }
        else if(snf == ValueConverter.EditMode.Edited)
        {
            Tampil(id_tipe);
        }
        // When AppSettings.bxe is false, the currency and rate editors, their labels and the two
        // grid columns are hidden. Simpan still writes their values.
        if(!AppSettings.bxe)
        {
            cbMataUang.Visible = false;
            textEditKurs.Visible = false;
            labelControlMataUang.Visible = false;
            labelControlKurs.Visible = false;
            dgcMataUang.Visible = false;
            dgcKurs.Visible = false;
        }
    }

    /// <summary>
    /// Must be called before the form loads. A value that matches neither of the two tipe strings
    /// compared throughout skips every permission check, label change and list refresh.
    /// </summary>
    public void SetTipe(string s)
    {
        tipe = s;
    }

    /// <summary>
    /// Creates an empty dtbARang whose column names match the grid columns' FieldName values. No,
    /// Status, Nox and Invoice have no type given, so they are string columns; the dgcKurs column
    /// and Total are double. Because MaxNoUrut is reset here, callers that load rows must raise it
    /// again, as TampilDetail does.
    /// </summary>
    private void BuatTabelArang()
    {
        dtbARang = null;
        dtbARang = new DataTable("BarangM");
        dtbARang.Columns.Add("No");
        dtbARang.Columns.Add("Status");
        dtbARang.Columns.Add("Nox");
        dtbARang.Columns.Add("Invoice");
        dtbARang.Columns.Add(StringLookup.alk(-374587009));
        dtbARang.Columns.Add(StringLookup.alk(-374586843));
        dtbARang.Columns.Add(StringLookup.alk(-374599582), typeof(double));
        dtbARang.Columns.Add("Total", typeof(double));            
        MaxNoUrut = 0;
    }

    /// <summary>
    /// Maps snf to button state. Save is enabled only in Baru and Edited, New and Pick only once a
    /// record is stored, and Delete in every mode but Deleted. The Delete button's image and
    /// caption differ between Baru and the stored-record modes.
    /// </summary>
    private void SetTombol()
    {
        switch (snf)
        {
            case ValueConverter.EditMode.Baru:
                simpleButtonBaru.Enabled = false;
                simpleButtonPilih.Enabled = false;
                simpleButtonHapus.Enabled = true;
                simpleButtonSimpan.Enabled = true;
                simpleButtonHapus.Image = ImageResources.GetImage008();
                simpleButtonHapus.Text = StringLookup.alk(-374583887);
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.Edited:
                simpleButtonBaru.Enabled = true;
                simpleButtonPilih.Enabled = true;
                simpleButtonHapus.Enabled = true;
                simpleButtonSimpan.Enabled = true;
                simpleButtonHapus.Image = ImageResources.GetImage059();
                simpleButtonHapus.Text = StringLookup.alk(-374574324);
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.Saved:
                simpleButtonBaru.Enabled = true;
                simpleButtonPilih.Enabled = true;
                simpleButtonHapus.Enabled = true;
                simpleButtonSimpan.Enabled = false;
                simpleButtonHapus.Image = ImageResources.GetImage059();
                simpleButtonHapus.Text = StringLookup.alk(-374574324);
                SetReadOnly(false);
                break;
            // Deleted clears every field, binds an empty grid through ClearIsi and then locks the
            // form, so New is the only action left enabled.
            case ValueConverter.EditMode.Deleted:
                simpleButtonBaru.Enabled = true;
                simpleButtonPilih.Enabled = false;
                simpleButtonHapus.Enabled = false;
                simpleButtonSimpan.Enabled = false;
                simpleButtonHapus.Image = ImageResources.GetImage008();
                ClearIsi();
                simpleButtonHapus.Text = StringLookup.alk(-374583887);
                SetReadOnly(true);
                ValueConverter.wlx(ValueConverter.tah);
                break;
        }
    }

    /// <summary>
    /// Resets the header to its defaults (current user, now, branch, zero amounts), refreshes the
    /// lookup sources and binds a fresh empty dtbARang. The grid's DataSource stays null until
    /// BuatTabelArang has run, so any HitungTotalGrid triggered by the resets below returns at
    /// once.
    /// </summary>
    private void ClearIsi()
    {
        if (tipe.Equals(StringLookup.alk(-374601123)))
        {
            labelControlAkun.Text = StringLookup.alk(-374601134);
            labelControlJudulDetil.Text = StringLookup.alk(-374601285);
        }
        else if (tipe.Equals(StringLookup.alk(-374601336)))
        {
            labelControlAkun.Text = StringLookup.alk(-374601315);
            labelControlJudulDetil.Text = StringLookup.alk(-374601245);
        }
        textEditNoUrut.Text = string.Empty;
        textEditPengguna.EditValue = AppSettings.buo;
        dtpTgl.EditValue = System.DateTime.Now;
        cbMataUang.Text = string.Empty;
        lkpSupplier.EditValue = string.Empty;
        // The textEditKurs change handler replaces this 0 with 1, so after a reset the rate field
        // shows 1.
        textEditKurs.EditValue = 0m;
        memoEditKeterangan.Text = string.Empty;
        dgjBarangMasuk.DataSource = null;
        textEditCabang.EditValue = PermissionChecker.BranchId;
        textEditTotal.EditValue = 0m;
        textEditJumlah.EditValue = 0m;
        ValueConverter.wlx(ValueConverter.taf);
        kmt.msw(cbMataUang);
        itb.kab(repositoryItemLookUpEditKode);
        itb.kac(lkpSupplier, StringLookup.alk(-374587157));
        BuatTabelArang();
        ValueConverter.tcc(textEditKurs);
        ValueConverter.tca(textEditTotal);
        ValueConverter.tcc(repositoryItemTextEditJumlah);
        ValueConverter.tcd(repositoryItemTextEditKurs);
        ValueConverter.tca(dgcJumlah);
        if (snf == ValueConverter.EditMode.Baru)
        {
            ValueConverter.tcb(dtpTgl);
        }
        else
        {
            ValueConverter.tca(dtpTgl);
        }

        dgjBarangMasuk.DataSource = dtbARang;
        dgcKode.OptionsColumn.AllowEdit = true;
        // A reset leaves no recompute pending.
        SelectionChanged = false;
    }

    /// <summary>
    /// baca locks the header editors and disables the grid and its delete button. The number and
    /// date fields are also locked, whatever baca is, when jzt reports the tipe's Lock level.
    /// cbMataUang stays read-only in every case, so the currency only changes through
    /// lkpSupplier_EditValueChanged.
    /// </summary>
    private void SetReadOnly(bool baca)
    {
        bool kunci = false;
        if (tipe.Equals(StringLookup.alk(-374601123)))
        {
            kunci = hak.jzt(StringLookup.alk(-374601265), PermissionChecker.AccessLevel.Lock, true);
            if (kunci)
            {
                textEditNoUrut.Properties.ReadOnly = true;
                dtpTgl.Properties.ReadOnly = true;
            }
            else
            {
                textEditNoUrut.Properties.ReadOnly = baca;
                dtpTgl.Properties.ReadOnly = baca;
            }
        }
        else if (tipe.Equals(StringLookup.alk(-374601336)))
        {
            kunci = hak.jzt(StringLookup.alk(-374601249), PermissionChecker.AccessLevel.Lock, true);
            if (kunci)
            {
                textEditNoUrut.Properties.ReadOnly = true;
                dtpTgl.Properties.ReadOnly = true;
            }
            else
            {
                textEditNoUrut.Properties.ReadOnly = baca;
                dtpTgl.Properties.ReadOnly = baca;
            }
        }
        lkpSupplier.Properties.ReadOnly = baca;
        cbMataUang.Properties.ReadOnly = true;
        textEditKurs.Properties.ReadOnly = baca;
        textEditTotal.Properties.ReadOnly = baca;
        memoEditKeterangan.Properties.ReadOnly = baca;
        textEditJumlah.Properties.ReadOnly = baca;
        dgjBarangMasuk.Enabled = !baca;
        simpleButtonDeleteRow.Enabled = !baca;
    }

    /// <summary>
    /// Only the Saved-to-Edited transition happens here, so change handlers can call it freely; in
    /// Baru, Edited or Deleted it does nothing. Tampil sets Saved only after filling the fields, so
    /// loading a record does not count as an edit.
    /// </summary>
    private void EditProses()
    {
        if (snf == ValueConverter.EditMode.Saved)
        {
            snf = ValueConverter.EditMode.Edited;
            SetTombol();
        }
    }

    /// <summary>
    /// Finds each open form whose Name equals the tipe-specific list name, casts it to ListForm4
    /// and calls anr on it, so a list on screen reflects the save or delete.
    /// </summary>
    private void RefreshDaftar()
    {
        ListForm4 daftar;
        string namaForm = string.Empty;
        if (tipe.Equals(StringLookup.alk(-374601123)))
        {
            namaForm = StringLookup.alk(-374601426);
        }
        else if (tipe.Equals(StringLookup.alk(-374601336)))
        {
            namaForm = StringLookup.alk(-374601416);
        }
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form frm = Application.OpenForms[i];
            if (frm.Name.Equals(namaForm))
            {
                daftar = (ListForm4)frm;
                daftar.anr();
            }
        }
    }

    /// <summary>
    /// Clears the form, then takes the next number from iqm.vna and also stores it in id_tipe, so a
    /// later Hapus or renaming save can refer to the reserved number.
    /// </summary>
    private void SetNomorBaru()
    {
        ClearIsi();
        textEditNoUrut.Text = iqm.vna();
        id_tipe = textEditNoUrut.Text;
    }

    /// <summary>
    /// Converts each row's Total into the header currency and writes the sum to textEditTotal. It
    /// returns unchanged when the grid has no table. The branch is chosen by kmt.msz of the header
    /// currency, and each step is rounded to AppSettings.UserName decimal places. It ends with
    /// EditProses, so a recompute on a Saved record marks it Edited.
    /// </summary>
    private void HitungTotalGrid()
    {
        double iTotal, dJumlah, dKurs;
        string sMataUang;
        DataTable Tbl = (DataTable)dgjBarangMasuk.DataSource;
        iTotal = 0;
        dJumlah = 0;
        dKurs = 0;
        double dKursHeader = Convert.ToDouble(textEditKurs.EditValue);
        sMataUang = kmt.msz(cbMataUang.Text);
        string sMataUangBaris = string.Empty;
        string sJenisBaris = string.Empty;
        if (Tbl == null)
        {
            return;
        }
        foreach (DataRow currentRow in Tbl.Rows)
        {
            sMataUangBaris = ValueConverter.wmh(currentRow[StringLookup.alk(-374586843)]);
            sJenisBaris = kmt.msz(sMataUangBaris);
            dJumlah = ValueConverter.wmi(currentRow["Total"]);
            dKurs = ValueConverter.wmi(currentRow[StringLookup.alk(-374599582)]);
            // For Total 1000, a row rate of 2 and a header rate of 4, this branch adds 1000 / 2 *
            // 4 = 2000. The next branch would add 1000 * 2 / 4 = 500 instead.
            if (sMataUang.Equals(StringLookup.alk(-374572859)))
            {
                iTotal = iTotal + Math.Round(Math.Round(dJumlah / dKurs, AppSettings.UserName) * dKursHeader, AppSettings.UserName);
            }
            else if (sMataUang.Equals(StringLookup.alk(-374601471)))
            {
                iTotal = iTotal + Math.Round(Math.Round(dJumlah * dKurs, AppSettings.UserName) / dKursHeader, AppSettings.UserName);
            }
            else if (sMataUang.Equals(string.Empty))
            {
                // With an empty header classification, each row is converted by its own msz value
                // and row rate alone, without the header rate. Header values that match none of
                // the three cases add nothing to the sum.
                if (sJenisBaris.Equals(StringLookup.alk(-374572859)))
                {
                    iTotal = iTotal + Math.Round(dJumlah / dKurs, AppSettings.UserName);
                }
                else
                {
                    iTotal = iTotal + Math.Round(dJumlah * dKurs, AppSettings.UserName);
                }
            }
        }
        iTotal = Math.Round(iTotal, AppSettings.UserName);
        textEditTotal.EditValue = iTotal;
        EditProses();
    }

    /// <summary>
    /// Validates the header and the grid, then queues all writes in one RecordWriter batch and
    /// commits it with dly(out STransNox); 0 means success. For Baru it inserts the header and all
    /// rows. For Edited it updates the header, deletes rows no longer in the grid, and updates or
    /// inserts rows by Status. Any validation failure shows a message and returns before anything
    /// is queued.
    /// </summary>
    private void Simpan()
    {
        RecordWriter Pcx;
        string SPesan, SNomor, STransNox;
        int hasilcek, iBaris;
        double dJumlah, dTotal;
        DateTime dTanggal;

        // Only a save of a stored record checks the Edit right for the tipe; a Baru save is not
        // checked here.
        if (snf == ValueConverter.EditMode.Edited)
        {
            if (tipe.Equals(StringLookup.alk(-374601123)))
            {
                bool boleh = hak.jzt(StringLookup.alk(-374601265), PermissionChecker.AccessLevel.Edit, true);
                if (!boleh)
                {
                    return;
                }
            }
            else if (tipe.Equals(StringLookup.alk(-374601336)))
            {
                bool boleh = hak.jzt(StringLookup.alk(-374601249), PermissionChecker.AccessLevel.Edit, true);
                if (!boleh)
                {
                    return;
                }
            }
        }
        SPesan = string.Empty;
        STransNox = string.Empty;
        hasilcek = -1;
        SNomor = textEditNoUrut.Text.Trim();
        if (textEditNoUrut.Text.Trim().Equals(string.Empty))
        {
            SPesan = StringLookup.alk(-374597448);
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            textEditNoUrut.Focus();
            return;
        }
        if (dtpTgl.EditValue == null)
        {
            SPesan = StringLookup.alk(-374597485);
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dtpTgl.Focus();
            return;
        }
        if (lkpSupplier.Text.Trim().Equals(string.Empty))
        {
            SPesan = StringLookup.alk(-374601447);
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            lkpSupplier.Focus();
            return;
        }
        if (cbMataUang.EditValue == null)
        {
            SPesan = StringLookup.alk(-374601348);
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            cbMataUang.Focus();
            return;
        }
        DataTable Tbl = (DataTable)dgjBarangMasuk.DataSource;
        if (Tbl == null)
        {
            SPesan = StringLookup.alk(-374601382);
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (Tbl.Rows.Count == 0)
        {
            SPesan = StringLookup.alk(-374601382);
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // textEditJumlah, typed by the user, must be positive and equal the grid total. Only
        // Jumlah is rounded here because HitungTotalGrid already rounds the total. With 2 decimal
        // places, 1500.004 becomes 1500.00 and matches a total of 1500.
        dJumlah = Convert.ToDouble(textEditJumlah.EditValue);
        dTotal = Convert.ToDouble(textEditTotal.EditValue);
        dJumlah = Math.Round(dJumlah, AppSettings.UserName);
        if (dJumlah <= 0 || dTotal <= 0)
        {
            SPesan = StringLookup.alk(-374601546);
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (dJumlah != dTotal)
        {
            SPesan = StringLookup.alk(-374601474);
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            textEditJumlah.Focus();
            return;
        }
        dTanggal = System.DateTime.Now;
        iBaris = 0;
        ValueConverter.wlt(10);

        if (snf == ValueConverter.EditMode.Baru)
        {
            // In Baru mode, a result of 1 from dbs.uf for the header table and SNomor stops the
            // save with a message naming the number.
            hasilcek = dbs.uf(STabelMaster, StringLookup.alk(-374597610), SNomor);
            if (hasilcek == 1)
            {
                SPesan = string.Format(StringLookup.alk(-374597532), SNomor);
                MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textEditNoUrut.Focus();
                return;
            }
            // A new record stores the picked day together with the current hour, minute and
            // second. The edit path below keeps the time already held in dtpTgl.
            dTanggal = new DateTime(dtpTgl.DateTime.Year, dtpTgl.DateTime.Month, dtpTgl.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            Pcx = new RecordWriter();
            // Each queued row follows the same pattern: dly with a BatchKind and a table, field
            // values through dlz, an optional key through the four-argument dly, and a closing
            // dlz().
            Pcx.dly(RecordWriter.BatchKind.Add, STabelMaster);
            Pcx.dlz(StringLookup.alk(-374597610), SNomor);
            Pcx.dlz(StringLookup.alk(-374601691), textEditPengguna.EditValue);
            Pcx.dlz("Invoice", lkpSupplier.EditValue);
            Pcx.dlz(StringLookup.alk(-374600762), dTanggal);
            Pcx.dlz(StringLookup.alk(-374586843), cbMataUang.EditValue);
            Pcx.dlz(StringLookup.alk(-374599582), textEditKurs.EditValue);
            Pcx.dlz(StringLookup.alk(-374572288), tipe);
            Pcx.dlz("Total", textEditJumlah.EditValue);
            Pcx.dlz(StringLookup.alk(-374601676), textEditTotal.EditValue);
            Pcx.dlz(StringLookup.alk(-374600856), memoEditKeterangan.EditValue.ToString());
            Pcx.dlz(StringLookup.alk(-374601723), textEditCabang.EditValue);
            Pcx.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
            Pcx.dlz(StringLookup.alk(-374601703), AppSettings.bvj);
            Pcx.dlz();
            ValueConverter.wlt(20);

            // Every grid row is inserted under SNomor, whatever its Status, since none of them are
            // stored yet.
            foreach (DataRow Baris in Tbl.Rows)
            {
                Pcx.dly(RecordWriter.BatchKind.Add, STabelDetail);
                Pcx.dlz("No", ValueConverter.wmh(Baris["No"]));
                Pcx.dlz("Nox", ValueConverter.wmj(Baris["Nox"]));
                Pcx.dlz(StringLookup.alk(-374597610), SNomor);
                Pcx.dlz("Invoice", ValueConverter.wmh(Baris["Invoice"]));
                Pcx.dlz(StringLookup.alk(-374586843), ValueConverter.wmh(Baris[StringLookup.alk(-374586843)]));
                Pcx.dlz(StringLookup.alk(-374599582), ValueConverter.wmi(Baris[StringLookup.alk(-374599582)]));
                Pcx.dlz("Total", ValueConverter.wmi(Baris["Total"]));
                Pcx.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
                Pcx.dlz();
                iBaris++;
                ValueConverter.tca((double)Tbl.Rows.Count, iBaris, 20, 80);
            }
            // If the number was changed from the one in id_tipe, iqm.vmz receives the same batch
            // by reference before it is committed.
            if (!id_tipe.Equals(SNomor))
            {
                iqm.vmz(id_tipe, SNomor, ref Pcx);
            }

            hasilcek = Pcx.dly(out STransNox);
            Pcx = null;
            // On success the grid is reloaded from the stored rows, so every Status becomes Lama,
            // and the Saved mode sends later saves through the edit path.
            if (hasilcek == 0)
            {
                id_tipe = SNomor;
                TampilDetail(SNomor);
                SPesan = string.Format(StringLookup.alk(-374597671), SNomor);
                MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                snf = ValueConverter.EditMode.Saved;
                SetTombol();
                RefreshDaftar();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                return;
            }
            // After a -2 result the mode becomes Edited, so the next save uses the update path
            // instead of inserting again. Every non-zero result shows the message with SNomor and
            // STransNox.
            if (hasilcek == -2)
            {
                snf = ValueConverter.EditMode.Edited;
            }
            SPesan = string.Format(StringLookup.alk(-374597876), SNomor, STransNox);
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // Edit path: the header update and all detail changes go into one batch, so they are
        // committed or rejected together.
        if (snf == ValueConverter.EditMode.Edited)
        {
            dTanggal = new DateTime(dtpTgl.DateTime.Year, dtpTgl.DateTime.Month, dtpTgl.DateTime.Day, dtpTgl.DateTime.Hour, dtpTgl.DateTime.Minute, dtpTgl.DateTime.Second);
            Pcx = new RecordWriter();
            Pcx.dly(RecordWriter.BatchKind.Edit, STabelMaster);
            Pcx.dlz(StringLookup.alk(-374597610), SNomor);
            Pcx.dlz(StringLookup.alk(-374601691), textEditPengguna.EditValue);
            Pcx.dlz("Invoice", lkpSupplier.EditValue);
            Pcx.dlz(StringLookup.alk(-374600762), dTanggal);
            Pcx.dlz(StringLookup.alk(-374586843), cbMataUang.EditValue);
            Pcx.dlz(StringLookup.alk(-374599582), textEditKurs.EditValue);
            Pcx.dlz(StringLookup.alk(-374572288), tipe);
            Pcx.dlz("Total", textEditJumlah.EditValue);
            Pcx.dlz(StringLookup.alk(-374601676), textEditTotal.EditValue);
            Pcx.dlz(StringLookup.alk(-374600856), memoEditKeterangan.EditValue.ToString());
            Pcx.dlz(StringLookup.alk(-374601624), textEditCabang.EditValue);
            Pcx.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
            // The update is keyed on id_tipe, the number the record was loaded or saved under, so
            // a changed number field still addresses the stored row. Hapus selects its rows with
            // the same four-argument form.
            Pcx.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), id_tipe, string.Empty);
            Pcx.dlz();
            ValueConverter.wlt(20);

            int iPosisi = -1;
            // Reads the stored detail rows of id_tipe into TblLama. A result above zero ends
            // Simpan without committing the batch and without a message.
            dbs.uf(StringLookup.alk(-374601604) + STabelDetail + StringLookup.alk(-374597804));
            dbs.uf(StringLookup.alk(-374598005), id_tipe);
            DataTable TblLama = null;
            int hasilBaca = dbs.uf(StringLookup.alk(-374597992), ref TblLama);
            if (hasilBaca > 0)
            {
                return;
            }
            iBaris = 0;
            if (TblLama != null)
            {
                // Each stored row whose No is no longer in the grid's No column, where
                // ValueConverter.tca returns -1, is queued for deletion by No.
                foreach (DataRow BarisLama in TblLama.Rows)
                {
                    string SNoLama = ValueConverter.wmh(BarisLama["No"]);
                    iPosisi = ValueConverter.tca(Tbl, "No", SNoLama);
                    if (iPosisi == -1)
                    {
                        Pcx.dly(RecordWriter.BatchKind.Del, STabelDetail);
                        Pcx.dly("No", StringLookup.alk(-374582135), SNoLama, string.Empty);
                        Pcx.dlz();
                        iBaris++;
                        ValueConverter.tca((double)Tbl.Rows.Count, iBaris, 20, 20);
                    }
                }
            }

            iBaris = 0;
            // Rows are handled by Status: the changed marker gives an update keyed on No, the new
            // marker gives an insert, and Lama rows are left out of the batch.
            foreach (DataRow Baris in Tbl.Rows)
            {
                string SNoBaris = ValueConverter.wmh(Baris["No"]);
                if (ValueConverter.wmh(Baris["Status"]).Equals(StringLookup.alk(-374597910)))
                {
                    Pcx.dly(RecordWriter.BatchKind.Edit, STabelDetail);
                    Pcx.dlz("No", SNoBaris);
                    Pcx.dlz(StringLookup.alk(-374597610), SNomor);
                    Pcx.dlz("Nox", ValueConverter.wmj(Baris["Nox"]));
                    Pcx.dlz("Invoice", ValueConverter.wmh(Baris["Invoice"]));
                    Pcx.dlz(StringLookup.alk(-374586843), ValueConverter.wmh(Baris[StringLookup.alk(-374586843)]));
                    Pcx.dlz(StringLookup.alk(-374599582), ValueConverter.wmi(Baris[StringLookup.alk(-374599582)]));
                    Pcx.dlz("Total", ValueConverter.wmi(Baris["Total"]));
                    Pcx.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
                    Pcx.dly("No", StringLookup.alk(-374582135), SNoBaris, string.Empty);
                    Pcx.dlz();
                }
                else if (ValueConverter.wmh(Baris["Status"]).Equals(StringLookup.alk(-374597890)))
                {
                    Pcx.dly(RecordWriter.BatchKind.Add, STabelDetail);
                    Pcx.dlz("No", SNoBaris);
                    Pcx.dlz("Nox", ValueConverter.wmj(Baris["Nox"]));
                    Pcx.dlz(StringLookup.alk(-374597610), SNomor);
                    Pcx.dlz("Invoice", ValueConverter.wmh(Baris["Invoice"]));
                    Pcx.dlz(StringLookup.alk(-374586843), ValueConverter.wmh(Baris[StringLookup.alk(-374586843)]));
                    Pcx.dlz(StringLookup.alk(-374599582), ValueConverter.wmi(Baris[StringLookup.alk(-374599582)]));
                    Pcx.dlz("Total", ValueConverter.wmi(Baris["Total"]));
                    Pcx.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
                    Pcx.dlz();
                }
                iBaris++;
                ValueConverter.tca((double)Tbl.Rows.Count, iBaris, 20, 80);
            }
            TblLama = null;
            if (!id_tipe.Equals(SNomor))
            {
                iqm.vmz(id_tipe, SNomor, ref Pcx);
            }

            hasilcek = Pcx.dly(out STransNox);
            Pcx = null;
            // Success mirrors the insert path. On failure snf stays Edited, so the user can
            // correct the form and save again.
            if (hasilcek == 0)
            {
                id_tipe = SNomor;
                TampilDetail(SNomor);
                SPesan = string.Format(StringLookup.alk(-374597671), SNomor);
                MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                snf = ValueConverter.EditMode.Saved;
                SetTombol();
                RefreshDaftar();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                ValueConverter.wlt(100);
                return;
            }
            SPesan = string.Format(StringLookup.alk(-374597876), SNomor, STransNox);
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Clears the form, reads the header for id, fills the editors from its first row, then loads
    /// the rows and switches to Saved. If the read fails or finds nothing, the cleared form stays
    /// in Edited mode.
    /// </summary>
    private void Tampil(string id)
    {
        ClearIsi();
        dbs.uf(StringLookup.alk(-374601822));
        dbs.uf(StringLookup.alk(-374598005), id);
        DataTable Tbl = null;
        int hasil = dbs.uf(StringLookup.alk(-374597992), ref Tbl);
        if (hasil > 0)
        {
            return;
        }
        if (Tbl != null && Tbl.Rows.Count > 0)
        {
            textEditNoUrut.EditValue = ValueConverter.wmh(Tbl.Rows[0][StringLookup.alk(-374597610)]);
            textEditPengguna.EditValue = ValueConverter.wmh(Tbl.Rows[0][StringLookup.alk(-374601691)]);
            // Setting lkpSupplier fires its handler, which replaces the currency with the
            // supplier's. cbMataUang is therefore set afterwards so that the stored currency wins.
            lkpSupplier.EditValue = ValueConverter.wmh(Tbl.Rows[0]["Invoice"]);
            dtpTgl.EditValue = ValueConverter.tca(Tbl.Rows[0][StringLookup.alk(-374600762)]);
            cbMataUang.EditValue = ValueConverter.wmh(Tbl.Rows[0][StringLookup.alk(-374586843)]);
            textEditKurs.EditValue = ValueConverter.wmi(Tbl.Rows[0][StringLookup.alk(-374599582)]);
            textEditJumlah.EditValue = ValueConverter.wmi(Tbl.Rows[0]["Total"]);
            memoEditKeterangan.EditValue = ValueConverter.wmh(Tbl.Rows[0][StringLookup.alk(-374600856)]);
            textEditTotal.EditValue = ValueConverter.wmi(Tbl.Rows[0][StringLookup.alk(-374601676)]);
            TampilDetail(id);
            snf = ValueConverter.EditMode.Saved;
            SetTombol();
            // This recomputes only when SelectionChanged is set, and ClearIsi has just cleared it.
            dgvTrans_SelectionChanged(null, null);
        }
    }

    /// <summary>
    /// Rebuilds dtbARang from the stored rows of id and binds it, then recomputes the total. A read
    /// result above zero returns before the table is rebuilt, leaving the grid as it was.
    /// </summary>
    private void TampilDetail(string id)
    {
        DataTable Tbl;
        DataRow NewRow;
        int iNo = 0;
        dbs.uf(StringLookup.alk(-374601787));
        dbs.uf(StringLookup.alk(-374598005), id);
        Tbl = null;
        int hasil = dbs.uf(StringLookup.alk(-374597992), ref Tbl);
        if (hasil > 0)
        {
            return;
        }
        BuatTabelArang();
        if (Tbl != null)
        {
            for (int i = 0; i < Tbl.Rows.Count; i++)
            {
                NewRow = dtbARang.NewRow();
                // MaxNoUrut keeps the largest number ValueConverter.wlw yields from a row's No, so
                // keys generated for new rows continue above it.
                iNo = Convert.ToInt32(ValueConverter.wlw(ValueConverter.wmh(Tbl.Rows[i]["No"])));
                NewRow["No"] = ValueConverter.wmh(Tbl.Rows[i]["No"]);
                // Loaded rows start as Lama, which Simpan's edit path skips unless a later cell
                // change marks them again.
                NewRow["Status"] = "Lama";
                NewRow["Nox"] = ValueConverter.wmj(Tbl.Rows[i]["Nox"]);
                NewRow["Invoice"] = ValueConverter.wmh(Tbl.Rows[i]["Invoice"]);
                NewRow[StringLookup.alk(-374587009)] = ValueConverter.wmh(Tbl.Rows[i][StringLookup.alk(-374587009)]);
                NewRow[StringLookup.alk(-374586843)] = ValueConverter.wmh(Tbl.Rows[i][StringLookup.alk(-374586843)]);
                NewRow[StringLookup.alk(-374599582)] = ValueConverter.wmi(Tbl.Rows[i][StringLookup.alk(-374599582)]);
                NewRow["Total"] = ValueConverter.wmi(Tbl.Rows[i]["Total"]);
                dtbARang.Rows.Add(NewRow);
                if (iNo > MaxNoUrut)
                {
                    MaxNoUrut = iNo;
                }
            }
        }
        dgjBarangMasuk.DataSource = dtbARang;
        HitungTotalGrid();
        Tbl = null;
    }

    /// <summary>
    /// Deletes the record the form holds, keyed on id_tipe rather than on the number field. tanya
    /// controls the confirmation prompt, and FormClosing passes false. In Baru nothing is stored
    /// yet, so only iqm.wpn runs before the form switches to Deleted.
    /// </summary>
    private void Hapus(bool tanya)
    {
        RecordWriter Pcx;
        string SPesan, SNomor;
        int hasilcek;
        string SNomorLama;
        if (snf == ValueConverter.EditMode.Edited || snf == ValueConverter.EditMode.Saved)
        {
            if (tipe.Equals(StringLookup.alk(-374601123)))
            {
                bool boleh = hak.jzt(StringLookup.alk(-374601265), PermissionChecker.AccessLevel.Delete, true);
                if (!boleh)
                {
                    return;
                }
            }
            else if (tipe.Equals(StringLookup.alk(-374601336)))
            {
                bool boleh = hak.jzt(StringLookup.alk(-374601249), PermissionChecker.AccessLevel.Delete, true);
                if (!boleh)
                {
                    return;
                }
            }
        }
        SPesan = string.Empty;
        hasilcek = 0;
        SNomorLama = id_tipe;
        SNomor = textEditNoUrut.Text.Trim();
        ValueConverter.wlt(0);
        if (tanya)
        {
            if (snf == ValueConverter.EditMode.Baru)
            {
                SPesan = string.Format(StringLookup.alk(-374598381), SNomor);
            }
            else if (snf == ValueConverter.EditMode.Edited || snf == ValueConverter.EditMode.Saved)
            {
                SPesan = string.Format(StringLookup.alk(-374598308), SNomor);
            }
            if (MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }
        if (snf == ValueConverter.EditMode.Baru)
        {
            ValueConverter.wlt(50);
            iqm.wpn(SNomorLama);
            snf = ValueConverter.EditMode.Deleted;
            SetTombol();
            ValueConverter.wlt(100);
            return;
        }
        if (snf == ValueConverter.EditMode.Edited || snf == ValueConverter.EditMode.Saved)
        {
            Pcx = new RecordWriter();
            string STransNox = string.Empty;
            ValueConverter.wlt(30);
            // The detail rows are queued before the header row, and both deletes sit in the one
            // batch committed below.
            Pcx.dly(RecordWriter.BatchKind.Del, STabelDetail);
            Pcx.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), SNomorLama, string.Empty);
            Pcx.dlz();
            ValueConverter.wlt(60);
            Pcx.dly(RecordWriter.BatchKind.Del, STabelMaster);
            Pcx.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), SNomorLama, string.Empty);
            Pcx.dlz();
            hasilcek = Pcx.dly(out STransNox);
            Pcx = null;
            // RefreshDaftar and wpn run only after a successful commit. A failure leaves snf
            // unchanged and shows the message with STransNox appended.
            if (hasilcek == 0)
            {
                RefreshDaftar();
                iqm.wpn(SNomorLama);
                snf = ValueConverter.EditMode.Deleted;
                SetTombol();
                ValueConverter.wlt(100);
                return;
            }
            SPesan = StringLookup.alk(-374598520) + STransNox;
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Simpan runs between ValueConverter.tcb and tcc; the delete button wraps Hapus the same way.
    /// </summary>
    private void simpleButtonPost_Click(object sender, System.EventArgs e)
    {
        ValueConverter.tcb();
        Simpan();
        ValueConverter.tcc();
    }

    /// <summary>
    /// Requires the Add right for the tipe. While the form holds unsaved work (Baru or Edited) it
    /// only shows a message. From Saved or Deleted it clears the form and reserves a new number
    /// through SetNomorBaru.
    /// </summary>
    private void simpleButtonBaru_Click(object sender, System.EventArgs e)
    {
        if (tipe.Equals(StringLookup.alk(-374601123)))
        {
            bool boleh = hak.jzt(StringLookup.alk(-374601265), PermissionChecker.AccessLevel.Add, true);
            if (!boleh)
            {
                return;
            }
        }
        else if (tipe.Equals(StringLookup.alk(-374601336)))
        {
            bool boleh = hak.jzt(StringLookup.alk(-374601249), PermissionChecker.AccessLevel.Add, true);
            if (!boleh)
            {
                return;
            }
        }
        if (snf == ValueConverter.EditMode.Edited || snf == ValueConverter.EditMode.Baru)
        {
            string SPesan = string.Format(StringLookup.alk(-374598408), textEditNoUrut.EditValue);
            MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        ClearIsi();
        snf = ValueConverter.EditMode.Baru;
        SetTombol();
        SetNomorBaru();
    }

    private void simpleButtonHapus_Click(object sender, System.EventArgs e)
    {
        ValueConverter.tcb();
        Hapus(true);
        ValueConverter.tcc();
    }

    private void simpleButtonTutup_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Deletes the first selected grid row after confirmation. If no row is selected or its code
    /// cannot be read, xBarang stays empty and the method returns silently. A deleted stored row is
    /// later removed from the database by Simpan's edit path, because its No is missing from the
    /// grid.
    /// </summary>
    private void DeleteRowBarang(object sender, System.EventArgs e)
    {
        int SelRow = -1;
        string xBarang = string.Empty;
        string SPesan = string.Empty;
        try
        {
            SelRow = dgvTrans.GetSelectedRows()[0];
            xBarang = dgvTrans.GetRowCellValue(SelRow, "Invoice").ToString();
        }
        catch (System.Exception)
        {
        }
        if (xBarang.Equals(string.Empty))
        {
            return;
        }
        SPesan = string.Format(StringLookup.alk(-374598552), xBarang);
        if (MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            dgvTrans.DeleteRow(SelRow);
            ValueConverter.wmd((System.Data.DataTable)dgjBarangMasuk.DataSource);
            HitungTotalGrid();
        }
    }

    /// <summary>
    /// Runs the recompute deferred by dgvTrans_CellValueChanged once the selection moves, and
    /// clears the flag so it happens only once per change.
    /// </summary>
    private void dgvTrans_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        if (SelectionChanged)
        {
            HitungTotalGrid();
            SelectionChanged = false;
        }
    }

    /// <summary>
    /// Fills or marks a row after a committed cell change, then recomputes the total. A missing
    /// Status leaves sStatus empty instead of throwing.
    /// </summary>
    private void dgvTrans_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        object oNilai = e.Value;
        string sStatus = string.Empty;
        int iUrut = 0;
        int iNox = -1;
        try
        {
            sStatus = dgvTrans.GetRowCellValue(e.RowHandle, "Status").ToString();
        }
        catch (System.Exception)
        {
        }
        if (e.Column.FieldName.Equals("Invoice"))
        {
            string sNama = itb.kac(oNilai.ToString());
            string sMataUang = itb.kad(oNilai.ToString());
            double dKurs = kmt.weq(sMataUang);
            iUrut = ValueConverter.tca(dtbARang);
            try
            {
                iNox = Convert.ToInt32(dgvTrans.GetRowCellValue(e.RowHandle, "Nox"));
            }
            catch (System.Exception)
            {
            }
            // A Nox of 0 or less, or one that could not be read and stays -1, means the code was
            // just entered on a new row.
            if (iNox <= 0)
            {
                MaxNoUrut++;
                iUrut++;
                string sPemisah = StringLookup.alk(-374586280);
                // Builds a unique row key by joining the number, user, current ticks and MaxNoUrut
                // with a separator. With number A1, user u and MaxNoUrut 3, it is A1, u, the ticks
                // and 3 in that order.
                string sNoBaris = textEditNoUrut.Text + sPemisah + textEditPengguna.Text + sPemisah + DateTime.Now.Ticks.ToString() + sPemisah + MaxNoUrut.ToString();
                if (sStatus.Equals(string.Empty))
                {
                    dgvTrans.SetRowCellValue(e.RowHandle, "Status", StringLookup.alk(-374597890));
                }
                dgvTrans.SetRowCellValue(e.RowHandle, "No", sNoBaris);
                dgvTrans.SetRowCellValue(e.RowHandle, "Nox", iUrut);
                dgvTrans.SetRowCellValue(e.RowHandle, StringLookup.alk(-374587009), sNama);
                dgvTrans.SetRowCellValue(e.RowHandle, StringLookup.alk(-374586843), sMataUang);
                dgvTrans.SetRowCellValue(e.RowHandle, StringLookup.alk(-374599582), dKurs);
                dgvTrans.SetRowCellValue(e.RowHandle, "Total", 0);
            }
            else
            {
                // A row that already has a Nox only gets its name refreshed. Unless it is still
                // new, it also gets the changed marker, so Simpan updates it.
                dgvTrans.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), sNama);
                if (!sStatus.Equals(StringLookup.alk(-374597890)))
                {
                    dgvTrans.SetRowCellValue(e.RowHandle, "Status", StringLookup.alk(-374597910));
                }
            }
        }
        else if (e.Column.FieldName.Equals("Total"))
        {
            try
            {
                // Editing Total marks a stored row as changed. New rows keep their new marker, so
                // they are still inserted.
                if (!sStatus.Equals(StringLookup.alk(-374597890)))
                {
                    dgvTrans.SetRowCellValue(e.RowHandle, "Status", StringLookup.alk(-374597910));
                }
            }
            catch (System.Exception)
            {
            }
        }
        HitungTotalGrid();
        // Left set so that the next selection change, or leaving the grid, recomputes once more.
        SelectionChanged = true;
    }

    /// <summary>
    /// While a code is being picked, fills the name, currency and rate before the value is
    /// committed, so the row shows them at once. The column is read from FocusedColumn, and any
    /// failure leaves it empty so nothing is filled.
    /// </summary>
    private void dgvTrans_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string sNilai = string.Empty;
        string sKolom = string.Empty;
        try
        {
            sKolom = dgvTrans.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }
        if (sKolom.Equals("Invoice"))
        {
            sNilai = e.Value.ToString();
            string sNama = itb.kac(sNilai);
            string sMataUang = itb.kad(sNilai);
            double dKurs = kmt.weq(sMataUang);
            dgvTrans.SetRowCellValue(e.RowHandle, StringLookup.alk(-374587009), sNama);
            dgvTrans.SetRowCellValue(e.RowHandle, StringLookup.alk(-374586843), sMataUang);
            dgvTrans.SetRowCellValue(e.RowHandle, StringLookup.alk(-374599582), dKurs);
        }
    }

    /// <summary>
    /// A negative handle is the grid's new-item row, shown at the bottom by NewItemRowPosition.
    /// </summary>
    private void dgvTrans_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        if (e.RowHandle < 0)
        {
            if (!BarisBaru)
            {
                BarisBaru = true;
            }
        }
        else
        {
            BarisBaru = false;
        }
    }

    /// <summary>
    /// Rejects a row without a code and then sends a key string to the focused control with
    /// SendKeys. A row whose currency equals AppSettings.UserId gets a rate of 1.
    /// </summary>
    private void dgvTrans_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        string sKode = string.Empty;
        string sMataUang = string.Empty;
        try
        {
            sKode = Convert.ToString(dgvTrans.GetRowCellValue(e.RowHandle, "Invoice"));
            sMataUang = Convert.ToString(dgvTrans.GetRowCellValue(e.RowHandle, StringLookup.alk(-374586843)));
        }
        catch (System.Exception)
        {
        }
        if (sKode.Equals(string.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringLookup.alk(-374598566));
        }
        if (sMataUang.Equals(AppSettings.UserId))
        {
            dgvTrans.SetRowCellValue(e.RowHandle, StringLookup.alk(-374599582), 1);
        }
        BarisBaru = false;
    }

    /// <summary>
    /// timerJam ticks every 1000 ms and writes the current time to textEditJam in a format from
    /// StringLookup.
    /// </summary>
    private void timerJam_Tick(object sender, EventArgs e)
    {
        textEditJam.Text = DateTime.Now.ToString(StringLookup.alk(-374598738));
    }

    /// <summary>
    /// Unsaved work (Baru or Edited) prompts Yes, No or Cancel. Yes saves and keeps the form open
    /// even when the save succeeds, so the user closes again. Cancel keeps it open. No on a Baru
    /// record calls Hapus without asking, which only calls iqm.wpn. No on an Edited record closes
    /// and discards the changes.
    /// </summary>
    private void StockEntryForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (snf == ValueConverter.EditMode.Edited || snf == ValueConverter.EditMode.Baru)
        {
            string SPesan = string.Format(StringLookup.alk(-374598721), textEditNoUrut.EditValue);
            DialogResult jawab = MessageBox.Show(SPesan, AppInfo.ezh, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (jawab == DialogResult.Yes)
            {
                Simpan();
                e.Cancel = true;
                return;
            }
            if (jawab == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (jawab == DialogResult.No && snf == ValueConverter.EditMode.Baru)
            {
                Hapus(false);
            }
        }
        ValueConverter.wlx(ValueConverter.taf);
    }

    /// <summary>
    /// Opens ItemPickerForm modally with the current number and tipe. Nothing is read back, and the
    /// using block disposes the picker once it closes.
    /// </summary>
    private void TambahInvoice(object sender, EventArgs e)
    {
        string s = textEditNoUrut.Text.Trim();
        using (ItemPickerForm xthad = new ItemPickerForm(s, tipe))
        {
            xthad.ShowDialog();
        }
    }

    /// <summary>
    /// The rate field is disabled when the currency text equals AppSettings.UserId, matching the
    /// rate of 1 that dgvTrans_ValidateRow forces for such rows.
    /// </summary>
    private void SetKurs()
    {
        if (cbMataUang.Text.Equals(AppSettings.UserId))
        {
            textEditKurs.Enabled = false;
        }
        else
        {
            textEditKurs.Enabled = true;
        }
    }

    private void cbMataUang_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new currency takes its rate from kmt.weq; setting textEditKurs then fires its own
        // handler, which recomputes the total.
        textEditKurs.EditValue = kmt.weq(cbMataUang.Text);
        SetKurs();
    }

    private void textEditNoUrut_EditValueChanged(object sender, EventArgs e)
    {
        EditProses();
    }

    private void dtpTgl_EditValueChanged(object sender, EventArgs e)
    {
        EditProses();
    }

    /// <summary>
    /// Empty, zero or negative rates are replaced by 1. That assignment fires this handler again,
    /// which then passes the check and recomputes. The replacement keeps the division by the header
    /// rate in HitungTotalGrid away from zero.
    /// </summary>
    private void textEditKurs_EditValueChanged(object sender, EventArgs e)
    {
        if (Convert.ToDouble(textEditKurs.EditValue) <= 0)
        {
            textEditKurs.EditValue = 1m;
        }
        HitungTotalGrid();
        EditProses();
    }

    private void memoEditKeterangan_EditValueChanged(object sender, EventArgs e)
    {
        EditProses();
    }

    private void lkpSupplier_EditValueChanged(object sender, EventArgs e)
    {
        // Setting the currency fires cbMataUang_EditValueChanged, which recomputes the total. The
        // balance is reset to 0 and only queried when a supplier is chosen.
        cbMataUang.EditValue = itb.kad(Convert.ToString(lkpSupplier.EditValue));
        labelControlTotal.Text = StringLookup.alk(-374602081) + cbMataUang.Text + StringLookup.alk(-374602095);
        textEditSaldo.EditValue = 0m;
        if (!Convert.ToString(lkpSupplier.EditValue).Equals(string.Empty))
        {
            double dSaldo = itb.kab(DateTime.Now, Convert.ToString(lkpSupplier.EditValue));
            textEditSaldo.EditValue = dSaldo;
        }
        EditProses();
    }

    private void cbMataUang_EditValueChanged(object sender, EventArgs e)
    {
        EditProses();
        HitungTotalGrid();
    }

    private void textEditJumlah_EditValueChanged(object sender, EventArgs e)
    {
        EditProses();
    }

    /// <summary>
    /// Enter moves to the next control. Ctrl+1 to Ctrl+4 run New, Save, Delete and Pick only while
    /// the matching button is enabled, and Ctrl+End closes the form. PageDown focuses the grid and
    /// PageUp the number field.
    /// </summary>
    private void TripleS_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
            SendKeys.Send("{TAB}");
        switch (e.KeyCode)
        {
            case Keys.D1:
            case Keys.NumPad1:
                if (e.Control && simpleButtonBaru.Enabled)
                    simpleButtonBaru_Click(null, null);
                break;
            case Keys.D2:
            case Keys.NumPad2:
                if (e.Control && simpleButtonSimpan.Enabled)
                    simpleButtonPost_Click(null, null);
                break;
            case Keys.D3:
            case Keys.NumPad3:
                if (e.Control)
                {
                    e.Handled = false;
                    if (simpleButtonHapus.Enabled)
                        simpleButtonHapus_Click(null, null);
                }
                break;
            case Keys.D4:
            case Keys.NumPad4:
                if (e.Control && simpleButtonPilih.Enabled)
                    TambahInvoice(null, null);
                break;
            case Keys.End:
                if (e.Control)
                    simpleButtonTutup_Click(null, null);
                break;
            case Keys.Next:
                dgjBarangMasuk.Focus();
                break;
            case Keys.Prior:
                textEditNoUrut.Focus();
                break;
        }
    }

    /// <summary>
    /// Delete removes the selected row, and every other key goes to TripleS_KeyDown. The grid
    /// handles keys itself because dgjBarangMasuk_Enter turns off the form's KeyPreview.
    /// </summary>
    private void GridViewTrans_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            DeleteRowBarang(null, null);
            return;
        }
        TripleS_KeyDown(sender, e);
    }

    /// <summary>
    /// Each editor's Enter handler passes its own ValueConverter field to wlx; the buttons pass an
    /// empty string.
    /// </summary>
    private void textEditNoUrut_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.taj);
    }

    private void dtpTgl_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tak);
    }

    private void cbMataUang_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tan);
    }

    private void textEditKurs_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tao);
    }

    /// <summary>
    /// KeyPreview is turned off while the grid has focus, so keys reach the form handler only once,
    /// through GridViewTrans_KeyDown. The code lookup is refreshed on entry.
    /// </summary>
    private void dgjBarangMasuk_Enter(object sender, EventArgs e)
    {
        base.KeyPreview = false;
        ValueConverter.wlx(ValueConverter.tav);
        itb.kab(repositoryItemLookUpEditKode);
    }

    private void lkpSupplier_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tat);
        itb.kac(lkpSupplier, StringLookup.alk(-374587157));
    }

    private void textEditJumlah_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tau);
    }

    /// <summary>
    /// Restores KeyPreview for the header editors and runs any recompute still pending from a cell
    /// change.
    /// </summary>
    private void dgjBarangMasuk_Leave(object sender, EventArgs e)
    {
        base.KeyPreview = true;
        if (SelectionChanged)
        {
            HitungTotalGrid();
            SelectionChanged = false;
        }
    }

    private void memoEditKeterangan_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbd);
    }

    private void simpleButtonDeleteRow_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void simpleButtonBaru_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void simpleButtonSimpan_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void simpleButtonHapus_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void simpleButtonPilih_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void simpleButtonTutup_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    /// <summary>
    /// NoAction suppresses the grid's own error message for a row rejected by dgvTrans_ValidateRow.
    /// </summary>
    private void dgvTrans_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// Recomputes after the grid commits a whole row, including new rows added from the new-item
    /// row.
    /// </summary>
    private void dgvTrans_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        HitungTotalGrid();
    }

    /// <summary>
    /// Refreshes the code lookup through itb.kab each time the Invoice column gains focus, as
    /// dgjBarangMasuk_Enter and ClearIsi also do.
    /// </summary>
    private void dgvTrans_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
    {
        if (e.FocusedColumn.FieldName.Equals("Invoice"))
        {
            itb.kab(repositoryItemLookUpEditKode);
        }
    }

    /// <summary>
    /// Setting Allow to false suppresses every grid popup menu.
    /// </summary>
    private void dgvTrans_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// components owns timerJam, so disposing it stops the clock before the base form disposes the
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out every control and wires the handlers above. The grid columns bind by
    /// FieldName to dtbARang's columns, with dgcKode on Invoice and dgcNoUrut on Nox. MultiSelect
    /// and the bottom new-item row shape the selection and row-adding logic, and KeyPreview starts
    /// as true.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockEntryForm));
        this.textEditPengguna = new DevExpress.XtraEditors.TextEdit();
        this.textEditKurs = new DevExpress.XtraEditors.TextEdit();
        this.simpleButtonDeleteRow = new DevExpress.XtraEditors.SimpleButton();
        this.memoEditKeterangan = new DevExpress.XtraEditors.MemoEdit();
        this.labelControlTotal = new DevExpress.XtraEditors.LabelControl();
        this.textEditTotal = new DevExpress.XtraEditors.TextEdit();
        this.textEditCabang = new DevExpress.XtraEditors.TextEdit();
        this.textEditJam = new DevExpress.XtraEditors.TextEdit();
        this.cbMataUang = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dtpTgl = new DevExpress.XtraEditors.DateEdit();
        this.textEditNoUrut = new DevExpress.XtraEditors.TextEdit();
        this.dgjBarangMasuk = new DevExpress.XtraGrid.GridControl();
        this.dgvTrans = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.dgcNo = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dgcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dgcNoUrut = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dgcKode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemLookUpEditKode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.dgcNama = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dgcMataUang = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dgcKurs = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemTextEditKurs = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.dgcJumlah = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemTextEditJumlah = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.panelControlTombol = new DevExpress.XtraEditors.PanelControl();
        this.simpleButtonBaru = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonPilih = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonHapus = new DevExpress.XtraEditors.SimpleButton();
        this.panelTutup = new System.Windows.Forms.Panel();
        this.simpleButtonTutup = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonSimpan = new DevExpress.XtraEditors.SimpleButton();
        this.gridViewCadangan1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridViewCadangan2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.components = new System.ComponentModel.Container();
        this.timerJam = new System.Windows.Forms.Timer(this.components);
        this.panelBawah = new System.Windows.Forms.Panel();
        this.panelTotal = new System.Windows.Forms.Panel();
        this.labelControlKeterangan = new DevExpress.XtraEditors.LabelControl();
        this.panelAtas = new System.Windows.Forms.Panel();
        this.labelControlSaldo = new DevExpress.XtraEditors.LabelControl();
        this.textEditSaldo = new DevExpress.XtraEditors.TextEdit();
        this.labelControlJudulDetil = new DevExpress.XtraEditors.LabelControl();
        this.labelControlJumlah = new DevExpress.XtraEditors.LabelControl();
        this.textEditJumlah = new DevExpress.XtraEditors.TextEdit();
        this.labelControlAkun = new DevExpress.XtraEditors.LabelControl();
        this.lkpSupplier = new DevExpress.XtraEditors.LookUpEdit();
        this.labelControlKurs = new DevExpress.XtraEditors.LabelControl();
        this.labelControlMataUang = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTanggal = new DevExpress.XtraEditors.LabelControl();
        this.labelControlNomor = new DevExpress.XtraEditors.LabelControl();
        this.panelInfo = new System.Windows.Forms.Panel();
        this.labelControlPengguna = new DevExpress.XtraEditors.LabelControl();
        this.labelControlCabang = new DevExpress.XtraEditors.LabelControl();
        this.labelControlJam = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.textEditPengguna.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditKurs.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoEditKeterangan.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditTotal.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditCabang.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditJam.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbMataUang.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpTgl.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpTgl.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditNoUrut.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgjBarangMasuk)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvTrans)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditKode)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditKurs)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditJumlah)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControlTombol)).BeginInit();
        this.panelControlTombol.SuspendLayout();
        this.panelTutup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewCadangan1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewCadangan2)).BeginInit();
        this.panelBawah.SuspendLayout();
        this.panelTotal.SuspendLayout();
        this.panelAtas.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.textEditSaldo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditJumlah.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpSupplier.Properties)).BeginInit();
        this.panelInfo.SuspendLayout();
        this.SuspendLayout();
        // 
        // textEditPengguna
        // 
        this.textEditPengguna.Enabled = false;
        this.textEditPengguna.Location = new System.Drawing.Point(64, 55);
        this.textEditPengguna.Name = StringLookup.alk(-374599294);
        this.textEditPengguna.Size = new System.Drawing.Size(63, 20);
        this.textEditPengguna.TabIndex = 1;
        // 
        // textEditKurs
        // 
        this.textEditKurs.Location = new System.Drawing.Point(481, 32);
        this.textEditKurs.Name = StringLookup.alk(-374602010);
        this.textEditKurs.Properties.Appearance.Options.UseTextOptions = true;
        this.textEditKurs.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.textEditKurs.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.textEditKurs.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.textEditKurs.Properties.Mask.EditMask = StringLookup.alk(-374601990);
        this.textEditKurs.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.textEditKurs.Properties.ValidateOnEnterKey = true;
        this.textEditKurs.Size = new System.Drawing.Size(100, 20);
        this.textEditKurs.TabIndex = 5;
        this.textEditKurs.EditValueChanged += new System.EventHandler(this.textEditKurs_EditValueChanged);
        this.textEditKurs.Enter += new System.EventHandler(this.textEditKurs_Enter);
        // 
        // simpleButtonDeleteRow
        // 
        this.simpleButtonDeleteRow.Location = new System.Drawing.Point(5, 4);
        this.simpleButtonDeleteRow.Name = StringLookup.alk(-374598716);
        this.simpleButtonDeleteRow.Size = new System.Drawing.Size(81, 23);
        this.simpleButtonDeleteRow.TabIndex = 0;
        this.simpleButtonDeleteRow.TabStop = false;
        this.simpleButtonDeleteRow.Text = StringLookup.alk(-374598865);
        this.simpleButtonDeleteRow.Click += new System.EventHandler(this.DeleteRowBarang);
        this.simpleButtonDeleteRow.Enter += new System.EventHandler(this.simpleButtonDeleteRow_Enter);
        // 
        // memoEditKeterangan
        // 
        this.memoEditKeterangan.Location = new System.Drawing.Point(92, 80);
        this.memoEditKeterangan.Name = StringLookup.alk(-374601998);
        this.memoEditKeterangan.Properties.ValidateOnEnterKey = true;
        this.memoEditKeterangan.Size = new System.Drawing.Size(354, 37);
        this.memoEditKeterangan.TabIndex = 7;
        this.memoEditKeterangan.EditValueChanged += new System.EventHandler(this.memoEditKeterangan_EditValueChanged);
        this.memoEditKeterangan.Enter += new System.EventHandler(this.memoEditKeterangan_Enter);
        // 
        // labelControlTotal
        // 
        this.labelControlTotal.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControlTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTotal.Location = new System.Drawing.Point(36, 12);
        this.labelControlTotal.Name = StringLookup.alk(-374602048);
        this.labelControlTotal.Size = new System.Drawing.Size(166, 13);
        this.labelControlTotal.TabIndex = 29;
        this.labelControlTotal.Text = StringLookup.alk(-374602032);
        // 
        // textEditTotal
        // 
        this.textEditTotal.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.textEditTotal.Enabled = false;
        this.textEditTotal.Location = new System.Drawing.Point(208, 9);
        this.textEditTotal.Name = StringLookup.alk(-374602182);
        this.textEditTotal.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
        this.textEditTotal.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.textEditTotal.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
        this.textEditTotal.Properties.Appearance.Options.UseBackColor = true;
        this.textEditTotal.Properties.Appearance.Options.UseFont = true;
        this.textEditTotal.Properties.Appearance.Options.UseForeColor = true;
        this.textEditTotal.Properties.Appearance.Options.UseTextOptions = true;
        this.textEditTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.textEditTotal.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.textEditTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.textEditTotal.Properties.Mask.EditMask = StringLookup.alk(-374582079);
        this.textEditTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.textEditTotal.Size = new System.Drawing.Size(166, 21);
        this.textEditTotal.TabIndex = 2;
        // 
        // textEditCabang
        // 
        this.textEditCabang.Enabled = false;
        this.textEditCabang.Location = new System.Drawing.Point(64, 32);
        this.textEditCabang.Name = StringLookup.alk(-374598852);
        this.textEditCabang.Size = new System.Drawing.Size(63, 20);
        this.textEditCabang.TabIndex = 22;
        this.textEditCabang.TabStop = false;
        // 
        // textEditJam
        // 
        this.textEditJam.Enabled = false;
        this.textEditJam.Location = new System.Drawing.Point(64, 9);
        this.textEditJam.Name = StringLookup.alk(-374598864);
        this.textEditJam.Size = new System.Drawing.Size(63, 20);
        this.textEditJam.TabIndex = 21;
        this.textEditJam.TabStop = false;
        // 
        // cbMataUang
        // 
        this.cbMataUang.Location = new System.Drawing.Point(346, 32);
        this.cbMataUang.Name = StringLookup.alk(-374573156);
        this.cbMataUang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbMataUang.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cbMataUang.Properties.ValidateOnEnterKey = true;
        this.cbMataUang.Size = new System.Drawing.Size(96, 20);
        this.cbMataUang.TabIndex = 4;
        this.cbMataUang.SelectedIndexChanged += new System.EventHandler(this.cbMataUang_SelectedIndexChanged);
        this.cbMataUang.EditValueChanged += new System.EventHandler(this.cbMataUang_EditValueChanged);
        this.cbMataUang.Enter += new System.EventHandler(this.cbMataUang_Enter);
        // 
        // dtpTgl
        // 
        this.dtpTgl.EditValue = null;
        this.dtpTgl.Location = new System.Drawing.Point(92, 33);
        this.dtpTgl.Name = StringLookup.alk(-374599362);
        this.dtpTgl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtpTgl.Properties.ValidateOnEnterKey = true;
        this.dtpTgl.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtpTgl.Size = new System.Drawing.Size(129, 20);
        this.dtpTgl.TabIndex = 2;
        this.dtpTgl.EditValueChanged += new System.EventHandler(this.dtpTgl_EditValueChanged);
        this.dtpTgl.Enter += new System.EventHandler(this.dtpTgl_Enter);
        // 
        // textEditNoUrut
        // 
        this.textEditNoUrut.Location = new System.Drawing.Point(92, 9);
        this.textEditNoUrut.Name = StringLookup.alk(-374599215);
        this.textEditNoUrut.Properties.MaxLength = 46;
        this.textEditNoUrut.Properties.ValidateOnEnterKey = true;
        this.textEditNoUrut.Size = new System.Drawing.Size(129, 20);
        this.textEditNoUrut.TabIndex = 0;
        this.textEditNoUrut.EditValueChanged += new System.EventHandler(this.textEditNoUrut_EditValueChanged);
        this.textEditNoUrut.Enter += new System.EventHandler(this.textEditNoUrut_Enter);
        // 
        // dgjBarangMasuk
        // 
        this.dgjBarangMasuk.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgjBarangMasuk.Location = new System.Drawing.Point(0, 144);
        this.dgjBarangMasuk.MainView = this.dgvTrans;
        this.dgjBarangMasuk.Name = StringLookup.alk(-374599410);
        this.dgjBarangMasuk.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditJumlah,
            this.repositoryItemLookUpEditKode,
            this.repositoryItemTextEditKurs});
        this.dgjBarangMasuk.Size = new System.Drawing.Size(775, 199);
        this.dgjBarangMasuk.TabIndex = 1;
        this.dgjBarangMasuk.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvTrans});
        this.dgjBarangMasuk.Enter += new System.EventHandler(this.dgjBarangMasuk_Enter);
        this.dgjBarangMasuk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridViewTrans_KeyDown);
        this.dgjBarangMasuk.Leave += new System.EventHandler(this.dgjBarangMasuk_Leave);
        // 
        // dgvTrans
        // 
        this.dgvTrans.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dgcNo,
            this.dgcStatus,
            this.dgcNoUrut,
            this.dgcKode,
            this.dgcNama,
            this.dgcMataUang,
            this.dgcKurs,
            this.dgcJumlah});
        this.dgvTrans.GridControl = this.dgjBarangMasuk;
        this.dgvTrans.Name = StringLookup.alk(-374599423);
        this.dgvTrans.OptionsNavigation.AutoMoveRowFocus = false;
        this.dgvTrans.OptionsNavigation.UseTabKey = false;
        this.dgvTrans.OptionsSelection.MultiSelect = true;
        this.dgvTrans.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.dgvTrans.OptionsView.ShowGroupPanel = false;
        this.dgvTrans.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.dgvTrans_PopupMenuShowing);
        this.dgvTrans.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.dgvTrans_SelectionChanged);
        this.dgvTrans.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.dgvTrans_InitNewRow);
        this.dgvTrans.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.dgvTrans_FocusedColumnChanged);
        this.dgvTrans.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.dgvTrans_CellValueChanged);
        this.dgvTrans.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.dgvTrans_CellValueChanging);
        this.dgvTrans.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.dgvTrans_InvalidRowException);
        this.dgvTrans.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.dgvTrans_ValidateRow);
        this.dgvTrans.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.dgvTrans_RowUpdated);
        // 
        // dgcNo
        // 
        this.dgcNo.Caption = StringLookup.alk(-374599405);
        this.dgcNo.FieldName = "No";
        this.dgcNo.Name = StringLookup.alk(-374599325);
        this.dgcNo.OptionsColumn.AllowFocus = false;
        this.dgcNo.Width = 32;
        // 
        // dgcStatus
        // 
        this.dgcStatus.Caption = StringLookup.alk(-374599311);
        this.dgcStatus.FieldName = "Status";
        this.dgcStatus.Name = StringLookup.alk(-374599358);
        this.dgcStatus.OptionsColumn.AllowFocus = false;
        this.dgcStatus.Width = 30;
        // 
        // dgcNoUrut
        // 
        this.dgcNoUrut.AppearanceHeader.Options.UseTextOptions = true;
        this.dgcNoUrut.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dgcNoUrut.Caption = StringLookup.alk(-374599342);
        this.dgcNoUrut.FieldName = "Nox";
        this.dgcNoUrut.Name = StringLookup.alk(-374599511);
        this.dgcNoUrut.OptionsColumn.AllowEdit = false;
        this.dgcNoUrut.OptionsColumn.AllowFocus = false;
        this.dgcNoUrut.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.dgcNoUrut.OptionsColumn.ReadOnly = true;
        this.dgcNoUrut.OptionsFilter.AllowAutoFilter = false;
        this.dgcNoUrut.OptionsFilter.AllowFilter = false;
        this.dgcNoUrut.Visible = true;
        this.dgcNoUrut.VisibleIndex = 0;
        this.dgcNoUrut.Width = 48;
        // 
        // dgcKode
        // 
        this.dgcKode.AppearanceHeader.Options.UseTextOptions = true;
        this.dgcKode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dgcKode.Caption = StringLookup.alk(-374587216);
        this.dgcKode.ColumnEdit = this.repositoryItemLookUpEditKode;
        this.dgcKode.FieldName = "Invoice";
        this.dgcKode.Name = StringLookup.alk(-374602230);
        this.dgcKode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.dgcKode.OptionsFilter.AllowAutoFilter = false;
        this.dgcKode.OptionsFilter.AllowFilter = false;
        this.dgcKode.Visible = true;
        this.dgcKode.VisibleIndex = 1;
        this.dgcKode.Width = 93;
        // 
        // repositoryItemLookUpEditKode
        // 
        this.repositoryItemLookUpEditKode.AutoHeight = false;
        this.repositoryItemLookUpEditKode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemLookUpEditKode.Name = StringLookup.alk(-374599552);
        this.repositoryItemLookUpEditKode.NullText = string.Empty;
        // 
        // dgcNama
        // 
        this.dgcNama.AppearanceHeader.Options.UseTextOptions = true;
        this.dgcNama.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dgcNama.Caption = StringLookup.alk(-374600856);
        this.dgcNama.FieldName = StringLookup.alk(-374587009);
        this.dgcNama.Name = StringLookup.alk(-374600841);
        this.dgcNama.OptionsColumn.AllowEdit = false;
        this.dgcNama.OptionsColumn.AllowFocus = false;
        this.dgcNama.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.dgcNama.OptionsColumn.ReadOnly = true;
        this.dgcNama.OptionsFilter.AllowAutoFilter = false;
        this.dgcNama.OptionsFilter.AllowFilter = false;
        this.dgcNama.Visible = true;
        this.dgcNama.VisibleIndex = 2;
        this.dgcNama.Width = 303;
        // 
        // dgcMataUang
        // 
        this.dgcMataUang.AppearanceHeader.Options.UseTextOptions = true;
        this.dgcMataUang.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dgcMataUang.Caption = StringLookup.alk(-374574550);
        this.dgcMataUang.FieldName = StringLookup.alk(-374586843);
        this.dgcMataUang.Name = StringLookup.alk(-374602218);
        this.dgcMataUang.OptionsColumn.AllowEdit = false;
        this.dgcMataUang.OptionsColumn.AllowFocus = false;
        this.dgcMataUang.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.dgcMataUang.OptionsFilter.AllowAutoFilter = false;
        this.dgcMataUang.OptionsFilter.AllowFilter = false;
        this.dgcMataUang.Visible = true;
        this.dgcMataUang.VisibleIndex = 3;
        this.dgcMataUang.Width = 65;
        // 
        // dgcKurs
        // 
        this.dgcKurs.AppearanceHeader.Options.UseTextOptions = true;
        this.dgcKurs.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dgcKurs.Caption = StringLookup.alk(-374599582);
        this.dgcKurs.ColumnEdit = this.repositoryItemTextEditKurs;
        this.dgcKurs.FieldName = StringLookup.alk(-374599582);
        this.dgcKurs.Name = StringLookup.alk(-374599561);
        this.dgcKurs.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.dgcKurs.OptionsFilter.AllowAutoFilter = false;
        this.dgcKurs.OptionsFilter.AllowFilter = false;
        this.dgcKurs.Visible = true;
        this.dgcKurs.VisibleIndex = 4;
        this.dgcKurs.Width = 79;
        // 
        // repositoryItemTextEditKurs
        // 
        this.repositoryItemTextEditKurs.AutoHeight = false;
        this.repositoryItemTextEditKurs.Name = StringLookup.alk(-374599610);
        // 
        // dgcJumlah
        // 
        this.dgcJumlah.AppearanceHeader.Options.UseTextOptions = true;
        this.dgcJumlah.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dgcJumlah.Caption = StringLookup.alk(-374600381);
        this.dgcJumlah.ColumnEdit = this.repositoryItemTextEditJumlah;
        this.dgcJumlah.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.dgcJumlah.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.dgcJumlah.FieldName = "Total";
        this.dgcJumlah.Name = StringLookup.alk(-374602143);
        this.dgcJumlah.OptionsColumn.AllowIncrementalSearch = false;
        this.dgcJumlah.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.dgcJumlah.OptionsFilter.AllowAutoFilter = false;
        this.dgcJumlah.OptionsFilter.AllowFilter = false;
        this.dgcJumlah.Visible = true;
        this.dgcJumlah.VisibleIndex = 5;
        this.dgcJumlah.Width = 174;
        // 
        // repositoryItemTextEditJumlah
        // 
        this.repositoryItemTextEditJumlah.AutoHeight = false;
        this.repositoryItemTextEditJumlah.Name = StringLookup.alk(-374602162);
        // 
        // panelControlTombol
        // 
        this.panelControlTombol.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelControlTombol.Controls.Add(this.simpleButtonBaru);
        this.panelControlTombol.Controls.Add(this.simpleButtonPilih);
        this.panelControlTombol.Controls.Add(this.simpleButtonHapus);
        this.panelControlTombol.Controls.Add(this.panelTutup);
        this.panelControlTombol.Controls.Add(this.simpleButtonSimpan);
        this.panelControlTombol.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelControlTombol.Location = new System.Drawing.Point(0, 40);
        this.panelControlTombol.Name = StringLookup.alk(-374598907);
        this.panelControlTombol.Size = new System.Drawing.Size(775, 36);
        this.panelControlTombol.TabIndex = 1;
        // 
        // simpleButtonBaru
        // 
        this.simpleButtonBaru.Image = ImageResources.GetImage004();
        this.simpleButtonBaru.Location = new System.Drawing.Point(7, 6);
        this.simpleButtonBaru.Name = StringLookup.alk(-374598884);
        this.simpleButtonBaru.Size = new System.Drawing.Size(84, 24);
        this.simpleButtonBaru.TabIndex = 0;
        this.simpleButtonBaru.Text = StringLookup.alk(-374598804);
        this.simpleButtonBaru.Click += new System.EventHandler(this.simpleButtonBaru_Click);
        this.simpleButtonBaru.Enter += new System.EventHandler(this.simpleButtonBaru_Enter);
        // 
        // simpleButtonPilih
        // 
        this.simpleButtonPilih.Image = ImageResources.GetImage120();
        this.simpleButtonPilih.Location = new System.Drawing.Point(277, 6);
        this.simpleButtonPilih.Name = StringLookup.alk(-374598785);
        this.simpleButtonPilih.Size = new System.Drawing.Size(84, 24);
        this.simpleButtonPilih.TabIndex = 3;
        this.simpleButtonPilih.Text = StringLookup.alk(-374598800);
        this.simpleButtonPilih.Click += new System.EventHandler(this.TambahInvoice);
        this.simpleButtonPilih.Enter += new System.EventHandler(this.simpleButtonPilih_Enter);
        // 
        // simpleButtonHapus
        // 
        this.simpleButtonHapus.Image = ImageResources.GetImage008();
        this.simpleButtonHapus.Location = new System.Drawing.Point(187, 6);
        this.simpleButtonHapus.Name = StringLookup.alk(-374583904);
        this.simpleButtonHapus.Size = new System.Drawing.Size(84, 24);
        this.simpleButtonHapus.TabIndex = 2;
        this.simpleButtonHapus.Text = StringLookup.alk(-374583887);
        this.simpleButtonHapus.Click += new System.EventHandler(this.simpleButtonHapus_Click);
        this.simpleButtonHapus.Enter += new System.EventHandler(this.simpleButtonHapus_Enter);
        // 
        // panelTutup
        // 
        this.panelTutup.Controls.Add(this.simpleButtonTutup);
        this.panelTutup.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelTutup.Location = new System.Drawing.Point(673, 0);
        this.panelTutup.Name = StringLookup.alk(-374598844);
        this.panelTutup.Size = new System.Drawing.Size(102, 36);
        this.panelTutup.TabIndex = 4;
        // 
        // simpleButtonTutup
        // 
        this.simpleButtonTutup.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.alk(-374574413))));
        this.simpleButtonTutup.Location = new System.Drawing.Point(11, 6);
        this.simpleButtonTutup.Name = StringLookup.alk(-374574434);
        this.simpleButtonTutup.Size = new System.Drawing.Size(84, 24);
        this.simpleButtonTutup.TabIndex = 0;
        this.simpleButtonTutup.Text = StringLookup.alk(-374582789);
        this.simpleButtonTutup.Click += new System.EventHandler(this.simpleButtonTutup_Click);
        this.simpleButtonTutup.Enter += new System.EventHandler(this.simpleButtonTutup_Enter);
        // 
        // simpleButtonSimpan
        // 
        this.simpleButtonSimpan.Image = ImageResources.GetImage137();
        this.simpleButtonSimpan.Location = new System.Drawing.Point(97, 6);
        this.simpleButtonSimpan.Name = StringLookup.alk(-374573054);
        this.simpleButtonSimpan.Size = new System.Drawing.Size(84, 24);
        this.simpleButtonSimpan.TabIndex = 1;
        this.simpleButtonSimpan.Text = StringLookup.alk(-374573038);
        this.simpleButtonSimpan.Click += new System.EventHandler(this.simpleButtonPost_Click);
        this.simpleButtonSimpan.Enter += new System.EventHandler(this.simpleButtonSimpan_Enter);
        // 
        // gridViewCadangan1
        // 
        this.gridViewCadangan1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridViewCadangan1.Name = StringLookup.alk(-374598821);
        this.gridViewCadangan1.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridViewCadangan1.OptionsView.ShowGroupPanel = false;
        // 
        // gridViewCadangan2
        // 
        this.gridViewCadangan2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridViewCadangan2.Name = StringLookup.alk(-374599007);
        this.gridViewCadangan2.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridViewCadangan2.OptionsView.ShowGroupPanel = false;
        // 
        // timerJam
        // 
        this.timerJam.Enabled = true;
        this.timerJam.Interval = 1000;
        this.timerJam.Tick += new System.EventHandler(this.timerJam_Tick);
        // 
        // panelBawah
        // 
        this.panelBawah.Controls.Add(this.panelTotal);
        this.panelBawah.Controls.Add(this.panelControlTombol);
        this.panelBawah.Controls.Add(this.simpleButtonDeleteRow);
        this.panelBawah.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelBawah.Location = new System.Drawing.Point(0, 343);
        this.panelBawah.Name = StringLookup.alk(-374598991);
        this.panelBawah.Size = new System.Drawing.Size(775, 76);
        this.panelBawah.TabIndex = 2;
        // 
        // panelTotal
        // 
        this.panelTotal.Controls.Add(this.textEditTotal);
        this.panelTotal.Controls.Add(this.labelControlTotal);
        this.panelTotal.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelTotal.Location = new System.Drawing.Point(393, 0);
        this.panelTotal.Name = StringLookup.alk(-374599032);
        this.panelTotal.Size = new System.Drawing.Size(382, 40);
        this.panelTotal.TabIndex = 0;
        // 
        // labelControlKeterangan
        // 
        this.labelControlKeterangan.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlKeterangan.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlKeterangan.Location = new System.Drawing.Point(12, 82);
        this.labelControlKeterangan.Name = StringLookup.alk(-374599162);
        this.labelControlKeterangan.Size = new System.Drawing.Size(76, 13);
        this.labelControlKeterangan.TabIndex = 60;
        this.labelControlKeterangan.Text = StringLookup.alk(-374599151);
        // 
        // panelAtas
        // 
        this.panelAtas.Controls.Add(this.panelInfo);
        this.panelAtas.Controls.Add(this.labelControlSaldo);
        this.panelAtas.Controls.Add(this.textEditSaldo);
        this.panelAtas.Controls.Add(this.labelControlKeterangan);
        this.panelAtas.Controls.Add(this.labelControlJudulDetil);
        this.panelAtas.Controls.Add(this.labelControlJumlah);
        this.panelAtas.Controls.Add(this.textEditJumlah);
        this.panelAtas.Controls.Add(this.labelControlAkun);
        this.panelAtas.Controls.Add(this.memoEditKeterangan);
        this.panelAtas.Controls.Add(this.lkpSupplier);
        this.panelAtas.Controls.Add(this.labelControlKurs);
        this.panelAtas.Controls.Add(this.labelControlMataUang);
        this.panelAtas.Controls.Add(this.labelControlTanggal);
        this.panelAtas.Controls.Add(this.labelControlNomor);
        this.panelAtas.Controls.Add(this.textEditNoUrut);
        this.panelAtas.Controls.Add(this.dtpTgl);
        this.panelAtas.Controls.Add(this.cbMataUang);
        this.panelAtas.Controls.Add(this.textEditKurs);
        this.panelAtas.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelAtas.Location = new System.Drawing.Point(0, 0);
        this.panelAtas.Name = StringLookup.alk(-374574119);
        this.panelAtas.Size = new System.Drawing.Size(775, 144);
        this.panelAtas.TabIndex = 0;
        // 
        // labelControlSaldo
        // 
        this.labelControlSaldo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelControlSaldo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlSaldo.Location = new System.Drawing.Point(481, 34);
        this.labelControlSaldo.Name = StringLookup.alk(-374583815);
        this.labelControlSaldo.Size = new System.Drawing.Size(176, 13);
        this.labelControlSaldo.TabIndex = 80;
        this.labelControlSaldo.Text = StringLookup.alk(-374602146);
        // 
        // textEditSaldo
        // 
        this.textEditSaldo.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.textEditSaldo.Location = new System.Drawing.Point(481, 8);
        this.textEditSaldo.Name = StringLookup.alk(-374602311);
        this.textEditSaldo.Properties.Appearance.BackColor = System.Drawing.Color.White;
        this.textEditSaldo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.textEditSaldo.Properties.Appearance.Options.UseBackColor = true;
        this.textEditSaldo.Properties.Appearance.Options.UseFont = true;
        this.textEditSaldo.Properties.Appearance.Options.UseTextOptions = true;
        this.textEditSaldo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.textEditSaldo.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.textEditSaldo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.textEditSaldo.Properties.EditFormat.FormatString = StringLookup.alk(-374582079);
        this.textEditSaldo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.textEditSaldo.Properties.Mask.EditMask = StringLookup.alk(-374582079);
        this.textEditSaldo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.textEditSaldo.Properties.ReadOnly = true;
        this.textEditSaldo.Size = new System.Drawing.Size(100, 20);
        this.textEditSaldo.TabIndex = 79;
        // 
        // labelControlJudulDetil
        // 
        this.labelControlJudulDetil.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControlJudulDetil.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelControlJudulDetil.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlJudulDetil.Location = new System.Drawing.Point(5, 122);
        this.labelControlJudulDetil.Name = StringLookup.alk(-374602356);
        this.labelControlJudulDetil.Size = new System.Drawing.Size(190, 16);
        this.labelControlJudulDetil.TabIndex = 78;
        this.labelControlJudulDetil.Text = StringLookup.alk(-374602343);
        // 
        // labelControlJumlah
        // 
        this.labelControlJumlah.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControlJumlah.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlJumlah.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlJumlah.Location = new System.Drawing.Point(227, 58);
        this.labelControlJumlah.Name = StringLookup.alk(-374584047);
        this.labelControlJumlah.Size = new System.Drawing.Size(113, 13);
        this.labelControlJumlah.TabIndex = 77;
        this.labelControlJumlah.Text = StringLookup.alk(-374602268);
        // 
        // textEditJumlah
        // 
        this.textEditJumlah.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.textEditJumlah.Location = new System.Drawing.Point(346, 55);
        this.textEditJumlah.Name = StringLookup.alk(-374602251);
        this.textEditJumlah.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
        this.textEditJumlah.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.textEditJumlah.Properties.Appearance.Options.UseBackColor = true;
        this.textEditJumlah.Properties.Appearance.Options.UseFont = true;
        this.textEditJumlah.Properties.Appearance.Options.UseTextOptions = true;
        this.textEditJumlah.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.textEditJumlah.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.textEditJumlah.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.textEditJumlah.Properties.EditFormat.FormatString = StringLookup.alk(-374582079);
        this.textEditJumlah.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.textEditJumlah.Properties.Mask.EditMask = StringLookup.alk(-374582079);
        this.textEditJumlah.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.textEditJumlah.Size = new System.Drawing.Size(129, 21);
        this.textEditJumlah.TabIndex = 6;
        this.textEditJumlah.EditValueChanged += new System.EventHandler(this.textEditJumlah_EditValueChanged);
        this.textEditJumlah.Enter += new System.EventHandler(this.textEditJumlah_Enter);
        // 
        // labelControlAkun
        // 
        this.labelControlAkun.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlAkun.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAkun.Location = new System.Drawing.Point(227, 12);
        this.labelControlAkun.Name = StringLookup.alk(-374602297);
        this.labelControlAkun.Size = new System.Drawing.Size(113, 13);
        this.labelControlAkun.TabIndex = 75;
        this.labelControlAkun.Text = StringLookup.alk(-374602281);
        // 
        // lkpSupplier
        // 
        this.lkpSupplier.Location = new System.Drawing.Point(346, 9);
        this.lkpSupplier.Name = StringLookup.alk(-374596907);
        this.lkpSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpSupplier.Properties.NullText = string.Empty;
        this.lkpSupplier.Size = new System.Drawing.Size(129, 20);
        this.lkpSupplier.TabIndex = 3;
        this.lkpSupplier.EditValueChanged += new System.EventHandler(this.lkpSupplier_EditValueChanged);
        this.lkpSupplier.Enter += new System.EventHandler(this.lkpSupplier_Enter);
        // 
        // labelControlKurs
        // 
        this.labelControlKurs.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlKurs.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlKurs.Location = new System.Drawing.Point(445, 35);
        this.labelControlKurs.Name = StringLookup.alk(-374602459);
        this.labelControlKurs.Size = new System.Drawing.Size(33, 13);
        this.labelControlKurs.TabIndex = 60;
        this.labelControlKurs.Text = StringLookup.alk(-374602438);
        // 
        // labelControlMataUang
        // 
        this.labelControlMataUang.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlMataUang.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlMataUang.Location = new System.Drawing.Point(227, 35);
        this.labelControlMataUang.Name = StringLookup.alk(-374573127);
        this.labelControlMataUang.Size = new System.Drawing.Size(113, 13);
        this.labelControlMataUang.TabIndex = 59;
        this.labelControlMataUang.Text = StringLookup.alk(-374573170);
        // 
        // labelControlTanggal
        // 
        this.labelControlTanggal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlTanggal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTanggal.Location = new System.Drawing.Point(12, 36);
        this.labelControlTanggal.Name = StringLookup.alk(-374599042);
        this.labelControlTanggal.Size = new System.Drawing.Size(76, 13);
        this.labelControlTanggal.TabIndex = 56;
        this.labelControlTanggal.Text = StringLookup.alk(-374599094);
        // 
        // labelControlNomor
        // 
        this.labelControlNomor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlNomor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlNomor.Location = new System.Drawing.Point(12, 12);
        this.labelControlNomor.Name = StringLookup.alk(-374572992);
        this.labelControlNomor.Size = new System.Drawing.Size(76, 13);
        this.labelControlNomor.TabIndex = 55;
        this.labelControlNomor.Text = StringLookup.alk(-374599078);
        // 
        // panelInfo
        // 
        this.panelInfo.Controls.Add(this.labelControlPengguna);
        this.panelInfo.Controls.Add(this.labelControlCabang);
        this.panelInfo.Controls.Add(this.labelControlJam);
        this.panelInfo.Controls.Add(this.textEditJam);
        this.panelInfo.Controls.Add(this.textEditCabang);
        this.panelInfo.Controls.Add(this.textEditPengguna);
        this.panelInfo.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelInfo.Location = new System.Drawing.Point(640, 0);
        this.panelInfo.Name = StringLookup.alk(-374574404);
        this.panelInfo.Size = new System.Drawing.Size(135, 144);
        this.panelInfo.TabIndex = 11;
        // 
        // labelControlPengguna
        // 
        this.labelControlPengguna.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlPengguna.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlPengguna.Location = new System.Drawing.Point(11, 59);
        this.labelControlPengguna.Name = StringLookup.alk(-374602483);
        this.labelControlPengguna.Size = new System.Drawing.Size(47, 13);
        this.labelControlPengguna.TabIndex = 69;
        this.labelControlPengguna.Text = StringLookup.alk(-374599248);
        // 
        // labelControlCabang
        // 
        this.labelControlCabang.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlCabang.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlCabang.Location = new System.Drawing.Point(9, 35);
        this.labelControlCabang.Name = StringLookup.alk(-374599276);
        this.labelControlCabang.Size = new System.Drawing.Size(49, 13);
        this.labelControlCabang.TabIndex = 61;
        this.labelControlCabang.Text = StringLookup.alk(-374599169);
        // 
        // labelControlJam
        // 
        this.labelControlJam.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControlJam.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlJam.Location = new System.Drawing.Point(9, 12);
        this.labelControlJam.Name = StringLookup.alk(-374599182);
        this.labelControlJam.Size = new System.Drawing.Size(49, 13);
        this.labelControlJam.TabIndex = 60;
        this.labelControlJam.Text = StringLookup.alk(-374599203);
        // 
        // StockEntryForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(775, 419);
        this.Controls.Add(this.dgjBarangMasuk);
        this.Controls.Add(this.panelAtas);
        this.Controls.Add(this.panelBawah);
        this.KeyPreview = true;
        this.Name = StringLookup.alk(-374602471);
        this.Text = StringLookup.alk(-374602388);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StockEntryForm_FormClosing);
        this.Load += new System.EventHandler(this.FormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TripleS_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.textEditPengguna.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditKurs.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoEditKeterangan.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditTotal.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditCabang.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditJam.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbMataUang.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpTgl.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpTgl.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditNoUrut.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgjBarangMasuk)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvTrans)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditKode)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditKurs)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditJumlah)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControlTombol)).EndInit();
        this.panelControlTombol.ResumeLayout(false);
        this.panelTutup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridViewCadangan1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewCadangan2)).EndInit();
        this.panelBawah.ResumeLayout(false);
        this.panelTotal.ResumeLayout(false);
        this.panelAtas.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.textEditSaldo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditJumlah.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpSupplier.Properties)).EndInit();
        this.panelInfo.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
