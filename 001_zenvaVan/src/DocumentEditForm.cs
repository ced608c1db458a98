/*
 * Edits one inventory document whose lines, each with an in quantity and an out quantity, live in
 * an in-memory DataTable bound to a DevExpress grid. An edit-mode state of New, Edit, Saved or
 * Deleted drives the form: ApplyMode turns it into enabled buttons and read-only settings, and
 * edits to the header or grid move Saved back to Edit through MarkEdited. Each line carries a
 * status text. It is CURR when loaded, NEW when added and EDIT when changed, and SaveDocument uses
 * it to choose insert or update records in one RecordWriter batch. Stored lines missing from the
 * grid are deleted in the same batch. Totals of both quantity columns are recomputed after each
 * edit and must be equal before a save. A successful save reloads the document from the database
 * and refreshes open list forms.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

public sealed class DocumentEditForm : DevExpress.XtraEditors.XtraForm
{

	/// <summary>
	/// Runs the parameterised SELECT that reads a document's stored lines, and the duplicate-number
	/// check before the first insert.
	/// </summary>
	private DataAccess dataAccess;
	private AllocationEngine allocationEngine;
	private ConfigReader configReader;
	/// <summary>
	/// Created in the Load handler rather than in the constructors, so StartNewDocument and
	/// DeleteDocument only work once the form has loaded.
	/// </summary>
	private ReferenceUpdater2 referenceUpdater;
	private PermissionChecker permissionChecker;

	/// <summary>
	/// Table name used both in the SELECT text built by string concatenation and as the target of
	/// every RecordWriter record.
	/// </summary>
	private string tableName = "IJ";
	private string documentKind = "STCK";

	/// <summary>
	/// Backing table of the lines grid. CreateLinesTable replaces it with a fresh instance, so code
	/// that keeps an older reference sees a table the grid no longer shows.
	/// </summary>
	private DataTable linesTable; 
	/// <summary>
	/// Highest line counter in use. CreateLinesTable resets it to 0, LoadDocument raises it to the
	/// largest stored counter, and each new grid line increments it before building its line id.
	/// </summary>
	private int lastLineNumber;
	/// <summary>
	/// Written into every saved record. ClearDocument sets a fixed default, and LoadDocument
	/// overwrites it with the value from the last stored row.
	/// </summary>
	private string reference = string.Empty;
	private string documentNumber = string.Empty;

	/// <summary>
	/// Current state of the form. It is only changed through ApplyMode callers, MarkEdited,
	/// SaveDocument and DeleteDocument.
	/// </summary>
	private ValueConverter.EditMode editMode;

	private System.ComponentModel.IContainer components;
	private PanelControl buttonPanel;
	private System.Windows.Forms.Panel closePanel;
	private SimpleButton deleteButton;
	private SimpleButton closeButton;
	private SimpleButton saveButton;
	private GridView spareGridView1;
	private GridView spareGridView2;
	private TextEdit timeEdit;
	private TextEdit branchEdit;
	private SimpleButton pickerButton;
	private SimpleButton newButton;
	private SimpleButton deleteLineButton;

	private System.Windows.Forms.Timer clockTimer;
	private System.Windows.Forms.Panel bottomPanel;
	private System.Windows.Forms.Panel totalsPanel;
	private System.Windows.Forms.Panel headerPanel;
	private System.Windows.Forms.Panel infoPanel;
	private LabelControl branchLabel;
	private LabelControl timeLabel;
	private LabelControl dateLabel;
	private LabelControl numberLabel;
	private TextEdit numberEdit;
	private DateEdit dateEdit;
	private ComboBoxEdit typeCombo;
	private LabelControl typeLabel;
	private TextEdit notesEdit;
	private LabelControl notesLabel;
	private TextEdit totalOutEdit;
	private TextEdit totalInEdit;
	private DevExpress.XtraGrid.GridControl linesGrid;
	private GridView linesView;
	private GridColumn lineColumn;
	private GridColumn statusColumn;
	private GridColumn numberColumn;
	private GridColumn itemCodeColumn;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit itemLookup;
	private GridColumn descriptionColumn;
	private GridColumn qtyInColumn;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit qtyInEditor;
	private GridColumn qtyOutColumn;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit qtyOutEditor;
	private GridColumn costColumn;
	private GridColumn unitColumn;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit costEditor;
	private GridColumn balanceColumn;
	private CheckEdit showAllLinesCheck;
	private TextEdit entityEdit;
	private LabelControl entityLabel;

	/// <summary>
	/// Set when InitNewRow runs for the grid's new-item row, which has a negative handle, and
	/// cleared by ValidateRow or by a row with a real handle.
	/// </summary>
	private bool newRowPending;

	public DocumentEditForm()
	{
		//
		// Required for Windows Form Designer support
		//
		this.InitializeComponent();
		editMode = ValueConverter.EditMode.New;

		dataAccess = new DataAccess( ConnectionSettings.MainConnectionString );
		allocationEngine = new AllocationEngine( ConnectionSettings.MainConnectionString );
		configReader = new ConfigReader();
		permissionChecker = new PermissionChecker();
		// ApplyMode must run after permissionChecker is created, because its New branch calls
		// SetReadOnly, which queries the checker.
		ApplyMode();
		documentNumber = string.Empty;
	}
	/// <summary>
	/// Opens an existing document. Only the number is stored here, and the Load handler reads the
	/// lines from the database.
	/// </summary>
	public DocumentEditForm( string number )
	{
		//
		// Required for Windows Form Designer support
		//
		this.InitializeComponent();
		editMode = ValueConverter.EditMode.Edit;
		
		dataAccess = new DataAccess( ConnectionSettings.MainConnectionString );
		allocationEngine = new AllocationEngine( ConnectionSettings.MainConnectionString );
		configReader = new ConfigReader();
		permissionChecker = new PermissionChecker();
		ApplyMode();
		// Kept here so the Load handler can pass it to LoadDocument once referenceUpdater exists.
		documentNumber = number;

	}

	/// <summary>
	/// Creates referenceUpdater, then either starts a blank document with a fresh number or loads
	/// the requested one, depending on which constructor set editMode.
	/// </summary>
	private void DocumentEditForm_Load(object sender, System.EventArgs e)
	{
		referenceUpdater = new ReferenceUpdater2( documentKind );

		if ( editMode == ValueConverter.EditMode.New )
			StartNewDocument();
		else if ( editMode == ValueConverter.EditMode.Edit )
			LoadDocument( documentNumber );

		// Only hides the checkbox. The extra columns still follow its Checked value, which
		// LoadDocument can set to true.
		if ( ! AppSettings.AllowShowAllLines )
			showAllLinesCheck.Visible = false;

	}

	/// <summary>
	/// The untyped columns are string columns and the three quantity and cost columns plus balance
	/// are double. Their names must match the FieldName values given to the grid columns in
	/// InitializeComponent.
	/// </summary>
	private void CreateLinesTable()
	{
		linesTable = null ;

		linesTable = new DataTable( "IJ" );
		linesTable.Columns.Add( "line");
		linesTable.Columns.Add( "status");
		linesTable.Columns.Add( "number");
		linesTable.Columns.Add( "item_code");
		linesTable.Columns.Add( "item_description");
		linesTable.Columns.Add( "unit");
		linesTable.Columns.Add( "qty_in", typeof(double) );
		linesTable.Columns.Add( "qty_out", typeof(double) );
		linesTable.Columns.Add( "avg_cost", typeof(double) );
		linesTable.Columns.Add("balance", typeof(double));

		// Restarting at 0 means new line ids count from 1, unless LoadDocument raises the counter
		// afterwards.
		this.lastLineNumber = 0;
	}
	/// <summary>
	/// Maps editMode to button state. Save is enabled only in New and Edit, the picker and New
	/// buttons only after a document exists, and Deleted clears and locks the whole form. For
	/// example, after a successful save the mode is Saved, so the save button greys out until an
	/// edit calls MarkEdited and moves it back to Edit.
	/// </summary>
	private void ApplyMode()
	{
		switch ( editMode )
		{
			case ValueConverter.EditMode.New:
				newButton.Enabled = false;
				pickerButton.Enabled = false;

				deleteButton.Enabled = true;
				saveButton.Enabled = true;

				deleteButton.Image = ImageResources.GetImage008();
				deleteButton.Text = "&Guardar";
				this.SetReadOnly( false );

				break;
			case ValueConverter.EditMode.Edit:
				newButton.Enabled = true;
				pickerButton.Enabled = true;

				deleteButton.Enabled = true;
				saveButton.Enabled = true;

				deleteButton.Image = ImageResources.GetImage059();
				deleteButton.Text = "&Update";
				this.SetReadOnly( false );

				break;

			case ValueConverter.EditMode.Saved:
				newButton.Enabled = true;
				pickerButton.Enabled = true;
				
				deleteButton.Enabled = true;
				saveButton.Enabled = false;

				deleteButton.Image = ImageResources.GetImage059();
				deleteButton.Text = "&Update";
				this.SetReadOnly( false );

				break;

			case ValueConverter.EditMode.Deleted:
				newButton.Enabled = true;
				pickerButton.Enabled = false;

				deleteButton.Enabled = false;
				saveButton.Enabled = false;

				deleteButton.Image = ImageResources.GetImage008();
				// Clearing happens before the controls are locked, so the Deleted state always
				// shows an empty, default document.
				this.ClearDocument();
				deleteButton.Text = "&Guardar";
				this.SetReadOnly( true );
				ValueConverter.SetStatus( ValueConverter.StatusDeleted );
				break;
		}
	}
	/// <summary>
	/// Resets the header to defaults, rebuilds an empty line table, reapplies editor and column
	/// formats and rebinds the grid. Setting the header editors fires their EditValueChanged
	/// handlers while the old table is still bound, so old rows may be marked EDIT just before the
	/// table is replaced.
	/// </summary>
	private void ClearDocument()
	{
		this.entityEdit.EditValue = AppSettings.DefaultEntity;
		this.numberEdit.Text = string.Empty;
		this.dateEdit.EditValue = System.DateTime.Now;
		this.notesEdit.Text = string.Empty;

		// The grid is unbound here and rebound below, only after the new table exists and the
		// editors are formatted.
		linesGrid.DataSource = null;

		this.branchEdit.EditValue = PermissionChecker.BranchId;
		this.totalInEdit.EditValue = 0m;
		this.totalOutEdit.EditValue = 0m;

		reference = "AJUSTE";

		ValueConverter.SetStatus( ValueConverter.StatusReady );

		configReader.FillItemLookup( itemLookup );
		this.CreateLinesTable();

		ValueConverter.FormatQuantityEditor( qtyInEditor );
		ValueConverter.FormatQuantityEditor( qtyOutEditor );
		ValueConverter.FormatCostEditor( costEditor );
		ValueConverter.FormatQuantityColumn( qtyInColumn );
		ValueConverter.FormatQuantityColumn( qtyOutColumn );
		ValueConverter.FormatQuantityColumn( balanceColumn );
		ValueConverter.FormatCostColumn( costColumn );
		ValueConverter.FormatDateEdit( dateEdit );

		this.linesGrid.DataSource = linesTable;

		// Cleared before adding, so repeated calls leave exactly two choices instead of piling up
		// duplicates.
		this.typeCombo.Properties.Items.Clear();
		this.typeCombo.Properties.Items.Add( "Efectivo" );
		this.typeCombo.Properties.Items.Add( "Crédito" );
		this.typeCombo.EditValue = "Efectivo";

		// The explicit call covers the case where the box was already unchecked, because then no
		// CheckedChanged event fires to hide the columns.
		showAllLinesCheck.Checked = false;
		ApplyColumnVisibility();
	}
	/// <summary>
	/// Locks or unlocks the editable parts. When the permission check reports read-only access for
	/// INV, number and date stay locked whatever the argument is, while notes, the grid and the
	/// delete-line button always follow the argument.
	/// </summary>
	private void SetReadOnly( bool readOnly )
	{
		
		bool locked = permissionChecker.HasPermission( "INV", PermissionChecker.AccessLevel.ReadOnly, true );
		if ( locked )
		{
			this.numberEdit.Properties.ReadOnly = true;
			this.dateEdit.Properties.ReadOnly = true;
		}
		else
		{
			this.numberEdit.Properties.ReadOnly = readOnly;
			this.dateEdit.Properties.ReadOnly = readOnly;
		}

		this.notesEdit.Properties.ReadOnly = readOnly;

		this.linesGrid.Enabled = ! readOnly;
		this.deleteLineButton.Enabled = ! readOnly;
					
	}

	/// <summary>
	/// Only Saved moves back to Edit. New stays New, so a document that was never stored is still
	/// inserted rather than updated.
	/// </summary>
	private void MarkEdited()
	{
		if ( editMode == ValueConverter.EditMode.Saved )
		{
			editMode = ValueConverter.EditMode.Edit;
			ApplyMode();
		}
	}

	/// <summary>
	/// Each open form whose Name is "nr" is cast to IRefreshable and told to reload. The cast
	/// throws if such a form does not implement that interface.
	/// </summary>
	private void RefreshOpenLists()
	{
		foreach ( Form form in Application.OpenForms )
		{
			if ( form.Name.Equals( "nr" ) )
			{
				IRefreshable list = ( IRefreshable ) form;
				list.RefreshData();
			}
		}
	}

	/// <summary>
	/// ClearDocument runs first because it resets numberEdit. The number from referenceUpdater is
	/// written afterwards and mirrored into documentNumber.
	/// </summary>
	private void StartNewDocument()
	{
		this.ClearDocument();
		numberEdit.Text = referenceUpdater.NextNumber();
		documentNumber = numberEdit.Text ;
	}
	/// <summary>
	/// Sums both quantity columns over every row of the table currently bound to the grid. For
	/// example, rows (5,0), (0,3) and (0,2) give 5 in and 5 out, which lets the save go ahead. With
	/// no bound table it returns before MarkEdited, so the mode stays unchanged.
	/// </summary>
	private void UpdateTotals()
	{
		DataTable lines = ( DataTable ) linesGrid.DataSource;

		double totalIn = 0;
		double totalOut = 0;

		if ( lines == null )
			return;

		foreach ( DataRow row in lines.Rows )
		{
			totalIn += ValueConverter.ToDouble( row [ "qty_in" ] ) ;
			totalOut += ValueConverter.ToDouble( row [ "qty_out" ] );
		}

		// Math.Round takes AppSettings.UserName as its digit count, so the comparison in
		// SaveDocument works on these rounded values.
		totalInEdit.EditValue = Math.Round( totalIn, AppSettings.UserName );
		totalOutEdit.EditValue = Math.Round( totalOut, AppSettings.UserName );

		// Every totals refresh counts as an edit, including the one LoadDocument runs.
		// SaveDocument therefore sets Saved only after its reload.
		MarkEdited();
	}
	/// <summary>
	/// Checks permission, number, date, that there are lines, and that the totals balance, then
	/// builds one RecordWriter batch and executes it once. New mode inserts every row. Edit mode
	/// deletes stored lines that are gone, updates EDIT rows and inserts NEW rows. Each failed
	/// check shows a message and returns without writing anything.
	/// </summary>
	private void SaveDocument()
	{

		// Only updates need Edit permission here. New documents are gated by the Add check in
		// NewButton_Click.
		if ( editMode == ValueConverter.EditMode.Edit )
		{
			bool allowed = permissionChecker.HasPermission( "INV", PermissionChecker.AccessLevel.Edit, true );
			if ( !allowed ) 
				return;
		}

		string message = string.Empty;
		string error = string.Empty;
		
		int result = -1;
		
		string number = this.numberEdit.Text.Trim();
		if ( numberEdit.Text.Trim().Equals( string.Empty ) )
		{
			message = "Por favor introduzca un número para el Documento." ;
			MessageBox.Show( message , AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			numberEdit.Focus();
			return ;
		}
		if ( dateEdit.EditValue == null )
		{
			message = "Por favor introduzca la fecha." ;
			MessageBox.Show( message , AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			dateEdit.Focus();
			return ;
		}

		DataTable lines = ( DataTable ) linesGrid.DataSource;
		if ( lines == null )
		{
			message = "Por favor introduzca items al documento de inventario.";
			MessageBox.Show( message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			return;
		}
		if ( lines.Rows.Count == 0 )
		{
			message = "Por favor introduzca items al documento de inventario.";
			MessageBox.Show( message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			return;
		}

		// Read back from the total editors rather than recomputed, so they reflect the last
		// UpdateTotals call.
		double totalIn = Convert.ToDouble( totalInEdit.EditValue ) ;
		double totalOut = Convert.ToDouble( totalOutEdit.EditValue ) ;

		// Exact equality is needed. For example, 10 in and 10 out passes, but 10 in and 9.5 out
		// stops the save.
		if ( totalIn != totalOut )
		{
			message = "Las cantidades de entradas y salidas deben ser iguales.";
			MessageBox.Show( message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			return;

		}

		int progress = 0;
		ValueConverter.SetProgress( 20 );
		if ( editMode == ValueConverter.EditMode.New )
		{

			// A result of 1 means the number is already used. Any other value lets the insert go
			// ahead.
			result = dataAccess.RecordExists( tableName , "number", number );
			if ( result == 1 )
			{
				message = string.Format( "El número de documento {0} ya existe, por favor verifique y corrija los datos..." , number );
				MessageBox.Show( message , AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				numberEdit.Focus();
				return ;
			}

			double qtyIn;
			double qtyOut;
			string movement;
			RecordWriter writer = new RecordWriter();

			foreach ( DataRow row in lines.Rows )
			{
				movement = string.Empty;
				qtyIn = ValueConverter.ToDouble( row [ "qty_in" ] );
				qtyOut = ValueConverter.ToDouble( row [ "qty_out" ] );
				
				// A line is IN only when its in quantity is strictly larger, so equal quantities
				// such as 0 and 0 are stored as OUT.
				if ( qtyIn > qtyOut )
					movement = "IN";
				else
					movement = "OUT";

				// One insert per grid row, queued in the same batch, so nothing is written until
				// Execute runs.
				writer.BeginRecord( RecordWriter.BatchKind.Insert , tableName );
				writer.SetField( "line" , ValueConverter.ToText( row [ "line" ] ) );
				writer.SetField( "unit"  , ValueConverter.ToCode( row [ "number" ] ) );
				writer.SetField( "number" , number );
				writer.SetField( "reference" , reference );
				writer.SetField( "date" , this.dateEdit.EditValue );
				writer.SetField( "type" , this.typeCombo.Text );
				writer.SetField( "notes" , this.notesEdit.Text );
				writer.SetField( "item_code" , ValueConverter.ToText( row [ "item_code" ] ) );
				writer.SetField( "unit" , ValueConverter.ToText( row [ "unit" ] ) );
				writer.SetField( "qty_in" , qtyIn );
				writer.SetField( "qty_out" , qtyOut );
				writer.SetField( "act_type" , movement );
				writer.SetField( "avg_cost" , ValueConverter.ToDouble( row [ "avg_cost" ] ) );
				writer.SetField( "balance" , ValueConverter.ToDouble( row [ "balance" ] ) );
				writer.SetField( "entity" , this.entityEdit.EditValue );
				writer.EndRecord();

				progress++;
				ValueConverter.ReportProgress( lines.Rows.Count , progress, 20, 80 );
			}

			// 0 means success, and any other value leaves its text in error.
			result = writer.Execute( out error );
			writer = null;

			if ( result == 0 )
			{
				documentNumber = number;
				// The reload runs while the mode is still New. Its editor changes and UpdateTotals
				// cannot flip the mode back, because Saved is only set afterwards.
				this.LoadDocument( number );
				message = string.Format( "Documento {0} guardado con éxito!..." , number );
				MessageBox.Show( message , AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.editMode = ValueConverter.EditMode.Saved ;
				ApplyMode();
				this.RefreshOpenLists();
				ValueConverter.SetStatus( ValueConverter.DefaultSaveMode );
				return ;
			}
			else if ( result == -2 )
			{
				// A result of -2 switches to Edit, so the next attempt takes the update branch.
				// The error message below is still shown.
				editMode = ValueConverter.EditMode.Edit;
			}

			message = string.Format ( "Encontramos un error al intentar guardar el Documento {0}. \r\nError reportado: {1}" , number , error );
			MessageBox.Show( message , AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		else if ( editMode == ValueConverter.EditMode.Edit )
		{
			ValueConverter.SetProgress( 20 );

			int rowIndex = -1;

			RecordWriter writer;
			writer = new RecordWriter();
			

			dataAccess.SetCommand( "SELECT * FROM " + tableName + " WHERE number=:number " );
			dataAccess.AddParameter( ":number" , number ) ;

			DataTable existing = null;
			// A positive result aborts the save without a message.
			int loadResult = dataAccess.FillTable( "lines" , ref existing );
			if ( loadResult > 0 )
				return ;
			
			double qtyIn;
			double qtyOut;
			progress = 0;

			if ( existing != null )
			{
				string line = string.Empty ;

				// Any stored line id not found in the grid gets a Delete keyed on that id. For
				// example, with stored lines A, B and C and grid lines A and C, one delete is
				// queued for B.
				foreach ( DataRow stored in existing.Rows )
				{
					line = ValueConverter.ToText( stored ["line"] );

					rowIndex = ValueConverter.FindRowIndex( lines, "line", line ) ;
					if ( rowIndex == -1 )
					{
						writer.BeginRecord( RecordWriter.BatchKind.Delete, tableName );
						writer.AddCondition( "line", "status", line, string.Empty );
						writer.EndRecord();

						progress++;
						ValueConverter.ReportProgress( lines.Rows.Count , progress, 20, 20 );

					}

				}

				progress = 0;

				foreach ( DataRow row in lines.Rows )
				{
					string rowLine = ValueConverter.ToText( row ["line"] );
					string movement = string.Empty;
					qtyIn = ValueConverter.ToDouble( row [ "qty_in" ] );
					qtyOut = ValueConverter.ToDouble( row [ "qty_out" ] );

					if ( qtyIn > qtyOut )
						movement = "IN";
					else
						movement = "OUT";
					
					// Only EDIT and NEW rows are written. CURR rows are left as stored, which is
					// why header changes mark every line EDIT.
					if ( ValueConverter.ToText ( row [ "status" ] ).Equals( "EDIT" ) )
					{
						writer.BeginRecord( RecordWriter.BatchKind.Update , tableName );
						writer.SetField( "line" , ValueConverter.ToText( row [ "line" ] ) );
						writer.SetField( "unit"  , ValueConverter.ToCode( row [ "number" ] ) );
						writer.SetField( "number" , number );
						writer.SetField( "reference" , reference );
						writer.SetField( "date" , this.dateEdit.EditValue );
						writer.SetField( "type" , this.typeCombo.Text );
						writer.SetField( "notes" , this.notesEdit.Text );
						writer.SetField( "item_code" , ValueConverter.ToText( row [ "item_code" ] ) );
						writer.SetField( "unit" , ValueConverter.ToText( row [ "unit" ] ) );
						writer.SetField( "qty_in" , qtyIn );
						writer.SetField( "qty_out" , qtyOut );
						writer.SetField( "act_type" , movement );
						writer.SetField( "avg_cost" , ValueConverter.ToDouble( row [ "avg_cost" ] ) );
						writer.SetField( "balance" , ValueConverter.ToDouble( row [ "balance" ] ) );
						writer.SetField( "entity" , this.entityEdit.EditValue );
						writer.AddCondition( "line", "status", rowLine, string.Empty );
						writer.EndRecord();
					}

					else if ( ValueConverter.ToText ( row [ "status" ] ).Equals( "NEW" ) )
					{
						writer.BeginRecord( RecordWriter.BatchKind.Insert , tableName );
						writer.SetField( "line" , ValueConverter.ToText( row [ "line" ] ) );
						writer.SetField( "unit"  , ValueConverter.ToCode( row [ "number" ] ) );
						writer.SetField( "number" , number );
						writer.SetField( "reference" , reference );
						writer.SetField( "date" , this.dateEdit.EditValue );
						writer.SetField( "type" , this.typeCombo.Text );
						writer.SetField( "notes" , this.notesEdit.Text );
						writer.SetField( "item_code" , ValueConverter.ToText( row [ "item_code" ] ) );
						writer.SetField( "unit" , ValueConverter.ToText( row [ "unit" ] ) );
						writer.SetField( "qty_in" , qtyIn );
						writer.SetField( "qty_out" , qtyOut );
						writer.SetField( "act_type" , movement );
						writer.SetField( "avg_cost" , ValueConverter.ToDouble( row [ "avg_cost" ] ) );
						writer.SetField( "balance" , ValueConverter.ToDouble( row [ "balance" ] ) );
						writer.EndRecord();
						
					}

					progress++;
					ValueConverter.ReportProgress( lines.Rows.Count , progress, 20, 80 );
				}

				existing = null;
			}


			// Deletes, updates and inserts all go in this single Execute, so they succeed or fail
			// as one call.
			result = writer.Execute( out error );
			writer = null;

			if ( result == 0 )
			{
				documentNumber = number;
				// The reload comes before Saved is set, for the same reason as in the New branch.
				this.LoadDocument( number );
				message = string.Format( "Documento {0} guardado con éxito!..." , number );
				MessageBox.Show( message , AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.editMode = ValueConverter.EditMode.Saved ;
				ApplyMode();
				this.RefreshOpenLists();
				ValueConverter.SetStatus( ValueConverter.DefaultSaveMode );
				ValueConverter.SetProgress( 100 );
			}
			else
			{
				message = string.Format ( "Encontramos un error al intentar guardar el Documento {0}. \r\nError reportado: {1}" , number , error );
				MessageBox.Show( message , AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}
	}
	/// <summary>
	/// Clears the form, reads all stored lines for the number and copies them into a fresh table as
	/// CURR rows. It then restores the header from the last stored row, rebinds the grid and
	/// recomputes totals. If the query returns a positive result, the form is left cleared.
	/// </summary>
	private void LoadDocument( string numberToLoad )
	{
		
		int index;

		DataTable stored;
		DataRow newRow;
		int lineNumber = 0;

		int changedCount;
		string number = string.Empty;
		string type = string.Empty;
		string notes = string.Empty;
		object date = System.DateTime.Now;

		changedCount = 0;
		ClearDocument();
		dataAccess.SetCommand( "SELECT * FROM " + tableName + " WHERE number=:number " );
		dataAccess.AddParameter( ":number"  , numberToLoad );
		stored = null;
		int loadResult = dataAccess.FillTable( "lines" , ref stored );
		
		
		if ( loadResult > 0 )
			return;

		// Rebuilding resets lastLineNumber to 0 before the loop raises it to the largest stored
		// counter.
		CreateLinesTable();
		if ( stored != null )
		{
			for ( index = 0; index < stored.Rows.Count; index++ )
			{
				newRow = linesTable.NewRow();

				double cost = ValueConverter.ToDouble( stored.Rows[ index ] [ "avg_cost" ] );
				// Only the digits after the last '-' of the stored line id are parsed. The highest value seen becomes
				// lastLineNumber, so line ids created later continue after it.
				string storedLine = ValueConverter.ToText( stored.Rows[ index ] [ "line" ] );
				lineNumber = Convert.ToInt32( ValueConverter.DigitsOnly( storedLine.Substring( storedLine.LastIndexOf( '-' ) + 1 ) ) );
				newRow [ "line" ] = ValueConverter.ToText( stored.Rows[ index ] [ "line" ] );
				newRow [ "status" ] = "CURR";
				newRow [ "number" ] = ValueConverter.ToCode( stored.Rows[ index ] [ "number" ] );
				newRow [ "item_code" ] = ValueConverter.ToText( stored.Rows[ index ] [ "item_code" ] );
				newRow [ "item_description" ] = ValueConverter.ToText( stored.Rows[ index ] [ "item_description" ] );
				newRow [ "unit" ] = ValueConverter.ToText( stored.Rows[ index ] [ "unit" ] );
				newRow [ "qty_in" ] = ValueConverter.ToDouble( stored.Rows[ index ] [ "qty_in" ] );
				newRow [ "qty_out" ] = ValueConverter.ToDouble( stored.Rows[ index ] [ "qty_out" ] );
				newRow [ "avg_cost" ] = cost;
				newRow [ "balance" ] = ValueConverter.ToDouble( stored.Rows[ index ] [ "balance" ] );
				linesTable.Rows.Add( newRow );

				// These header values are overwritten on every row, so the last stored row decides
				// what the header shows.
				reference = ValueConverter.ToText( stored.Rows[ index ] [ "reference" ] );
				number = ValueConverter.ToText( stored.Rows[ index ] [ "method" ] );
				type = ValueConverter.ToText( stored.Rows[ index ] [ "type" ] );
				notes = ValueConverter.ToText( stored.Rows[ index ] [ "notes" ] );
				date = ValueConverter.ToDate( stored.Rows[ index ] [ "date" ] );

				entityEdit.EditValue = ValueConverter.ToText( stored.Rows[ index ] [ "entity" ] );

				if ( lineNumber > lastLineNumber )
					lastLineNumber = lineNumber;

				// Counts rows whose average cost is not exactly 1. For example, costs 1, 1 and 2.5
				// give a count of 1, so the unit, cost and balance columns are shown.
				if ( cost != 1 )
					changedCount++;

			}
		}

		if ( changedCount > 0 )
		{
			showAllLinesCheck.Checked = true;
			ApplyColumnVisibility();
		}
		else
		{
			showAllLinesCheck.Checked = false;
			ApplyColumnVisibility();
		}

		linesGrid.DataSource = linesTable;
		
		// Setting these editors can fire their EditValueChanged handlers, which mark every non-NEW
		// line EDIT when a value changes.
		this.numberEdit.EditValue = number;
		this.notesEdit.EditValue = notes;
		this.typeCombo.EditValue = type;
		// With no stored rows, date keeps its initial value of the current time.
		this.dateEdit.EditValue = Convert.ToDateTime( date );

		this.UpdateTotals();

		stored = null;
	}
	/// <summary>
	/// Header values such as date, notes, type and number are saved on every line. A header change
	/// therefore marks each line that is not NEW as EDIT, so the next save in Edit mode rewrites
	/// all of them.
	/// </summary>
	private void MarkLinesEdited()
	{
		if ( linesTable == null )
			return;

		string status;
		status = string.Empty;
		
		foreach ( DataRow row in linesTable.Rows )
		{
			status = ValueConverter.ToText( row [ "status" ] );

			if ( ! status.Equals( "NEW" ) )
				row [ "status" ] = "EDIT";
		}

		this.MarkEdited();
	}
	/// <summary>
	/// Cancels the current document. In New mode it only gives the reserved number back. In Edit or
	/// Saved mode it deletes every stored line with one Delete keyed on the document number, then
	/// releases the number. The confirm flag set to false skips the Yes/No prompt, and answering No
	/// leaves everything unchanged.
	/// </summary>
	private void DeleteDocument( bool confirm )
	{
		if ( editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved )
		{
			bool allowed = permissionChecker.HasPermission( "INV", PermissionChecker.AccessLevel.Delete, true );
			if ( ! allowed )
				return;
		}

		string message = string.Empty;
		int result;
		
		string conditionNumber = this.numberEdit.Text.Trim();
		string number = this.numberEdit.Text.Trim();

		ValueConverter.SetProgress( 0 );
		if ( confirm )
		{
			if ( editMode == ValueConverter.EditMode.New )
				message = string.Format( "Seguro que desea salir? se perderan los cambios realizados en el documento {0}!", number );
			else if ( editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved )
				message = string.Format( "Constancia-Factura número {0} todavía no ha sido guardada, desea hacerlo antes de salir?", number );

			if ( MessageBox.Show( message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return ;
		}

		if ( editMode == ValueConverter.EditMode.New )
		{
			ValueConverter.SetProgress( 50 );
			// Nothing is stored for a New document, so releasing the number and switching to
			// Deleted is the whole cancellation.
			referenceUpdater.ReleaseNumber( number );
			this.editMode = ValueConverter.EditMode.Deleted ;
			ApplyMode();
			ValueConverter.SetProgress( 100 );
		}
		else if ( editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved )
		{
			ValueConverter.SetProgress( 30 );

			RecordWriter writer;
			writer = new RecordWriter();

			string error = string.Empty;

			writer.BeginRecord( RecordWriter.BatchKind.Delete , tableName );
			writer.AddCondition( "number" , "status" , conditionNumber , string.Empty );
			writer.EndRecord();

			ValueConverter.SetProgress( 60 );

			result = writer.Execute( out error );
			writer = null;

			// The number is released and the mode changed only after the delete succeeds. On
			// failure the form stays in its previous mode.
			if ( result == 0 )
			{
				this.RefreshOpenLists();
				referenceUpdater.ReleaseNumber( number );
				this.editMode = ValueConverter.EditMode.Deleted ;
				ApplyMode();
				ValueConverter.SetProgress( 100 );
			}
			else
			{
				message = "Encontramos un error.\r\nMensaje reportado: " + error;
				MessageBox.Show( message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information );
			}

		}
	}

	/// <summary>
	/// Shows the wait state around the save.
	/// </summary>
	private void SaveButton_Click( object sender, System.EventArgs e )
	{
		ValueConverter.BeginWait();
		SaveDocument();
		ValueConverter.EndWait();
	}

	/// <summary>
	/// Needs Add permission and refuses while the current document is unsaved, meaning in New or
	/// Edit mode. From Saved or Deleted it switches to New, applies that mode and starts a blank
	/// document with a fresh number.
	/// </summary>
	private void NewButton_Click( object sender, System.EventArgs e )
	{
		bool allowed = permissionChecker.HasPermission( "INV", PermissionChecker.AccessLevel.Add, true );
		if ( ! allowed )
			return;

		if ( editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New )
		{
			string message = string.Format( "El documento {0}, todavía no ha sido guardado." , this.numberEdit.EditValue );
			MessageBox.Show( message , AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
			return;
		}

		ClearDocument();

		this.editMode = ValueConverter.EditMode.New;
		ApplyMode();

		StartNewDocument();
	}

	private void DeleteButton_Click( object sender, System.EventArgs e )
	{
		ValueConverter.BeginWait();
		DeleteDocument( true );
		ValueConverter.EndWait();
	}

	private void CloseButton_Click( object sender, System.EventArgs e )
	{
		this.Close();
	}

	/// <summary>
	/// Deletes the first selected grid row after confirmation. If nothing is selected or the item
	/// code is blank, the swallowed exception leaves itemCode empty and nothing happens. A removed
	/// stored line is deleted from the database at the next save, because its id is then missing
	/// from the grid.
	/// </summary>
	private void DeleteLineButton_Click( object sender, System.EventArgs e )
	{
		int rowHandle = -1;
		string itemCode = string.Empty;
		string message = string.Empty;

		try
		{
			rowHandle = linesView.GetSelectedRows() [ 0 ] ;
			itemCode = linesView.GetRowCellValue( rowHandle , "item_code" ).ToString();
		}
		catch ( Exception ){}
		if ( itemCode.Equals( string.Empty ) )
			return;


		message = string.Format( "Seguro que desea eliminar la línea {0}?" , itemCode );
		if ( MessageBox.Show( message , AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			linesView.DeleteRow( rowHandle ) ;
			// Display numbers are recomputed after the removal, and the totals refresh marks the
			// document edited.
			ValueConverter.RenumberLines( ( DataTable ) linesGrid.DataSource ) ;
			this.UpdateTotals();
		}

	}

	/// <summary>
	/// Runs after a cell is committed. Choosing an item on a fresh row fills the whole line and
	/// gives it an id. Quantity or cost edits recompute the balance. Changes to rows that are not
	/// NEW mark them EDIT, and totals are always refreshed at the end.
	/// </summary>
	private void LinesView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
	{

		object value = e.Value;
		
		string status = string.Empty;
		
		int rowCount = 0;

		int lineNumber = -1;

		try
		{
			status = linesView.GetRowCellValue( e.RowHandle , "status" ).ToString() ;
		}
		catch ( Exception ){}
			
		if ( e.Column.FieldName.Equals( "item_code" ) )
		{
			string lineId;
			string description;
			string unit;
			double cost;
			
			description = configReader.GetItemDescription( Convert.ToString( value ) );
			unit = configReader.GetItemUnit( Convert.ToString( value ) );
			cost = allocationEngine.GetAverageCost( unit );

			rowCount = ValueConverter.CountRows( linesTable );

			try
			{
				lineNumber = System.Convert.ToInt32( linesView.GetRowCellValue( e.RowHandle , "number"  ) );
			}
			catch (Exception){}
			
			// A row without a positive display number is new. For example, with lastLineNumber 3
			// and 3 rows, it gets display number 4 and a line id of the document number, the
			// current tick count and 4 joined by '-'. LoadDocument later parses the trailing 4
			// back into lastLineNumber.
			if ( lineNumber <= 0 )
			{
				lastLineNumber++;
				rowCount++;

				lineId = numberEdit.Text + "-" + System.DateTime.Now.Ticks.ToString() + "-" + lastLineNumber.ToString();

				// Status is only set when it is empty, so an existing status is never replaced
				// with NEW.
				if ( status.Equals( string.Empty ) )
					linesView.SetRowCellValue( e.RowHandle , "status" , "NEW" );

				linesView.SetRowCellValue( e.RowHandle , "line" , lineId );
				linesView.SetRowCellValue( e.RowHandle , "number" , rowCount );
				linesView.SetRowCellValue( e.RowHandle , "item_description" , description );
				linesView.SetRowCellValue( e.RowHandle , "qty_in" , 0 );
				linesView.SetRowCellValue( e.RowHandle , "qty_out" , 0 );
				linesView.SetRowCellValue( e.RowHandle , "unit" , unit );
				linesView.SetRowCellValue( e.RowHandle , "avg_cost" , cost );
				linesView.SetRowCellValue( e.RowHandle , "balance" , 0 );
			}
			else
			{
				if ( ! status.Equals( "NEW" ) )
					linesView.SetRowCellValue( e.RowHandle , "status" , "EDIT" );
			}
		}
		else if ( e.Column.FieldName.Equals( "qty_in" ) || e.Column.FieldName.Equals( "qty_out" )  )
		{ 
			try
			{
				
				string itemCode  = linesView.GetRowCellValue( e.RowHandle , "item_code" ).ToString() ;
				string unit = configReader.GetItemUnit ( itemCode );
				string stockKey = allocationEngine.GetStockKey ( unit );

				double cost  = allocationEngine.GetAverageCost( unit ) ;

				double balance = 0;
				balance = allocationEngine.CalculateBalance( stockKey , cost , Convert.ToDouble( value ) ) ;
				linesView.SetRowCellValue( e.RowHandle , "balance" , balance );

				if ( ! status.Equals( "NEW" ) )
					linesView.SetRowCellValue( e.RowHandle , "status" , "EDIT" );
			}
			catch ( Exception )
			{
			}
		}
		else if ( e.Column.FieldName.Equals( "avg_cost" )  )
		{ 

			try
			{
				string itemCode  = linesView.GetRowCellValue( e.RowHandle , "item_code" ).ToString() ;
				string unit = configReader.GetItemUnit ( itemCode );
				string stockKey = allocationEngine.GetStockKey ( unit );

				double cost  = Convert.ToDouble( value );
				
				// Here the cost is the new value and the quantity is in plus out. For example, 4
				// in, 0 out and cost 2.5 calls CalculateBalance with 2.5 and 4.
				double quantity = Convert.ToDouble( linesView.GetRowCellValue( e.RowHandle , "qty_in" ) ) + Convert.ToDouble( linesView.GetRowCellValue( e.RowHandle , "qty_out" ) );
				
				double balance = 0;
				balance =  allocationEngine.CalculateBalance( stockKey , cost , quantity ) ;
				
				linesView.SetRowCellValue( e.RowHandle , "balance" , balance );

				if ( ! status.Equals( "NEW" ) )
					linesView.SetRowCellValue( e.RowHandle , "status" , "EDIT" );
			}
			catch ( Exception )
			{
			}
		}

		this.UpdateTotals();

	}

	/// <summary>
	/// Fills the description while an item is still being picked. It goes by the focused column
	/// because that handler reads the field name from the view.
	/// </summary>
	private void LinesView_CellValueChanging( object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e )
	{

		string itemCode = string.Empty;
		string fieldName = string.Empty;

		try {
			fieldName = linesView.FocusedColumn.FieldName;
		} catch ( Exception ){}

		if (fieldName.Equals( "item_code" ) )
		{
			itemCode = Convert.ToString( e.Value ) ;
			string description = configReader.GetItemDescription( itemCode );
			linesView.SetRowCellValue( e.RowHandle , "item_description" , description );
		}
	}

	/// <summary>
	/// Tracks whether the new-item row is open. A negative handle sets the flag the first time and
	/// leaves it set after that, while a real row handle clears it.
	/// </summary>
	private void LinesView_InitNewRow( object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e )
	{
		string fieldName = linesView.FocusedColumn.FieldName;
		if ( e.RowHandle < 0 )
		{
			if ( ! newRowPending )
			{
				newRowPending = true;
			}
			else
			return;
		}
		else
			newRowPending = false;


	}
	/// <summary>
	/// A row without an item code is marked invalid, and an Escape keystroke is sent to cancel
	/// editing it. Because InvalidRowException is set to NoAction, such rows are dropped silently.
	/// </summary>
	private void LinesView_ValidateRow( object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e )
	{
		string itemCode = string.Empty;
		
		try 
		{
			itemCode = Convert.ToString( linesView.GetRowCellValue( e.RowHandle , "item_code" ) );
		} catch ( Exception ){}
		
		if ( itemCode.Equals( string.Empty ) )
		{
			e.Valid = false;
			SendKeys.Send( "{ESCAPE}" );
		}

		newRowPending = false;

	}

	private void LinesView_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
	{
		this.UpdateTotals();
	}

	private void LinesView_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
	{
		e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
	}

	private void LinesView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		Keys keyCode = e.KeyCode;
	}

	/// <summary>
	/// Fires every 1000 ms, as set in InitializeComponent, and shows the time in 12-hour format.
	/// </summary>
	private void ClockTimer_Tick(object sender, System.EventArgs e)
	{
		timeEdit.Text = System.DateTime.Now.ToString( "hh:mm tt" );
	}
	/// <summary>
	/// Prompts only in New or Edit mode. Yes saves and cancels the close, so the result stays on
	/// screen and the next close finds Saved mode and asks nothing. Cancel keeps the form open. No
	/// in New mode releases the reserved number without a second prompt, and No in Edit mode closes
	/// without saving.
	/// </summary>
	private void DocumentEditForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		
		if ( editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New )
		{
			string message = string.Format ( "El documento {0}, todavía no ha sido guardado, desea hacerlo antes de salir?" , this.numberEdit.EditValue );
			DialogResult answer = MessageBox.Show( message , AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if ( answer == DialogResult.Yes )
			{
				SaveDocument();
				e.Cancel = true;
				return;
			}
			else if ( answer == DialogResult.Cancel )
			{
				e.Cancel = true;
				return;
			}
			else if ( answer == DialogResult.No && editMode == ValueConverter.EditMode.New )
			{
				DeleteDocument( false );
			}

		}
		
		ValueConverter.SetStatus( ValueConverter.StatusReady );
		

	}

	/// <summary>
	/// Opens the picker modally for this number and kind, then disposes it.
	/// </summary>
	private void PickerButton_Click( object sender, System.EventArgs e )
	{
		string number = this.numberEdit.Text.Trim();
		ItemPickerForm picker = new ItemPickerForm ( number, documentKind );
		picker.ShowDialog();
		picker.Dispose();

	}
	/// <summary>
	/// Changing the number marks the document edited and queues every existing line for update.
	/// </summary>
	private void NumberEdit_EditValueChanged( object sender, System.EventArgs e )
	{
		this.MarkEdited();
		this.MarkLinesEdited();
	}

	private void DateEdit_EditValueChanged( object sender, System.EventArgs e )
	{
		this.MarkEdited();
		this.MarkLinesEdited();

	}
	/// <summary>
	/// Reaches this handler through KeyPreview, which InitializeComponent turns on. Enter becomes
	/// Tab, Ctrl with 1 to 4 fires a button only when that button is enabled, Ctrl+End closes, and
	/// PageDown or PageUp move focus between the grid and the number field.
	/// </summary>
	private void DocumentEditForm_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
	{
		if ( e.KeyCode == Keys.Return )
			SendKeys.Send("{TAB}");

		switch ( e.KeyCode )
		{
			case Keys.NumPad1:
			case Keys.D1:
				if ( e.Control && newButton.Enabled )
				{
					this.NewButton_Click ( null, null ) ;
					break;
				}
				else
					break;
			case Keys.NumPad2:
			case Keys.D2:
				if ( e.Control && saveButton.Enabled )
				{
					this.SaveButton_Click ( null, null ) ;
					break;
				}
				else
					break;
			case Keys.NumPad3:
			case Keys.D3:
				if ( e.Control )
				{
					e.Handled = false;
					if ( deleteButton.Enabled )
					{
						this.DeleteButton_Click ( null, null ) ;
						break;
					}
					else
						break;
				}
				else
					break;
			case Keys.NumPad4:
			case Keys.D4:
				if ( e.Control && pickerButton.Enabled )
				{
					this.PickerButton_Click ( null, null ) ;
					break;
				}
				else
					break;

			case Keys.End:
				if ( e.Control  )
				{
					this.CloseButton_Click ( null, null ) ;
					break;
				}
				else
					break;

			case Keys.PageDown:
				linesGrid.Focus();
				break;

			case Keys.PageUp:
				numberEdit.Focus();
				break;

		}
	}
	/// <summary>
	/// Delete removes the selected line. Every other key is passed to the form handler, so
	/// shortcuts still work while KeyPreview is off inside the grid.
	/// </summary>
	private void LinesGrid_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
	{
		if ( e.KeyCode == Keys.Delete )
		{
			this.DeleteLineButton_Click ( null, null ) ;
			return;
		}
		else
			this.DocumentEditForm_KeyDown( sender , e );
	}

	/// <summary>
	/// Each editor's Enter handler shows its own hint in the shared status area.
	/// </summary>
	private void NumberEdit_Enter( object sender, System.EventArgs e )
	{
		ValueConverter.SetStatus( ValueConverter.StatusNumberHint );
	}
	private void DateEdit_Enter( object sender, System.EventArgs e )
	{
		ValueConverter.SetStatus( ValueConverter.StatusDateHint );
	}
	private void NotesEdit_Enter( object sender, System.EventArgs e )
	{
		ValueConverter.SetStatus( ValueConverter.StatusNotesHint );
	}
	private void TypeCombo_Enter( object sender, System.EventArgs e )
	{
		ValueConverter.SetStatus( ValueConverter.StatusTypeHint );
	}
	/// <summary>
	/// KeyPreview is turned off so the form does not turn Enter into Tab during grid editing, and
	/// the item lookup list is refreshed. Leaving the grid turns KeyPreview back on.
	/// </summary>
	private void LinesGrid_Enter( object sender, System.EventArgs e )
	{
		this.KeyPreview = false;
		ValueConverter.SetStatus( ValueConverter.StatusGridHint );
		this.configReader.FillItemLookup( itemLookup );
	}
	private void LinesGrid_Leave( object sender, System.EventArgs e )
	{
		this.KeyPreview = true;
	}

	/// <summary>
	/// Buttons clear the status hint when they receive focus.
	/// </summary>
	private void NewButton_Enter( object sender, System.EventArgs e )
	{
		ValueConverter.SetStatus( string.Empty );
	}

	private void SaveButton_Enter( object sender, System.EventArgs e )
	{
		ValueConverter.SetStatus( string.Empty );
	}

	private void DeleteButton_Enter( object sender, System.EventArgs e)
	{
		ValueConverter.SetStatus( string.Empty );
	}

	private void PickerButton_Enter( object sender, System.EventArgs e )
	{
		ValueConverter.SetStatus( string.Empty );
	}

	private void CloseButton_Enter( object sender, System.EventArgs e )
	{
		ValueConverter.SetStatus( string.Empty );
	}

	private void ShowAllLinesCheck_CheckedChanged( object sender, System.EventArgs e )
	{
		this.ApplyColumnVisibility(  );
	}

	/// <summary>
	/// When checked, unit, cost and balance are shown at fixed positions 5 to 7, right after the
	/// quantity columns. Setting the indexes again keeps that order each time the columns are
	/// hidden and shown. When unchecked, all three are hidden.
	/// </summary>
	private void ApplyColumnVisibility( )
	{
			
		if ( showAllLinesCheck.Checked )
		{
			unitColumn.Visible = true;
			costColumn.Visible = true;
			balanceColumn.Visible = true;
			unitColumn.VisibleIndex = 5;
			costColumn.VisibleIndex = 6;
			balanceColumn.VisibleIndex = 7;
		}
		else
		{
			unitColumn.Visible = false;
			costColumn.Visible = false;
			balanceColumn.Visible = false;

		}

		
	}
	/// <summary>
	/// Notes are saved on every line, so each line that is not NEW must be marked for update.
	/// </summary>
	private void NotesEdit_EditValueChanged(  object sender, System.EventArgs e )
	{
		this.MarkLinesEdited();
	}
	private void TypeCombo_EditValueChanged(  object sender, System.EventArgs e )
	{
		this.MarkLinesEdited();

	}

	/// <summary>
	/// Refreshes the item list each time the item code column gains focus.
	/// </summary>
	private void LinesView_FocusedColumnChanged( object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e )
	{
		if ( e.FocusedColumn.FieldName.Equals( "item_code" ) )
		{
			configReader.FillItemLookup( itemLookup );
		}

	}

	/// <summary>
	/// Blocks the grid's built-in context menus.
	/// </summary>
	private void LinesView_PopupMenuShowing( object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e )
	{
		e.Allow = false;
	}

	protected override void Dispose( bool disposing )
	{
		if ( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	/// <summary>
	/// Builds the controls and wires every event handler used above. Each grid column's FieldName
	/// must match a column added by CreateLinesTable. NewItemRowPosition set to Bottom provides the
	/// new-item row that InitNewRow and ValidateRow handle, and KeyPreview starts on so the
	/// form-level shortcuts work.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEditForm));
		this.deleteLineButton = new DevExpress.XtraEditors.SimpleButton();
		this.branchEdit = new DevExpress.XtraEditors.TextEdit();
		this.timeEdit = new DevExpress.XtraEditors.TextEdit();
		this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
		this.newButton = new DevExpress.XtraEditors.SimpleButton();
		this.pickerButton = new DevExpress.XtraEditors.SimpleButton();
		this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
		this.closePanel = new System.Windows.Forms.Panel();
		this.closeButton = new DevExpress.XtraEditors.SimpleButton();
		this.saveButton = new DevExpress.XtraEditors.SimpleButton();
		this.spareGridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.spareGridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.clockTimer = new System.Windows.Forms.Timer(this.components);
		this.bottomPanel = new System.Windows.Forms.Panel();
		this.totalsPanel = new System.Windows.Forms.Panel();
		this.totalOutEdit = new DevExpress.XtraEditors.TextEdit();
		this.totalInEdit = new DevExpress.XtraEditors.TextEdit();
		this.headerPanel = new System.Windows.Forms.Panel();
		this.showAllLinesCheck = new DevExpress.XtraEditors.CheckEdit();
		this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.typeLabel = new DevExpress.XtraEditors.LabelControl();
		this.notesEdit = new DevExpress.XtraEditors.TextEdit();
		this.notesLabel = new DevExpress.XtraEditors.LabelControl();
		this.dateLabel = new DevExpress.XtraEditors.LabelControl();
		this.numberLabel = new DevExpress.XtraEditors.LabelControl();
		this.infoPanel = new System.Windows.Forms.Panel();
		this.entityLabel = new DevExpress.XtraEditors.LabelControl();
		this.entityEdit = new DevExpress.XtraEditors.TextEdit();
		this.branchLabel = new DevExpress.XtraEditors.LabelControl();
		this.timeLabel = new DevExpress.XtraEditors.LabelControl();
		this.numberEdit = new DevExpress.XtraEditors.TextEdit();
		this.dateEdit = new DevExpress.XtraEditors.DateEdit();
		this.linesGrid = new DevExpress.XtraGrid.GridControl();
		this.linesView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.lineColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.numberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.itemCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.itemLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		this.descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.qtyInColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.qtyInEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.qtyOutColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.qtyOutEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.costColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.costEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.balanceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		((System.ComponentModel.ISupportInitialize)(this.branchEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
		this.buttonPanel.SuspendLayout();
		this.closePanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.spareGridView1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spareGridView2)).BeginInit();
		this.bottomPanel.SuspendLayout();
		this.totalsPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.totalOutEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.totalInEdit.Properties)).BeginInit();
		this.headerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.showAllLinesCheck.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.notesEdit.Properties)).BeginInit();
		this.infoPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.entityEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.linesGrid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.linesView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.itemLookup)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.qtyInEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.qtyOutEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.costEditor)).BeginInit();
		this.SuspendLayout();
		// 
		// deleteLineButton
		// 
		this.deleteLineButton.Location = new System.Drawing.Point(5, 4);
		this.deleteLineButton.Name = "kdh";
		this.deleteLineButton.Size = new System.Drawing.Size(81, 23);
		this.deleteLineButton.TabIndex = 0;
		this.deleteLineButton.TabStop = false;
		this.deleteLineButton.Text = "Imprimir";
		this.deleteLineButton.Click += new System.EventHandler(this.DeleteLineButton_Click);
		// 
		// branchEdit
		// 
		this.branchEdit.Enabled = false;
		this.branchEdit.Location = new System.Drawing.Point(64, 32);
		this.branchEdit.Name = "kde";
		this.branchEdit.Size = new System.Drawing.Size(63, 20);
		this.branchEdit.TabIndex = 1;
		this.branchEdit.TabStop = false;
		// 
		// timeEdit
		// 
		this.timeEdit.Enabled = false;
		this.timeEdit.Location = new System.Drawing.Point(64, 9);
		this.timeEdit.Name = "kdd";
		this.timeEdit.Size = new System.Drawing.Size(63, 20);
		this.timeEdit.TabIndex = 0;
		this.timeEdit.TabStop = false;
		// 
		// buttonPanel
		// 
		this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.buttonPanel.Controls.Add(this.newButton);
		this.buttonPanel.Controls.Add(this.pickerButton);
		this.buttonPanel.Controls.Add(this.deleteButton);
		this.buttonPanel.Controls.Add(this.closePanel);
		this.buttonPanel.Controls.Add(this.saveButton);
		this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.buttonPanel.Location = new System.Drawing.Point(0, 40);
		this.buttonPanel.Name = "kcw";
		this.buttonPanel.Size = new System.Drawing.Size(775, 36);
		this.buttonPanel.TabIndex = 2;
		// 
		// newButton
		// 
		this.newButton.Image = ImageResources.GetImage004();
		this.newButton.Location = new System.Drawing.Point(7, 6);
		this.newButton.Name = "kdg";
		this.newButton.Size = new System.Drawing.Size(84, 24);
		this.newButton.TabIndex = 0;
		this.newButton.Text = "Eli&minar";
		this.newButton.Click += new System.EventHandler(this.NewButton_Click);
		this.newButton.Enter += new System.EventHandler(this.NewButton_Enter);
		// 
		// pickerButton
		// 
		this.pickerButton.Image = ImageResources.GetImage120();
		this.pickerButton.Location = new System.Drawing.Point(277, 6);
		this.pickerButton.Name = "kdf";
		this.pickerButton.Size = new System.Drawing.Size(84, 24);
		this.pickerButton.TabIndex = 3;
		this.pickerButton.Text = "&Nuevo";
		this.pickerButton.Click += new System.EventHandler(this.PickerButton_Click);
		this.pickerButton.Enter += new System.EventHandler(this.PickerButton_Enter);
		// 
		// deleteButton
		// 
		this.deleteButton.Image = ImageResources.GetImage008();
		this.deleteButton.Location = new System.Drawing.Point(187, 6);
		this.deleteButton.Name = "kcy";
		this.deleteButton.Size = new System.Drawing.Size(84, 24);
		this.deleteButton.TabIndex = 2;
		this.deleteButton.Text = "&Guardar";
		this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
		this.deleteButton.Enter += new System.EventHandler(this.DeleteButton_Enter);
		// 
		// closePanel
		// 
		this.closePanel.Controls.Add(this.closeButton);
		this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.closePanel.Location = new System.Drawing.Point(673, 0);
		this.closePanel.Name = "kcx";
		this.closePanel.Size = new System.Drawing.Size(102, 36);
		this.closePanel.TabIndex = 4;
		// 
		// closeButton
		// 
		this.closeButton.Image = ( ( System.Drawing.Image ) ( resources.GetObject( "kcz.Image" ) ) );
		this.closeButton.Location = new System.Drawing.Point(11, 6);
		this.closeButton.Name = "kcz";
		this.closeButton.Size = new System.Drawing.Size(84, 24);
		this.closeButton.TabIndex = 0;
		this.closeButton.Text = "&Cerrar";
		this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
		this.closeButton.Enter += new System.EventHandler(this.CloseButton_Enter);
		// 
		// saveButton
		// 
		this.saveButton.Image = ImageResources.GetImage137();
		this.saveButton.Location = new System.Drawing.Point(97, 6);
		this.saveButton.Name = "kda";
		this.saveButton.Size = new System.Drawing.Size(84, 24);
		this.saveButton.TabIndex = 1;
		this.saveButton.Text = "&Regresar";
		this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
		this.saveButton.Enter += new System.EventHandler(this.SaveButton_Enter);
		// 
		// spareGridView1
		// 
		this.spareGridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		this.spareGridView1.Name = "kdb";
		this.spareGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.spareGridView1.OptionsView.ShowGroupPanel = false;
		// 
		// spareGridView2
		// 
		this.spareGridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		this.spareGridView2.Name = "kdc";
		this.spareGridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.spareGridView2.OptionsView.ShowGroupPanel = false;
		// 
		// clockTimer
		// 
		this.clockTimer.Enabled = true;
		this.clockTimer.Interval = 1000;
		this.clockTimer.Tick += new System.EventHandler(this.ClockTimer_Tick);
		// 
		// bottomPanel
		// 
		this.bottomPanel.Controls.Add(this.totalsPanel);
		this.bottomPanel.Controls.Add(this.buttonPanel);
		this.bottomPanel.Controls.Add(this.deleteLineButton);
		this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.bottomPanel.Location = new System.Drawing.Point(0, 343);
		this.bottomPanel.Name = "kdj";
		this.bottomPanel.Size = new System.Drawing.Size(775, 76);
		this.bottomPanel.TabIndex = 2;
		// 
		// totalsPanel
		// 
		this.totalsPanel.Controls.Add(this.totalOutEdit);
		this.totalsPanel.Controls.Add(this.totalInEdit);
		this.totalsPanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.totalsPanel.Location = new System.Drawing.Point(393, 0);
		this.totalsPanel.Name = "kdk";
		this.totalsPanel.Size = new System.Drawing.Size(382, 40);
		this.totalsPanel.TabIndex = 1;
		// 
		// totalOutEdit
		// 
		this.totalOutEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
		this.totalOutEdit.Location = new System.Drawing.Point(237, 7);
		this.totalOutEdit.Name = "kdx";
		this.totalOutEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.totalOutEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.totalOutEdit.Properties.DisplayFormat.FormatString = "b5";
		this.totalOutEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.totalOutEdit.Properties.Mask.EditMask = "b5";
		this.totalOutEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.totalOutEdit.Properties.ReadOnly = true;
		this.totalOutEdit.Size = new System.Drawing.Size(138, 20);
		this.totalOutEdit.TabIndex = 1;
		// 
		// totalInEdit
		// 
		this.totalInEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
		this.totalInEdit.Location = new System.Drawing.Point(93, 7);
		this.totalInEdit.Name = "kdy";
		this.totalInEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.totalInEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.totalInEdit.Properties.DisplayFormat.FormatString = "b5";
		this.totalInEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.totalInEdit.Properties.Mask.EditMask = "b5";
		this.totalInEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.totalInEdit.Properties.ReadOnly = true;
		this.totalInEdit.Size = new System.Drawing.Size(138, 20);
		this.totalInEdit.TabIndex = 0;
		// 
		// headerPanel
		// 
		this.headerPanel.Controls.Add(this.showAllLinesCheck);
		this.headerPanel.Controls.Add(this.typeCombo);
		this.headerPanel.Controls.Add(this.typeLabel);
		this.headerPanel.Controls.Add(this.notesEdit);
		this.headerPanel.Controls.Add(this.notesLabel);
		this.headerPanel.Controls.Add(this.dateLabel);
		this.headerPanel.Controls.Add(this.numberLabel);
		this.headerPanel.Controls.Add(this.infoPanel);
		this.headerPanel.Controls.Add(this.numberEdit);
		this.headerPanel.Controls.Add(this.dateEdit);
		this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.headerPanel.Location = new System.Drawing.Point(0, 0);
		this.headerPanel.Name = "kdl";
		this.headerPanel.Size = new System.Drawing.Size(775, 82);
		this.headerPanel.TabIndex = 0;
		// 
		// showAllLinesCheck
		// 
		this.showAllLinesCheck.Location = new System.Drawing.Point(457, 35);
		this.showAllLinesCheck.Name = "kep";
		this.showAllLinesCheck.Properties.Caption = "Mostrar todas las líneas";
		this.showAllLinesCheck.Size = new System.Drawing.Size(167, 19);
		this.showAllLinesCheck.TabIndex = 4;
		this.showAllLinesCheck.CheckedChanged += new System.EventHandler(this.ShowAllLinesCheck_CheckedChanged);
		// 
		// typeCombo
		// 
		this.typeCombo.Location = new System.Drawing.Point(320, 33);
		this.typeCombo.Name = "kdt";
		this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.typeCombo.Size = new System.Drawing.Size(100, 20);
		this.typeCombo.TabIndex = 3;
		this.typeCombo.EditValueChanged += new System.EventHandler(this.TypeCombo_EditValueChanged);
		this.typeCombo.Enter += new System.EventHandler(this.TypeCombo_Enter);
		// 
		// typeLabel
		// 
		this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.typeLabel.Location = new System.Drawing.Point(238, 36);
		this.typeLabel.Name = "kdu";
		this.typeLabel.Size = new System.Drawing.Size(76, 13);
		this.typeLabel.TabIndex = 68;
		this.typeLabel.Text = "Tipo de Docum.:";
		// 
		// notesEdit
		// 
		this.notesEdit.Location = new System.Drawing.Point(320, 9);
		this.notesEdit.Name = "kdv";
		this.notesEdit.Properties.MaxLength = 255;
		this.notesEdit.Properties.ValidateOnEnterKey = true;
		this.notesEdit.Size = new System.Drawing.Size(314, 20);
		this.notesEdit.TabIndex = 2;
		this.notesEdit.EditValueChanged += new System.EventHandler(this.NotesEdit_EditValueChanged);
		this.notesEdit.Enter += new System.EventHandler(this.NotesEdit_Enter);
		// 
		// notesLabel
		// 
		this.notesLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.notesLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.notesLabel.Location = new System.Drawing.Point(238, 12);
		this.notesLabel.Name = "kdw";
		this.notesLabel.Size = new System.Drawing.Size(76, 13);
		this.notesLabel.TabIndex = 66;
		this.notesLabel.Text = "Observaciones:";
		// 
		// dateLabel
		// 
		this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.dateLabel.Location = new System.Drawing.Point(12, 36);
		this.dateLabel.Name = "kdp";
		this.dateLabel.Size = new System.Drawing.Size(76, 13);
		this.dateLabel.TabIndex = 56;
		this.dateLabel.Text = "Fecha Documento:";
		// 
		// numberLabel
		// 
		this.numberLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.numberLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.numberLabel.Location = new System.Drawing.Point(12, 12);
		this.numberLabel.Name = "kdq";
		this.numberLabel.Size = new System.Drawing.Size(76, 13);
		this.numberLabel.TabIndex = 55;
		this.numberLabel.Text = "Número Doc.:";
		// 
		// infoPanel
		// 
		this.infoPanel.Controls.Add(this.entityLabel);
		this.infoPanel.Controls.Add(this.entityEdit);
		this.infoPanel.Controls.Add(this.branchLabel);
		this.infoPanel.Controls.Add(this.timeLabel);
		this.infoPanel.Controls.Add(this.timeEdit);
		this.infoPanel.Controls.Add(this.branchEdit);
		this.infoPanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.infoPanel.Location = new System.Drawing.Point(640, 0);
		this.infoPanel.Name = "kdm";
		this.infoPanel.Size = new System.Drawing.Size(135, 82);
		this.infoPanel.TabIndex = 5;
		// 
		// entityLabel
		// 
		this.entityLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.entityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.entityLabel.Location = new System.Drawing.Point(7, 58);
		this.entityLabel.Name = "ker";
		this.entityLabel.Size = new System.Drawing.Size(51, 13);
		this.entityLabel.TabIndex = 70;
		this.entityLabel.Text = "Entidad:";
		// 
		// entityEdit
		// 
		this.entityEdit.Enabled = false;
		this.entityEdit.Location = new System.Drawing.Point(64, 55);
		this.entityEdit.Name = "keq";
		this.entityEdit.Size = new System.Drawing.Size(63, 20);
		this.entityEdit.TabIndex = 69;
		this.entityEdit.TabStop = false;
		// 
		// branchLabel
		// 
		this.branchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.branchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.branchLabel.Location = new System.Drawing.Point(9, 35);
		this.branchLabel.Name = "kdn";
		this.branchLabel.Size = new System.Drawing.Size(49, 13);
		this.branchLabel.TabIndex = 61;
		this.branchLabel.Text = "Saldo (%):";
		// 
		// timeLabel
		// 
		this.timeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.timeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.timeLabel.Location = new System.Drawing.Point(9, 12);
		this.timeLabel.Name = "kdo";
		this.timeLabel.Size = new System.Drawing.Size(49, 13);
		this.timeLabel.TabIndex = 60;
		this.timeLabel.Text = "Avance %:";
		// 
		// numberEdit
		// 
		this.numberEdit.Location = new System.Drawing.Point(92, 9);
		this.numberEdit.Name = "kdr";
		this.numberEdit.Properties.MaxLength = 46;
		this.numberEdit.Properties.ValidateOnEnterKey = true;
		this.numberEdit.Size = new System.Drawing.Size(129, 20);
		this.numberEdit.TabIndex = 0;
		this.numberEdit.EditValueChanged += new System.EventHandler(this.NumberEdit_EditValueChanged);
		this.numberEdit.Enter += new System.EventHandler(this.NumberEdit_Enter);
		// 
		// dateEdit
		// 
		this.dateEdit.EditValue = null;
		this.dateEdit.Location = new System.Drawing.Point(92, 33);
		this.dateEdit.Name = "kds";
		this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.dateEdit.Properties.ValidateOnEnterKey = true;
		this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
		this.dateEdit.Size = new System.Drawing.Size(129, 20);
		this.dateEdit.TabIndex = 1;
		this.dateEdit.EditValueChanged += new System.EventHandler(this.DateEdit_EditValueChanged);
		this.dateEdit.Enter += new System.EventHandler(this.DateEdit_Enter);
		// 
		// linesGrid
		// 
		this.linesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.linesGrid.Location = new System.Drawing.Point(0, 82);
		this.linesGrid.MainView = this.linesView;
		this.linesGrid.Name = "kdz";
		this.linesGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.itemLookup,
        this.qtyInEditor,
        this.qtyOutEditor,
        this.costEditor});
		this.linesGrid.Size = new System.Drawing.Size(775, 261);
		this.linesGrid.TabIndex = 1;
		this.linesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.linesView});
		this.linesGrid.Leave += new System.EventHandler(this.LinesGrid_Leave);
		this.linesGrid.Enter += new System.EventHandler(this.LinesGrid_Enter);
		this.linesGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LinesGrid_KeyDown);
		// 
		// linesView
		// 
		this.linesView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.lineColumn,
        this.statusColumn,
        this.numberColumn,
        this.itemCodeColumn,
        this.descriptionColumn,
        this.qtyInColumn,
        this.qtyOutColumn,
        this.unitColumn,
        this.costColumn,
        this.balanceColumn});
		this.linesView.GridControl = this.linesGrid;
		this.linesView.Name = "kea";
		this.linesView.OptionsNavigation.AutoMoveRowFocus = false;
		this.linesView.OptionsNavigation.UseTabKey = false;
		this.linesView.OptionsSelection.MultiSelect = true;
		this.linesView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
		this.linesView.OptionsView.ShowGroupPanel = false;
		this.linesView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.LinesView_FocusedColumnChanged);
		this.linesView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.LinesView_CellValueChanged);
		this.linesView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.LinesView_InitNewRow);
		this.linesView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LinesView_KeyDown);
		this.linesView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.LinesView_CellValueChanging);
		this.linesView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.LinesView_RowUpdated);
		this.linesView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.LinesView_PopupMenuShowing);
		this.linesView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.LinesView_InvalidRowException);
		this.linesView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.LinesView_ValidateRow);
		// 
		// lineColumn
		// 
		this.lineColumn.Caption = "#";
		this.lineColumn.FieldName = "line";
		this.lineColumn.Name = "keb";
		this.lineColumn.Width = 32;
		// 
		// statusColumn
		// 
		this.statusColumn.Caption = "status";
		this.statusColumn.FieldName = "status";
		this.statusColumn.Name = "kec";
		this.statusColumn.Width = 30;
		// 
		// numberColumn
		// 
		this.numberColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.numberColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.numberColumn.Caption = "No.";
		this.numberColumn.FieldName = "number";
		this.numberColumn.Name = "ked";
		this.numberColumn.OptionsColumn.AllowEdit = false;
		this.numberColumn.OptionsColumn.AllowFocus = false;
		this.numberColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.numberColumn.OptionsColumn.ReadOnly = true;
		this.numberColumn.OptionsFilter.AllowAutoFilter = false;
		this.numberColumn.OptionsFilter.AllowFilter = false;
		this.numberColumn.Visible = true;
		this.numberColumn.VisibleIndex = 0;
		this.numberColumn.Width = 42;
		// 
		// itemCodeColumn
		// 
		this.itemCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.itemCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.itemCodeColumn.Caption = "Código";
		this.itemCodeColumn.ColumnEdit = this.itemLookup;
		this.itemCodeColumn.FieldName = "item_code";
		this.itemCodeColumn.Name = "kee";
		this.itemCodeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.itemCodeColumn.OptionsFilter.AllowAutoFilter = false;
		this.itemCodeColumn.OptionsFilter.AllowFilter = false;
		this.itemCodeColumn.Visible = true;
		this.itemCodeColumn.VisibleIndex = 1;
		this.itemCodeColumn.Width = 88;
		// 
		// itemLookup
		// 
		this.itemLookup.AutoHeight = false;
		this.itemLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.itemLookup.Name = "kef";
		this.itemLookup.NullText = "";
		// 
		// descriptionColumn
		// 
		this.descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.descriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.descriptionColumn.Caption = "Cantidad_OLD";
		this.descriptionColumn.FieldName = "item_description";
		this.descriptionColumn.Name = "keg";
		this.descriptionColumn.OptionsColumn.AllowEdit = false;
		this.descriptionColumn.OptionsColumn.AllowFocus = false;
		this.descriptionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.descriptionColumn.OptionsColumn.ReadOnly = true;
		this.descriptionColumn.OptionsFilter.AllowAutoFilter = false;
		this.descriptionColumn.OptionsFilter.AllowFilter = false;
		this.descriptionColumn.Visible = true;
		this.descriptionColumn.VisibleIndex = 2;
		this.descriptionColumn.Width = 198;
		// 
		// qtyInColumn
		// 
		this.qtyInColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.qtyInColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.qtyInColumn.Caption = "Entrada";
		this.qtyInColumn.ColumnEdit = this.qtyInEditor;
		this.qtyInColumn.FieldName = "qty_in";
		this.qtyInColumn.Name = "keh";
		this.qtyInColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.qtyInColumn.OptionsFilter.AllowAutoFilter = false;
		this.qtyInColumn.OptionsFilter.AllowFilter = false;
		this.qtyInColumn.Visible = true;
		this.qtyInColumn.VisibleIndex = 3;
		this.qtyInColumn.Width = 105;
		// 
		// qtyInEditor
		// 
		this.qtyInEditor.AutoHeight = false;
		this.qtyInEditor.Name = "kei";
		// 
		// qtyOutColumn
		// 
		this.qtyOutColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.qtyOutColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.qtyOutColumn.Caption = "Salida";
		this.qtyOutColumn.ColumnEdit = this.qtyOutEditor;
		this.qtyOutColumn.FieldName = "qty_out";
		this.qtyOutColumn.Name = "kej";
		this.qtyOutColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.qtyOutColumn.OptionsFilter.AllowAutoFilter = false;
		this.qtyOutColumn.OptionsFilter.AllowFilter = false;
		this.qtyOutColumn.Visible = true;
		this.qtyOutColumn.VisibleIndex = 4;
		this.qtyOutColumn.Width = 98;
		// 
		// qtyOutEditor
		// 
		this.qtyOutEditor.AutoHeight = false;
		this.qtyOutEditor.Name = "kek";
		// 
		// unitColumn
		// 
		this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.unitColumn.Caption = "Unidad";
		this.unitColumn.FieldName = "unit";
		this.unitColumn.Name = "kem";
		this.unitColumn.OptionsColumn.AllowEdit = false;
		this.unitColumn.OptionsColumn.AllowFocus = false;
		this.unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.unitColumn.OptionsFilter.AllowAutoFilter = false;
		this.unitColumn.OptionsFilter.AllowFilter = false;
		this.unitColumn.Visible = true;
		this.unitColumn.VisibleIndex = 5;
		this.unitColumn.Width = 69;
		// 
		// costColumn
		// 
		this.costColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.costColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.costColumn.Caption = "Costo";
		this.costColumn.ColumnEdit = this.costEditor;
		this.costColumn.FieldName = "avg_cost";
		this.costColumn.Name = "kel";
		this.costColumn.OptionsFilter.AllowAutoFilter = false;
		this.costColumn.OptionsFilter.AllowFilter = false;
		this.costColumn.Visible = true;
		this.costColumn.VisibleIndex = 6;
		// 
		// costEditor
		// 
		this.costEditor.AutoHeight = false;
		this.costEditor.Name = "ken";
		// 
		// balanceColumn
		// 
		this.balanceColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.balanceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.balanceColumn.Caption = "Balance";
		this.balanceColumn.FieldName = "balance";
		this.balanceColumn.Name = "keo";
		this.balanceColumn.OptionsColumn.AllowEdit = false;
		this.balanceColumn.OptionsColumn.AllowFocus = false;
		this.balanceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.balanceColumn.OptionsFilter.AllowAutoFilter = false;
		this.balanceColumn.OptionsFilter.AllowFilter = false;
		this.balanceColumn.Visible = true;
		this.balanceColumn.VisibleIndex = 7;
		this.balanceColumn.Width = 79;
		// 
		// DocumentEditForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(775, 419);
		this.Controls.Add(this.linesGrid);
		this.Controls.Add(this.headerPanel);
		this.Controls.Add(this.bottomPanel);
		this.KeyPreview = true;
		this.Name = "ij";
		this.Text = "Documento de Inventario";
		this.Load += new System.EventHandler(this.DocumentEditForm_Load);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentEditForm_FormClosing);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DocumentEditForm_KeyDown);
		((System.ComponentModel.ISupportInitialize)(this.branchEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
		this.buttonPanel.ResumeLayout(false);
		this.closePanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.spareGridView1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spareGridView2)).EndInit();
		this.bottomPanel.ResumeLayout(false);
		this.totalsPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.totalOutEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.totalInEdit.Properties)).EndInit();
		this.headerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.showAllLinesCheck.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.notesEdit.Properties)).EndInit();
		this.infoPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.entityEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.linesGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.linesView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.itemLookup)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.qtyInEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.qtyOutEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.costEditor)).EndInit();
		this.ResumeLayout(false);

	}
}
