/*
 * Lists records in a read-only grid and lets the user add, edit or delete them. Loading runs when
 * the form first shows and again after each confirmed delete. It reads a table through DataAccess,
 * fills a display column by mapping each row's code to a name, rebinds the grid and reselects the
 * previously selected row position. Edit and delete both take the file id of the first selected
 * row. Edit opens EditForm with that id; delete asks for confirmation, then runs a database call
 * keyed by the id before reloading.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed class RecordsForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Replaced by a new DataAccess on every LoadRecords; the delete handler builds its own local
    /// instance instead.
    /// </summary>
    private DataAccess dataAccess;
    private IContainer components;
    private DevExpress.XtraEditors.PanelControl bottomPanel;
    private Panel rightPanel;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private Panel topPanel;
    private DevExpress.XtraEditors.SimpleButton editButton;
    private DevExpress.XtraEditors.SimpleButton deleteButton;
    private DevExpress.XtraEditors.SimpleButton addButton;
    private RepositoryItemComboBox comboBoxItem;
    private RepositoryItemTextEdit textEditItem1;
    private RepositoryItemTextEdit textEditItem2;
    private RepositoryItemTextEdit textEditItem3;
    private RepositoryItemTextEdit textEditItem4;
    private RepositoryItemTextEdit textEditItem5;
    private DevExpress.XtraGrid.Columns.GridColumn fileIdColumn;
    private DevExpress.XtraGrid.Columns.GridColumn typeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn detailColumn;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Columns.GridColumn remarkColumn;
    private GridView gridView;

    public RecordsForm()
    {
        this.InitializeComponent();
    }

    private void RecordsForm_Load(object sender, EventArgs e)
    {
        this.LoadRecords();
    }

    /// <summary>
    /// Public so callers can refresh the grid. It rebuilds the connection object and rebinds the
    /// whole table each time, so changes made elsewhere appear only after it runs again.
    /// </summary>
    public void LoadRecords()
    {
        string typeName;
        string typeCode;
        int rowHandle;
        string sql = StringLookup.alk(-374535217);
        this.dataAccess = new DataAccess(ConnectionSettings.pnh);
        // This first call runs a statement and ignores its result. The next call fills dt and
        // returns an int, and only a result of zero or below goes on to rebind the grid, so a
        // positive result leaves the previous data on screen.
        this.dataAccess.uf(sql);
        DataTable dt = null;
        int result = this.dataAccess.uf(StringLookup.alk(-374535320), ref dt);
        if (result <= 0)
        {
            // Each row's code is mapped to one of three names, and any other code gets an empty
            // string. The name is written into the field that typeColumn is bound to, so the
            // mapping has to finish before the table is bound.
            foreach (DataRow row in dt.Rows)
            {
                typeName = string.Empty;
                typeCode = ValueConverter.wmh(row[StringLookup.alk(-374535302)]);
                if (typeCode.Equals(StringLookup.alk(-374586809)))
                {
                    typeName = StringLookup.alk(-374535348);
                }
                else if (typeCode.Equals(StringLookup.alk(-374582375)))
                {
                    typeName = StringLookup.alk(-374535492);
                }
                else if (typeCode.Equals(StringLookup.alk(-374582383)))
                {
                    typeName = StringLookup.alk(-374535446);
                }
                row[StringLookup.alk(-374535466)] = typeName;
            }
            // Remembers the first selected row handle before rebinding. With no selection the
            // array is empty, the index throws and the exception is swallowed, leaving -1. Handles
            // are positions in the view, so after a reload the same position, not necessarily the
            // same record, is reselected.
            rowHandle = -1;
            try
            {
                rowHandle = this.gridView.GetSelectedRows()[0];
            }
            catch (Exception)
            {
            }
            this.gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridControl.DataSource = dt;
            this.gridView.ClearSelection();
            this.gridView.SelectRow(rowHandle);
            this.gridView.FocusedRowHandle = rowHandle;
        }
    }

    private void AddButton_Click(object sender, EventArgs e)
    {
        using (EditForm editForm = new EditForm())
        {
            // The form is shown modally and disposed by the using block; this handler does not
            // reload the grid afterwards.
            editForm.ShowDialog();
        }
    }

    private void EditButton_Click(object sender, EventArgs e)
    {
        int selectedRow = -1;
        string fileid = string.Empty;
        try
        {
            selectedRow = this.gridView.GetSelectedRows()[0];
            // Any failure here, such as no selected row or a null file id whose ToString throws,
            // shows the same message and abandons the edit.
            fileid = this.gridView.GetRowCellValue(selectedRow, StringLookup.alk(-374535641)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringLookup.alk(-374573953), AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        using (EditForm editForm = new EditForm(fileid))
        {
            editForm.ShowDialog();
        }
    }

    private void DeleteButton_Click(object sender, EventArgs e)
    {
        string text;
        DataAccess access;
        int selectedRow = -1;
        string fileid = string.Empty;
        text = string.Empty;
        try
        {
            selectedRow = this.gridView.GetSelectedRows()[0];
            fileid = this.gridView.GetRowCellValue(selectedRow, StringLookup.alk(-374535641)).ToString();
        }
        catch (Exception)
        {
            text = StringLookup.alk(-374573953);
            MessageBox.Show(text, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        text = string.Format(StringLookup.alk(-374535624), new object[0]);
        DialogResult result = MessageBox.Show(text, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (result == DialogResult.Yes)
        {
            try
            {
                access = new DataAccess(ConnectionSettings.pnh);
                // Sets up the call, adds the file id as a parameter under the same key that
                // fileIdColumn is bound to, and then executes it with uh.
                access.uf(DataAccess.CallKind.bpr, StringLookup.alk(-374535570));
                access.uf(StringLookup.alk(-374535641), StringLookup.alk(-374582135), fileid, string.Empty);
                access.uh();
            }
            catch (CommandException ex)
            {
                // Only CommandException is reported here, using ex.vll() and the message; any
                // other exception leaves the handler. After a success or a reported failure, the
                // grid reloads.
                text = string.Format(StringLookup.alk(-374519123), ex.vll(), ex.Message);
                ErrorReporter.ubu(StringLookup.alk(-374519159), text);
            }
            this.LoadRecords();
        }
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void GridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        // Setting Allow to false suppresses each context menu the view raises this event for, so
        // column menus cannot be used to sort, group or hide columns.
        e.Allow = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each BeginInit and SuspendLayout call is matched by an EndInit or ResumeLayout at the end,
    /// so the settings apply together. The grid is added to the form before the two panels; the
    /// panels therefore dock first, and the grid's Fill takes only the space left over. Load is
    /// wired here, which is what makes LoadRecords run on first show.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager manager = new ComponentResourceManager(typeof(RecordsForm));
        this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
        this.editButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.addButton = new DevExpress.XtraEditors.SimpleButton();
        this.rightPanel = new Panel();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.topPanel = new Panel();
        this.comboBoxItem = new RepositoryItemComboBox();
        this.textEditItem1 = new RepositoryItemTextEdit();
        this.textEditItem2 = new RepositoryItemTextEdit();
        this.textEditItem3 = new RepositoryItemTextEdit();
        this.textEditItem4 = new RepositoryItemTextEdit();
        this.textEditItem5 = new RepositoryItemTextEdit();
        this.gridView = new GridView();
        this.fileIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.typeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.remarkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        ((ISupportInitialize) this.bottomPanel).BeginInit();
        this.bottomPanel.SuspendLayout();
        this.rightPanel.SuspendLayout();
        ((ISupportInitialize) this.comboBoxItem).BeginInit();
        ((ISupportInitialize) this.textEditItem1).BeginInit();
        ((ISupportInitialize) this.textEditItem2).BeginInit();
        ((ISupportInitialize) this.textEditItem3).BeginInit();
        ((ISupportInitialize) this.textEditItem4).BeginInit();
        ((ISupportInitialize) this.textEditItem5).BeginInit();
        ((ISupportInitialize) this.gridView).BeginInit();
        ((ISupportInitialize) this.gridControl).BeginInit();
        base.SuspendLayout();
        this.bottomPanel.BorderStyle = BorderStyles.NoBorder;
        this.bottomPanel.Controls.Add(this.editButton);
        this.bottomPanel.Controls.Add(this.deleteButton);
        this.bottomPanel.Controls.Add(this.addButton);
        this.bottomPanel.Controls.Add(this.rightPanel);
        this.bottomPanel.Dock = DockStyle.Bottom;
        this.bottomPanel.Location = new Point(0, 0x17a);
        this.bottomPanel.Name = StringLookup.alk(-374574404);
        this.bottomPanel.Size = new Size(0x362, 0x24);
        this.bottomPanel.TabIndex = 0x25;
        this.editButton.Image = (Image) manager.GetObject(StringLookup.alk(-374574336));
        this.editButton.Location = new Point(0x62, 6);
        this.editButton.Name = StringLookup.alk(-374574228);
        this.editButton.Size = new Size(0x54, 0x18);
        this.editButton.TabIndex = 6;
        this.editButton.Text = StringLookup.alk(-374600449);
        this.editButton.Click += new EventHandler(this.EditButton_Click);
        this.deleteButton.Image = (Image) manager.GetObject(StringLookup.alk(-374574128));
        this.deleteButton.Location = new Point(0xbc, 6);
        this.deleteButton.Name = StringLookup.alk(-374574277);
        this.deleteButton.Size = new Size(0x54, 0x18);
        this.deleteButton.TabIndex = 7;
        this.deleteButton.Text = StringLookup.alk(-374601085);
        this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
        this.addButton.Image = (Image) manager.GetObject(StringLookup.alk(-374574258));
        this.addButton.Location = new Point(8, 6);
        this.addButton.Name = StringLookup.alk(-374574246);
        this.addButton.Size = new Size(0x54, 0x18);
        this.addButton.TabIndex = 5;
        this.addButton.Text = StringLookup.alk(-374601066);
        this.addButton.Click += new EventHandler(this.AddButton_Click);
        this.rightPanel.Controls.Add(this.closeButton);
        this.rightPanel.Dock = DockStyle.Right;
        this.rightPanel.Location = new Point(0x2f7, 0);
        this.rightPanel.Name = StringLookup.alk(-374512147);
        this.rightPanel.Size = new Size(0x6b, 0x24);
        this.rightPanel.TabIndex = 2;
        this.closeButton.Image = (Image) manager.GetObject(StringLookup.alk(-374574413));
        this.closeButton.Location = new Point(0x11, 6);
        this.closeButton.Name = StringLookup.alk(-374574434);
        this.closeButton.Size = new Size(0x54, 0x18);
        this.closeButton.TabIndex = 0;
        this.closeButton.Text = StringLookup.alk(-374582789);
        this.closeButton.Click += new EventHandler(this.CloseButton_Click);
        this.topPanel.Dock = DockStyle.Top;
        this.topPanel.Location = new Point(0, 0);
        this.topPanel.Name = StringLookup.alk(-374574119);
        this.topPanel.Size = new Size(0x362, 12);
        this.topPanel.TabIndex = 0x26;
        this.comboBoxItem.AutoHeight = false;
        this.comboBoxItem.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.comboBoxItem.Name = StringLookup.alk(-374511337);
        this.comboBoxItem.TextEditStyle = TextEditStyles.HideTextEditor;
        this.textEditItem1.AutoHeight = false;
        this.textEditItem1.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.textEditItem1.DisplayFormat.FormatType = FormatType.Numeric;
        this.textEditItem1.Mask.EditMask = StringLookup.alk(-374582079);
        this.textEditItem1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.textEditItem1.Name = StringLookup.alk(-374511294);
        this.textEditItem2.AutoHeight = false;
        this.textEditItem2.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.textEditItem2.DisplayFormat.FormatType = FormatType.Numeric;
        this.textEditItem2.Mask.EditMask = StringLookup.alk(-374582079);
        this.textEditItem2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.textEditItem2.Name = StringLookup.alk(-374511440);
        this.textEditItem3.AutoHeight = false;
        this.textEditItem3.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.textEditItem3.DisplayFormat.FormatType = FormatType.Numeric;
        this.textEditItem3.Mask.EditMask = StringLookup.alk(-374582079);
        this.textEditItem3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.textEditItem3.Name = StringLookup.alk(-374511389);
        this.textEditItem4.AutoHeight = false;
        this.textEditItem4.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.textEditItem4.DisplayFormat.FormatType = FormatType.Numeric;
        this.textEditItem4.Mask.EditMask = StringLookup.alk(-374582079);
        this.textEditItem4.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.textEditItem4.Name = StringLookup.alk(-374511402);
        this.textEditItem5.AutoHeight = false;
        this.textEditItem5.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.textEditItem5.DisplayFormat.FormatType = FormatType.Numeric;
        this.textEditItem5.Mask.EditMask = StringLookup.alk(-374582079);
        this.textEditItem5.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.textEditItem5.Name = StringLookup.alk(-374511607);
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.fileIdColumn, this.typeColumn, this.detailColumn, this.remarkColumn });
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = StringLookup.alk(-374599423);
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.PopupMenuShowing += new PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
        this.fileIdColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.fileIdColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.fileIdColumn.Caption = StringLookup.alk(-374535557);
        this.fileIdColumn.FieldName = StringLookup.alk(-374535641);
        this.fileIdColumn.Name = StringLookup.alk(-374511120);
        this.fileIdColumn.OptionsColumn.AllowEdit = false;
        this.fileIdColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.fileIdColumn.OptionsColumn.ReadOnly = true;
        this.fileIdColumn.OptionsFilter.AllowAutoFilter = false;
        this.fileIdColumn.OptionsFilter.AllowFilter = false;
        this.fileIdColumn.Visible = true;
        this.fileIdColumn.VisibleIndex = 0;
        this.fileIdColumn.Width = 0x68;
        this.typeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.typeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.typeColumn.Caption = StringLookup.alk(-374535609);
        this.typeColumn.FieldName = StringLookup.alk(-374535466);
        this.typeColumn.Name = StringLookup.alk(-374535596);
        this.typeColumn.OptionsColumn.AllowEdit = false;
        this.typeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.typeColumn.OptionsFilter.AllowAutoFilter = false;
        this.typeColumn.OptionsFilter.AllowFilter = false;
        this.typeColumn.Visible = true;
        this.typeColumn.VisibleIndex = 1;
        this.typeColumn.Width = 0x295;
        this.detailColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.detailColumn.Caption = StringLookup.alk(-374535773);
        this.detailColumn.FieldName = StringLookup.alk(-374535753);
        this.detailColumn.Name = StringLookup.alk(-374535127);
        this.detailColumn.OptionsColumn.AllowEdit = false;
        this.detailColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.detailColumn.OptionsColumn.ReadOnly = true;
        this.detailColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailColumn.OptionsFilter.AllowFilter = false;
        this.detailColumn.Visible = true;
        this.detailColumn.VisibleIndex = 2;
        this.detailColumn.Width = 0x53;
        this.remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.remarkColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.remarkColumn.Caption = StringLookup.alk(-374535798);
        this.remarkColumn.FieldName = StringLookup.alk(-374535782);
        this.remarkColumn.Name = StringLookup.alk(-374535702);
        this.remarkColumn.OptionsColumn.AllowEdit = false;
        this.remarkColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.remarkColumn.OptionsFilter.AllowAutoFilter = false;
        this.remarkColumn.OptionsFilter.AllowFilter = false;
        this.remarkColumn.Visible = true;
        this.remarkColumn.VisibleIndex = 3;
        this.gridControl.Dock = DockStyle.Fill;
        this.gridControl.Location = new Point(0, 12);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = StringLookup.alk(-374599410);
        this.gridControl.RepositoryItems.AddRange(new RepositoryItem[] { this.comboBoxItem, this.textEditItem1, this.textEditItem2, this.textEditItem3, this.textEditItem4, this.textEditItem5 });
        this.gridControl.Size = new Size(0x362, 0x16e);
        this.gridControl.TabIndex = 0x27;
        this.gridControl.ViewCollection.AddRange(new BaseView[] { this.gridView });
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x362, 414);
        base.Controls.Add(this.gridControl);
        base.Controls.Add(this.topPanel);
        base.Controls.Add(this.bottomPanel);
        base.Name = StringLookup.alk(-374535689);
        this.Text = StringLookup.alk(-374535739);
        base.Load += new EventHandler(this.RecordsForm_Load);
        ((ISupportInitialize) this.bottomPanel).EndInit();
        this.bottomPanel.ResumeLayout(false);
        this.rightPanel.ResumeLayout(false);
        ((ISupportInitialize) this.comboBoxItem).EndInit();
        ((ISupportInitialize) this.textEditItem1).EndInit();
        ((ISupportInitialize) this.textEditItem2).EndInit();
        ((ISupportInitialize) this.textEditItem3).EndInit();
        ((ISupportInitialize) this.textEditItem4).EndInit();
        ((ISupportInitialize) this.textEditItem5).EndInit();
        ((ISupportInitialize) this.gridView).EndInit();
        ((ISupportInitialize) this.gridControl).EndInit();
        base.ResumeLayout(false);
    }
}
