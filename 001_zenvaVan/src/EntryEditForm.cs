/// <summary>
/// A fixed dialog for adding or editing one record made of a code and a name. The constructor that
/// is called sets the mode: with no argument it adds, and with a code argument it edits the record
/// that code identifies. On load, the fields are cleared, and in edit mode the record is read
/// through DataAccess. Save checks both fields, then runs an insert or an update, tells the open
/// forms with a given name to refresh, and reports success or collects errors. The keyboard drives
/// save and close as well as the buttons.
/// </summary>
public sealed class EntryEditForm : DevExpress.XtraEditors.XtraForm
{
    private DataAccess dataAccess;
    /// <summary>
    /// Key of the record being edited, and empty in add mode. The update filters on this value
    /// rather than on the code field, so the record is still found after the user changes its code.
    /// </summary>
    private string originalCode = string.Empty;
    /// <summary>
    /// Fixed by the constructor that ran, and never changed afterwards. It chooses the branch taken
    /// in both load and save.
    /// </summary>
    private ValueConverter.EditMode editMode;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private DevExpress.XtraEditors.SimpleButton saveButton;
    private DevExpress.XtraEditors.TextEdit codeEdit;
    private DevExpress.XtraEditors.TextEdit nameEdit;
    private DevExpress.XtraEditors.LabelControl codeLabel;
    private DevExpress.XtraEditors.LabelControl nameLabel;
    public EntryEditForm()
    {
        InitializeComponent();
        dataAccess = new DataAccess(ConnectionSettings.pnh);
        editMode = ValueConverter.EditMode.Add;
        originalCode = string.Empty;
    }
    public EntryEditForm(string code)
    {
        InitializeComponent();
        dataAccess = new DataAccess(ConnectionSettings.pnh);
        editMode = ValueConverter.EditMode.Edit;
        originalCode = code;
    }
    private void EntryEditForm_Load(object sender, System.EventArgs e)
    {
        // Clearing first means the fields stay empty in edit mode if the load fails or returns no
        // row.
        ClearFields();
        if (editMode == ValueConverter.EditMode.Edit)
        {
            LoadRecord();
        }
    }
    private void ClearFields()
    {
        codeEdit.EditValue = string.Empty;
        nameEdit.EditValue = string.Empty;
    }
    private void LoadRecord()
    {
        System.Data.DataTable table = new System.Data.DataTable(StringLookup.alk(-374518350));
        // A new DataAccess replaces the one made in the constructor, and SaveRecord later uses
        // this instance.
        dataAccess = new DataAccess(ConnectionSettings.pnh);
        dataAccess.uf(StringLookup.alk(-374501237));
        dataAccess.uf(StringLookup.alk(-374535868), originalCode);
        // The table is set to null before it is passed by ref, so a non-null table after the call
        // can only be one the call filled.
        table = null;
        int result = dataAccess.uf(StringLookup.alk(-374535848), ref table);
        // A positive result counts as failure. The method returns silently and the fields stay
        // empty.
        if (result > 0)
        {
            return;
        }
        ClearFields();
        if (table == null)
        {
            return;
        }
        // Only the first row is read, and zero rows leave the fields empty.
        if (table.Rows.Count > 0)
        {
            System.Data.DataRow row = table.Rows[0];
            codeEdit.EditValue = ValueConverter.wmh(row[StringLookup.alk(-374476344)]);
            nameEdit.EditValue = ValueConverter.wmh(row[StringLookup.alk(-374479076)]);
        }
    }
    private void SaveRecord()
    {
        int result = -1;
        string message = string.Empty;
        string errors = string.Empty;
        // Text made only of spaces counts as empty. The code is checked first, so when both fields
        // are blank only the code message appears. Trimming applies only to this check, and
        // EditValue is saved as typed.
        if (codeEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringLookup.alk(-374520502);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            codeEdit.Focus();
            return;
        }
        if (nameEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringLookup.alk(-374501132);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            nameEdit.Focus();
            return;
        }
        if (editMode == ValueConverter.EditMode.Add)
        {
            dataAccess.uf(DataAccess.CallKind.Insert, StringLookup.alk(-374501164));
            dataAccess.ug(StringLookup.alk(-374476344), codeEdit.EditValue);
            dataAccess.ug(StringLookup.alk(-374479076), nameEdit.EditValue);
            try
            {
                // Setting result to -1 means a thrown CommandException leaves a non-zero result,
                // which falls to the error branch. Only 0 counts as success.
                result = -1;
                result = dataAccess.uh();
            }
            catch (CommandException ex)
            {
                errors = errors + ex.Message + StringLookup.alk(-374586144);
            }
            if (result == 0)
            {
                // Other forms refresh before the message appears. The dialog then clears itself
                // and stays in add mode, ready for the next entry.
                RefreshChildForms();
                message = string.Format(StringLookup.alk(-374501344), codeEdit.Text);
                System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                ClearFields();
                originalCode = string.Empty;
            }
            else
            {
                message = string.Format(StringLookup.alk(-374501351), codeEdit.Text);
                ErrorReporter.ubu(message, errors);
            }
        }
        else
        {
            if (editMode == ValueConverter.EditMode.Edit)
            {
                dataAccess.uf(DataAccess.CallKind.Update, StringLookup.alk(-374501164));
                dataAccess.uh(StringLookup.alk(-374476344), codeEdit.EditValue);
                dataAccess.uh(StringLookup.alk(-374479076), nameEdit.EditValue);
                // Restricts the update to the row whose code column matches originalCode, the key
                // the dialog opened with.
                dataAccess.uf(StringLookup.alk(-374476344), StringLookup.alk(-374582135), originalCode, string.Empty);
                try
                {
                    result = -1;
                    result = dataAccess.uh();
                }
                catch (CommandException ex)
                {
                    errors = errors + ex.Message + StringLookup.alk(-374586144);
                }
                if (result == 0)
                {
                    RefreshChildForms();
                    message = string.Format(StringLookup.alk(-374501344), codeEdit.Text);
                    System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // originalCode now follows the saved code, so a second save in the same dialog
                    // targets the renamed record.
                    originalCode = codeEdit.Text;
                }
                else
                {
                    message = string.Format(StringLookup.alk(-374501351), codeEdit.Text);
                    ErrorReporter.ubu(message, errors);
                }
            }
        }
        // Reached after every insert or update attempt. Failed checks return earlier, after
        // focusing their own field.
        codeEdit.Focus();
    }
    /// <summary>
    /// Walks Application.OpenForms and calls odh on each form whose Name equals the looked-up
    /// string, treating it as a ChildForm.
    /// </summary>
    private void RefreshChildForms()
    {
        ChildForm child;
        int index = 0;
        for (; index < System.Windows.Forms.Application.OpenForms.Count; index++)
        {
            System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms[index];
            if (form.Name.Equals(StringLookup.alk(-374501259)))
            {
                child = (ChildForm)form;
                child.odh();
            }
        }
    }
    private void CloseButton_Click(object sender, System.EventArgs e)
    {
        base.Close();
    }
    private void SaveButton_Click(object sender, System.EventArgs e)
    {
        SaveRecord();
    }
    /// <summary>
    /// KeyPreview is set in InitializeComponent, so these keys reach the form even while an editor
    /// has focus. Return sends a key string and ends no check. Ctrl+End and F12 close the form, F11
    /// saves, and End without Ctrl does nothing.
    /// </summary>
    private void EntryEditForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            System.Windows.Forms.SendKeys.Send(StringLookup.alk(-374573042));
        }
        if (e.KeyCode == System.Windows.Forms.Keys.End)
        {
            if (e.Control)
            {
                CloseButton_Click(null, null);
                return;
            }
        }
        else
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F11)
            {
                SaveButton_Click(null, null);
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F12)
            {
                CloseButton_Click(null, null);
            }
        }
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Lays out the dialog. The code field takes at most 40 characters and the name field 100. Tab
    /// order runs code, name, save, close. The form opens centred on its parent and does not show
    /// in the taskbar. This method also wires the Load, KeyDown and button handlers.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditForm));
        closeButton = new DevExpress.XtraEditors.SimpleButton();
        saveButton = new DevExpress.XtraEditors.SimpleButton();
        nameLabel = new DevExpress.XtraEditors.LabelControl();
        codeLabel = new DevExpress.XtraEditors.LabelControl();
        nameEdit = new DevExpress.XtraEditors.TextEdit();
        codeEdit = new DevExpress.XtraEditors.TextEdit();
        ((System.ComponentModel.ISupportInitialize)nameEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)codeEdit.Properties).BeginInit();
        base.SuspendLayout();
        closeButton.Image = (System.Drawing.Image)resources.GetObject(StringLookup.alk(-374574413));
        closeButton.Location = new System.Drawing.Point(236, 86);
        closeButton.Name = StringLookup.alk(-374574434);
        closeButton.Size = new System.Drawing.Size(84, 24);
        closeButton.TabIndex = 6;
        closeButton.Text = StringLookup.alk(-374582789);
        closeButton.Click += new System.EventHandler(CloseButton_Click);
        saveButton.Image = (System.Drawing.Image)ImageResources.GetImage137();
        saveButton.Location = new System.Drawing.Point(146, 86);
        saveButton.Name = StringLookup.alk(-374573054);
        saveButton.Size = new System.Drawing.Size(84, 24);
        saveButton.TabIndex = 5;
        saveButton.Text = StringLookup.alk(-374573038);
        saveButton.Click += new System.EventHandler(SaveButton_Click);
        nameLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        nameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        nameLabel.Location = new System.Drawing.Point(10, 49);
        nameLabel.Name = StringLookup.alk(-374573310);
        nameLabel.Size = new System.Drawing.Size(100, 13);
        nameLabel.TabIndex = 8;
        nameLabel.Text = StringLookup.alk(-374499850);
        codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        codeLabel.Location = new System.Drawing.Point(10, 25);
        codeLabel.Name = StringLookup.alk(-374584190);
        codeLabel.Size = new System.Drawing.Size(100, 13);
        codeLabel.TabIndex = 7;
        codeLabel.Text = StringLookup.alk(-374597080);
        nameEdit.Location = new System.Drawing.Point(116, 48);
        nameEdit.Name = StringLookup.alk(-374564167);
        nameEdit.Properties.MaxLength = 100;
        nameEdit.Size = new System.Drawing.Size(179, 20);
        nameEdit.TabIndex = 1;
        codeEdit.Location = new System.Drawing.Point(116, 22);
        codeEdit.Name = StringLookup.alk(-374520615);
        codeEdit.Properties.MaxLength = 40;
        codeEdit.Size = new System.Drawing.Size(104, 20);
        codeEdit.TabIndex = 0;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(332, 122);
        base.Controls.Add(codeEdit);
        base.Controls.Add(nameEdit);
        base.Controls.Add(closeButton);
        base.Controls.Add(saveButton);
        base.Controls.Add(codeLabel);
        base.Controls.Add(nameLabel);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.Icon = (System.Drawing.Icon)resources.GetObject(StringLookup.alk(-374584068));
        base.KeyPreview = true;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringLookup.alk(-374501312);
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringLookup.alk(-374501295);
        this.Load += new System.EventHandler(EntryEditForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(EntryEditForm_KeyDown);
        ((System.ComponentModel.ISupportInitialize)nameEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)codeEdit.Properties).EndInit();
        base.ResumeLayout(false);
    }
}
