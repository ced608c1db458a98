/*
 * A dialog for adding or editing one node record, made of a code and a description. The
 * constructor chosen fixes the mode: the parameterless one appends, and the one taking a name
 * edits and keeps that name as the key of the row to change. On load the fields are cleared and,
 * in edit mode, refilled from a stored-procedure query. Saving validates both fields, writes
 * through DataAccess in the matching mode, and on success refreshes any open form named
 * FrmInfoFilterNodeControl. Keyboard shortcuts route into the same save and cancel handlers as the
 * buttons.
 */
using System;
using System.Data;
using System.Windows.Forms;
public sealed class ItemEditForm: DevExpress.XtraEditors.XtraForm
{
    private DataAccess m_DataEngine;
    private ValueConverter.EditMode m_OperatorState;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton SaveButton;
    private DevExpress.XtraEditors.SimpleButton CancelButton;
    private DevExpress.XtraEditors.TextEdit FootNameTextEdit;
    private DevExpress.XtraEditors.TextEdit FootFullNameTextEdit;
    private DevExpress.XtraEditors.LabelControl LabelControlFootFullName;
    private DevExpress.XtraEditors.LabelControl LabelControlFootName;
    private DataTable m_SourceFootNodeTable = new DataTable("SourceFootNodeTable");
    /// <summary>
    /// Key of the row being edited; it stays empty in append mode and is used both for the load
    /// query and as the update filter.
    /// </summary>
    private string m_OriginalFootName = string.Empty;
	public ItemEditForm()
	{
        InitializeComponent();
        m_DataEngine = new DataAccess(ConnectionSettings.MainConnectionString);
        m_OperatorState = ValueConverter.EditMode.Append; // Append Mode
        m_OriginalFootName = string.Empty;
	}
    public ItemEditForm(string aFootName)
    {
        InitializeComponent();
        m_DataEngine = new DataAccess(ConnectionSettings.MainConnectionString);
        m_OperatorState = ValueConverter.EditMode.Edit; // Edit Mode
        m_OriginalFootName = aFootName;
    }
    private void FormLoadEvent(object sender, EventArgs e)
    {
        AppendClearControl();
        // Only edit mode has an existing row to load.
        if (m_OperatorState == ValueConverter.EditMode.Edit)
        {
            DataBindUpdate();
        }
    }
    private void AppendClearControl()
    {
        FootNameTextEdit.EditValue = string.Empty;
        FootFullNameTextEdit.EditValue = string.Empty;
    }
    private void DataBindUpdate()
    {
        DataTable FootDataTable = new DataTable("FootDataTable");
        m_DataEngine = new DataAccess(ConnectionSettings.MainConnectionString);
        m_DataEngine.PrepareStoreProcedure("UDPS_FM_FOOT_NODE_QUERY");
        m_DataEngine.AppendInputParameter("AFOOTNAME", m_OriginalFootName);
        // Set to null before the by-ref call, so a null afterwards means no table came back; that
        // case is checked below.
        FootDataTable = null;
        int tResult = m_DataEngine.ExecuteNonQuery(StringLookup.GetString(-374535848), ref FootDataTable);
        // Any positive result returns here and leaves the fields empty from FormLoadEvent; zero or
        // negative results go on to read the table.
        if (tResult > 0)
        {
            return ;
        }

        AppendClearControl();
        if (FootDataTable == null)
        {
            return;
        }
        // Only the first row is used, even when the query returns several.
        if (FootDataTable.Rows.Count > 0)
        {
            DataRow Row = FootDataTable.Rows[0];
            FootNameTextEdit.EditValue = ValueConverter.ObjectToString(Row["FOOTCODE"]);
            FootFullNameTextEdit.EditValue = ValueConverter.ObjectToString(Row["FOOTFULLNAME"]);
        }
    }
    private void SaveButtonClick()
    {
        int tResult = -1;
        string tFormText = string.Empty;
        string ActionResult = string.Empty;

        // Trimming rejects whitespace-only input as well as empty input.
        if (FootNameTextEdit.Text.Trim().Equals(string.Empty))
        {
            tFormText = "请填入节点的编号";
            MessageBox.Show(tFormText, AppInfo.ProductShortName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            FootNameTextEdit.Focus();
            return;
        }
        if (FootFullNameTextEdit.Text.Trim().Equals(string.Empty))
        {
            tFormText = "请填入节点的描述";
            MessageBox.Show(tFormText, AppInfo.ProductShortName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            FootFullNameTextEdit.Focus();
            return ;
        }

        if (m_OperatorState == ValueConverter.EditMode.Append) // Append Mode
        {
            m_DataEngine.PrepareTableAppendRow(DataAccess.CallKind.Append, "UDPS_FM_FOOT_NODE");
            m_DataEngine.StateSetValue("FOOTCODE", FootNameTextEdit.EditValue);
            m_DataEngine.StateSetValue("FOOTFULLNAME", FootFullNameTextEdit.EditValue);
            try
            {
                // When a CommandException is thrown, the assignment is skipped, so tResult stays
                // -1 and the failure branch shows the collected message.
                tResult = -1;
                tResult = m_DataEngine.ExecuteNonQuery();
            }
            catch (CommandException er)
            {
                ActionResult = ActionResult + er.Message + StringLookup.GetString(-374586144);
            }

            // Only a result of exactly 0 counts as success.
            if (tResult == 0)
            {
                MakeFormClose();

                tFormText = string.Format("成功地保存了编号为'{0}'的单据节点...", FootNameTextEdit.Text);
                MessageBox.Show(tFormText, AppInfo.ProductShortName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form stays open, so clearing the fields and the key lets the next save
                // append another new node.
                AppendClearControl();
                m_OriginalFootName = string.Empty;
            }
            else
            {
                tFormText = string.Format("未能成功地保存编号为'{0}'的单据节点...", FootNameTextEdit.Text);
                ErrorReporter.ShowTextDialog(tFormText, ActionResult);
            }
        }
        else if (m_OperatorState == ValueConverter.EditMode.Edit) // Edit Mode
        {
            m_DataEngine.PrepareTableAppendRow(DataAccess.CallKind.Edit, "UDPS_FM_FOOT_NODE");
            m_DataEngine.StateModifyValue("FOOTCODE", FootNameTextEdit.EditValue);
            m_DataEngine.StateModifyValue("FOOTFULLNAME", FootFullNameTextEdit.EditValue);
            // Filters the update on the original code rather than the edited one, so the code
            // itself can change: editing A1 to A2 updates the row whose code was A1.
            m_DataEngine.AppendBinding("FOOTCODE", "FOOTCODE__HIDE", m_OriginalFootName, string.Empty);
            try
            {
                tResult = -1;
                tResult = m_DataEngine.ExecuteNonQuery();
            }
            catch (CommandException er)
            {
                ActionResult = ActionResult + er.Message + StringLookup.GetString(-374586144);
            }

            if (tResult == 0)
            {
                MakeFormClose();

                tFormText = string.Format("成功地保存了编号为'{0}'的单据节点...", FootNameTextEdit.Text);
                MessageBox.Show(tFormText, AppInfo.ProductShortName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After a rename, later saves from this still-open dialog must target the new
                // code, so the key follows it.
                m_OriginalFootName = FootNameTextEdit.Text;
            }
            else
            {
                tFormText = string.Format("未能成功地保存编号为'{0}'的单据节点...", FootNameTextEdit.Text);
                ErrorReporter.ShowTextDialog(tFormText, ActionResult);
            }

        }
        // Focus returns to the code field after both success and failure.
        FootNameTextEdit.Focus();
    }

    private void MakeFormClose()
    {
        FrmInfoFilterNodeControl MyForm;
        // Every open form whose Name matches gets ExecuteRefresh; if none match, nothing happens.
        // This dialog itself is not closed here.
        for(int j = 0; j < Application.OpenForms.Count; j++)
        {
            Form LookFor = Application.OpenForms[j];
            if (LookFor.Name.Equals("FrmInfoFilterNodeControl"))
            {
                MyForm = (FrmInfoFilterNodeControl)LookFor;
                MyForm.ExecuteRefresh();
            }
        }
    }

    private void CancelButtonClick(object sender, EventArgs e)
    {
        Close();
    }

    private void SaveButtonClick(object sender, EventArgs e)
    {
        SaveButtonClick();
    }

    private void FormKeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is set, so the form sees Return first and turns it into a Tab, moving focus
        // to the next field; Return matches none of the branches below.
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send("{TAB}");
        }
        // End alone does nothing; only Ctrl+End cancels.
        if (e.KeyCode == Keys.End)
        {
            if (e.Control)
            {
                CancelButtonClick(null, null);
                return ;
            }
        }
        else if (e.KeyCode == Keys.F11)
        {
            // The handlers do not read sender or e, so passing null is harmless.
            SaveButtonClick(null, null);
            return ;
        }
        else if (e.KeyCode == Keys.F12)
        {
            CancelButtonClick(null, null);
            return ;
        }
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Tab order runs code field (0), description (1), cancel (5), save (6). MaxLength caps the
    /// code at 40 characters and the description at 100. KeyPreview lets FormKeyDown see keys
    /// before the editors do, and Load is wired to FormLoadEvent.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemEditForm));
        this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
        this.CancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.LabelControlFootName = new DevExpress.XtraEditors.LabelControl();
        this.LabelControlFootFullName = new DevExpress.XtraEditors.LabelControl();
        this.FootFullNameTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.FootNameTextEdit = new DevExpress.XtraEditors.TextEdit();
        ((System.ComponentModel.ISupportInitialize)(this.FootFullNameTextEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.FootNameTextEdit.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // SaveButton
        // 
        this.SaveButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveButton.Image")));
        this.SaveButton.Location = new System.Drawing.Point(236, 86);
        this.SaveButton.Name = "SaveButton";
        this.SaveButton.Size = new System.Drawing.Size(84, 24);
        this.SaveButton.TabIndex = 6;
        this.SaveButton.Text = "保存[F11]";
        this.SaveButton.Click += new System.EventHandler(this.SaveButtonClick);
        // 
        // CancelButton
        // 
        this.CancelButton.Image = ImageResources.GetImage137();
        this.CancelButton.Location = new System.Drawing.Point(146, 86);
        this.CancelButton.Name = "CancelButton";
        this.CancelButton.Size = new System.Drawing.Size(84, 24);
        this.CancelButton.TabIndex = 5;
        this.CancelButton.Text = "取消[F12]";
        this.CancelButton.Click += new System.EventHandler(this.CancelButtonClick);
        // 
        // LabelControlFootName
        // 
        this.LabelControlFootName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.LabelControlFootName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.LabelControlFootName.Location = new System.Drawing.Point(10, 49);
        this.LabelControlFootName.Name = "LabelControlFootName";
        this.LabelControlFootName.Size = new System.Drawing.Size(100, 13);
        this.LabelControlFootName.TabIndex = 8;
        this.LabelControlFootName.Text = "节点描述：";
        // 
        // LabelControlFootFullName
        // 
        this.LabelControlFootFullName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.LabelControlFootFullName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.LabelControlFootFullName.Location = new System.Drawing.Point(10, 25);
        this.LabelControlFootFullName.Name = "LabelControlFootFullName";
        this.LabelControlFootFullName.Size = new System.Drawing.Size(100, 13);
        this.LabelControlFootFullName.TabIndex = 7;
        this.LabelControlFootFullName.Text = "节点编号：";
        // 
        // FootFullNameTextEdit
        // 
        this.FootFullNameTextEdit.Location = new System.Drawing.Point(116, 48);
        this.FootFullNameTextEdit.Name = "FootFullNameTextEdit";
        this.FootFullNameTextEdit.Properties.MaxLength = 100;
        this.FootFullNameTextEdit.Size = new System.Drawing.Size(179, 20);
        this.FootFullNameTextEdit.TabIndex = 1;
        // 
        // FootNameTextEdit
        // 
        this.FootNameTextEdit.Location = new System.Drawing.Point(116, 22);
        this.FootNameTextEdit.Name = "FootNameTextEdit";
        this.FootNameTextEdit.Properties.MaxLength = 40;
        this.FootNameTextEdit.Size = new System.Drawing.Size(104, 20);
        this.FootNameTextEdit.TabIndex = 0;
        // 
        // FrmInfoFilterNodeAppend
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(332, 122);
        this.Controls.Add(this.FootNameTextEdit);
        this.Controls.Add(this.FootFullNameTextEdit);
        this.Controls.Add(this.SaveButton);
        this.Controls.Add(this.CancelButton);
        this.Controls.Add(this.LabelControlFootFullName);
        this.Controls.Add(this.LabelControlFootName);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmInfoFilterNodeAppend";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "增节点";
        this.Load += new System.EventHandler(this.FormLoadEvent);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.FootFullNameTextEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.FootNameTextEdit.Properties)).EndInit();
        this.ResumeLayout(false);

    }
}
