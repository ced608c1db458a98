using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

/*
 * The form's designer part, absent from the first commit, rebuilt from what the other pieces use:
 * every control they name, the item grid with one column per column of the items table (in the
 * table's order), and the handlers wired to the controls they work on.
 */
public sealed partial class RecordEditForm
{
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        toolbarPanel = new PanelControl(); mainPanel = new Panel(); leftPanel = new Panel(); rightPanel = new Panel();
        detailPanel = new Panel(); extraPanel = new Panel(); footerPanel = new Panel();
        itemGrid = new DevExpress.XtraGrid.GridControl();
        gridView = new GridView(); detailGridView = new GridView(); summaryGridView = new GridView();
        dateEditor = new DateEdit(); endDateEditor = new DateEdit();
        codeEditor = new TextEdit(); referenceEdit = new TextEdit(); referenceEditor = new TextEdit(); remarksEditor = new TextEdit();
        lengthEditor = new TextEdit(); heightEditor = new TextEdit(); widthEditor = new TextEdit(); weightEditor = new TextEdit();
        amountEdit = new TextEdit(); ownerEditor = new TextEdit(); upperLimitEditor = new TextEdit(); tagEditor = new TextEdit();
        totalQuantityEdit = new TextEdit(); totalWeightEdit = new TextEdit(); balanceEdit = new TextEdit(); lowerLimitEditor = new TextEdit();
        statusEditor = new ComboBoxEdit(); typeEditor = new ComboBoxEdit(); groupEditor = new ComboBoxEdit();
        categoryLookUp = new LookUpEdit(); subcategoryLookUp = new LookUpEdit();
        descriptionEditor = new MemoEdit(); descriptionEdit = new MemoEdit(); imageEdit = new PictureEdit();
        refreshTimer = new Timer(components);
        percentEditor = new RepositoryItemTextEdit(); amountEditor = new RepositoryItemTextEdit(); quantityEditor = new RepositoryItemTextEdit();
        ratioEditor = new RepositoryItemTextEdit(); commentEditor = new RepositoryItemTextEdit(); lookupItemCombo = new RepositoryItemComboBox();

        SimpleButton[] buttons = {
            primaryButton = new SimpleButton(), secondaryButton = new SimpleButton(), reviewButton = new SimpleButton(),
            submitButton = new SimpleButton(), deleteButton = new SimpleButton(), cancelRowButton = new SimpleButton(),
            addRowButton = new SimpleButton(), editRowButton = new SimpleButton(), copyRowButton = new SimpleButton(),
            moveUpButton = new SimpleButton(), moveDownButton = new SimpleButton(), exportButton = new SimpleButton(),
            chooseButton = new SimpleButton(), pickCustomerButton = new SimpleButton(), closeButton = new SimpleButton() };
        int x = 4;
        foreach (SimpleButton button in buttons)
        {
            button.SetBounds(x, 4, 72, 26);
            toolbarPanel.Controls.Add(button);
            x += 76;
        }
        toolbarPanel.Dock = DockStyle.Top;
        toolbarPanel.Height = 34;

