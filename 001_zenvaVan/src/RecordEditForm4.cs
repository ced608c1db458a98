/*
 * A fixed dialog that creates or edits one record made of a code, a description and a value. The
 * constructor chosen fixes the mode: without arguments the form starts in NEW mode with no current
 * code, and with a code it starts in EDIT mode and Load fills the fields through LoadRecord.
 * SaveRecord checks the two text fields, then sends an insert or an update depending on the mode.
 * On success it refreshes every open list form with the matching name. currentCode carries the
 * code that identifies the record from loading to saving, and is updated after each successful
 * save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Data.Odbc;

#region RecordEditForm4
public sealed class RecordEditForm4 : DevExpress.XtraEditors.XtraForm
{
    #region RecordEditForm4 Members
    private DataAccess data;

    private AllocationEngine engine;
    /// <summary>
    /// Set only in the constructors and never changed afterwards, so a NEW form keeps inserting
    /// after each save and an EDIT form keeps updating.
    /// </summary>
    private ValueConverter.EditMode formMode;

    private IContainer components;

    private TextEdit codeEdit;
    private TextEdit descriptionEdit;
    private LabelControl codeLabel;
    private LabelControl descriptionLabel;
    private TextEdit valueEdit;
    private LabelControl valueLabel;
    private SimpleButton closeButton;
    private SimpleButton saveButton;

    /// <summary>
    /// The code as known from the last load or save, not the live editor text; in EDIT mode it goes
    /// into the update separately from the edited code.
    /// </summary>
    private String currentCode = String.Empty;
    #endregion

    #region RecordEditForm4 Constructor
    /// ----------------------------------------------------------------
    /// <summary>
    /// RecordEditForm4
    /// </summary>
    /// <returns>VOID</returns>
    /// ----------------------------------------------------------------
    public RecordEditForm4()
    {
        InitializeComponent();

        this.data = new DataAccess(ConnectionSettings.MainConnectionString);
        this.engine = new AllocationEngine(ConnectionSettings.MainConnectionString);

        this.formMode = ValueConverter.EditMode.NEW;

        this.currentCode = String.Empty;
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// RecordEditForm4
    /// </summary>
    /// <param name="code">string: code</param>
    /// <returns>VOID</returns>
    /// ----------------------------------------------------------------
    public RecordEditForm4(string code)
    {
        InitializeComponent();

        this.data = new DataAccess(ConnectionSettings.MainConnectionString);
        this.engine = new AllocationEngine(ConnectionSettings.MainConnectionString);

        this.formMode = ValueConverter.EditMode.EDIT;

        this.currentCode = code;
    }
    #endregion

    #region RecordEditForm4 Methods
    /// ----------------------------------------------------------------
    /// <summary>
    /// ClearForm
    /// </summary>
    /// <returns>VOID</returns>
    /// ----------------------------------------------------------------
    private void ClearForm()
    {
        this.codeEdit.EditValue = String.Empty;
        this.descriptionEdit.EditValue = String.Empty;
        // The value field is reset to decimal zero rather than emptied, so a new record saved
        // without touching it carries 0.
        this.valueEdit.EditValue = 0M;
         ValueConverter.tca(this.valueEdit);
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// LoadRecord
    /// </summary>
    /// <returns>VOID</returns>
    /// ----------------------------------------------------------------
    private void LoadRecord()
    {
        DataTable table = new DataTable(StringLookup.alk(-374518350));

        // A fresh DataAccess replaces the one made in the constructor, and every later save on
        // this form uses this new instance.
        this.data = new DataAccess(ConnectionSettings.MainConnectionString);

        this.data.uf(StringLookup.alk(-374476756));
        this.data.uf(StringLookup.alk(-374535868), this.currentCode);
        table = null;
        int result = this.data.uf(StringLookup.alk(-374473723), ref table);
        // On a positive status the method returns before ClearForm and shows no message, leaving
        // the fields as the Load handler already cleared them.
        if (result > 0)
        {
            return;
        }

        // Clear the form
        this.ClearForm();
        // A null table, or one with no rows, leaves the form cleared and currentCode unchanged, so
        // a later save still passes the code given to the constructor.
        if (table == null)
        {
            return;
        }

        if (table.Rows.Count > 0)
        {
            // Only the first row is read; any further rows are ignored.
            DataRow row = table.Rows[0];

            this.codeEdit.EditValue = ValueConverter.wmh(row[StringLookup.alk(-374476344)]);
            this.descriptionEdit.EditValue = ValueConverter.wmh(row[StringLookup.alk(-374524207)]);
            this.valueEdit.EditValue = ValueConverter.wmi(row[StringLookup.alk(-374476499)]);

            // currentCode takes the code as shown in the editor after conversion, replacing the
            // value given to the constructor.
            this.currentCode = this.codeEdit.Text;
        }
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// SaveRecord
    /// </summary>
    /// <returns>VOID</returns>
    /// ----------------------------------------------------------------
    private void SaveRecord()
    {
        Int32 result = -1;

        String message = String.Empty;
        String errors = String.Empty;

        // Validation
        if (this.codeEdit.Text.Trim().Equals(String.Empty))
        {
            message = StringLookup.alk(-374520502);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            this.codeEdit.Focus();
            return;
        }
        if (this.descriptionEdit.Text.Trim().Equals(String.Empty))
        {
            message = StringLookup.alk(-374473611);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            this.descriptionEdit.Focus();
            return;
        }

        // Execute the query
        if (this.formMode == ValueConverter.EditMode.NEW)
        {
            this.data.uf(DataAccess.CallKind.INSERT,
                StringLookup.alk(-374476323));
            this.data.ug(StringLookup.alk(-374476344),
                this.codeEdit.EditValue);
            this.data.ug(StringLookup.alk(-374524207),
                this.descriptionEdit.EditValue);
            this.data.ug(StringLookup.alk(-374476499),
                this.valueEdit.EditValue);
            try
            {
                // result is reset to -1 so that a CommandException, which skips the assignment,
                // still leads to the failure branch. Only a returned 0 counts as success; any
                // other value is a failure, even when no error text was collected.
                result = -1;

                result = this.data.uh();
            }
            catch (CommandException insertError)
            {
                errors = errors + insertError.Message + StringLookup.alk(-374586144);
            }
            if (result == 0)
            {
                this.RefreshListForms();

                message = String.Format(StringLookup.alk(-374476774), this.codeEdit.Text);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // After an insert the form is emptied and currentCode is reset, so the same dialog
                // is ready to enter the next new record.
                this.ClearForm();
                this.currentCode = String.Empty;
            }
            else
            {
                message = String.Format(StringLookup.alk(-374473732), this.codeEdit.Text);
                ErrorReporter.ShowTextDialog(message, errors);
            }
        }
        else if (this.formMode == ValueConverter.EditMode.EDIT)
        {
            this.data.uf(DataAccess.CallKind.UPDATE,
                StringLookup.alk(-374476323));
            this.data.uh(StringLookup.alk(-374476344),
                this.codeEdit.EditValue);
            this.data.uh(StringLookup.alk(-374524207),
                this.descriptionEdit.EditValue);
            this.data.uh(StringLookup.alk(-374476499),
                this.valueEdit.EditValue);
            // currentCode, the code held before this save, is passed here together with the code
            // column name, while the edited code went in with the other fields above. A failed
            // update keeps currentCode, so a retry passes the same old code.
            this.data.uf(StringLookup.alk(-374476344),
                StringLookup.alk(-374582135),
                this.currentCode,
                String.Empty);
            try
            {
                result = -1;

                result = this.data.uh();
            }
            catch (CommandException updateError)
            {
                errors = errors + updateError.Message + StringLookup.alk(-374586144);
            }
            if (result == 0)
            {
                this.RefreshListForms();

                message = String.Format(StringLookup.alk(-374476774), this.codeEdit.Text);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // After a successful update the new code becomes currentCode, so the next save in
                // this dialog passes it in place of the old one.
                this.currentCode = this.codeEdit.Text;
            }
            else
            {
                message = String.Format(StringLookup.alk(-374473732), this.codeEdit.Text);
                ErrorReporter.ShowTextDialog(message, errors);
            }
        }
        // Focus returns to the code field after every insert or update attempt, whether it
        // succeeded or not.
        this.codeEdit.Focus();
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// RefreshListForms
    /// </summary>
    /// <returns>VOID</returns>
    /// ----------------------------------------------------------------
    private void RefreshListForms()
    {
        // Every open form whose Name matches is refreshed, not only the first. Any form with that
        // name must be a ListForm3, as the direct cast requires.
        for (Int32 index = 0; index < Application.OpenForms.Count; index++)
        {
            Form form = Application.OpenForms[index];
            if (form.Name.Equals(StringLookup.alk(-374476529)))
            {
                // Call the public method of the list form to refresh the grid
                ListForm3 listForm = (ListForm3)form;
                listForm.psa();
            }
        }
    }
    #endregion

    #region Events
    /// ----------------------------------------------------------------
    /// <summary>
    /// RecordEditForm4_Load
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    /// <returns>event</returns>
    /// ----------------------------------------------------------------
    private void RecordEditForm4_Load(object sender, EventArgs e)
    {
        this.ClearForm();

        if (this.formMode == ValueConverter.EditMode.EDIT)
        {
            this.LoadRecord();
        }
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// SaveButton_Click
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    /// <returns>event</returns>
    /// ----------------------------------------------------------------
    private void SaveButton_Click(object sender, EventArgs e)
    {
        this.SaveRecord();
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// CloseButton_Click
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    /// <returns>event</returns>
    /// ----------------------------------------------------------------
    private void CloseButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    #region Common
    /// ----------------------------------------------------------------
    /// <summary>
    /// RecordEditForm4_Shown
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    /// <returns>event</returns>
    /// ----------------------------------------------------------------
    private void RecordEditForm4_Shown(object sender, EventArgs e)
    {
        // Shown passes tbw to wlx and FormClosing passes String.Empty, so the two calls bracket
        // the time the dialog is on screen.
        ValueConverter.wlx(ValueConverter.tbw);
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// RecordEditForm4_FormClosing
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">FormClosingEventArgs</param>
    /// <returns>event</returns>
    /// ----------------------------------------------------------------
    private void RecordEditForm4_FormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.wlx(String.Empty);
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// RecordEditForm4_KeyDown
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">KeyEventArgs</param>
    /// <returns>event</returns>
    /// ----------------------------------------------------------------
    private void RecordEditForm4_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is set in the designer, so these keys reach the form before the focused
        // editor handles them. The handlers called below do not use their arguments, which is why
        // null is passed.
        if (e.KeyCode == Keys.Enter)
        {
            SendKeys.Send(StringLookup.alk(-374573042));
        }

        if (e.KeyCode == Keys.End)
        {
            // CTRL + END
            if (e.Control == true)
            {
                this.CloseButton_Click(null, null);
            }
        }
        if (e.KeyCode == Keys.F11)
        {
            this.SaveButton_Click(null, null);
        }
    }
    #endregion
    #endregion

    #region Designer
    /// <summary>
    /// Disposes the components container only on an explicit Dispose, not on the finalizer path,
    /// then lets the base form release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// A fixed-size dialog with the three editors in one column and Save and Close at the bottom
    /// right. Close has DialogResult Cancel and is the form's CancelButton, so Escape clicks it, in
    /// addition to Ctrl+End. The code editor takes at most 5 characters; the description and value
    /// editors take 50.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordEditForm4));
        this.codeEdit = new TextEdit();
        this.descriptionEdit = new TextEdit();
        this.codeLabel = new LabelControl();
        this.descriptionLabel = new LabelControl();
        this.valueEdit = new TextEdit();
        this.valueLabel = new LabelControl();
        this.closeButton = new SimpleButton();
        this.saveButton = new SimpleButton();
        ((ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.valueEdit.Properties)).BeginInit();
        this.SuspendLayout();

        this.codeEdit.Location = new Point(116, 25);
        this.codeEdit.Name = StringLookup.alk(-374520615);
        this.codeEdit.Properties.MaxLength = 5;
        this.codeEdit.Size = new Size(100, 20);
        this.codeEdit.TabIndex = 0;

        this.descriptionEdit.Location = new Point(116, 51);
        this.descriptionEdit.Name = StringLookup.alk(-374564167);
        this.descriptionEdit.Properties.MaxLength = 50;
        this.descriptionEdit.Size = new Size(179, 20);
        this.descriptionEdit.TabIndex = 1;

        this.codeLabel.Appearance.Options.UseTextOptions = true;
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.codeLabel.Location = new Point(10, 28);
        this.codeLabel.Name = StringLookup.alk(-374584190);
        this.codeLabel.Size = new Size(100, 13);
        this.codeLabel.TabIndex = 11;
        this.codeLabel.Text = StringLookup.alk(-374597080);

        this.descriptionLabel.Appearance.Options.UseTextOptions = true;
        this.descriptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.descriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.descriptionLabel.Location = new Point(10, 53);
        this.descriptionLabel.Name = StringLookup.alk(-374573310);
        this.descriptionLabel.Size = new Size(100, 13);
        this.descriptionLabel.TabIndex = 12;
        this.descriptionLabel.Text = StringLookup.alk(-374599151);

        this.valueEdit.Location = new Point(116, 77);
        this.valueEdit.Name = StringLookup.alk(-374476727);
        this.valueEdit.Properties.MaxLength = 50;
        this.valueEdit.Size = new Size(100, 20);
        this.valueEdit.TabIndex = 5;

        this.valueLabel.Appearance.Options.UseTextOptions = true;
        this.valueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.valueLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.valueLabel.Location = new Point(10, 79);
        this.valueLabel.Name = StringLookup.alk(-374572992);
        this.valueLabel.Size = new Size(100, 13);
        this.valueLabel.TabIndex = 20;
        this.valueLabel.Text = StringLookup.alk(-374476708);

        this.closeButton.DialogResult = DialogResult.Cancel;
        this.closeButton.Image = (Image)resources.GetObject(StringLookup.alk(-374574413));
        this.closeButton.Location = new Point(242, 119);
        this.closeButton.Name = StringLookup.alk(-374574434);
        this.closeButton.Size = new Size(84, 24);
        this.closeButton.TabIndex = 7;
        this.closeButton.Text = StringLookup.alk(-374582789);
        this.closeButton.Click += new EventHandler(this.CloseButton_Click);

        this.saveButton.Image = (Image)ImageResources.GetImage137();
        this.saveButton.Location = new Point(152, 119);
        this.saveButton.Name = StringLookup.alk(-374573054);
        this.saveButton.Size = new Size(84, 24);
        this.saveButton.TabIndex = 6;
        this.saveButton.Text = StringLookup.alk(-374573038);
        this.saveButton.Click += new EventHandler(this.SaveButton_Click);

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.closeButton;
        this.ClientSize = new Size(338, 153);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.valueEdit);
        this.Controls.Add(this.valueLabel);
        this.Controls.Add(this.codeEdit);
        this.Controls.Add(this.descriptionEdit);
        this.Controls.Add(this.codeLabel);
        this.Controls.Add(this.descriptionLabel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = (Icon)resources.GetObject(StringLookup.alk(-374584068));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.alk(-374476892);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringLookup.alk(-374573518);
        this.Load += new EventHandler(this.RecordEditForm4_Load);
        this.Shown += new EventHandler(this.RecordEditForm4_Shown);
        this.FormClosing += new FormClosingEventHandler(this.RecordEditForm4_FormClosing);
        this.KeyDown += new KeyEventHandler(this.RecordEditForm4_KeyDown);
        ((ISupportInitialize)(this.codeEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.valueEdit.Properties)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
#endregion
