/*
 * Shows a small dialog that adds or edits one record, made of a code, a name, an active flag, a
 * numeric value and an optional account picked from a combo. The constructor that is called fixes
 * the mode: with no argument the form adds, and with a code it edits that record. On load the
 * inputs are cleared, the account combo is filled, and in Edit mode the stored row is read into
 * the controls. Saving checks the inputs, builds an insert or an update on the shared DataAccess
 * and applies it. On success it refreshes each open list form whose name matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

public sealed class RecordEditForm3 : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Shared by LoadRecord and SaveRecord. LoadRecord swaps in a fresh instance before querying,
	/// so a later save runs on that instance.
	/// </summary>
	private DataAccess dataAccess;

	private ConfigReader configReader;
	private AllocationEngine allocationEngine;
	private ValueConverter.EditMode editMode;

	private IContainer components = null;
	private SimpleButton btnClose;
	private SimpleButton btnSave;
	private TextEdit txtCode;
	private LabelControl lblActive;
	private TextEdit txtName;
	private CheckEdit chkActive;
	private LabelControl lblCode;
	private LabelControl lblName;
	private ComboBoxEdit cboAccount;
	private TextEdit txtValue;
	private LabelControl lblValue;
	private DataTable table = new DataTable(StringLookup.Get(-374520334));
	/// <summary>
	/// Key of the record being edited. SaveRecord uses it as the update's match value and compares
	/// it with one special code.
	/// </summary>
	private string currentCode = string.Empty;

	public RecordEditForm3()
	{
		this.InitializeComponent();
		this.dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
		this.configReader = new ConfigReader();
		this.allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
		this.editMode = ValueConverter.EditMode.Add;
		this.currentCode = string.Empty;
	}

	public RecordEditForm3(string code)
	{
		this.InitializeComponent();
		this.dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
		this.configReader = new ConfigReader();
		this.allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
		this.editMode = ValueConverter.EditMode.Edit;
		this.currentCode = code;
	}

	/// <summary>
	/// The inputs are cleared first so that the fields a load does not set stay blank, and the
	/// combo is filled before the record's account is assigned.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		this.ClearInput();
		this.allocationEngine.FillCombo(this.cboAccount);
		if (this.editMode == ValueConverter.EditMode.Edit)
		{
			this.LoadRecord();
		}
	}

	private void ClearInput()
	{
		this.txtCode.EditValue = string.Empty;
		this.txtName.EditValue = string.Empty;
		this.chkActive.Checked = false;
		
		ValueConverter.ClearNumeric(this.txtValue);
	}

	private void LoadRecord()
	{
		DataTable dataTable = new DataTable(StringLookup.Get(-374518350));
		this.dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
		this.dataAccess.Query(StringLookup.Get(-374499186), new object[0]);
		this.dataAccess.Query(StringLookup.Get(-374554161), new object[]
		{
			this.currentCode
		});
		dataTable = null;
		// The query fills dataTable through the ref argument. A positive result returns at once
		// and leaves the cleared inputs as they are.
		int num = this.dataAccess.Query(StringLookup.Get(-374499085), ref dataTable);
		if (num > 0)
		{
			return;
		}
		this.ClearInput();
		if (dataTable == null)
		{
			return;
		}
		// Only the first row is read, and any further rows are ignored.
		if (dataTable.Rows.Count > 0)
		{
			DataRow row = dataTable.Rows[0];
			this.txtCode.EditValue = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);
			this.txtName.EditValue = ValueConverter.ToText(row[StringLookup.Get(-374499114)]);
			this.chkActive.Checked = ValueConverter.ToBool(row[StringLookup.Get(-374519862)]);
			this.cboAccount.EditValue = ValueConverter.ToText(row[StringLookup.Get(-374499290)]);
			this.txtValue.EditValue = ValueConverter.ToText(row[StringLookup.Get(-374521470)]);
			// The code is read back from the control so that the update's match value is the code
			// as stored.
			this.currentCode = this.txtCode.Text;
			// For this one code, the code, value, account and flag are locked. The value is forced
			// to 1, which also passes SaveRecord's non-zero check.
			if (this.currentCode.Trim().Equals(StringLookup.Get(-374550478)))
			{
				this.txtCode.Enabled = false;
				this.txtValue.Enabled = false;
				this.cboAccount.Enabled = false;
				this.txtValue.EditValue = 1;
				this.chkActive.Enabled = false;
			}
		}
	}

	private void SaveRecord()
	{
		// Starting at -1 means an Apply that throws leaves a non-zero result, so the error branch
		// runs.
		int num = -1;
		string text = string.Empty;
		string text2 = string.Empty;
		if (this.txtCode.Text.Trim().Equals(string.Empty))
		{
			text = StringLookup.Get(-374520502);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.txtCode.Focus();
			return;
		}
		if (this.txtName.Text.Trim().Equals(string.Empty))
		{
			text = StringLookup.Get(-374520659);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.txtName.Focus();
			return;
		}
		// A null or zero value converts to 0.0 and is rejected.
		if (Convert.ToDouble(this.txtValue.EditValue) == 0.0)
		{
			text = StringLookup.Get(-374499279);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.txtValue.Focus();
			return;
		}
		// The account is required except for the special code that LoadRecord locks.
		if (!this.currentCode.Equals(StringLookup.Get(-374550478)) && this.cboAccount.Text.Trim().Equals(string.Empty))
		{
			text = StringLookup.Get(-374499312);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.cboAccount.Focus();
			return;
		}
		if (this.editMode == ValueConverter.EditMode.Add)
		{
			this.dataAccess.Query(DataAccess.CallKind.Insert, new object[]
			{
				StringLookup.Get(-374498619)
			});
			this.dataAccess.AddValue(StringLookup.Get(-374550140), this.txtCode.EditValue);
			this.dataAccess.AddValue(StringLookup.Get(-374499114), this.txtName.EditValue);
			this.dataAccess.AddValue(StringLookup.Get(-374519862), this.chkActive.Checked);
			this.dataAccess.AddValue(StringLookup.Get(-374521470), this.txtValue.EditValue);
			// The account column is set only when a choice was made, so an empty combo leaves it
			// out of the insert.
			if (!this.cboAccount.Text.Trim().Equals(string.Empty))
			{
				this.dataAccess.AddValue(StringLookup.Get(-374499290), this.cboAccount.EditValue);
			}
			try
			{
				num = -1;
				num = this.dataAccess.Apply();
			}
			catch (CommandException ex)
			{
				// Messages from failed commands are gathered here and shown in the error dialog.
				text2 = text2 + ex.Message + StringLookup.Get(-374586144);
			}
			// Zero from Apply is success. In Add mode the inputs are then cleared, so the next
			// record starts empty.
			if (num == 0)
			{
				this.RefreshListForms();
				text = string.Format(StringLookup.Get(-374499256), this.txtCode.Text);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.ClearInput();
				this.currentCode = string.Empty;
			}
			else
			{
				text = string.Format(StringLookup.Get(-374499422), this.txtCode.Text);
				ErrorReporter.ShowTextDialog(text, text2);
			}
		}
		else if (this.editMode == ValueConverter.EditMode.Edit)
		{
			this.dataAccess.Query(DataAccess.CallKind.Update, new object[]
			{
				StringLookup.Get(-374498619)
			});
			this.dataAccess.Apply(StringLookup.Get(-374550140), this.txtCode.EditValue);
			this.dataAccess.Apply(StringLookup.Get(-374499114), this.txtName.EditValue);
			this.dataAccess.Apply(StringLookup.Get(-374519862), this.chkActive.Checked);
			this.dataAccess.Apply(StringLookup.Get(-374521470), this.txtValue.EditValue);
			if (!this.cboAccount.Text.Trim().Equals(string.Empty))
			{
				this.dataAccess.Apply(StringLookup.Get(-374499290), this.cboAccount.EditValue);
			}
			// The update matches rows on the code column equal to currentCode. If the user changes
			// the code, the row still found is the one under the old code.
			this.dataAccess.Query(StringLookup.Get(-374550140), StringLookup.Get(-374582135), new object[]
			{
				this.currentCode,
				string.Empty
			});
			try
			{
				num = -1;
				num = this.dataAccess.Apply();
			}
			catch (CommandException ex)
			{
				text2 = text2 + ex.Message + StringLookup.Get(-374586144);
			}
			if (num == 0)
			{
				this.RefreshListForms();
				text = string.Format(StringLookup.Get(-374499256), this.txtCode.Text);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// Keeping the new code means a second save matches the renamed record.
				this.currentCode = this.txtCode.Text;
			}
			else
			{
				text = string.Format(StringLookup.Get(-374499422), this.txtCode.Text);
				ErrorReporter.ShowTextDialog(text, text2);
			}
		}
		this.txtCode.Focus();
	}

	/// <summary>
	/// A form is cast to ListForm only when its name matches. A form with that name but of another
	/// type would throw InvalidCastException.
	/// </summary>
	private void RefreshListForms()
	{
		for (int i = 0; i < Application.OpenForms.Count; i++)
		{
			Form form = Application.OpenForms[i];
			if (form.Name.Equals(StringLookup.Get(-374498689)))
			{
				ListForm listForm = (ListForm)form;
				listForm.RefreshData();
			}
		}
	}

	private void OnActiveChanged(object sender, EventArgs e)
	{
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		this.Close();
	}

	private void OnSaveClick(object sender, EventArgs e)
	{
		this.SaveRecord();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The flag, account and value controls, with their labels, are hidden and placed below the
	/// 120-pixel client height, yet SaveRecord still reads and checks them. The code input accepts
	/// at most 4 characters and the name at most 50.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(RecordEditForm3));
		this.btnClose = new SimpleButton();
		this.btnSave = new SimpleButton();
		this.lblName = new LabelControl();
		this.lblCode = new LabelControl();
		this.chkActive = new CheckEdit();
		this.txtName = new TextEdit();
		this.lblActive = new LabelControl();
		this.txtCode = new TextEdit();
		this.cboAccount = new ComboBoxEdit();
		this.txtValue = new TextEdit();
		this.lblValue = new LabelControl();
		this.chkActive.Properties.BeginInit();
		this.txtName.Properties.BeginInit();
		this.txtCode.Properties.BeginInit();
		this.cboAccount.Properties.BeginInit();
		this.txtValue.Properties.BeginInit();
		base.SuspendLayout();
		this.btnClose.DialogResult = DialogResult.Cancel;
		this.btnClose.Image = (componentResourceManager.GetObject(StringLookup.Get(-374574413)) as Image);
		this.btnClose.Location = new Point(236, 86);
		this.btnClose.Name = StringLookup.Get(-374574434);
		this.btnClose.Size = new Size(84, 24);
		this.btnClose.TabIndex = 6;
		this.btnClose.Text = StringLookup.Get(-374582789);
		this.btnClose.Click += new EventHandler(this.OnCloseClick);
		this.btnSave.Image = ImageResources.GetImage137();
		this.btnSave.Location = new Point(146, 86);
		this.btnSave.Name = StringLookup.Get(-374573054);
		this.btnSave.Size = new Size(84, 24);
		this.btnSave.TabIndex = 5;
		this.btnSave.Text = StringLookup.Get(-374573038);
		this.btnSave.Click += new EventHandler(this.OnSaveClick);
		this.lblName.Appearance.Options.UseTextOptions = true;
		this.lblName.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblName.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblName.Location = new Point(10, 49);
		this.lblName.Name = StringLookup.Get(-374573310);
		this.lblName.Size = new Size(100, 13);
		this.lblName.TabIndex = 8;
		this.lblName.Text = StringLookup.Get(-374599151);
		this.lblCode.Appearance.Options.UseTextOptions = true;
		this.lblCode.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblCode.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblCode.Location = new Point(10, 25);
		this.lblCode.Name = StringLookup.Get(-374584190);
		this.lblCode.Size = new Size(100, 13);
		this.lblCode.TabIndex = 7;
		this.lblCode.Text = StringLookup.Get(-374597080);
		this.chkActive.Location = new Point(114, 130);
		this.chkActive.Name = StringLookup.Get(-374475971);
		this.chkActive.Properties.Caption = string.Empty;
		this.chkActive.Size = new Size(28, 19);
		this.chkActive.TabIndex = 2;
		this.chkActive.Visible = false;
		this.chkActive.CheckedChanged += new EventHandler(this.OnActiveChanged);
		this.txtName.Location = new Point(116, 48);
		this.txtName.Name = StringLookup.Get(-374564167);
		this.txtName.Properties.MaxLength = 50;
		this.txtName.Size = new Size(179, 20);
		this.txtName.TabIndex = 1;
		this.lblActive.Appearance.Options.UseTextOptions = true;
		this.lblActive.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblActive.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblActive.Location = new Point(10, 131);
		this.lblActive.Name = StringLookup.Get(-374583815);
		this.lblActive.Size = new Size(100, 13);
		this.lblActive.TabIndex = 9;
		this.lblActive.Text = StringLookup.Get(-374508758);
		this.lblActive.Visible = false;
		this.txtCode.Location = new Point(116, 22);
		this.txtCode.Name = StringLookup.Get(-374520615);
		this.txtCode.Properties.MaxLength = 4;
		this.txtCode.Size = new Size(104, 20);
		this.txtCode.TabIndex = 0;
		this.cboAccount.Location = new Point(191, 154);
		this.cboAccount.Name = StringLookup.Get(-374538462);
		this.cboAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.cboAccount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.cboAccount.Size = new Size(104, 20);
		this.cboAccount.TabIndex = 4;
		this.cboAccount.Visible = false;
		this.txtValue.EditValue = 0;
		this.txtValue.Location = new Point(116, 154);
		this.txtValue.Name = StringLookup.Get(-374499425);
		this.txtValue.Properties.Appearance.Options.UseTextOptions = true;
		this.txtValue.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.txtValue.Properties.DisplayFormat.FormatString = StringLookup.Get(-374482627);
		this.txtValue.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.txtValue.Properties.EditFormat.FormatString = StringLookup.Get(-374482627);
		this.txtValue.Properties.EditFormat.FormatType = FormatType.Numeric;
		this.txtValue.Properties.Mask.EditMask = StringLookup.Get(-374482627);
		this.txtValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.txtValue.Size = new Size(69, 20);
		this.txtValue.TabIndex = 3;
		this.txtValue.Visible = false;
		this.lblValue.Appearance.Options.UseTextOptions = true;
		this.lblValue.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblValue.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblValue.Location = new Point(10, 157);
		this.lblValue.Name = StringLookup.Get(-374584007);
		this.lblValue.Size = new Size(100, 13);
		this.lblValue.TabIndex = 10;
		this.lblValue.Text = StringLookup.Get(-374499345);
		this.lblValue.Visible = false;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = this.btnClose;
		base.ClientSize = new Size(332, 120);
		base.Controls.Add(this.txtValue);
		base.Controls.Add(this.lblValue);
		base.Controls.Add(this.cboAccount);
		base.Controls.Add(this.txtCode);
		base.Controls.Add(this.lblActive);
		base.Controls.Add(this.txtName);
		base.Controls.Add(this.btnClose);
		base.Controls.Add(this.chkActive);
		base.Controls.Add(this.btnSave);
		base.Controls.Add(this.lblCode);
		base.Controls.Add(this.lblName);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.Icon = (componentResourceManager.GetObject(StringLookup.Get(-374584068)) as Icon);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringLookup.Get(-374499330);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringLookup.Get(-374499380);
		base.Load += new EventHandler(this.OnFormLoad);
		this.chkActive.Properties.EndInit();
		this.txtName.Properties.EndInit();
		this.txtCode.Properties.EndInit();
		this.cboAccount.Properties.EndInit();
		this.txtValue.Properties.EndInit();
		base.ResumeLayout(false);
	}
}