        // Labels and editors in two columns on the left, totals on the right, the grid below.
        LabelControl[] labels = {
            numberLabel = new LabelControl(), dateLabel = new LabelControl(), referenceLabel = new LabelControl(),
            dueDateLabel = new LabelControl(), currencyLabel = new LabelControl(), paymentLabel = new LabelControl(),
            statusLabel = new LabelControl(), notesLabel = new LabelControl(), remarkLabel = new LabelControl() };
        Control[] editors = { codeEditor, dateEditor, referenceEditor, endDateEditor, groupEditor, subcategoryLookUp, statusEditor, descriptionEditor, referenceEdit };
        Control[] extras = { categoryLookUp, ownerEditor, typeEditor, amountEdit, descriptionEdit, imageEdit };
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i].SetBounds(4, 6 + i * 24, 90, 20);
            editors[i].SetBounds(96, 4 + i * 24, 180, 20);
            leftPanel.Controls.Add(labels[i]);
            leftPanel.Controls.Add(editors[i]);
        }
        for (int i = 0; i < extras.Length; i++)
        {
            extras[i].SetBounds(284, 4 + i * 24, 180, 20);
            leftPanel.Controls.Add(extras[i]);
        }
        leftPanel.Dock = DockStyle.Fill;

        LabelControl[] totalLabels = {
            subtotalLabel = new LabelControl(), discountLabel = new LabelControl(), percentLabel = new LabelControl(),
            taxLabel = new LabelControl(), surchargeLabel = new LabelControl(), deductionLabel = new LabelControl(),
            basisLabel = new LabelControl(), extraChargeLabel = new LabelControl(), grossTotalLabel = new LabelControl(),
            totalLabel = new LabelControl(), paidLabel = new LabelControl(), balanceLabel = new LabelControl(),
            totalQuantityLabel = new LabelControl(), totalWeightLabel = new LabelControl() };
        Control[] totals = { weightEditor, lengthEditor, widthEditor, remarksEditor, heightEditor, upperLimitEditor, tagEditor,
            lowerLimitEditor, totalQuantityEdit, totalWeightEdit, balanceEdit };
        for (int i = 0; i < totalLabels.Length; i++)
        {
            totalLabels[i].SetBounds(4, 6 + i * 22, 90, 20);
            rightPanel.Controls.Add(totalLabels[i]);
            if (i < totals.Length)
            {
                totals[i].SetBounds(96, 4 + i * 22, 120, 20);
                rightPanel.Controls.Add(totals[i]);
            }
        }
        rightPanel.Dock = DockStyle.Right;
        rightPanel.Width = 230;
        extraPanel.Dock = DockStyle.Bottom;
        extraPanel.Height = 4;
        rightPanel.Controls.Add(extraPanel);
        detailPanel.Dock = DockStyle.Top;
        detailPanel.Height = 230;
        detailPanel.Controls.Add(leftPanel);
        detailPanel.Controls.Add(rightPanel);

        GridColumn[] columns = {
            sequenceColumn = new GridColumn(), statusColumn = new GridColumn(), reasonColumn = new GridColumn(),
            categoryColumn = new GridColumn(), customerColumn = new GridColumn(), valueColumn = new GridColumn(),
            nameColumn = new GridColumn(), remarkColumn = new GridColumn(), commentColumn = new GridColumn(),
            markupColumn = new GridColumn(), unitColumn = new GridColumn(), codeColumn = new GridColumn(),
            priceColumn = new GridColumn(), discountColumn = new GridColumn(), totalColumn = new GridColumn(),
            taxColumn = new GridColumn(), surchargeColumn = new GridColumn() };
        int[] fields = { -374597164, -374597339, -374521051, -374572288, -374597320, -374550112, -374602098, -374550727,
            -374802452, -374797038, -374601142, -374550140, -374550213, -374521268, -374600381, -374436580, -374802553 };
        for (int i = 0; i < columns.Length; i++)
        {
            columns[i].FieldName = StringLookup.alk(fields[i]);
            columns[i].Caption = columns[i].FieldName;
            columns[i].VisibleIndex = i;
        }
        sequenceColumn.OptionsColumn.AllowEdit = statusColumn.OptionsColumn.AllowEdit = totalColumn.OptionsColumn.AllowEdit = false;
        unitColumn.ColumnEdit = quantityEditor;
        priceColumn.ColumnEdit = amountEditor;
        discountColumn.ColumnEdit = percentEditor;
        markupColumn.ColumnEdit = ratioEditor;
        commentColumn.ColumnEdit = commentEditor;
        gridView.Columns.AddRange(columns);
        gridView.OptionsView.ShowGroupPanel = false;
        gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        itemGrid.MainView = gridView;
        itemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView, detailGridView, summaryGridView });
        itemGrid.RepositoryItems.AddRange(new RepositoryItem[] { percentEditor, amountEditor, quantityEditor, ratioEditor, commentEditor, lookupItemCombo });
        itemGrid.Dock = DockStyle.Fill;

        mainPanel.Dock = DockStyle.Fill;
        mainPanel.Controls.Add(itemGrid);
        mainPanel.Controls.Add(detailPanel);
        footerPanel.Dock = DockStyle.Bottom;
        footerPanel.Height = 4;

        // Handlers of the other pieces, each on the control whose values it works on.
        Load += OnFormLoad;
        FormClosing += ConfirmClose;
        KeyDown += HandleKeyDown;
        primaryButton.Click += HandleSaveClick;
        reviewButton.Click += HandleRefreshClick;
        cancelRowButton.Click += HandleCancelClick;
        deleteButton.Click += HandleDeleteClick;
        closeButton.Click += HandleCloseClick;
        addRowButton.Click += OpenItemDetail;
        editRowButton.Click += EditLine;
        exportButton.Click += OpenNotesDialog;
        chooseButton.Click += PickLookupItem;
        pickCustomerButton.Click += PickCustomer;
        secondaryButton.Click += EditDetails;
        submitButton.Click += EditOptions;
        gridView.SelectionChanged += HandleSelectionChanged;
        gridView.CellValueChanged += HandleCellValueChanged;
        gridView.ValidatingEditor += ValidateGridValue;
        gridView.InitNewRow += HandleInitNewRow;
        gridView.ValidateRow += ValidateRow;
        gridView.InvalidRowException += SuppressInvalidRow;
        gridView.RowUpdated += ShowDetailsOnRow;
        gridView.FocusedRowChanged += OnFocusedRowChanged;
        gridView.CustomRowCellEdit += OnCustomRowCellEdit;
        gridView.PopupMenuShowing += BlockPopupMenu;
        gridView.KeyDown += HandleGridKeys;
        detailGridView.CellValueChanged += HandleRateChanged;
        lengthEditor.EditValueChanged += RecalculateAmount;
        widthEditor.EditValueChanged += UpdatePercentFromAmount;
        weightEditor.EditValueChanged += OnPercentChanged;
        remarksEditor.EditValueChanged += NormalizeRate;
        tagEditor.EditValueChanged += NormalizeDiscount;
        lowerLimitEditor.EditValueChanged += NormalizeTax;
        amountEdit.EditValueChanged += EnsureQuantityPositive;
        statusEditor.EditValueChanged += ApplyLookupValue;
        categoryLookUp.EditValueChanged += OnLookupChanged;
        categoryLookUp.Leave += OnLookupLeave;
        subcategoryLookUp.EditValueChanged += OnCustomerChanged;
        dateEditor.EditValueChanged += OnDateChanged;
        dateEditor.KeyDown += FocusNextField;
        typeEditor.EditValueChanged += OnTypeChanged;
        groupEditor.EditValueChanged += OnFilterChanged;
        descriptionEditor.EditValueChanged += RefreshSummary;
        descriptionEdit.Resize += ResizeNotesBox;
        referenceEdit.DoubleClick += EditReference;
        upperLimitEditor.EditValueChanged += RecalculateAll;
        heightEditor.Spin += BlockSpinEdit;
        quantityEditor.Spin += BlockSpinUp;
        amountEditor.Spin += BlockSpinDown;
        refreshTimer.Interval = 1000;
        refreshTimer.Tick += SetCurrentTime;

        ClientSize = new Size(960, 600);
        Controls.Add(mainPanel);
        Controls.Add(footerPanel);
        Controls.Add(toolbarPanel);
        KeyPreview = true;
        Name = "RecordEditForm";
        StartPosition = FormStartPosition.CenterScreen;
    }
}
