/*
 * Posts, loads, reprices and deletes a document made of a header, a detail grid, source rows, line
 * rows and per-account balance rows. Loading fills the form controls and four in-memory tables
 * from the database and records the warehouse as loaded; posting compares those tables with what
 * the database still holds and queues deletes, updates, inserts and stock or ledger moves on a
 * RecordWriter passed by reference, which none of the posting methods executes. SaveDocument
 * builds its own writer, queues reversals through the Write helpers and then the detail and header
 * deletes, and executes the batch once. Every query goes through the shared Database object as
 * SetQuery, then AddParameter, then Execute, so each sequence must finish before the next one
 * starts.
 */
#region NameSpace
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
#endregion

namespace zenvaVan.AraclarUI;
public sealed partial class GridEditorForm : DevExpress.XtraEditors.XtraForm
{
    #region          << Posting: Method >>

    /// <summary>
    /// Compares the source rows stored for the document with sourceTable in two passes. The first
    /// pass reverses each stored row whose key no longer appears in sourceTable; the second applies
    /// each sourceTable row carrying one state marker, both through BalanceService on the given
    /// writer. The document number is read from txtDocumentNo rather than passed in, so that box
    /// must already hold the document being posted.
    /// </summary>
    private void PostDocumentLines(ref RecordWriter argWriter)
    {
        string _KeyID, _DocumentNo;
        int _CurrentRow = -1;
        _DocumentNo = string.Empty;
        _KeyID = string.Empty;

        _DocumentNo = this.txtDocumentNo.Text;
        Database.SetQuery(StringLookup.Get(-374770811));
        Database.AddParameter(StringLookup.Get(-374817598), _DocumentNo);
        DataTable _dataTable = null;
        // A positive result from Execute makes the method return before either pass, so nothing is
        // queued on the writer.
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        if (_dataResult > 0)
        {
            return;
        }

        foreach (DataRow dtRow in _dataTable.Rows)
        {
            _KeyID = ValueConverter.ToText(dtRow[StringLookup.Get(-374851023)]);
            string _SourceID = ValueConverter.ToText(dtRow[StringLookup.Get(-374780894)]);
            // FindRowIndex gives -1 when the stored key is absent from sourceTable. Only that case
            // triggers a reversal; keys still present are left for the second pass.
            _CurrentRow = ValueConverter.FindRowIndex(sourceTable, StringLookup.Get(-374851023), _KeyID);
            if (_CurrentRow == -1)
            {
                // The reversal uses the key and the source ID from the stored row, not values from
                // the grid-side table.
                BalanceService.ReverseSource(_KeyID, _SourceID, documentType, StringLookup.Get(-374582215), ref argWriter);
            }
        }

        foreach (DataRow dtRow in sourceTable.Rows)
        {
            // The document number is read again for each row; it is the value ApplySource
            // receives.
            _DocumentNo = this.txtDocumentNo.Text;
            _KeyID = ValueConverter.ToText(dtRow[StringLookup.Get(-374851023)]);
            // Only rows whose state column matches this marker reach ApplySource; rows in any
            // other state are ignored by this method.
            if (ValueConverter.ToText(dtRow[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
            {
                BalanceService.ApplySource(_KeyID,
                    ValueConverter.ToText(dtRow[StringLookup.Get(-374550112)]),
                    ValueConverter.ToText(dtRow[StringLookup.Get(-374597164)]),
                    ValueConverter.ToText(dtRow[StringLookup.Get(-374801493)]),
                    _DocumentNo, documentType, StringLookup.Get(-374582255), ref argWriter);
            }
        }
    }

    /// <summary>
    /// Brings the stored detail lines in line with lineTable in two passes. The first pass removes
    /// each stored line whose ID is gone from lineTable, deleting its links, backing its stock out
    /// at originalWarehouse and deleting the row. The second pass writes each lineTable row as a
    /// full update, an insert or a cost-only update, chosen by its state column, and moves stock to
    /// match. Cost and cost unit written to the records come from itemsTable through FindValues,
    /// keyed by the row's item code.
    /// </summary>
    private void PostDetailLines(ref RecordWriter argWriter)
    {
        double _Cost;
        string _DocumentNo, _LineID;
        DataRow _ModifiedRow, _OriginalRow;
        string _KeyLineID, _CostUnit;
        DataTable _dataTable;
        int _CurrentRow = -1;
        _DocumentNo = string.Empty;
        _KeyLineID = string.Empty;
        _Cost = 0d;
        _CostUnit = string.Empty;

        _DocumentNo = this.txtDocumentNo.Text;
        Database.SetQuery(StringLookup.Get(-374780877));
        Database.AddParameter(StringLookup.Get(-374598005), _DocumentNo);
        _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        // A positive result returns before either pass, so no line is deleted or rewritten.
        if (_dataResult > 0)
        {
            return;
        }

        #region   >> Lines removed from the grid <<
        foreach (DataRow dtRow in _dataTable.Rows)
        {
            _KeyLineID = ValueConverter.ToText(dtRow[StringLookup.Get(-374597164)]);
            // -1 means the stored line ID has no matching row in lineTable. Only then are the
            // links, the stock and the row removed.
            _CurrentRow = ValueConverter.FindRowIndex(lineTable, StringLookup.Get(-374597164), _KeyLineID);
            if (_CurrentRow == -1)
            {
                // Links are deleted first, then the stock is reversed and the row deleted, all
                // queued on the same writer in that order.
                BalanceService.DeleteLineLinks(ValueConverter.ToText(dtRow[StringLookup.Get(-374597610)]), ValueConverter.ToText(dtRow[StringLookup.Get(-374597164)]), StringLookup.Get(-374782918), StringLookup.Get(-374582215), ref argWriter);
                // The stock amount here is the negative of quantity times the stored cost, valued
                // at the warehouse the document had when it was loaded, not the one currently
                // selected. For example, 3 units at a cost of 4.5 give -13.5.
                BalanceService.AdjustStock(ValueConverter.ToText(dtRow[StringLookup.Get(-374521626)]), originalWarehouse, ValueConverter.ToText(dtRow[StringLookup.Get(-374550140)]), -1d * ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]) * ValueConverter.ToDouble(dtRow[StringLookup.Get(-374817084)]), ValueConverter.ToText(dtRow[StringLookup.Get(-374819980)]), ref argWriter);
                argWriter.BeginRecord(BatchKind.Delete, StringLookup.Get(-374817776));
                // The single condition uses the same column and value that FindRowIndex searched
                // on, so the delete targets the stored line just found missing.
                argWriter.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), _KeyLineID, string.Empty);
                argWriter.EndRecord();
            }
        }
        #endregion

