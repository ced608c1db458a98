/*
 * Partial form class that handles the form's buttons and detail-grid events for a document made of
 * detail lines. The private helpers run a three-call query on documentStore for a key, walk the
 * rows it returns, and add status flags and delete batches to a RecordWriter passed by ref, so the
 * caller owns the writer. LoadWorkRows goes the other way: it appends priced rows to detailTable
 * from ledgerService.FetchTable. The event handlers check permissionChecker.jzt first, read the
 * selected grid row inside a try that swallows every exception, and treat an empty key as "nothing
 * selected". They share editState, detailTable, lookupTable, currentStatus and the changeHandled
 * flag.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


public sealed partial class AllocationForm : DevExpress.XtraEditors.XtraForm
{
    #region Private procedures

    //=====================================================================
    //
    //=====================================================================
    private void AppendLinesToReport(string pKey, ref RecordWriter pWriter)
    {
        // Queries documentStore in a fixed order: one uf call with a single argument, one binding
        // pKey, then the call that fills datatable and returns a code. A code above zero ends the
        // method with nothing added to pWriter.
        string lineId = string.Empty;
        documentStore.uf(StringLookup.alk(-374781780));
        documentStore.uf(StringLookup.alk(-374598005), pKey);
        DataTable datatable = null;
        int result = documentStore.uf(StringLookup.alk(-374597992), ref datatable);
        if (result > 0)
        {
            return;
        }
        foreach (DataRow datarow in datatable.Rows)
        {
            lineId = ValueConverter.wmh(datarow[StringLookup.alk(-374597164)]);
            string remark = ValueConverter.wmh(datarow[StringLookup.alk(-374819980)]);

            // The fourth argument is the product of two numeric fields read through wmi. For
            // example, 3 and 2.5 give 7.5. The value read as remark goes in as the fifth argument.
            ledgerService.QueueStatusFlag(ValueConverter.wmh(datarow[StringLookup.alk(-374521626)]), currentStatus, ValueConverter.wmh(datarow[StringLookup.alk(-374550140)]), ValueConverter.wmi(datarow[StringLookup.alk(-374601142)]) * ValueConverter.wmi(datarow[StringLookup.alk(-374817084)]), remark, ref pWriter);

            // Each row also adds one Delete batch for its line id. The second dly call passes the
            // line-id column name, another looked-up string, the id and an empty string, and dlz
            // closes the batch before the next row.
            pWriter.dly(RecordWriter.BatchKind.Delete, StringLookup.alk(-374817776));
            pWriter.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), lineId, string.Empty);
            pWriter.dlz();
        }
    }

    //=====================================================================
    //
    //=====================================================================
    private void AppendLinesToReportByKind(string pKey, string pKind, ref RecordWriter pWriter)
    {
        // Runs the same query sequence with an extra parameter bound to pKind. Unlike
        // AppendLinesToReport, it queues no status flag and only adds the delete batches.
        string lineId = string.Empty;
        documentStore.uf(StringLookup.alk(-374781921));
        documentStore.uf(StringLookup.alk(-374598005), pKey);
        documentStore.uf(StringLookup.alk(-374781996), pKind);
        DataTable datatable = null;
        int result = documentStore.uf(StringLookup.alk(-374597992), ref datatable);
        if (result > 0)
        {
            return;
        }
        foreach (DataRow datarow in datatable.Rows)
        {
            lineId = ValueConverter.wmh(datarow[StringLookup.alk(-374597164)]);
            ValueConverter.wmh(datarow[StringLookup.alk(-374819980)]);

            pWriter.dly(RecordWriter.BatchKind.Delete, StringLookup.alk(-374817776));
            pWriter.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), lineId, string.Empty);
            pWriter.dlz();
        }
    }

    //=====================================================================
    //
    //=====================================================================
    private void LoadWorkRows(string pKey, string pKind)
    {
        // lineIndex starts at 1 and rises once per source row. Ids built in one call therefore
        // differ even when DateTime.Now.Ticks reads the same value for several rows.
        DataRow drEachRow;
        int lineIndex = 1;
        double quantity;
        string unit;
        double unitPrice;

        DataTable datatable = ledgerService.FetchTable(pKey);
        foreach (DataRow datarow in datatable.Rows)
        {
            string itemCode = ValueConverter.wmh(datarow[StringLookup.alk(-374521626)]);
            unit = ValueConverter.wmh(datarow[StringLookup.alk(-374550140)]);
            string category = Convert.ToString(categoryLookUp.EditValue);
            quantity = ValueConverter.wmi(datarow[StringLookup.alk(-374601142)]);
            double amount = Convert.ToDouble(amountEdit.EditValue);
            unitPrice = ledgerService.FetchRoundedAmount(itemCode, category, unit, quantity, documentTypeComboBox.Text, amount);
            // Example: quantity 4 at a unit price of 2.5 gives a line total of 10.
            double lineTotal = quantity * unitPrice;

            // The id joins the code, the account, pKey, the current ticks and lineIndex, with the
            // same looked-up separator string between each pair.
            string lineId = string.Concat(new object[]
            {
                codeEdit.Text,
                StringLookup.alk(-374586280),
                accountEdit.Text,
                StringLookup.alk(-374586280),
                pKey,
                StringLookup.alk(-374586280),
                DateTime.Now.Ticks.ToString(),
                StringLookup.alk(-374586280),
                lineIndex
            });

            // The new row stores the source value read as remark in AppendLinesToReport in the
            // column that the grid handlers later read as the status. It stores lineId in the
            // column that the delete and edit handlers read back as the line id, and it stores the
            // unit price in the cell that OnEditRowClicked edits as the adjusted amount.
            drEachRow = detailTable.NewRow();
            drEachRow[StringLookup.alk(-374550112)] = pKey;
            drEachRow[StringLookup.alk(-374521051)] = ValueConverter.wmh(datarow[StringLookup.alk(-374521051)]);
            drEachRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374597890);
            drEachRow[StringLookup.alk(-374572288)] = ValueConverter.wmh(datarow[StringLookup.alk(-374819980)]);
            drEachRow[StringLookup.alk(-374597164)] = lineId;
            drEachRow[StringLookup.alk(-374801315)] = pKind;
            drEachRow[StringLookup.alk(-374521626)] = ValueConverter.wmh(datarow[StringLookup.alk(-374521626)]);
            drEachRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(datarow[StringLookup.alk(-374602098)]);
            drEachRow[StringLookup.alk(-374601142)] = quantity;
            drEachRow[StringLookup.alk(-374550140)] = unit;
            drEachRow[StringLookup.alk(-374550213)] = unitPrice;
            drEachRow[StringLookup.alk(-374600381)] = lineTotal;
            detailTable.Rows.Add(drEachRow);
            lineIndex++;
        }
    }

    //=====================================================================
    //
    //=====================================================================
    private void AppendPostedLines(string pKey, ref RecordWriter pWriter)
    {
        // Uses the same query pattern, with an extra guard for a null table. Each row queues a
        // status flag with a single numeric field, not a product, and no delete batch is added.
        documentStore.uf(StringLookup.alk(-374782175));
        documentStore.uf(StringLookup.alk(-374598005), pKey);
        DataTable datatable = null;
        int result = documentStore.uf(StringLookup.alk(-374597992), ref datatable);
        if (result > 0)
        {
            return;
        }
        if (datatable == null)
        {
            return;
        }
        foreach (DataRow datarow in datatable.Rows)
        {
            ledgerService.QueueStatusFlag(ValueConverter.wmh(datarow[StringLookup.alk(-374550543)]), currentStatus, ValueConverter.wmh(datarow[StringLookup.alk(-374550746)]), ValueConverter.wmi(datarow[StringLookup.alk(-374597274)]), ValueConverter.wmh(datarow[StringLookup.alk(-374572288)]), ref pWriter);
        }
        datatable = null;
    }

    //=====================================================================
    //
    //=====================================================================
    private DateTime GetSelectedDateTime()
    {
        // A new document keeps the picked day but takes the current clock time. For example, a
        // picked day with a clock reading of 14:05:30 gives that day at 14:05:30. Every other mode
        // returns the control's full value unchanged.
        DateTime selected;
        if (editState == ValueConverter.EditMode.New)
        {
            selected = new DateTime(documentDateEdit.DateTime.Year, documentDateEdit.DateTime.Month, documentDateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
        }
        else
        {
            selected = documentDateEdit.DateTime;
        }
        return selected;
    }

    #endregion

    #region Event Procedures

    //=====================================================================
    //
    //=====================================================================
    private void OnRefreshClicked2(object sender, EventArgs e)
    {
        // GetValidationResult runs between tcb and tcc, the same pairing that OnConfirmClicked
        // keeps.
        ValueConverter.tcb();
        GetValidationResult();
        ValueConverter.tcc();
    }

    //=====================================================================
    //
    //=====================================================================
    private void OnSaveClicked2(object sender, EventArgs e)
    {
        // This handler starts a new record rather than saving, and it needs Create access. In Edit
        // or New mode it shows a message formatted with codeEdit's value and returns, so the
        // record in progress is not replaced.
        if (!permissionChecker.jzt(StringLookup.alk(-374769202), PermissionChecker.AccessLevel.Create, true))
        {
            return;
        }

        if (editState == ValueConverter.EditMode.Edit || editState == ValueConverter.EditMode.New)
        {
            string message = string.Format(StringLookup.alk(-374598408), codeEdit.EditValue);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        // editState is set to New after LoadNewRecord and before ApplyModeButtons, so the buttons
        // are arranged for the new mode. LoadDefaultCode then fills the code, and focus moves to
        // searchEdit.
        LoadNewRecord();
        editState = ValueConverter.EditMode.New;
        ApplyModeButtons();
        LoadDefaultCode();
        searchEdit.Focus();
    }

    //=====================================================================
    //
    //=====================================================================
    private void OnConfirmClicked(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        // On denied permission tcc is called before returning, so the tcb call keeps its matching
        // tcc.
        if (!permissionChecker.jzt(StringLookup.alk(-374769215), PermissionChecker.AccessLevel.Write, true))
        {
            ValueConverter.tcc();
            return;
        }
        // Write access is required before SaveDocument(true) runs.
        SaveDocument(true);
        ValueConverter.tcc();
    }

    //=====================================================================
    //
    //=====================================================================
    private void OnCloseClicked(object sender, EventArgs e)
    {
        Close();
    }

    //=====================================================================
    //
    //=====================================================================
    private void OnDeleteClicked(object sender, EventArgs e)
    {
        int rowSelected;
        string xLineId, xKey, xMessage, xStatus;

        // Write access is always required. In Edit mode with a currentKey that differs from a
        // looked-up value, Delete access is required as well.
        if (!permissionChecker.jzt(StringLookup.alk(-374769215), PermissionChecker.AccessLevel.Write, true))
        {
            return;
        }

        if (editState == ValueConverter.EditMode.Edit && !currentKey.Equals(StringLookup.alk(-374772263)))
        {
            if (!permissionChecker.jzt(StringLookup.alk(-374769202), PermissionChecker.AccessLevel.Delete, true))
            {
                return;
            }
        }

        rowSelected = -1;
        xKey = string.Empty;
        xLineId = string.Empty;
        xMessage = string.Empty;
        xStatus = string.Empty;
        try
        {
            // With no selection, GetSelectedRows()[0] throws, and a null cell makes ToString
            // throw; the catch leaves xKey empty and the method returns. A failure after the key
            // was read leaves xKey set but xLineId or xStatus empty.
            rowSelected = dataView.GetSelectedRows()[0];
            xKey = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374550112)).ToString();
            xLineId = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374597164)).ToString();
            xStatus = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374572288)).ToString();
        }
        catch (Exception)
        {
        }

        if (xKey.Equals(string.Empty))
        {
            return;
        }

        // After the user answers Yes, the grid row is deleted first. The saved status then picks
        // the cleanup: tca on both tables plus wme on detailTable, or tcb on lookupTable. wmd,
        // Recalculate and ShowTotalMessage run last, so totals are computed without the removed
        // row.
        xMessage = string.Format(StringLookup.alk(-374598552), xKey);
        if (MessageBox.Show(xMessage, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            dataView.DeleteRow(rowSelected);
            if (xStatus.Equals(StringLookup.alk(-374582383)))
            {
                ValueConverter.tca(lookupTable, detailTable, xLineId);
                ValueConverter.wme(detailTable, xLineId);
            }
            else
            {
                ValueConverter.tcb(lookupTable, xLineId);
            }
            ValueConverter.wmd((DataTable)dataGrid.DataSource);
            Recalculate();
            ShowTotalMessage();
        }
    }

    //=====================================================================
    //
    //=====================================================================
    private void OnEditDetailClicked(object sender, EventArgs e)
    {
        int rowSelected = -1;
        string xKey = string.Empty;
        string xMessage = string.Empty;
        string xType = string.Empty;
        string xLineId = string.Empty;
        string xUnit = string.Empty;
        double xQuantity = 0d;
        double xAmount = 0d;
        CreditDialog creditDialog;

        try
        {
            // The quantity is read with an unboxing cast to double, so the cell must hold a
            // double. Any exception is swallowed, and values read before the failure keep what
            // they got.
            rowSelected = dataView.GetSelectedRows()[0];
            xKey = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374550112)).ToString();
            xLineId = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374597164)).ToString();
            xUnit = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374550140)).ToString();
            xType = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374521051)).ToString();
            xQuantity = (double)dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374601142));
        }
        catch (Exception)
        {
        }

        if (xKey.Equals(string.Empty))
        {
            xMessage = string.Format(StringLookup.alk(-374805342));
            MessageBox.Show(xMessage, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Rows whose type equals a looked-up value are refused with a message before any dialog
        // opens.
        if (xType.Equals(StringLookup.alk(-374582079)))
        {
            xMessage = string.Format(StringLookup.alk(-374805353));
            MessageBox.Show(xMessage, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // The dialog receives the scaled value and the status text as its title. A true result
        // from wli switches the form back through ReturnToEditMode, and the dialog is disposed in
        // either case.
        xAmount = ledgerService.FetchScaledValue(xKey, xUnit, xQuantity);
        creditDialog = new CreditDialog(xKey, xLineId, null, currentNumber, xAmount, detailCaption, lookupTable);
        creditDialog.ssz(statusCombo.Text);
        creditDialog.ShowDialog();
        if (creditDialog.wli())
        {
            ReturnToEditMode();
        }
        creditDialog.Dispose();
    }

    //=====================================================================
    //
    //=====================================================================
    private void OnEditRowClicked(object sender, EventArgs e)
    {
        int rowSelected = -1;
        LineItemsForm lineItemsForm;
        string xKey = string.Empty;
        double xAdjusted;
        string xLineId = string.Empty;
        string xMessage = string.Empty;
        string xCategory, xUnit;
        double xAmount, xQuantity, xTotal;
        string xCode = codeEdit.Text;
        xCategory = string.Empty;
        xUnit = string.Empty;
        xAmount = 0d;
        xQuantity = 0d;
        xTotal = 0d;
        xAdjusted = 0d;

        try
        {
            rowSelected = dataView.GetSelectedRows()[0];
            xKey = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374550112)).ToString();
            // xAdjusted starts from the same cell that LoadWorkRows fills with unitPrice. Category
            // and amount come from the form controls, not from the row.
            xAdjusted = ValueConverter.wmi(dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374550213)));
            xLineId = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374597164)).ToString();
            xQuantity = Convert.ToDouble(dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374601142)));
            xCategory = Convert.ToString(categoryLookUp.EditValue);
            xUnit = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374550140)).ToString();
            xAmount = Convert.ToDouble(amountEdit.EditValue);
        }
        catch (Exception)
        {
        }

        if (xKey.Equals(string.Empty))
        {
            xMessage = string.Format(StringLookup.alk(-374782255));
            MessageBox.Show(xMessage, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        double unitValue = ledgerService.FetchDoubleValue(xKey, xUnit);
        // Example: a unit value of 12 and a quantity of 3 give a total of 36 for the dialog.
        xTotal = unitValue * xQuantity;
        lineItemsForm = new LineItemsForm(detailTable, lookupTable, xLineId, xKey, xCode, detailCaption, xCategory, documentTypeComboBox.Text, xAmount, xTotal);
        lineItemsForm.SetDetailTitle(statusCombo.Text);
        lineItemsForm.SetAdjustedAmount(xAdjusted);
        // Whether the adjusted amount can be edited follows dateColumn.ReadOnly.
        lineItemsForm.SetAdjustedReadOnly(dateColumn.ReadOnly);
        lineItemsForm.ShowDialog();
        xAdjusted = lineItemsForm.GetAdjustedAmount();
        lineItemsForm.Dispose();
        // The dialog's amount is written back to the cell even when the user left it unchanged.
        dataView.SetRowCellValue(rowSelected, StringLookup.alk(-374550213), xAdjusted);
    }

    //=====================================================================
    //
    //=====================================================================
    private void OnGridSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowSelected = -1;
        string xKey = string.Empty;
        string xType = string.Empty;
        string xStatus = string.Empty;
        string xUnit = string.Empty;
        try
        {
            rowSelected = dataView.GetSelectedRows()[0];
            xKey = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374550112)).ToString();
            xType = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374521051)).ToString();
            xStatus = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374572288)).ToString();
            xUnit = dataView.GetRowCellValue(rowSelected, StringLookup.alk(-374550140)).ToString();

            // The buffer is updated only when all four reads above succeed, because any exception
            // skips these calls.
            originalBuffer.jzh(xKey);
            originalBuffer.jzl(xUnit);
            originalBuffer.jzp(xStatus);
        }
        catch (Exception)
        {
        }

        // With no row selected, the column is editable only while the detail tab page is showing.
        // With a selection it is never editable, and the assignment further down repeats that.
        if (rowSelected < 0)
        {
            if (mainTabs.SelectedTabPage == detailTabPage)
            {
                editableColumn.OptionsColumn.AllowEdit = true;
            }
            else
            {
                editableColumn.OptionsColumn.AllowEdit = false;
            }
        }
        else
        {
            editableColumn.OptionsColumn.AllowEdit = false;
        }

        // A pending change causes one Recalculate on the next selection change, and the flag is
        // then cleared.
        if (changeHandled)
        {
            Recalculate();
            changeHandled = false;
        }

        // An empty key disables both buttons and skips loading the image and calling msv.
        if (xKey.Equals(string.Empty))
        {
            editButton2.Enabled = false;
            deleteButton2.Enabled = false;
            return;
        }

        // Edit is enabled only for rows of one looked-up type. Delete is enabled only for rows of
        // one status, the same value OnDeleteClicked uses to choose between tca and tcb.
        if (xType.Equals(StringLookup.alk(-374582255)))
        {
            editButton2.Enabled = true;
        }
        else
        {
            editButton2.Enabled = false;
        }

        if (xStatus.Equals(StringLookup.alk(-374582383)))
        {
            deleteButton2.Enabled = true;
        }
        else
        {
            deleteButton2.Enabled = false;
        }

        editableColumn.OptionsColumn.AllowEdit = false;
        // Fills photoBox and balanceLabel for the selected key, then passes typeRepository and the
        // key to allocationEngine.msv.
        ledgerService.LoadImageAndCaption(xKey, photoBox, balanceLabel);
        allocationEngine.msv(typeRepository, xKey);
    }

    #endregion
}
