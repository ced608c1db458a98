/*
 * A form that fills report template files in a folder under the application's startup path, using
 * one of four report types: a single looked-up item, entry rows, detail rows, or a grouped query
 * narrowed by filters. The EditValue of reportTypeRadioGroup drives the whole form.
 * UpdateReportTypeLayout swaps the visible panels, sets folderPath and reloads the file list,
 * while the generate and preview buttons dispatch to the same export method with a preview flag.
 * Each export builds a DataSet through RecordBuilder. Outside preview, it hands the DataSet to
 * ExcelExporter at StartupPath + folderPath + a separator + the selected name + fileExtension. The
 * Load event must run LoadForm first, because LoadForm sets fileExtension and creates the two
 * tables the exports read.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

public sealed class MainForm2 : XtraForm
{
	/// <summary>
	/// Created in the constructor and created again at the start of every ExportGrouped call, which
	/// replaces the earlier instance.
	/// </summary>
	private DataAccess dataAccess;

	private RecordGateway recordGateway;

	private AllocationEngine allocationEngine;

	/// <summary>
	/// Its column schema is fixed in CreateTables, and ExportEntries reads the rows back by the
	/// same lookup keys. Adding or renaming a column means changing both places.
	/// </summary>
	private DataTable entriesTable;

	/// <summary>
	/// Built by CreateTables with the column set that ExportDetails reads back by key.
	/// editEntriesButton_Click replaces it when the editor returns 0.
	/// </summary>
	private DataTable detailsTable;

	/// <summary>
	/// Set in LoadForm from AppSettings.bwq. If neither compared value matches, it stays empty, so
	/// the file search pattern and every output path carry no extension.
	/// </summary>
	private string fileExtension = string.Empty;

	/// <summary>
	/// Relative to StartupPath and set by UpdateReportTypeLayout. The single-item and entries types
	/// share one folder, and the grouped and details types share another.
	/// </summary>
	private string folderPath = string.Empty;

	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Lists file names without their extension, so every path built from SelectedItem appends
	/// fileExtension again.
	/// </summary>
	private ImageListBoxControl fileListBox;

	private ImageCollection imageCollection;

	private SimpleButton manageButton;

	private SimpleButton createButton;

	private SimpleButton generateButton;

	private PanelControl bottomPanel;

	private Panel closePanel;

	private SimpleButton closeButton;

	private LabelControl codeLabel;

	private ComboBoxEdit codeTypeComboBox;

	private TextEdit codeTextEdit;

	private SimpleButton findButton;

	private TextEdit descriptionTextEdit;

	private LabelControl codeTypeLabel;

	private LabelControl subCodeLabel;

	private ComboBoxEdit subCodeComboBox;

	private SimpleButton deleteButton;

	private LabelControl quantityLabel;

	/// <summary>
	/// The designer limits it to 1 through 9999 with a default of 10. ExportSingleItem passes it to
	/// the builder as an int.
	/// </summary>
	private SpinEdit quantitySpinEdit;

	private LabelControl notesLabel;

	/// <summary>
	/// Its EditValue is one of four keys, set by the items in InitializeComponent. The layout,
	/// generate and preview code compare against these same keys.
	/// </summary>
	private RadioGroup reportTypeRadioGroup;

	private LabelControl reportTypeLabel;

	private Panel singleItemPanel;

	private Panel filterPanel;

	private LabelControl secondFilterLabel;

	private ComboBoxEdit secondFilterComboBox;

	private LabelControl firstFilterLabel;

	private ComboBoxEdit firstFilterComboBox;

	private Label groupByLabel;

	private LabelControl thirdFilterLabel;

	private ComboBoxEdit thirdFilterComboBox;

	private SimpleButton editEntriesButton;

	/// <summary>
	/// Its EditValue picks both the query prefix and suffix in ExportGrouped and some clause pieces
	/// in BuildFilterClause.
	/// </summary>
	private RadioGroup groupingRadioGroup;

	private SimpleButton previewButton;

	/// <summary>
	/// InitializeComponent runs first so the controls exist. All three helpers are given the same
	/// ConnectionSettings.pnh.
	/// </summary>
	public MainForm2()
	{
		this.InitializeComponent();
		this.dataAccess = new DataAccess(ConnectionSettings.pnh);
		this.recordGateway = new RecordGateway(ConnectionSettings.pnh);
		this.allocationEngine = new AllocationEngine(ConnectionSettings.pnh);
	}

	/// <summary>
	/// fileExtension must be set before UpdateReportTypeLayout, because that method ends in
	/// LoadFileList, which searches using the extension. The list is then loaded a second time
	/// directly afterwards.
	/// </summary>
	private void LoadForm()
	{
		if (AppSettings.bwq.Equals(StringLookup.alk(-374550952)))
		{
			this.fileExtension = StringLookup.alk(-374551121);
		}
		else if (AppSettings.bwq.Equals(StringLookup.alk(-374551133)))
		{
			this.fileExtension = StringLookup.alk(-374551110);
		}
		// Builds fresh, empty tables; rows arrive only through the editor dialog.
		this.CreateTables();
		this.UpdateReportTypeLayout();
		this.LoadFileList();
		// The combo's EditValue must be set before UpdateCodeTypeVisibility runs, since that
		// method calls EditValue.ToString() and a null value would throw.
		this.codeTypeComboBox.Properties.Items.Clear();
		this.codeTypeComboBox.Properties.Items.Add(StringLookup.alk(-374550112));
		this.codeTypeComboBox.Properties.Items.Add(StringLookup.alk(-374549934));
		this.codeTypeComboBox.EditValue = StringLookup.alk(-374550112);
		this.UpdateCodeTypeVisibility();
		this.notesLabel.Text = StringLookup.alk(-374551154);
		// Each filter combo is filled by allocationEngine and then left with no value, so
		// BuildFilterClause treats it as blank until the user picks one.
		this.allocationEngine.mta(this.thirdFilterComboBox);
		this.thirdFilterComboBox.EditValue = string.Empty;
		this.allocationEngine.mtc(this.firstFilterComboBox);
		this.firstFilterComboBox.EditValue = string.Empty;
		this.allocationEngine.mtb(this.secondFilterComboBox);
		this.secondFilterComboBox.EditValue = string.Empty;
		// createButton is disabled if either check holds: AppSettings.bvb is false, or the license
		// level is STOCK_RECEIVAL.
		if (!AppSettings.bvb)
		{
			this.createButton.Enabled = false;
		}
		if (ComponentInfo.krl == ComponentInfo.LicenseLevel.STOCK_RECEIVAL)
		{
			this.createButton.Enabled = false;
		}
	}

	/// <summary>
	/// The entries table gets 14 columns and the details table 22. Columns added without a type are
	/// string columns; entries has one double column and one int column, details has four double
	/// columns and one int column. Several lookup keys appear in both tables, such as the int
	/// column that both exports read as lineNum.
	/// </summary>
	private void CreateTables()
	{
		this.entriesTable = null;
		this.entriesTable = new DataTable(StringLookup.alk(-374549788));
		this.entriesTable.Columns.Add(StringLookup.alk(-374549934));
		this.entriesTable.Columns.Add(StringLookup.alk(-374550112));
		this.entriesTable.Columns.Add(StringLookup.alk(-374550095));
		this.entriesTable.Columns.Add(StringLookup.alk(-374602098));
		this.entriesTable.Columns.Add(StringLookup.alk(-374550140));
		this.entriesTable.Columns.Add(StringLookup.alk(-374550121));
		this.entriesTable.Columns.Add(StringLookup.alk(-374550037));
		this.entriesTable.Columns.Add(StringLookup.alk(-374550017));
		this.entriesTable.Columns.Add(StringLookup.alk(-374550027));
		this.entriesTable.Columns.Add(StringLookup.alk(-374550075));
		this.entriesTable.Columns.Add(StringLookup.alk(-374550063));
		this.entriesTable.Columns.Add(StringLookup.alk(-374550213), typeof(double));
		this.entriesTable.Columns.Add(StringLookup.alk(-374600856));
		this.entriesTable.Columns.Add(StringLookup.alk(-374601142), typeof(int));
		this.detailsTable = null;
		this.detailsTable = new DataTable(StringLookup.alk(-374550257));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550112));
		this.detailsTable.Columns.Add(StringLookup.alk(-374549934));
		this.detailsTable.Columns.Add(StringLookup.alk(-374602098));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550140));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550121));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550037));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550017));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550243));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550161));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550175));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550157));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550203));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550353));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550343));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550397));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550063));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550291), typeof(double));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550304), typeof(double));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550285), typeof(double));
		this.detailsTable.Columns.Add(StringLookup.alk(-374550330), typeof(double));
		this.detailsTable.Columns.Add(StringLookup.alk(-374600856));
		this.detailsTable.Columns.Add(StringLookup.alk(-374601142), typeof(int));
	}

	/// <summary>
	/// The pattern is a fixed prefix followed by fileExtension. If the folder cannot be read, a
	/// message is shown and the method returns before clearing the list, so the earlier names stay
	/// listed.
	/// </summary>
	private void LoadFileList()
	{
		string text = System.Windows.Forms.Application.StartupPath + this.folderPath;
		string[] files;
		try
		{
			files = System.IO.Directory.GetFiles(text, StringLookup.alk(-374579293) + this.fileExtension);
		}
		catch (System.Exception ex)
		{
			System.Windows.Forms.MessageBox.Show(StringLookup.alk(-374551640) + ex.Message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			return;
		}
		this.fileListBox.Items.Clear();
		string[] array = files;
		for (int i = 0; i < array.Length; i++)
		{
			string path = array[i];
			string text2 = System.IO.Path.GetFileNameWithoutExtension(path);
			// Every item uses image index 0 from imageCollection.
			this.fileListBox.Items.Add(text2, 0);
		}
	}

	/// <summary>
	/// FetchFirstRecordFieldsAlt returns a status, and 0 or 1 counts as found. On a match, the code
	/// box is overwritten with the returned code text and the description is taken from b; the
	/// other ref outputs are not used. Any other status clears only the description.
	/// </summary>
	private void LookupCode()
	{
		double num2 = 0.0;
		string text = string.Empty;
		string text2 = string.Empty;
		string b = string.Empty;
		string text3 = string.Empty;
		string str = string.Empty;
		string b2 = string.Empty;
		int num = this.recordGateway.FetchFirstRecordFieldsAlt(this.codeTextEdit.Text, ref text, ref text2, ref b, ref text3, ref num2, ref str, ref b2);
		if (num == 0 || num == 1)
		{
			this.codeTextEdit.Text = text;
			this.descriptionTextEdit.Text = b;
		}
		else
		{
			this.descriptionTextEdit.Text = string.Empty;
		}
		// Runs even when nothing is found, so the sub-code combo is reloaded for whatever code is
		// now in the box.
		this.UpdateCodeTypeVisibility();
	}

	/// <summary>
	/// The compared value is the first item LoadForm adds and its default. That choice hides the
	/// sub-code controls; any other choice shows them and reloads their items.
	/// </summary>
	private void UpdateCodeTypeVisibility()
	{
		if (this.codeTypeComboBox.EditValue.ToString().Equals(StringLookup.alk(-374550112)))
		{
			this.subCodeLabel.Visible = false;
			this.subCodeComboBox.Visible = false;
			return;
		}
		this.subCodeLabel.Visible = true;
		this.subCodeComboBox.Visible = true;
		this.LoadSubCodes();
	}

	/// <summary>
	/// With a blank code it returns without touching the combo, so any items loaded earlier remain.
	/// </summary>
	private void LoadSubCodes()
	{
		if (this.codeTextEdit.Text.Trim().Equals(string.Empty))
		{
			return;
		}
		this.allocationEngine.msw(this.subCodeComboBox, this.codeTextEdit.Text.Trim());
	}

	/// <summary>
	/// Does nothing without a selected file. The builder always receives ial(10) first, and a
	/// second call chosen by report type follows: ial(10) again for the single-item type, iam(10)
	/// for every other type. The result goes to ExcelExporter.eem, whereas the exports use eek.
	/// </summary>
	private void CreateTemplate()
	{
		if (this.fileListBox.SelectedIndex == -1)
		{
			return;
		}
		System.Data.DataSet dataSet = new System.Data.DataSet();
		RecordBuilder builder = new RecordBuilder();
		builder.ial(10);
		if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374586809)))
		{
			builder.ial(10);
		}
		else
		{
			builder.iam(10);
		}
		dataSet = builder.vzk();
		string name = this.fileListBox.SelectedItem.ToString();
		ExcelExporter.eem(System.Windows.Forms.Application.StartupPath + this.folderPath + StringLookup.alk(-374584690) + name + this.fileExtension, dataSet);
	}

	/// <summary>
	/// In preview mode vzj is called before the header call iam(). Each row is then passed to ial
	/// when previewing or to iam when writing, with the same arguments in both cases. iao runs
	/// after the loop and before vzk collects the DataSet.
	/// </summary>
	private void ExportEntries(bool preview)
	{
		double num = 0.0;
		double num2 = 0.0;
		string economyID = string.Empty;
		string mallID = string.Empty;
		string mallCode = string.Empty;
		string mallName = string.Empty;
		string areaCode = string.Empty;
		string storeCode = string.Empty;
		string text = string.Empty;
		string ssaleGroupID = string.Empty;
		string ssaleGroupName = string.Empty;
		string text2 = string.Empty;
		System.Data.DataSet ds = new System.Data.DataSet();
		RecordBuilder builder = new RecordBuilder();
		if (preview)
		{
			builder.vzj();
		}
		builder.iam();
		foreach (System.Data.DataRow dataRow in this.entriesTable.Rows)
		{
			int lineNum = ValueConverter.wmj(dataRow[StringLookup.alk(-374601142)]);
			economyID = ValueConverter.wmh(dataRow[StringLookup.alk(-374549934)]);
			mallID = ValueConverter.wmh(dataRow[StringLookup.alk(-374550112)]);
			mallCode = ValueConverter.wmh(dataRow[StringLookup.alk(-374550095)]);
			mallName = ValueConverter.wmh(dataRow[StringLookup.alk(-374602098)]);
			areaCode = ValueConverter.wmh(dataRow[StringLookup.alk(-374550140)]);
			text2 = ValueConverter.wmh(dataRow[StringLookup.alk(-374600856)]);
			storeCode = ValueConverter.wmh(dataRow[StringLookup.alk(-374550037)]);
			text = ValueConverter.wmh(dataRow[StringLookup.alk(-374550121)]);
			ssaleGroupID = ValueConverter.wmh(dataRow[StringLookup.alk(-374550027)]);
			ssaleGroupName = ValueConverter.wmh(dataRow[StringLookup.alk(-374550017)]);
			// num is taken from the table's double column. num2 comes from an untyped column, is
			// parsed by wmi, and is converted to a string so allocationEngine.mte can transform
			// it.
			num = ValueConverter.wmi(dataRow[StringLookup.alk(-374550213)]);
			num2 = ValueConverter.wmi(dataRow[StringLookup.alk(-374550063)]);
			if (preview)
			{
				// Arguments are positional and do not follow the read order. For example, text
				// (column -374550121) is passed before storeCode (column -374550037).
				builder.ial(economyID, mallID, mallCode, mallName, areaCode, text, storeCode, ssaleGroupName, ssaleGroupID, string.Empty, text2, this.allocationEngine.mte(System.Convert.ToString(num2)), num, lineNum);
			}
			else
			{
				builder.iam(economyID, mallID, mallCode, mallName, areaCode, text, storeCode, ssaleGroupName, ssaleGroupID, string.Empty, text2, this.allocationEngine.mte(System.Convert.ToString(num2)), num, lineNum);
			}
		}
		builder.iao();
		ds = builder.vzk();
		// Preview shows the result through the static RecordBuilder.ial() and returns before the
		// selection check, so a preview works with no file selected. When writing with no
		// selection, the DataSet is built and then dropped.
		if (preview)
		{
			RecordBuilder.ial();
			return;
		}
		if (this.fileListBox.SelectedIndex == -1)
		{
			return;
		}
		string name = this.fileListBox.SelectedItem.ToString();
		ExcelExporter.eek(System.Windows.Forms.Application.StartupPath + this.folderPath + StringLookup.alk(-374584690) + name + this.fileExtension, ds);
	}

	/// <summary>
	/// Works like ExportEntries, but on detailsTable, with ian before the loop and iap after it.
	/// The key, not the local variable's name, decides which column is read: the key that fills
	/// economyID in ExportEntries fills storeCode here.
	/// </summary>
	private void ExportDetails(bool preview)
	{
		double unitValue = 0.0;
		double quantity = 0.0;
		double num3 = 0.0;
		double sum = 0.0;
		double num4 = 0.0;
		string storeCode = string.Empty;
		string mallID = string.Empty;
		string mallCode = string.Empty;
		string mallName = string.Empty;
		string reasonCode = string.Empty;
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string batchNo = string.Empty;
		string text4 = string.Empty;
		string text5 = string.Empty;
		string text6 = string.Empty;
		string supplierDiscountType = string.Empty;
		string text7 = string.Empty;
		// text9 and text10 are read from the row along with the other text columns.
		string text9 = string.Empty;
		string text10 = string.Empty;
		System.Data.DataSet ds = new System.Data.DataSet();
		RecordBuilder builder = new RecordBuilder();
		if (preview)
		{
			builder.vzj();
		}
		builder.ian();
		foreach (System.Data.DataRow dataRow in this.detailsTable.Rows)
		{
			int lineNum = ValueConverter.wmj(dataRow[StringLookup.alk(-374601142)]);
			storeCode = ValueConverter.wmh(dataRow[StringLookup.alk(-374549934)]);
			mallID = ValueConverter.wmh(dataRow[StringLookup.alk(-374550112)]);
			mallCode = ValueConverter.wmh(dataRow[StringLookup.alk(-374602098)]);
			mallName = ValueConverter.wmh(dataRow[StringLookup.alk(-374550140)]);
			reasonCode = ValueConverter.wmh(dataRow[StringLookup.alk(-374600856)]);
			text = ValueConverter.wmh(dataRow[StringLookup.alk(-374550037)]);
			text2 = ValueConverter.wmh(dataRow[StringLookup.alk(-374550121)]);
			text3 = ValueConverter.wmh(dataRow[StringLookup.alk(-374550017)]);
			// Only unitValue goes through allocationEngine.mte. quantity, num3, sum and num4 are
			// passed on as raw doubles.
			unitValue = ValueConverter.wmi(dataRow[StringLookup.alk(-374550063)]);
			quantity = ValueConverter.wmi(dataRow[StringLookup.alk(-374550291)]);
			num3 = ValueConverter.wmi(dataRow[StringLookup.alk(-374550304)]);
			sum = ValueConverter.wmi(dataRow[StringLookup.alk(-374550285)]);
			num4 = ValueConverter.wmi(dataRow[StringLookup.alk(-374550330)]);
			batchNo = ValueConverter.wmh(dataRow[StringLookup.alk(-374550243)]);
			text4 = ValueConverter.wmh(dataRow[StringLookup.alk(-374550161)]);
			text5 = ValueConverter.wmh(dataRow[StringLookup.alk(-374550175)]);
			text6 = ValueConverter.wmh(dataRow[StringLookup.alk(-374550157)]);
			supplierDiscountType = ValueConverter.wmh(dataRow[StringLookup.alk(-374550203)]);
			text9 = ValueConverter.wmh(dataRow[StringLookup.alk(-374550353)]);
			text10 = ValueConverter.wmh(dataRow[StringLookup.alk(-374550343)]);
			// text7 holds this last column.
			text7 = ValueConverter.wmh(dataRow[StringLookup.alk(-374550397)]);
			if (preview)
			{
				builder.ial(storeCode, mallID, mallCode, mallName, text2, text, text3, reasonCode, batchNo, text4, text5, text6, this.allocationEngine.mte(System.Convert.ToString(unitValue)), quantity, num3, sum, num4, supplierDiscountType, text9, text10, text7, lineNum);
			}
			else
			{
				builder.iam(storeCode, mallID, mallCode, mallName, text2, text, text3, reasonCode, batchNo, text4, text5, text6, this.allocationEngine.mte(System.Convert.ToString(unitValue)), quantity, num3, sum, num4, supplierDiscountType, text9, text10, text7, lineNum);
			}
		}
		builder.iap();
		ds = builder.vzk();
		// As in ExportEntries, preview returns before the selection check, and writing needs a
		// selected file.
		if (preview)
		{
			RecordBuilder.ial();
			return;
		}
		if (this.fileListBox.SelectedIndex == -1)
		{
			return;
		}
		string name = this.fileListBox.SelectedItem.ToString();
		ExcelExporter.eek(System.Windows.Forms.Application.StartupPath + this.folderPath + StringLookup.alk(-374584690) + name + this.fileExtension, ds);
	}

	/// <summary>
	/// Unlike the other exports, the selection check comes first, so even a preview needs a
	/// selected file.
	/// </summary>
	private void ExportSingleItem(bool preview)
	{
		if (this.fileListBox.SelectedIndex == -1)
		{
			return;
		}
		System.Data.DataSet ds = new System.Data.DataSet();
		double price = 0.0;
		double convertedAmount = 0.0;
		string itemCode = string.Empty;
		string text2 = string.Empty;
		string description = string.Empty;
		string unitCode = string.Empty;
		string text3 = string.Empty;
		string text4 = string.Empty;
		string text = string.Empty;
		string message = string.Empty;
		string text5 = string.Empty;
		string text6 = string.Empty;
		string text7 = string.Empty;
		string text8 = string.Empty;
		string text9 = string.Empty;
		// A blank code stops the export with a message and moves focus back to the code box.
		if (this.codeTextEdit.Text.Trim().Equals(string.Empty))
		{
			message = StringLookup.alk(-374551660);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			this.codeTextEdit.Focus();
			return;
		}
		int num = -1;
		// The code type decides both the key and the fetch. The default type uses the typed code
		// with FetchRecordFields; the other type requires a chosen sub-code and uses
		// FetchRecordFieldsAlt.
		if (this.codeTypeComboBox.EditValue.ToString().Equals(StringLookup.alk(-374550112)))
		{
			text = this.codeTextEdit.Text;
			num = this.recordGateway.FetchRecordFields(text, ref itemCode, ref text2, ref description, ref unitCode, ref price, ref text3, ref text4, ref text5, ref text6, ref text7, ref text8, ref text9);
		}
		else
		{
			text = this.subCodeComboBox.Text;
			if (this.subCodeComboBox.Text.Trim().Equals(string.Empty))
			{
				message = StringLookup.alk(-374551564);
				System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				this.subCodeComboBox.Focus();
				return;
			}
			num = this.recordGateway.FetchRecordFieldsAlt(text, ref itemCode, ref text2, ref description, ref unitCode, ref price, ref text3, ref text4, ref text5, ref text6, ref text7, ref text8, ref text9);
		}
		// On status 0 or 1, the price from the fetch is replaced by FetchRoundedAmount for a
		// quantity of 1.0 with AppSettings.buq. convertedAmount comes from FetchConvertedAmount.
		// Otherwise price keeps whatever the fetch left, and convertedAmount stays 0.0.
		if (num == 0 || num == 1)
		{
			this.codeTextEdit.Text = itemCode;
			this.descriptionTextEdit.Text = description;
			price = this.recordGateway.FetchRoundedAmount(itemCode, string.Empty, unitCode, 1.0, AppSettings.buq, 1.0);
			convertedAmount = this.recordGateway.FetchConvertedAmount(itemCode, unitCode, AppSettings.buq, 1.0);
		}
		RecordBuilder builder = new RecordBuilder();
		// Here one ial call serves both modes, with preview passed as its last argument.
		// Convert.ToInt32 turns the spin edit's decimal value, at least 1, into the copy count.
		builder.ial(text, itemCode, text2, description, unitCode, text6, text7, text8, text9, text5, this.allocationEngine.mte(System.Convert.ToString(convertedAmount)), price, System.Convert.ToInt32(this.quantitySpinEdit.Value), preview);
		ds = builder.vzk();
		if (preview)
		{
			RecordBuilder.ial();
			return;
		}
		string name = this.fileListBox.SelectedItem.ToString();
		ExcelExporter.eek(System.Windows.Forms.Application.StartupPath + this.folderPath + StringLookup.alk(-374584690) + name + this.fileExtension, ds);
	}

	/// <summary>
	/// The path is built the same way as the export paths. The file is deleted only after the user
	/// answers Yes.
	/// </summary>
	private void DeleteSelectedFile()
	{
		if (this.fileListBox.SelectedIndex == -1)
		{
			return;
		}
		string text = string.Empty;
		string arg = this.fileListBox.SelectedItem.ToString();
		string file = System.Windows.Forms.Application.StartupPath + this.folderPath + StringLookup.alk(-374584690) + arg + this.fileExtension;
		System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(StringLookup.alk(-374551599) + arg + StringLookup.alk(-374551754), AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
		if (dialogResult == System.Windows.Forms.DialogResult.No)
		{
			return;
		}
		try
		{
			System.IO.File.Delete(file);
			this.LoadFileList();
		}
		catch (System.Exception arg2)
		{
			text = string.Format(StringLookup.alk(-374551808), arg);
			ErrorReporter.ubu(text, arg2.Message);
		}
	}

	private void MainForm2_Load(object sender, System.EventArgs e)
	{
		this.LoadForm();
	}

	private void findButton_Click(object sender, System.EventArgs e)
	{
		// wek seeds the dialog with the current code, and a wej result of 1 means a record was
		// picked. wel then supplies the code and mrf the description.
		FindDialog findDialog = new FindDialog(true, true, true, true, false, ValueConverter.SearchScope.All, string.Empty);
		findDialog.wek(this.codeTextEdit.Text);
		int num = findDialog.wej();
		if (num == 1)
		{
			this.codeTextEdit.Text = findDialog.wel();
			this.descriptionTextEdit.Text = findDialog.mrf();
		}
		// Runs whether or not a record was picked, so sub-codes are reloaded for the code now
		// shown.
		this.UpdateCodeTypeVisibility();
	}

	private void codeTextEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// Only the Enter key on a non-blank code triggers a lookup, since LookupCode would
		// otherwise search for an empty code.
		if (e.KeyCode == Keys.Return && !this.codeTextEdit.Text.Trim().Equals(string.Empty))
		{
			this.LookupCode();
		}
	}

	private void codeTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		this.UpdateCodeTypeVisibility();
	}

	private void createButton_Click(object sender, System.EventArgs e)
	{
		this.CreateTemplate();
	}

	private void manageButton_Click(object sender, System.EventArgs e)
	{
		// A wkd result of 1 is taken to mean the folder's files changed, so the list is reloaded;
		// any other result leaves it as it is.
		ManageDialog manageDialog = new ManageDialog(this.folderPath);
		int num = manageDialog.wkd();
		if (num == 1)
		{
			this.LoadFileList();
		}
	}

	private void closeButton_Click(object sender, System.EventArgs e)
	{
		this.Close();
	}

	private void deleteButton_Click(object sender, System.EventArgs e)
	{
		this.DeleteSelectedFile();
	}

	/// <summary>
	/// The four compared values are the item values of reportTypeRadioGroup. Any other value makes
	/// the click do nothing.
	/// </summary>
	private void generateButton_Click(object sender, System.EventArgs e)
	{
		if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374586809)))
		{
			this.ExportSingleItem(false);
		}
		else if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374582383)))
		{
			this.ExportEntries(false);
		}
		else if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374582295)))
		{
			this.ExportDetails(false);
		}
		else if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374582375)))
		{
			this.ExportGrouped(false);
		}
	}

	private void reportTypeRadioGroup_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		this.UpdateReportTypeLayout();
	}

	/// <summary>
	/// The single-item and grouped types show the code lookup controls, while entries and details
	/// hide them and show editEntriesButton instead. singleItemPanel and filterPanel share a
	/// location, so each branch makes at most one of them visible.
	/// </summary>
	private void UpdateReportTypeLayout()
	{
		if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374586809)))
		{
			this.codeLabel.Visible = true;
			this.codeTextEdit.Visible = true;
			this.descriptionTextEdit.Visible = true;
			this.findButton.Visible = true;
			this.editEntriesButton.Visible = false;
			this.singleItemPanel.Visible = true;
			this.filterPanel.Visible = false;
			this.folderPath = StringLookup.alk(-374551693);
		}
		else if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374582375)))
		{
			this.codeLabel.Visible = true;
			this.codeTextEdit.Visible = true;
			this.descriptionTextEdit.Visible = true;
			this.findButton.Visible = true;
			this.editEntriesButton.Visible = false;
			this.singleItemPanel.Visible = false;
			this.filterPanel.Visible = true;
			this.folderPath = StringLookup.alk(-374551740);
		}
		else if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374582383)))
		{
			this.codeLabel.Visible = false;
			this.codeTextEdit.Visible = false;
			this.descriptionTextEdit.Visible = false;
			this.findButton.Visible = false;
			this.editEntriesButton.Visible = true;
			this.singleItemPanel.Visible = false;
			this.filterPanel.Visible = false;
			this.folderPath = StringLookup.alk(-374551693);
		}
		else if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374582295)))
		{
			this.codeLabel.Visible = false;
			this.codeTextEdit.Visible = false;
			this.descriptionTextEdit.Visible = false;
			this.findButton.Visible = false;
			this.editEntriesButton.Visible = true;
			this.singleItemPanel.Visible = false;
			this.filterPanel.Visible = false;
			this.folderPath = StringLookup.alk(-374551740);
		}
		// Reloads every time, because folderPath may have changed with the type.
		this.LoadFileList();
	}

	/// <summary>
	/// With a non-blank code, text3 gets one piece and text4 gets one of two pieces, depending on
	/// whether the grouping matches either compared value. The joined text is trimmed, its last
	/// three characters are cut, and it is wrapped between two fixed pieces. The trimmed text must
	/// be at least three characters long, or Substring throws. Pieces for the third, first and
	/// second filter combos are then appended in that order, each only when its combo is non-blank.
	/// With everything blank, the result is empty.
	/// </summary>
	private string BuildFilterClause()
	{
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string text4 = string.Empty;
		string b = this.groupingRadioGroup.EditValue.ToString();
		if (!this.codeTextEdit.Text.Trim().Equals(string.Empty))
		{
			text3 += StringLookup.alk(-374551724);
			if (b == StringLookup.alk(-374551926) || b == StringLookup.alk(-374551935))
			{
				text4 += StringLookup.alk(-374551911);
			}
			else
			{
				text4 += StringLookup.alk(-374551958);
			}
			text = text3 + text4;
			text = text.Trim();
			text = text.Substring(0, text.Length - 3);
			text2 = StringLookup.alk(-374551983) + text + StringLookup.alk(-374552156);
		}
		if (!this.thirdFilterComboBox.Text.Trim().Equals(string.Empty))
		{
			// The third filter's piece also depends on the grouping, matching the choice made for
			// the code piece above.
			if (b == StringLookup.alk(-374551926) || b == StringLookup.alk(-374551935))
			{
				text2 += StringLookup.alk(-374552134);
			}
			else
			{
				text2 += StringLookup.alk(-374552173);
			}
		}
		if (!this.firstFilterComboBox.Text.Trim().Equals(string.Empty))
		{
			// Appended after any code or third-filter text built above.
			text2 += StringLookup.alk(-374552125);
		}
		if (!this.secondFilterComboBox.Text.Trim().Equals(string.Empty))
		{
			text2 += StringLookup.alk(-374552259);
		}
		return text2;
	}

	/// <summary>
	/// Each grouping value picks a prefix for arg, and two of the values also add a suffix after
	/// the filter clause. If the grouping matches none of them, arg stays empty. The code text is
	/// passed twice under two keys, and each filter combo's text is passed under its own key,
	/// whether blank or not.
	/// </summary>
	private void ExportGrouped(bool preview)
	{
		string arg = string.Empty;
		string a = this.groupingRadioGroup.EditValue.ToString();
		this.dataAccess = new DataAccess(ConnectionSettings.pnh);
		if (a == StringLookup.alk(-374551935))
		{
			arg = StringLookup.alk(-374552216) + this.BuildFilterClause();
		}
		else if (a == StringLookup.alk(-374582239))
		{
			arg = StringLookup.alk(-374552470) + this.BuildFilterClause();
		}
		else if (a == StringLookup.alk(-374582359))
		{
			arg = StringLookup.alk(-374552946) + this.BuildFilterClause() + StringLookup.alk(-374553218);
		}
		else if (a == StringLookup.alk(-374582183))
		{
			arg = StringLookup.alk(-374553405) + this.BuildFilterClause() + StringLookup.alk(-374554090);
		}
		this.dataAccess.uf(arg);
		this.dataAccess.uf(StringLookup.alk(-374554209), this.codeTextEdit.Text);
		this.dataAccess.uf(StringLookup.alk(-374554129), this.codeTextEdit.Text);
		this.dataAccess.uf(StringLookup.alk(-374554116), this.firstFilterComboBox.Text);
		this.dataAccess.uf(StringLookup.alk(-374554161), this.thirdFilterComboBox.Text);
		this.dataAccess.uf(StringLookup.alk(-374554175), this.secondFilterComboBox.Text);
		// Starts as null and is passed by ref. Afterwards the code reads its Rows, or hands it to
		// the builder when previewing.
		DataTable dataTable = null;
		this.dataAccess.uf(StringLookup.alk(-374552297), ref dataTable);
		// Preview hands the raw table to the builder, without the allocationEngine.mte step below.
		if (preview)
		{
			RecordBuilder builder = new RecordBuilder();
			builder.ial(dataTable);
			RecordBuilder.ial();
			return;
		}
		// For each row, the numeric column -374550899 is parsed with wmi, converted to a string,
		// passed through mte, and written into column -374550657. This happens before the
		// selection check.
		foreach (System.Data.DataRow dataRow in dataTable.Rows)
		{
			dataRow[StringLookup.alk(-374550657)] = this.allocationEngine.mte(System.Convert.ToString(ValueConverter.wmi(dataRow[StringLookup.alk(-374550899)])));
		}
		DataSet dataSet = new DataSet();
		dataSet.Tables.Add(dataTable);
		if (this.fileListBox.SelectedIndex == -1)
		{
			return;
		}
		string name = this.fileListBox.SelectedItem.ToString();
		ExcelExporter.eek(System.Windows.Forms.Application.StartupPath + this.folderPath + StringLookup.alk(-374584690) + name + this.fileExtension, dataSet);
	}

	/// <summary>
	/// Clears only the description when the code box is emptied. A non-blank edit leaves it as it
	/// is until a lookup runs.
	/// </summary>
	private void codeTextEdit_EditValueChanged(object sender, System.EventArgs e)
	{
		if (this.codeTextEdit.Text.Trim().Equals(string.Empty))
		{
			this.descriptionTextEdit.EditValue = string.Empty;
		}
	}

	/// <summary>
	/// The editor receives the report type key and both tables. A result of 0 accepts its tables
	/// and replaces both fields; any other result keeps the current references.
	/// </summary>
	private void editEntriesButton_Click(object sender, System.EventArgs e)
	{
		RecordEditorForm editorForm = new RecordEditorForm(this.reportTypeRadioGroup.EditValue.ToString());
		editorForm.SetEntries(this.entriesTable);
		editorForm.SetDetails(this.detailsTable);
		int num = editorForm.ShowAndGetResult();
		if (num == 0)
		{
			this.entriesTable = editorForm.GetEntries();
			this.detailsTable = editorForm.GetDetails();
		}
	}

	/// <summary>
	/// Uses the same dispatch as generateButton_Click but passes true, so each export shows its
	/// result instead of writing a file.
	/// </summary>
	private void previewButton_Click(object sender, System.EventArgs e)
	{
		if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374586809)))
		{
			this.ExportSingleItem(true);
		}
		else if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374582383)))
		{
			this.ExportEntries(true);
		}
		else if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374582295)))
		{
			this.ExportDetails(true);
		}
		else if (this.reportTypeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374582375)))
		{
			this.ExportGrouped(true);
		}
	}

	/// <summary>
	/// Disposes the designer container, and with it the components registered to it, before the
	/// base form is disposed.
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
	/// Designer-style setup. It sets the starting keys the rest of the form compares against: the
	/// single-item report type, the first grouping item, and a quantity of 10 within 1 to 9999. It
	/// also wires the Load event that calls LoadForm.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
		this.fileListBox = new DevExpress.XtraEditors.ImageListBoxControl();
		this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
		this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
		this.closePanel = new System.Windows.Forms.Panel();
		this.closeButton = new DevExpress.XtraEditors.SimpleButton();
		this.codeLabel = new DevExpress.XtraEditors.LabelControl();
		this.codeTypeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.codeTextEdit = new DevExpress.XtraEditors.TextEdit();
		this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
		this.codeTypeLabel = new DevExpress.XtraEditors.LabelControl();
		this.subCodeLabel = new DevExpress.XtraEditors.LabelControl();
		this.subCodeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.quantityLabel = new DevExpress.XtraEditors.LabelControl();
		this.quantitySpinEdit = new DevExpress.XtraEditors.SpinEdit();
		this.notesLabel = new DevExpress.XtraEditors.LabelControl();
		this.reportTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
		this.reportTypeLabel = new DevExpress.XtraEditors.LabelControl();
		this.singleItemPanel = new System.Windows.Forms.Panel();
		this.filterPanel = new System.Windows.Forms.Panel();
		this.thirdFilterLabel = new DevExpress.XtraEditors.LabelControl();
		this.thirdFilterComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.groupingRadioGroup = new DevExpress.XtraEditors.RadioGroup();
		this.groupByLabel = new System.Windows.Forms.Label();
		this.secondFilterLabel = new DevExpress.XtraEditors.LabelControl();
		this.secondFilterComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.firstFilterLabel = new DevExpress.XtraEditors.LabelControl();
		this.firstFilterComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.generateButton = new DevExpress.XtraEditors.SimpleButton();
		this.findButton = new DevExpress.XtraEditors.SimpleButton();
		this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
		this.createButton = new DevExpress.XtraEditors.SimpleButton();
		this.manageButton = new DevExpress.XtraEditors.SimpleButton();
		this.editEntriesButton = new DevExpress.XtraEditors.SimpleButton();
		this.previewButton = new DevExpress.XtraEditors.SimpleButton();
		((System.ComponentModel.ISupportInitialize)this.fileListBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.imageCollection).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.bottomPanel).BeginInit();
		this.bottomPanel.SuspendLayout();
		this.closePanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.codeTypeComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.codeTextEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.descriptionTextEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.subCodeComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.quantitySpinEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.reportTypeRadioGroup.Properties).BeginInit();
		this.singleItemPanel.SuspendLayout();
		this.filterPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.thirdFilterComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.groupingRadioGroup.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.secondFilterComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.firstFilterComboBox.Properties).BeginInit();
		base.SuspendLayout();
		this.fileListBox.ImageList = this.imageCollection;
		this.fileListBox.Location = new System.Drawing.Point(24, 131);
		this.fileListBox.Name = StringLookup.alk(-374554156);
		this.fileListBox.Size = new System.Drawing.Size(279, 200);
		this.fileListBox.TabIndex = 2;
		this.imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject(StringLookup.alk(-374554329));
		this.imageCollection.Images.SetKeyName(0, StringLookup.alk(-374554355));
		this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.bottomPanel.Controls.Add(this.closePanel);
		this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.bottomPanel.Location = new System.Drawing.Point(0, 393);
		this.bottomPanel.Name = StringLookup.alk(-374600889);
		this.bottomPanel.Size = new System.Drawing.Size(826, 36);
		this.bottomPanel.TabIndex = 13;
		this.closePanel.Controls.Add(this.closeButton);
		this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.closePanel.Location = new System.Drawing.Point(722, 0);
		this.closePanel.Name = StringLookup.alk(-374596194);
		this.closePanel.Size = new System.Drawing.Size(104, 36);
		this.closePanel.TabIndex = 0;
		this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.closeButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringLookup.alk(-374574413));
		this.closeButton.Location = new System.Drawing.Point(14, 6);
		this.closeButton.Name = StringLookup.alk(-374574434);
		this.closeButton.Size = new System.Drawing.Size(84, 24);
		this.closeButton.TabIndex = 0;
		this.closeButton.Text = StringLookup.alk(-374582789);
		this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
		this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.codeLabel.Location = new System.Drawing.Point(328, 18);
		this.codeLabel.Name = StringLookup.alk(-374554344);
		this.codeLabel.Size = new System.Drawing.Size(106, 13);
		this.codeLabel.TabIndex = 6;
		this.codeLabel.Text = StringLookup.alk(-374554264);
		this.codeTypeComboBox.Location = new System.Drawing.Point(141, 3);
		this.codeTypeComboBox.Name = StringLookup.alk(-374554250);
		this.codeTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.codeTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.codeTypeComboBox.Size = new System.Drawing.Size(123, 20);
		this.codeTypeComboBox.TabIndex = 5;
		this.codeTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.codeTypeComboBox_SelectedIndexChanged);
		this.codeTextEdit.Location = new System.Drawing.Point(451, 15);
		this.codeTextEdit.Name = StringLookup.alk(-374554297);
		this.codeTextEdit.Properties.MaxLength = 100;
		this.codeTextEdit.Size = new System.Drawing.Size(123, 20);
		this.codeTextEdit.TabIndex = 7;
		this.codeTextEdit.EditValueChanged += new System.EventHandler(this.codeTextEdit_EditValueChanged);
		this.codeTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.codeTextEdit_KeyDown);
		this.descriptionTextEdit.Location = new System.Drawing.Point(451, 41);
		this.descriptionTextEdit.Name = StringLookup.alk(-374554281);
		this.descriptionTextEdit.Properties.MaxLength = 100;
		this.descriptionTextEdit.Properties.ReadOnly = true;
		this.descriptionTextEdit.Size = new System.Drawing.Size(318, 20);
		this.descriptionTextEdit.TabIndex = 9;
		this.codeTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.codeTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.codeTypeLabel.Location = new System.Drawing.Point(18, 9);
		this.codeTypeLabel.Name = StringLookup.alk(-374584007);
		this.codeTypeLabel.Size = new System.Drawing.Size(106, 13);
		this.codeTypeLabel.TabIndex = 4;
		this.codeTypeLabel.Text = StringLookup.alk(-374554457);
		this.subCodeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.subCodeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.subCodeLabel.Location = new System.Drawing.Point(18, 33);
		this.subCodeLabel.Name = StringLookup.alk(-374554484);
		this.subCodeLabel.Size = new System.Drawing.Size(106, 13);
		this.subCodeLabel.TabIndex = 6;
		this.subCodeLabel.Text = StringLookup.alk(-374554466);
		this.subCodeComboBox.Location = new System.Drawing.Point(141, 29);
		this.subCodeComboBox.Name = StringLookup.alk(-374554391);
		this.subCodeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.subCodeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.subCodeComboBox.Size = new System.Drawing.Size(123, 20);
		this.subCodeComboBox.TabIndex = 7;
		this.quantityLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.quantityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.quantityLabel.Location = new System.Drawing.Point(18, 60);
		this.quantityLabel.Name = StringLookup.alk(-374573310);
		this.quantityLabel.Size = new System.Drawing.Size(106, 13);
		this.quantityLabel.TabIndex = 8;
		this.quantityLabel.Text = StringLookup.alk(-374554376);
		this.quantitySpinEdit.EditValue = 10m;
		this.quantitySpinEdit.Location = new System.Drawing.Point(141, 55);
		this.quantitySpinEdit.Name = StringLookup.alk(-374554431);
		this.quantitySpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.quantitySpinEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374554577);
		this.quantitySpinEdit.Properties.Mask.EditMask = StringLookup.alk(-374554577);
		this.quantitySpinEdit.Properties.MaxLength = 4;
		this.quantitySpinEdit.Properties.MaxValue = 9999m;
		this.quantitySpinEdit.Properties.MinValue = 1m;
		this.quantitySpinEdit.Size = new System.Drawing.Size(72, 20);
		this.quantitySpinEdit.TabIndex = 9;
		this.notesLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		this.notesLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
		this.notesLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.notesLabel.Location = new System.Drawing.Point(330, 243);
		this.notesLabel.Name = StringLookup.alk(-374597061);
		this.notesLabel.Size = new System.Drawing.Size(468, 123);
		this.notesLabel.TabIndex = 12;
		this.notesLabel.Text = StringLookup.alk(-374586280);
		this.reportTypeRadioGroup.EditValue = StringLookup.alk(-374586809);
		this.reportTypeRadioGroup.Location = new System.Drawing.Point(22, 31);
		this.reportTypeRadioGroup.Name = StringLookup.alk(-374554586);
		this.reportTypeRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.reportTypeRadioGroup.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.reportTypeRadioGroup.Properties.Appearance.Options.UseBackColor = true;
		this.reportTypeRadioGroup.Properties.Appearance.Options.UseFont = true;
		this.reportTypeRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.reportTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
		{
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringLookup.alk(-374586809), StringLookup.alk(-374554571)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringLookup.alk(-374582375), StringLookup.alk(-374554516)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringLookup.alk(-374582383), StringLookup.alk(-374554530)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringLookup.alk(-374582295), StringLookup.alk(-374538316))
		});
		this.reportTypeRadioGroup.Size = new System.Drawing.Size(300, 94);
		this.reportTypeRadioGroup.TabIndex = 1;
		this.reportTypeRadioGroup.SelectedIndexChanged += new System.EventHandler(this.reportTypeRadioGroup_SelectedIndexChanged);
		this.reportTypeLabel.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.reportTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.reportTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.reportTypeLabel.Location = new System.Drawing.Point(24, 12);
		this.reportTypeLabel.Name = StringLookup.alk(-374584047);
		this.reportTypeLabel.Size = new System.Drawing.Size(106, 13);
		this.reportTypeLabel.TabIndex = 0;
		this.reportTypeLabel.Text = StringLookup.alk(-374538264);
		this.singleItemPanel.Controls.Add(this.codeTypeComboBox);
		this.singleItemPanel.Controls.Add(this.codeTypeLabel);
		this.singleItemPanel.Controls.Add(this.quantityLabel);
		this.singleItemPanel.Controls.Add(this.subCodeComboBox);
		this.singleItemPanel.Controls.Add(this.quantitySpinEdit);
		this.singleItemPanel.Controls.Add(this.subCodeLabel);
		this.singleItemPanel.Location = new System.Drawing.Point(309, 65);
		this.singleItemPanel.Name = StringLookup.alk(-374538291);
		this.singleItemPanel.Size = new System.Drawing.Size(339, 103);
		this.singleItemPanel.TabIndex = 10;
		this.filterPanel.Controls.Add(this.thirdFilterLabel);
		this.filterPanel.Controls.Add(this.thirdFilterComboBox);
		this.filterPanel.Controls.Add(this.groupingRadioGroup);
		this.filterPanel.Controls.Add(this.groupByLabel);
		this.filterPanel.Controls.Add(this.secondFilterLabel);
		this.filterPanel.Controls.Add(this.secondFilterComboBox);
		this.filterPanel.Controls.Add(this.firstFilterLabel);
		this.filterPanel.Controls.Add(this.firstFilterComboBox);
		this.filterPanel.Location = new System.Drawing.Point(309, 65);
		this.filterPanel.Name = StringLookup.alk(-374538273);
		this.filterPanel.Size = new System.Drawing.Size(505, 96);
		this.filterPanel.TabIndex = 11;
		this.thirdFilterLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.thirdFilterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.thirdFilterLabel.Location = new System.Drawing.Point(271, 9);
		this.thirdFilterLabel.Name = StringLookup.alk(-374572992);
		this.thirdFilterLabel.Size = new System.Drawing.Size(53, 13);
		this.thirdFilterLabel.TabIndex = 4;
		this.thirdFilterLabel.Text = StringLookup.alk(-374538287);
		this.thirdFilterComboBox.Location = new System.Drawing.Point(339, 6);
		this.thirdFilterComboBox.Name = StringLookup.alk(-374538462);
		this.thirdFilterComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.thirdFilterComboBox.Size = new System.Drawing.Size(123, 20);
		this.thirdFilterComboBox.TabIndex = 5;
		this.groupingRadioGroup.EditValue = StringLookup.alk(-374551935);
		this.groupingRadioGroup.Location = new System.Drawing.Point(141, 56);
		this.groupingRadioGroup.Name = StringLookup.alk(-374538444);
		this.groupingRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.groupingRadioGroup.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.groupingRadioGroup.Properties.Appearance.Options.UseBackColor = true;
		this.groupingRadioGroup.Properties.Appearance.Options.UseFont = true;
		this.groupingRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.groupingRadioGroup.Properties.Columns = 5;
		this.groupingRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
		{
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringLookup.alk(-374551935), StringLookup.alk(-374538493)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringLookup.alk(-374582239), StringLookup.alk(-374550140)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringLookup.alk(-374582183), StringLookup.alk(-374601142)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(StringLookup.alk(-374582359), StringLookup.alk(-374538478))
		});
		this.groupingRadioGroup.Size = new System.Drawing.Size(361, 25);
		this.groupingRadioGroup.TabIndex = 7;
		this.groupByLabel.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.groupByLabel.Location = new System.Drawing.Point(18, 60);
		this.groupByLabel.Name = StringLookup.alk(-374577417);
		this.groupByLabel.Size = new System.Drawing.Size(106, 18);
		this.groupByLabel.TabIndex = 6;
		this.groupByLabel.Text = StringLookup.alk(-374538400);
		this.groupByLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.secondFilterLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.secondFilterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.secondFilterLabel.Location = new System.Drawing.Point(54, 34);
		this.secondFilterLabel.Name = StringLookup.alk(-374584190);
		this.secondFilterLabel.Size = new System.Drawing.Size(70, 13);
		this.secondFilterLabel.TabIndex = 2;
		this.secondFilterLabel.Text = StringLookup.alk(-374538424);
		this.secondFilterComboBox.Location = new System.Drawing.Point(141, 31);
		this.secondFilterComboBox.Name = StringLookup.alk(-374538406);
		this.secondFilterComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.secondFilterComboBox.Size = new System.Drawing.Size(123, 20);
		this.secondFilterComboBox.TabIndex = 3;
		this.firstFilterLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.firstFilterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.firstFilterLabel.Location = new System.Drawing.Point(54, 7);
		this.firstFilterLabel.Name = StringLookup.alk(-374599162);
		this.firstFilterLabel.Size = new System.Drawing.Size(70, 13);
		this.firstFilterLabel.TabIndex = 0;
		this.firstFilterLabel.Text = StringLookup.alk(-374599130);
		this.firstFilterComboBox.Location = new System.Drawing.Point(141, 4);
		this.firstFilterComboBox.Name = StringLookup.alk(-374598957);
		this.firstFilterComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.firstFilterComboBox.Size = new System.Drawing.Size(123, 20);
		this.firstFilterComboBox.TabIndex = 1;
		this.generateButton.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.generateButton.Appearance.Options.UseFont = true;
		this.generateButton.Image = ImageResources.GetImage120();
		this.generateButton.Location = new System.Drawing.Point(352, 174);
		this.generateButton.Name = StringLookup.alk(-374598785);
		this.generateButton.Size = new System.Drawing.Size(170, 36);
		this.generateButton.TabIndex = 12;
		this.generateButton.Text = StringLookup.alk(-374538579);
		this.generateButton.Click += new System.EventHandler(this.generateButton_Click);
		this.findButton.Image = ImageResources.GetImage039();
		this.findButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.findButton.Location = new System.Drawing.Point(580, 11);
		this.findButton.Name = StringLookup.alk(-374538569);
		this.findButton.Size = new System.Drawing.Size(29, 24);
		this.findButton.TabIndex = 8;
		this.findButton.Click += new System.EventHandler(this.findButton_Click);
		this.deleteButton.Image = ImageResources.GetImage059();
		this.deleteButton.Location = new System.Drawing.Point(210, 337);
		this.deleteButton.Name = StringLookup.alk(-374574277);
		this.deleteButton.Size = new System.Drawing.Size(84, 24);
		this.deleteButton.TabIndex = 5;
		this.deleteButton.Text = StringLookup.alk(-374574324);
		this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
		this.createButton.Image = ImageResources.GetImage129();
		this.createButton.Location = new System.Drawing.Point(120, 337);
		this.createButton.Name = StringLookup.alk(-374538615);
		this.createButton.Size = new System.Drawing.Size(84, 24);
		this.createButton.TabIndex = 4;
		this.createButton.Text = StringLookup.alk(-374538599);
		this.createButton.Click += new System.EventHandler(this.createButton_Click);
		this.manageButton.Image = ImageResources.GetImage012();
		this.manageButton.Location = new System.Drawing.Point(30, 337);
		this.manageButton.Name = StringLookup.alk(-374574246);
		this.manageButton.Size = new System.Drawing.Size(84, 24);
		this.manageButton.TabIndex = 3;
		this.manageButton.Text = StringLookup.alk(-374538516);
		this.manageButton.Click += new System.EventHandler(this.manageButton_Click);
		this.editEntriesButton.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.editEntriesButton.Appearance.Options.UseFont = true;
		this.editEntriesButton.Image = ImageResources.GetImage011();
		this.editEntriesButton.Location = new System.Drawing.Point(451, 54);
		this.editEntriesButton.Name = StringLookup.alk(-374538528);
		this.editEntriesButton.Size = new System.Drawing.Size(198, 36);
		this.editEntriesButton.TabIndex = 14;
		this.editEntriesButton.Text = StringLookup.alk(-374538547);
		this.editEntriesButton.Click += new System.EventHandler(this.editEntriesButton_Click);
		this.previewButton.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.previewButton.Appearance.Options.UseFont = true;
		this.previewButton.Image = ImageResources.GetImage120();
		this.previewButton.Location = new System.Drawing.Point(599, 174);
		this.previewButton.Name = StringLookup.alk(-374538538);
		this.previewButton.Size = new System.Drawing.Size(170, 36);
		this.previewButton.TabIndex = 15;
		this.previewButton.Text = StringLookup.alk(-374538690);
		this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(826, 429);
		base.Controls.Add(this.previewButton);
		base.Controls.Add(this.editEntriesButton);
		base.Controls.Add(this.filterPanel);
		base.Controls.Add(this.singleItemPanel);
		base.Controls.Add(this.generateButton);
		base.Controls.Add(this.codeTextEdit);
		base.Controls.Add(this.codeLabel);
		base.Controls.Add(this.reportTypeLabel);
		base.Controls.Add(this.descriptionTextEdit);
		base.Controls.Add(this.reportTypeRadioGroup);
		base.Controls.Add(this.findButton);
		base.Controls.Add(this.deleteButton);
		base.Controls.Add(this.createButton);
		base.Controls.Add(this.manageButton);
		base.Controls.Add(this.notesLabel);
		base.Controls.Add(this.bottomPanel);
		base.Controls.Add(this.fileListBox);
		base.Name = StringLookup.alk(-374538749);
		this.Text = StringLookup.alk(-374538643);
		base.Load += new System.EventHandler(this.MainForm2_Load);
		((System.ComponentModel.ISupportInitialize)this.fileListBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.imageCollection).EndInit();
		((System.ComponentModel.ISupportInitialize)this.bottomPanel).EndInit();
		this.bottomPanel.ResumeLayout(false);
		this.closePanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.codeTypeComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.codeTextEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.descriptionTextEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.subCodeComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.quantitySpinEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.reportTypeRadioGroup.Properties).EndInit();
		this.singleItemPanel.ResumeLayout(false);
		this.filterPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.thirdFilterComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.groupingRadioGroup.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.secondFilterComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.firstFilterComboBox.Properties).EndInit();
		base.ResumeLayout(false);
	}
}