        #region   >> Lines of the grid <<
        foreach (DataRow dtRow in lineTable.Rows)
        {
            _LineID = ValueConverter.ToText(dtRow[StringLookup.Get(-374597164)]);
            string _ItemCode = ValueConverter.ToText(dtRow[StringLookup.Get(-374801315)]);
            // FindValues fills _Cost and _CostUnit for this row's item code. Both are written to
            // the record and value the new side of the stock move.
            ValueConverter.FindValues(itemsTable, _ItemCode, ref _Cost, ref _CostUnit);
            // Rows with this marker get a full update of every column, followed by a stock
            // transfer from the stored values to the current ones.
            if (ValueConverter.ToText(dtRow[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597910)))
            {
                // The stored row with the same line ID supplies the old item, unit, quantity and
                // cost, so the transfer can back out exactly what was posted before.
                _ModifiedRow = ValueConverter.FindRow(_dataTable, StringLookup.Get(-374597164), _LineID);
                string _OldItemID = ValueConverter.ToText(_ModifiedRow[StringLookup.Get(-374521626)]);
                string _OldUnit = ValueConverter.ToText(_ModifiedRow[StringLookup.Get(-374550140)]);
                string _NewUnit = ValueConverter.ToText(dtRow[StringLookup.Get(-374550140)]);
                double _OldQuantity = ValueConverter.ToDouble(_ModifiedRow[StringLookup.Get(-374601142)]);
                double _NewQuantity = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]);
                string _NewReference = ValueConverter.ToText(dtRow[StringLookup.Get(-374572288)]);
                double _OldCost = ValueConverter.ToDouble(_ModifiedRow[StringLookup.Get(-374817084)]);

                argWriter.BeginRecord(BatchKind.Update, StringLookup.Get(-374817776));
                argWriter.AddValue(StringLookup.Get(-374597164), ValueConverter.ToText(dtRow[StringLookup.Get(-374597164)]));
                argWriter.AddValue(StringLookup.Get(-374801315), ValueConverter.ToText(dtRow[StringLookup.Get(-374801315)]));
                argWriter.AddValue(StringLookup.Get(-374597610), _DocumentNo);
                argWriter.AddValue(StringLookup.Get(-374572288), documentType);
                argWriter.AddValue(StringLookup.Get(-374550112), ValueConverter.ToText(dtRow[StringLookup.Get(-374550112)]));
                argWriter.AddValue(StringLookup.Get(-374521626), ValueConverter.ToText(dtRow[StringLookup.Get(-374521626)]));
                argWriter.AddValue(StringLookup.Get(-374601142), ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]));
                argWriter.AddValue(StringLookup.Get(-374550140), ValueConverter.ToText(dtRow[StringLookup.Get(-374550140)]));
                argWriter.AddValue(StringLookup.Get(-374550213), ValueConverter.ToDouble(dtRow[StringLookup.Get(-374550213)]));
                // Cost and cost unit come from itemsTable, replacing whatever cost the line row
                // carries.
                argWriter.AddValue(StringLookup.Get(-374817084), _Cost);
                argWriter.AddValue(StringLookup.Get(-374817068), _CostUnit);
                argWriter.AddValue(StringLookup.Get(-374600381), ValueConverter.ToDouble(dtRow[StringLookup.Get(-374600381)]));
                // DateTime.Now is local machine time at the moment the record is queued.
                argWriter.AddValue(StringLookup.Get(-374572788), DateTime.Now);
                argWriter.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), _LineID, string.Empty);
                argWriter.EndRecord();

                // The old side is negated and valued at the stored cost and originalWarehouse; the
                // new side uses the itemsTable cost and the warehouse now chosen. For example, 2
                // old units at cost 5 and 3 new units at cost 6 pass -10 and 18.
                BalanceService.TransferStock(_OldItemID, originalWarehouse, _OldUnit, -1d * _OldQuantity * _OldCost, this.cboWarehouse.Text, _NewUnit, _NewQuantity * _Cost, _NewReference, ref argWriter);
            }
            else if (ValueConverter.ToText(dtRow[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
            {
                string _ItemID = ValueConverter.ToText(dtRow[StringLookup.Get(-374521626)]);
                string _Unit = ValueConverter.ToText(dtRow[StringLookup.Get(-374550140)]);
                double _Quantity = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]);
                string _Reference = ValueConverter.ToText(dtRow[StringLookup.Get(-374572288)]);

                // Unlike the update branches, no stored row is looked up here, so there is no old
                // side to reverse.
                argWriter.BeginRecord(BatchKind.Insert, StringLookup.Get(-374817776));
                argWriter.AddValue(StringLookup.Get(-374597164), ValueConverter.ToText(dtRow[StringLookup.Get(-374597164)]));
                argWriter.AddValue(StringLookup.Get(-374801315), ValueConverter.ToText(dtRow[StringLookup.Get(-374801315)]));
                argWriter.AddValue(StringLookup.Get(-374597610), _DocumentNo);
                argWriter.AddValue(StringLookup.Get(-374572288), documentType);
                argWriter.AddValue(StringLookup.Get(-374550112), ValueConverter.ToText(dtRow[StringLookup.Get(-374550112)]));
                argWriter.AddValue(StringLookup.Get(-374521626), ValueConverter.ToText(dtRow[StringLookup.Get(-374521626)]));
                argWriter.AddValue(StringLookup.Get(-374601142), ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]));
                argWriter.AddValue(StringLookup.Get(-374550140), ValueConverter.ToText(dtRow[StringLookup.Get(-374550140)]));
                argWriter.AddValue(StringLookup.Get(-374550213), ValueConverter.ToDouble(dtRow[StringLookup.Get(-374550213)]));
                argWriter.AddValue(StringLookup.Get(-374817084), _Cost);
                argWriter.AddValue(StringLookup.Get(-374817068), _CostUnit);
                argWriter.AddValue(StringLookup.Get(-374600381), ValueConverter.ToDouble(dtRow[StringLookup.Get(-374600381)]));
                argWriter.AddValue(StringLookup.Get(-374572788), DateTime.Now);
                argWriter.EndRecord();

                // A new line adds stock only, at the warehouse currently selected. For example,
                // quantity 4 at cost 2.5 posts 10.
                BalanceService.AdjustStock(_ItemID, this.cboWarehouse.Text, _Unit, _Quantity * _Cost, _Reference, ref argWriter);
            }
            else
            {
                // Rows matching neither marker rewrite only cost and cost unit, yet still transfer
                // stock from the stored item, unit, quantity, cost and warehouse to the current
                // ones. When none of these changed, the two amounts cancel: stored 4 at cost 3
                // gives -12 and 12.
                _OriginalRow = ValueConverter.FindRow(_dataTable, StringLookup.Get(-374597164), _LineID);
                string _OldItemID = ValueConverter.ToText(_OriginalRow[StringLookup.Get(-374521626)]);
                string _OldUnit = ValueConverter.ToText(_OriginalRow[StringLookup.Get(-374550140)]);
                string _NewUnit = ValueConverter.ToText(dtRow[StringLookup.Get(-374550140)]);
                double _OldQuantity = ValueConverter.ToDouble(_OriginalRow[StringLookup.Get(-374601142)]);
                double _NewQuantity = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]);
                string _NewReference = ValueConverter.ToText(dtRow[StringLookup.Get(-374572288)]);
                double _OldCost = ValueConverter.ToDouble(_OriginalRow[StringLookup.Get(-374817084)]);

                argWriter.BeginRecord(BatchKind.Update, StringLookup.Get(-374817776));
                argWriter.AddValue(StringLookup.Get(-374817084), _Cost);
                argWriter.AddValue(StringLookup.Get(-374817068), _CostUnit);
                argWriter.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), _LineID, string.Empty);
                argWriter.EndRecord();

                BalanceService.TransferStock(_OldItemID, originalWarehouse, _OldUnit, -1d * _OldQuantity * _OldCost, this.cboWarehouse.Text, _NewUnit, _NewQuantity * _Cost, _NewReference, ref argWriter);
            }
        }
        #endregion
    }

    /// <summary>
    /// Reconciles the stored per-account balance rows for the document with balanceTable. Accounts
    /// stored but missing from balanceTable are reversed in the ledger and their rows deleted.
    /// Accounts in balanceTable are inserted with their full amount when no row exists, or updated
    /// with the ledger moved only by the difference. Every ledger move and row change goes on the
    /// given writer.
    /// </summary>
    private void PostBalanceChanges(ref RecordWriter argWriter)
    {
        string _AccountID;
        double _Amount;
        string _DocumentNo, _CurrentDocumentNo;
        int _CurrentRow = -1;
        _CurrentDocumentNo = string.Empty;
        _AccountID = string.Empty;
        _DocumentNo = string.Empty;
        _Amount = 0d;
        double _ExistingAmount = 0d;

        _CurrentDocumentNo = this.txtDocumentNo.Text;
        Database.SetQuery(StringLookup.Get(-374770285));
        Database.AddParameter(StringLookup.Get(-374808428), _CurrentDocumentNo);
        DataTable _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        // A positive result returns before both loops, so neither ledger nor balance rows change.
        if (_dataResult > 0)
        {
            return;
        }

        foreach (DataRow dtRow in _dataTable.Rows)
        {
            _AccountID = ValueConverter.ToText(dtRow[StringLookup.Get(-374807871)]);
            _Amount = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374808347)]);
            _DocumentNo = _CurrentDocumentNo;
            // -1 means the stored account has no row in balanceTable, so its whole stored amount
            // is reversed and its row deleted.
            _CurrentRow = ValueConverter.FindRowIndex(balanceTable, StringLookup.Get(-374807871), _AccountID);
            if (_CurrentRow == -1)
            {
                // This ledger adjustment takes the writer, like the one in WriteTaxEntries, so it
                // is part of the batch built here.
                BalanceLedger.Adjust(_AccountID, ledgerType, _Amount * -1d, 0d, ref argWriter);
                // The two conditions, document number and account, narrow the delete to this one
                // account's row for this document.
                argWriter.BeginRecord(BatchKind.Delete, StringLookup.Get(-374770218));
                argWriter.AddCondition(StringLookup.Get(-374808380), StringLookup.Get(-374582135), _DocumentNo, StringLookup.Get(-374536798));
                argWriter.AddCondition(StringLookup.Get(-374807871), StringLookup.Get(-374582135), _AccountID, string.Empty);
                argWriter.EndRecord();
            }
        }

        foreach (DataRow dtRow in balanceTable.Rows)
        {
            _AccountID = ValueConverter.ToText(dtRow[StringLookup.Get(-374807871)]);
            // balanceTable keeps the amount in its own column, which FillBalanceRows copied from
            // the stored amount column.
            _Amount = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374808031)]);
            _DocumentNo = _CurrentDocumentNo;
            // HasExistingBalance runs its own query through the shared Database object, one per
            // balanceTable row. It writes _ExistingAmount only when a row is found, and that value
            // is read only in the branch where it was found.
            bool _exists = HasExistingBalance(_DocumentNo, _AccountID, ref _ExistingAmount);
            if (!_exists)
            {
                // With no stored row the full amount reaches the ledger, e.g. 75 adjusts by 75.
                BalanceLedger.Adjust(_AccountID, ledgerType, _Amount, 0d, ref argWriter);
                argWriter.BeginRecord(BatchKind.Insert, StringLookup.Get(-374770218));
                argWriter.AddValue(StringLookup.Get(-374808380), _DocumentNo);
                argWriter.AddValue(StringLookup.Get(-374807871), _AccountID);
                argWriter.AddValue(StringLookup.Get(-374808347), _Amount);
                argWriter.EndRecord();
            }
            else
            {
                // Only the change reaches the ledger: stored 100 and new 130 adjust by 30, new 70
                // adjusts by -30, equal amounts adjust by 0.
                double _Difference = _Amount - _ExistingAmount;
                BalanceLedger.Adjust(_AccountID, ledgerType, _Difference, 0d, ref argWriter);
                argWriter.BeginRecord(BatchKind.Update, StringLookup.Get(-374770218));
                // The update stores the full new amount, not the difference sent to the ledger.
                argWriter.AddValue(StringLookup.Get(-374808347), _Amount);
                argWriter.AddCondition(StringLookup.Get(-374808380), StringLookup.Get(-374582135), _DocumentNo, StringLookup.Get(-374536798));
                argWriter.AddCondition(StringLookup.Get(-374807871), StringLookup.Get(-374582135), _AccountID, string.Empty);
                argWriter.EndRecord();
            }
        }
    }

    /// <summary>
    /// Returns true and sets argAmount from the first row when the query for this document and
    /// account returns any row. A positive Execute result, a null table or an empty table all
    /// return false and leave argAmount unchanged.
    /// </summary>
    private bool HasExistingBalance(string argDocumentNo, string argAccountID, ref double argAmount)
    {
        bool _exists = false;
        Database.SetQuery(StringLookup.Get(-374770834));
        Database.AddParameter(StringLookup.Get(-374808428), argDocumentNo);
        Database.AddParameter(StringLookup.Get(-374808479), argAccountID);
        DataTable _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        if (_dataResult > 0)
        {
            return _exists;
        }
        if (_dataTable == null)
        {
            return _exists;
        }
        if (_dataTable.Rows.Count > 0)
        {
            _exists = true;
            // If the query returns several rows, only the first row's amount is read.
            argAmount = ValueConverter.ToDouble(_dataTable.Rows[0][StringLookup.Get(-374808347)]);
        }
        return _exists;
    }

    /// <summary>
    /// Sums the amount column of balanceTable as it is now, including unposted edits. An empty
    /// table gives 0; rows of 40.5 and 9.5 give 50.
    /// </summary>
    private double TotalBalance()
    {
        double _Total = 0d;
        foreach (DataRow dtRow in balanceTable.Rows)
        {
            _Total += ValueConverter.ToDouble(dtRow[StringLookup.Get(-374808031)]);
        }
        return _Total;
    }

    #endregion

    #region          << Loading: Method >>

    /// <summary>
    /// Reads the header for argDocumentNo into the form controls and fields, then records
    /// originalWarehouse, which the posting and delete methods use as the warehouse for the old
    /// side of stock moves. It then rebuilds the source, detail, line and balance tables, switches
    /// to Browse and locks customer, currency and exchange rate when the loaded balance total is
    /// above zero. A positive Execute result or an empty result leaves the form unchanged.
    /// </summary>
    private void LoadRecord(string argDocumentNo)
    {
        Database.SetQuery(StringLookup.Get(-374780935));
        Database.AddParameter(StringLookup.Get(-374598005), argDocumentNo);
        DataTable _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        if (_dataResult > 0)
        {
            return;
        }

        if (_dataTable != null && _dataTable.Rows.Count > 0)
        {
            // Only the first returned row is read as the header.
            DataRow _Header = _dataTable.Rows[0];
            this.txtDocumentNo.EditValue = ValueConverter.ToText(_Header[StringLookup.Get(-374597610)]);
            this.txtReference.EditValue = ValueConverter.ToText(_Header[StringLookup.Get(-374601691)]);
            this.cboWarehouse.EditValue = ValueConverter.ToText(_Header[StringLookup.Get(-374817197)]);
            this.dteDocumentDate.EditValue = ValueConverter.ToDate(_Header[StringLookup.Get(-374600762)]);
            this.cboCustomer.EditValue = ValueConverter.ToText(_Header[StringLookup.Get(-374470548)]);
            this.txtAddress.EditValue = ValueConverter.ToText(_Header[StringLookup.Get(-374782681)]);
            // The first address column fills both the address box and addressLine1; the other
            // three address columns go only to fields.
            addressLine1 = ValueConverter.ToText(_Header[StringLookup.Get(-374782681)]);
            addressLine2 = ValueConverter.ToText(_Header[StringLookup.Get(-374782665)]);
            addressLine3 = ValueConverter.ToText(_Header[StringLookup.Get(-374782714)]);
            addressLine4 = ValueConverter.ToText(_Header[StringLookup.Get(-374782699)]);
            this.cboCurrency.EditValue = ValueConverter.ToText(_Header[StringLookup.Get(-374586843)]);
            this.txtExchangeRate.EditValue = ValueConverter.ToDouble(_Header[StringLookup.Get(-374599582)]);
            this.detailEdit.EditValue = ValueConverter.ToText(_Header[StringLookup.Get(-374600856)]);
            this.txtSubTotal.EditValue = ValueConverter.ToDouble(_Header[StringLookup.Get(-374601676)]);
            this.txtDiscountRate.EditValue = ValueConverter.ToDouble(_Header[StringLookup.Get(-374802920)]);
            this.txtDiscountAmount.EditValue = ValueConverter.ToDouble(_Header[StringLookup.Get(-374436580)]);
            this.txtTaxAmount.EditValue = ValueConverter.ToDouble(_Header[StringLookup.Get(-374802824)]);
            this.txtTotalAmount.EditValue = ValueConverter.ToDouble(_Header[StringLookup.Get(-374802840)]);
            extraAmount1 = ValueConverter.ToDouble(_Header[StringLookup.Get(-374782734)]);
            extraAmount2 = ValueConverter.ToDouble(_Header[StringLookup.Get(-374782780)]);
            extraAmount3 = ValueConverter.ToDouble(_Header[StringLookup.Get(-374782762)]);
            extraAmount4 = ValueConverter.ToDouble(_Header[StringLookup.Get(-374782936)]);
            extraField1 = ValueConverter.ToText(_Header[StringLookup.Get(-374802873)]);
            extraField2 = ValueConverter.ToText(_Header[StringLookup.Get(-374802860)]);
            extraField3 = ValueConverter.ToText(_Header[StringLookup.Get(-374803036)]);
            extraField4 = ValueConverter.ToText(_Header[StringLookup.Get(-374803024)]);
            extraField5 = ValueConverter.ToText(_Header[StringLookup.Get(-374803072)]);
            extraField6 = ValueConverter.ToText(_Header[StringLookup.Get(-374782620)]);
            extraField7 = ValueConverter.ToText(_Header[StringLookup.Get(-374802961)]);
            recordFlag = ValueConverter.ConvertFlag(_Header[StringLookup.Get(-374803178)]);
            this.txtPaidAmount.EditValue = ValueConverter.ToDouble(_Header[StringLookup.Get(-374802949)]);
            this.txtChangeAmount.EditValue = ValueConverter.ToDouble(_Header[StringLookup.Get(-374802996)]);
            this.txtDepositAmount.EditValue = ValueConverter.ToDouble(_Header[StringLookup.Get(-374429475)]);
            this.txtStatus.EditValue = ValueConverter.ToText(_Header[StringLookup.Get(-374808085)]);
            // Both originals are read back from the controls just filled, so they match the header
            // that was loaded.
            originalCustomer = this.cboCustomer.EditValue.ToString();
            // The warehouse is kept as the combo's displayed Text, the same form that posting
            // reads from cboWarehouse.Text for the new side of each transfer.
            originalWarehouse = this.cboWarehouse.Text;

            // The tables are prepared before any fill, and each fill clears its own table before
            // adding rows.
            PrepareTables();
            FillSourceRows(argDocumentNo);
            FillDetailGrid(argDocumentNo);
            FillLineRows(argDocumentNo);
            // FillBalanceRows sets loadedBalanceTotal, so it must run before the check below.
            FillBalanceRows(argDocumentNo);
            editMode = EditMode.Browse;
            UpdateControlState();

            // A total of 0 or below leaves these controls editable; any positive stored total,
            // even 0.01, disables the balance button and makes the three fields read-only.
            if (loadedBalanceTotal > 0d)
            {
                this.btnBalance.Enabled = false;
                this.cboCustomer.Properties.ReadOnly = true;
                this.txtExchangeRate.Properties.ReadOnly = true;
                this.cboCurrency.Properties.ReadOnly = true;
            }
            // The selection handler is called directly with null arguments to refresh state that
            // depends on the grid selection.
            gridView_SelectionChanged(null, null);
            UpdateAmountEnabled();
        }
    }

    /// <summary>
    /// Replaces itemsTable's rows with the stored detail lines, marks each row with the load
    /// marker, binds itemsTable to gridDetail and recalculates totals. It also raises
    /// lastLineNumber to the largest number taken from any line ID, and never lowers it.
    /// </summary>
    private void FillDetailGrid(string argDocumentNo)
    {
        DataTable _dataTable;
        int _Row;
        DataRow _NewRow;
        int _LineNumber = 0;
        Database.SetQuery(StringLookup.Get(-374781176));
        Database.AddParameter(StringLookup.Get(-374598005), argDocumentNo);
        _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        // A positive result returns before ClearDetailTable, so the rows already in itemsTable
        // remain.
        if (_dataResult > 0)
        {
            return;
        }

        ClearDetailTable();
        if (_dataTable != null)
        {
            for (_Row = 0; _Row < _dataTable.Rows.Count; _Row++)
            {
                DataRow dtRow = _dataTable.Rows[_Row];
                _NewRow = itemsTable.NewRow();
                // The number is taken from the line ID's text and converted to int; it only feeds
                // the lastLineNumber comparison below.
                _LineNumber = Convert.ToInt32(ValueConverter.ExtractNumber(ValueConverter.ToText(dtRow[StringLookup.Get(-374597164)])));
                _NewRow[StringLookup.Get(-374597164)] = ValueConverter.ToText(dtRow[StringLookup.Get(-374597164)]);
                // Every loaded row gets the same load marker in its state column, whatever its
                // stored state.
                _NewRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
                _NewRow[StringLookup.Get(-374521051)] = ValueConverter.ToText(dtRow[StringLookup.Get(-374521051)]);
                _NewRow[StringLookup.Get(-374572288)] = ValueConverter.ToText(dtRow[StringLookup.Get(-374572288)]);
                _NewRow[StringLookup.Get(-374597320)] = ValueConverter.ToInteger(dtRow[StringLookup.Get(-374597320)]);
                _NewRow[StringLookup.Get(-374550112)] = ValueConverter.ToText(dtRow[StringLookup.Get(-374550112)]);
                _NewRow[StringLookup.Get(-374602098)] = ValueConverter.ToText(dtRow[StringLookup.Get(-374602098)]);
                _NewRow[StringLookup.Get(-374601142)] = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]);
                _NewRow[StringLookup.Get(-374446797)] = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374446797)]);
                _NewRow[StringLookup.Get(-374550140)] = ValueConverter.ToText(dtRow[StringLookup.Get(-374550140)]);
                _NewRow[StringLookup.Get(-374550213)] = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374550213)]);
                _NewRow[StringLookup.Get(-374521268)] = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374521268)]);
                _NewRow[StringLookup.Get(-374600381)] = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374600381)]);
                _NewRow[StringLookup.Get(-374436580)] = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374436580)]);
                _NewRow[StringLookup.Get(-374802553)] = ValueConverter.ToText(dtRow[StringLookup.Get(-374802553)]);
                _NewRow[StringLookup.Get(-374807838)] = ValueConverter.ToText(dtRow[StringLookup.Get(-374807838)]);
                _NewRow[StringLookup.Get(-374802452)] = ValueConverter.ToText(dtRow[StringLookup.Get(-374802452)]);
                _NewRow[StringLookup.Get(-374550727)] = ValueConverter.ToText(dtRow[StringLookup.Get(-374550727)]);
                itemsTable.Rows.Add(_NewRow);
                if (_LineNumber > lastLineNumber)
                {
                    lastLineNumber = _LineNumber;
                }
            }
        }
        // The grid is bound and totals recalculated even when the query returned a null table,
        // which leaves itemsTable empty after the clear.
        this.gridDetail.DataSource = itemsTable;
        CalculateTotals();
        _dataTable = null;
    }

    /// <summary>
    /// Rebuilds sourceTable from the stored source rows, marking each with the load marker. The
    /// stored source ID goes into the column that PostDocumentLines passes as the third argument of
    /// ApplySource, while the key column it matches on is copied unchanged.
    /// </summary>
    private void FillSourceRows(string argDocumentNo)
    {
        Database.SetQuery(StringLookup.Get(-374781395));
        Database.AddParameter(StringLookup.Get(-374598005), argDocumentNo);
        DataTable _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374537635), ref _dataTable);
        // A positive result returns before ClearSourceTable, keeping the previous rows.
        if (_dataResult > 0)
        {
            return;
        }

        ClearSourceTable();
        if (_dataTable != null)
        {
            for (int _Row = 0; _Row < _dataTable.Rows.Count; _Row++)
            {
                DataRow _NewRow = sourceTable.NewRow();
                _NewRow[StringLookup.Get(-374597164)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374780894)]);
                _NewRow[StringLookup.Get(-374801493)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374781520)]);
                _NewRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
                _NewRow[StringLookup.Get(-374550112)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374550112)]);
                _NewRow[StringLookup.Get(-374851023)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374851023)]);
                sourceTable.Rows.Add(_NewRow);
            }
        }
        _dataTable = null;
    }

    /// <summary>
    /// Rebuilds lineTable from the stored line rows, marking each with the load marker and copying
    /// stored cost and cost unit, which PostDetailLines later reads as the old cost. A positive
    /// result returns before ClearLineTable, keeping the previous rows.
    /// </summary>
    private void FillLineRows(string argDocumentNo)
    {
        Database.SetQuery(StringLookup.Get(-374771016));
        Database.AddParameter(StringLookup.Get(-374598005), argDocumentNo);
        DataTable _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        if (_dataResult > 0)
        {
            return;
        }

        ClearLineTable();
        if (_dataTable != null)
        {
            for (int _Row = 0; _Row < _dataTable.Rows.Count; _Row++)
            {
                DataRow _NewRow = lineTable.NewRow();
                _NewRow[StringLookup.Get(-374597164)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374597164)]);
                _NewRow[StringLookup.Get(-374801315)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374801315)]);
                _NewRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
                _NewRow[StringLookup.Get(-374521051)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374521051)]);
                // The grid's reference column is filled from the stored column that the removal
                // paths pass to AdjustStock as the reference.
                _NewRow[StringLookup.Get(-374572288)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374819980)]);
                _NewRow[StringLookup.Get(-374550112)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374550112)]);
                _NewRow[StringLookup.Get(-374521626)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374521626)]);
                _NewRow[StringLookup.Get(-374602098)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374602098)]);
                _NewRow[StringLookup.Get(-374601142)] = ValueConverter.ToDouble(_dataTable.Rows[_Row][StringLookup.Get(-374601142)]);
                _NewRow[StringLookup.Get(-374550140)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374550140)]);
                _NewRow[StringLookup.Get(-374817084)] = ValueConverter.ToDouble(_dataTable.Rows[_Row][StringLookup.Get(-374817084)]);
                _NewRow[StringLookup.Get(-374817068)] = ValueConverter.ToText(_dataTable.Rows[_Row][StringLookup.Get(-374817068)]);
                _NewRow[StringLookup.Get(-374550213)] = ValueConverter.ToDouble(_dataTable.Rows[_Row][StringLookup.Get(-374550213)]);
                _NewRow[StringLookup.Get(-374600381)] = ValueConverter.ToDouble(_dataTable.Rows[_Row][StringLookup.Get(-374600381)]);
                lineTable.Rows.Add(_NewRow);
            }
        }
        _dataTable = null;
    }

    /// <summary>
    /// Rebuilds balanceTable from the stored balance rows and resets loadedBalanceTotal to their
    /// sum; rows of 40 and 60 give 100. When Execute's result is positive, both the table and the
    /// total keep their previous contents.
    /// </summary>
    private void FillBalanceRows(string argDocumentNo = null)
    {
        // Only null falls back to currentDocNo; an empty string is queried as given.
        argDocumentNo ??= currentDocNo;
        Database.SetQuery(StringLookup.Get(-374771075));
        Database.AddParameter(StringLookup.Get(-374808428), argDocumentNo);
        DataRow _NewRow;
        DataTable _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        if (_dataResult > 0)
        {
            return;
        }

        ClearBalanceTable();
        loadedBalanceTotal = 0d;
        foreach (DataRow dtRow in _dataTable.Rows)
        {
            _NewRow = balanceTable.NewRow();
            _NewRow[StringLookup.Get(-374807871)] = ValueConverter.ToText(dtRow[StringLookup.Get(-374807871)]);
            _NewRow[StringLookup.Get(-374808031)] = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374808347)]);
            loadedBalanceTotal += ValueConverter.ToDouble(dtRow[StringLookup.Get(-374808347)]);
            balanceTable.Rows.Add(_NewRow);
        }
    }

    #endregion

    #region          << Calculation: Method >>

    /// <summary>
    /// Reprices every detail and line row for the current customer, currency and exchange rate,
    /// rounds to the configured decimals, and marks each row that is not new as modified so the
    /// next post rewrites it.
    /// </summary>
    private void RecalculateAll()
    {
        double _Price;
        string _ItemID, _Unit;
        double _Quantity;
        // The grid's bound table is itemsTable once FillDetailGrid has run; a null source ends the
        // method before any repricing.
        DataTable _dataTable = (DataTable)this.gridDetail.DataSource;
        _ItemID = string.Empty;
        _Unit = string.Empty;
        _Price = 0d;
        _Quantity = 0d;
        // Runs before the null check so the exchange-rate box is enabled or disabled even when
        // there is nothing to reprice.
        UpdateAmountEnabled();
        if (_dataTable == null)
        {
            return;
        }

        foreach (DataRow dtRow in _dataTable.Rows)
        {
            dtRow.BeginEdit();
            _ItemID = ValueConverter.ToText(dtRow[StringLookup.Get(-374550112)]);
            _Unit = ValueConverter.ToText(dtRow[StringLookup.Get(-374550140)]);
            _Quantity = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]);
            // The price depends on item, customer, unit, quantity, currency text and exchange
            // rate, so changing any of them and calling this method reprices every row.
            _Price = BalanceService.GetPrice(_ItemID, this.cboCustomer.EditValue.ToString(), _Unit, _Quantity, this.cboCurrency.Text, Convert.ToDouble(this.txtExchangeRate.EditValue));
            // Rounded to AppSettings.AmountDecimals; with 2 decimals, 12.3456 becomes 12.35.
            _Price = Math.Round(_Price, AppSettings.AmountDecimals);
            dtRow[StringLookup.Get(-374550213)] = _Price;
            // Amount is price less the percentage discount, times quantity; division and
            // multiplication bind before the subtraction, so price 20, discount 10 and quantity 3
            // give (20 - 2) * 3 = 54.
            dtRow[StringLookup.Get(-374600381)] = (_Price - ValueConverter.ToDouble(dtRow[StringLookup.Get(-374521268)]) / 100d * _Price) * ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]);
            // Rows with this marker keep it; every other row takes the marker that sends it
            // through the full-update branch of PostDetailLines.
            if (!ValueConverter.ToText(dtRow[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
            {
                dtRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374597910);
            }
            dtRow.EndEdit();
        }

        foreach (DataRow dtRow in lineTable.Rows)
        {
            dtRow.BeginEdit();
            // Line rows take the item ID from a different column than detail rows, the one
            // PostDetailLines uses as the item for stock moves.
            _ItemID = ValueConverter.ToText(dtRow[StringLookup.Get(-374521626)]);
            _Unit = ValueConverter.ToText(dtRow[StringLookup.Get(-374550140)]);
            _Quantity = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]);
            _Price = BalanceService.GetPrice(_ItemID, this.cboCustomer.EditValue.ToString(), _Unit, _Quantity, this.cboCurrency.Text, Convert.ToDouble(this.txtExchangeRate.EditValue));
            _Price = Math.Round(_Price, AppSettings.AmountDecimals);
            dtRow[StringLookup.Get(-374550213)] = _Price;
            // Line rows have no discount: price times quantity, e.g. 7.5 * 4 = 30.
            dtRow[StringLookup.Get(-374600381)] = _Price * ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]);
            if (!ValueConverter.ToText(dtRow[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
            {
                dtRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374597910);
            }
            dtRow.EndEdit();
        }

        // Totals are recalculated after both tables are repriced, then the amount handler is
        // called directly with null arguments.
        CalculateTotals();
        Amount_EditValueChanged(null, null);
    }

    /// <summary>
    /// Disables the exchange-rate box when the currency text equals AppSettings.BaseCurrency
    /// exactly, with case counting, and enables it for any other text.
    /// </summary>
    private void UpdateAmountEnabled()
    {
        if (this.cboCurrency.Text.Equals(AppSettings.BaseCurrency))
        {
            this.txtExchangeRate.Enabled = false;
            return;
        }
        this.txtExchangeRate.Enabled = true;
    }

    #endregion

    #region          << Deleting: Method >>

    /// <summary>
    /// Deletes the document shown on the form. In Edit or Browse mode the user needs delete access,
    /// and a document whose status is 2 is refused, with a message only when argShowMessage is
    /// true. A document in New mode is only dropped from ChangeTracker and the form emptied; a
    /// stored one gets all reversals and deletes queued on one writer that is executed once, and
    /// the form is reset only when Execute returns 0.
    /// </summary>
    private void SaveDocument(bool argShowMessage)
    {
        RecordWriter _writer;
        string _message, _DocumentNo, _DisplayNo;
        int _result;
        if (editMode == EditMode.Edit || editMode == EditMode.Browse)
        {
            // Only Edit and Browse modes check access; New mode skips the check because nothing
            // stored is touched.
            bool _havePermission = PermissionChecker2.HasAccess(StringLookup.Get(-374770008), AccessLevel.Delete, true);
            if (!_havePermission)
            {
                return;
            }
        }

        _message = string.Empty;
        _result = 0;
        // The same trimmed text serves as the key for the database and the text shown in messages.
        _DocumentNo = this.txtDocumentNo.Text.Trim();
        _DisplayNo = this.txtDocumentNo.Text.Trim();
        // The status check runs in every mode, before the confirmation question.
        if (BalanceService.GetDocumentStatus(_DocumentNo, documentType) == 2)
        {
            if (argShowMessage)
            {
                _message = string.Format(StringLookup.Get(-374804660), _DisplayNo);
                MessageBox.Show(_message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return;
        }

        ValueConverter.SetProgress(0);
        if (argShowMessage)
        {
            if (editMode == EditMode.New)
            {
                _message = string.Format(StringLookup.Get(-374804756), _DisplayNo);
            }
            else if (editMode == EditMode.Edit || editMode == EditMode.Browse)
            {
                _message = string.Format(StringLookup.Get(-374517687), _DisplayNo);
            }
            // Answering No returns before anything is changed or queued.
            if (MessageBox.Show(_message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }

        // In New mode nothing is written to the database; only the tracker entry and form state
        // change.
        if (editMode == EditMode.New)
        {
            ValueConverter.SetProgress(50);
            ChangeTracker.Remove(_DisplayNo);
            editMode = EditMode.Empty;
            UpdateControlState();
            ValueConverter.SetProgress(100);
            return;
        }

        if (editMode == EditMode.Edit || editMode == EditMode.Browse)
        {
            _writer = new RecordWriter();
            string _errorText = string.Empty;
            ValueConverter.SetProgress(30);
            // Order of the batch: document links, stored lines with their stock, balance rows with
            // their ledger moves, commission entries, then all detail rows and finally the header
            // row.
            BalanceService.DeleteDocumentLinks(_DocumentNo, documentType, StringLookup.Get(-374582215), ref _writer);
            WriteHeaderEntries(_DocumentNo, ref _writer);
            WriteTaxEntries(_DocumentNo, ref _writer);
            ValueConverter.SetProgress(50);
            WriteCommissionEntries(_DocumentNo, ref _writer);
            ValueConverter.SetProgress(60);

            // The detail and header deletes use table names held in fields and match on document
            // number only.
            _writer.BeginRecord(BatchKind.Delete, detailTableName);
            _writer.AddCondition(StringLookup.Get(-374597610), StringLookup.Get(-374582135), _DocumentNo, string.Empty);
            _writer.EndRecord();
            ValueConverter.SetProgress(80);

            _writer.BeginRecord(BatchKind.Delete, headerTableName);
            _writer.AddCondition(StringLookup.Get(-374597610), StringLookup.Get(-374582135), _DocumentNo, string.Empty);
            _writer.EndRecord();

            // Only 0 counts as success. Any other result keeps the form and mode as they are,
            // leaves the progress short of 100 and shows _errorText with the message.
            _result = _writer.Execute(out _errorText);
            _writer = null;
            if (_result == 0)
            {
                ResetForm();
                ChangeTracker.Remove(_DisplayNo);
                editMode = EditMode.Empty;
                UpdateControlState();
                ValueConverter.SetProgress(100);
                return;
            }
            _message = string.Format(StringLookup.Get(-374804796), _DisplayNo);
            ErrorReporter.Show(_message, _errorText);
        }
    }

    /// <summary>
    /// Queues a delete for each stored line of the document and backs its stock out at
    /// originalWarehouse, valued at quantity times stored cost, negated; 5 at cost 2 gives -10. It
    /// matches the removal pass of PostDetailLines but covers every stored line and deletes no line
    /// links, which SaveDocument queues before this call through DeleteDocumentLinks.
    /// </summary>
    private void WriteHeaderEntries(string argDocumentNo, ref RecordWriter argWriter)
    {
        string _LineID = string.Empty;
        Database.SetQuery(StringLookup.Get(-374781780));
        Database.AddParameter(StringLookup.Get(-374598005), argDocumentNo);
        DataTable _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        // A positive result returns with nothing queued, while SaveDocument goes on queuing the
        // rest of the batch.
        if (_dataResult > 0)
        {
            return;
        }

        foreach (DataRow dtRow in _dataTable.Rows)
        {
            _LineID = ValueConverter.ToText(dtRow[StringLookup.Get(-374597164)]);
            string _Reference = ValueConverter.ToText(dtRow[StringLookup.Get(-374819980)]);
            argWriter.BeginRecord(BatchKind.Delete, StringLookup.Get(-374817776));
            argWriter.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), _LineID, string.Empty);
            argWriter.EndRecord();
            BalanceService.AdjustStock(ValueConverter.ToText(dtRow[StringLookup.Get(-374521626)]), originalWarehouse, ValueConverter.ToText(dtRow[StringLookup.Get(-374550140)]), -1d * ValueConverter.ToDouble(dtRow[StringLookup.Get(-374601142)]) * ValueConverter.ToDouble(dtRow[StringLookup.Get(-374817084)]), _Reference, ref argWriter);
        }
    }

    /// <summary>
    /// Queues a delete, by line ID, for each stored line of the document returned by the query for
    /// argItemID. It touches no stock and no ledger.
    /// </summary>
    private void WriteLineEntries(string argDocumentNo, string argItemID, ref RecordWriter argWriter)
    {
        string _LineID = string.Empty;
        Database.SetQuery(StringLookup.Get(-374781921));
        Database.AddParameter(StringLookup.Get(-374598005), argDocumentNo);
        Database.AddParameter(StringLookup.Get(-374781996), argItemID);
        DataTable _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        if (_dataResult > 0)
        {
            return;
        }

        foreach (DataRow dtRow in _dataTable.Rows)
        {
            _LineID = ValueConverter.ToText(dtRow[StringLookup.Get(-374597164)]);
            argWriter.BeginRecord(BatchKind.Delete, StringLookup.Get(-374817776));
            argWriter.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), _LineID, string.Empty);
            argWriter.EndRecord();
        }
    }

    /// <summary>
    /// Reverses each stored account amount in the ledger, e.g. stored 250 adjusts by -250, then
    /// queues one delete of all balance rows for the document, conditioned on the document number
    /// alone. It runs the same query as the first read in PostBalanceChanges.
    /// </summary>
    private void WriteTaxEntries(string argDocumentNo, ref RecordWriter argWriter)
    {
        string _AccountID = string.Empty;
        double _Amount = 0d;
        Database.SetQuery(StringLookup.Get(-374770285));
        Database.AddParameter(StringLookup.Get(-374808428), argDocumentNo);
        DataTable _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        if (_dataResult > 0)
        {
            return;
        }

        foreach (DataRow dtRow in _dataTable.Rows)
        {
            _AccountID = ValueConverter.ToText(dtRow[StringLookup.Get(-374807871)]);
            _Amount = ValueConverter.ToDouble(dtRow[StringLookup.Get(-374808347)]);
            BalanceLedger.Adjust(_AccountID, ledgerType, _Amount * -1d, 0d, ref argWriter);
        }
        // The delete is queued even when the query returned no rows.
        argWriter.BeginRecord(BatchKind.Delete, StringLookup.Get(-374770218));
        argWriter.AddCondition(StringLookup.Get(-374808380), StringLookup.Get(-374582135), argDocumentNo, string.Empty);
        argWriter.EndRecord();
    }

    /// <summary>
    /// Reverses each commission entry and posts back its quantity at the loaded warehouse, both
    /// in the batch.
    /// </summary>
    private void WriteCommissionEntries(string argDocumentNo, ref RecordWriter argWriter)
    {
        Database.SetQuery(StringLookup.Get(-374771265));
        Database.AddParameter(StringLookup.Get(-374598005), argDocumentNo);
        DataTable _dataTable = null;
        int _dataResult = Database.Execute(StringLookup.Get(-374597992), ref _dataTable);
        if (_dataResult > 0)
        {
            return;
        }
        // A null table ends the method with nothing queued, just like a positive Execute result.
        if (_dataTable == null)
        {
            return;
        }

        foreach (DataRow dtRow in _dataTable.Rows)
        {
            // The same quantity value fills both numeric arguments of ReverseEntry before the
            // final 0.
            BalanceService.ReverseEntry(ValueConverter.ToText(dtRow[StringLookup.Get(-374770300)]), ValueConverter.ToText(dtRow[StringLookup.Get(-374808085)]), ValueConverter.ToText(dtRow[StringLookup.Get(-374550543)]), ValueConverter.ToDouble(dtRow[StringLookup.Get(-374597274)]), ValueConverter.ToDouble(dtRow[StringLookup.Get(-374597274)]), 0d, ref argWriter);
            // The stock amount here is the quantity alone, negated, not multiplied by a cost as in
            // WriteHeaderEntries; 3 becomes -3.
            BalanceService.AdjustStock(ValueConverter.ToText(dtRow[StringLookup.Get(-374550543)]), originalWarehouse, ValueConverter.ToText(dtRow[StringLookup.Get(-374550746)]), -1d * ValueConverter.ToDouble(dtRow[StringLookup.Get(-374597274)]), ValueConverter.ToText(dtRow[StringLookup.Get(-374572288)]), ref argWriter);
        }
        _dataTable = null;
    }

    #endregion
}
