/*
 * Saves the document shown in the form. SaveRecord checks the header controls, the detail grid and
 * the penalty and deposit amounts, then calls ValidateQuantities before it stages any writes.
 * Header and detail rows, and the BalanceService, ChangeTracker and Post* calls, are staged on one
 * RecordWriter passed by ref, and writer.Execute runs that batch at the end. A new document
 * inserts a header and every grid row. An update compares the stored detail rows with the grid,
 * reverses and deletes rows that were removed, then updates or inserts the rest.
 * ValidateQuantities checks quantities in serialItems and serialDetails against the matching row
 * counts in serialAssignments, which CountRowsByCode and CountRowsByAlternateCode provide.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;

namespace zenvaVan.AraclarUI;
public sealed partial class GridEditorForm : DevExpress.XtraEditors.XtraForm
{

    #region UpdateTransaction
    /// <summary>
    /// Update business transaction
    /// </summary>
    private void SaveRecord()
    {
        // These locals are declared once and shared by the New and Update branches. The per-row
        // ones are refilled on every pass of the loops, so a value never carries over from the
        // previous row.
        int rowIndex;
        string oldType, oldUom, newUom;
        double oldQty;
        // allowed keeps its false default unless the Update branch assigns it, and the New path
        // never reads it.
        bool allowed = false;
        RecordWriter writer;
        string uom, site, itemType;
        double qty;
        string oldSite, newSite;
        double newQty;
        string docNo, errorDetail = string.Empty;
        string detailKey, message;
        double remainingDeposit, penalty, total;

        // Access is checked only when editing an existing record, so New mode goes straight to
        // validation. If CheckAccess refuses, the method returns before anything is validated or
        // staged.
        if (editMode == ValueConverter.EditMode.Update)
        {
            allowed = PermissionChecker2.CheckAccess(StringLookup.Get(-374770008), PermissionChecker.AccessLevel.Edit, true);
            if (!allowed)
            {
                return;
            }
        }
        // CHECK VALIDITY -------------------------------------
        message = string.Empty;
        errorDetail = string.Empty;
        // result is reused for the codes returned by ValidateQuantities, RecordExists and
        // writer.Execute, so its meaning changes with each assignment.
        int result = -1;
        // docNo is trimmed once here and used for every write. currentDocNo keeps the number the
        // record was loaded under, and when the two differ a rename is staged later.
        docNo = txtDocNo.Text.Trim();
        // Each check below shows one message, moves focus to its control where it has one, and
        // returns. Only the first failing check is ever reported.
        if (txtDocNo.Text.Trim().Equals(string.Empty))
        {
            message = StringLookup.Get(-374597448);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            txtDocNo.Focus();
            return;
        }
        //Date Validate
        if (dtDocDate.EditValue == null)
        {
            message = StringLookup.Get(-374597485);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dtDocDate.Focus();
            return;
        }
        // Currency is tested by its trimmed Text, while the date and partner checks test for a
        // null EditValue.
        if (lueCurrency.Text.Trim().Equals(string.Empty))
        {
            message = StringLookup.Get(-374782465);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            lueCurrency.Focus();
            return;
        }
        if (luePartner.EditValue == null)
        {
            message = StringLookup.Get(-374601348);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            luePartner.Focus();
            return;
        }
        //Table Detail
        DataTable gridTable = (DataTable)gridDetail.DataSource;
        // A missing table and an empty one both show the same message, so at least one detail row
        // is required to save.
        if (gridTable == null)
        {
            message = StringLookup.Get(-374601382);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (gridTable.Rows.Count == 0)
        {
            message = StringLookup.Get(-374601382);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // The penalty may not be greater than TotalBalance(). For example, a penalty of 150
        // against a balance of 100 stops here. Focus goes to ctlPenaltyEntry, not to the
        // txtPenalty box being read.
        if (Convert.ToDouble(txtPenalty.EditValue) > TotalBalance())
        {
            message = StringLookup.Get(-374770416);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ctlPenaltyEntry.Focus();
            return;
        }
        // ----------------------------------------------------
        ValueConverter.SetProgress(10);
        remainingDeposit = 0;
        penalty = 0;
        total = 0;
        remainingDeposit = Convert.ToDouble(txtRemainingDeposit.EditValue);
        penalty = Convert.ToDouble(txtPenalty.EditValue);
        total = Convert.ToDouble(txtTotal.EditValue);
        // Deposit plus penalty must cover the total. With remainingDeposit 300, penalty 50 and
        // total 400, 350 < 400 blocks the save. With a total of 350 the save goes on, because the
        // test is strictly less than.
        if (remainingDeposit + penalty < total)
        {
            message = StringLookup.Get(-374802664);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // ValidateQuantities returns 1 only after it has shown its own report, so this return
        // shows nothing further.
        result = ValidateQuantities();
        if (result == 1) return;

        // now starts as the local clock, but each branch assigns it again before it is written.
        DateTime now = System.DateTime.Now;
        // _seq counts processed grid rows and is used only for progress reporting.
        int _seq = 0;

        if (editMode == ValueConverter.EditMode.New)
        {
            // A new document number must not already be found in headerTableName under the key
            // that later matches the header in the Update branch. A RecordExists result of 1 is
            // treated as a duplicate, and any other value lets the save continue.
            result = Database.RecordExists(headerTableName, StringLookup.Get(-374597610), docNo);
            if (result == 1)
            {
                message = string.Format(StringLookup.Get(-374597532), docNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtDocNo.Focus();
                return;
            }
            // If the date editor is editable, the chosen day is kept and combined with the current
            // local time of day. If it is read-only, the value from BalanceService.GetServerDate
            // is used instead.
            if (!dtDocDate.Properties.ReadOnly)
            {
                now = new DateTime(dtDocDate.DateTime.Year, dtDocDate.DateTime.Month, dtDocDate.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                now = BalanceService.GetServerDate();
            }

            //Stage Data
            writer = new RecordWriter();
            // Each Begin is followed by its Add calls and closed by End before the next Begin on
            // this writer. The helpers that take the writer by ref come between these pairs, never
            // inside one.
            writer.Begin(RecordWriter.BatchKind.InsertInto, headerTableName);
            writer.Add(StringLookup.Get(-374597610), docNo);
            writer.Add(StringLookup.Get(-374601691), lueSource.EditValue);
            writer.Add(StringLookup.Get(-374817197), lueSite.EditValue);
            writer.Add(StringLookup.Get(-374600762), now);
            writer.Add(StringLookup.Get(-374572288), docType);
            writer.Add(StringLookup.Get(-374470548), lueCurrency.EditValue);
            // Reference, the three optionalValue strings and the location are staged only when
            // they are not blank. Blank ones are left out of the insert rather than written as
            // empty strings.
            if (!lueReference.Text.Trim().Equals(string.Empty))
            {
                writer.Add(StringLookup.Get(-374782681), lueReference.EditValue);
            }
            if (!optionalValue1.Trim().Equals(string.Empty))
            {
                writer.Add(StringLookup.Get(-374782665), optionalValue1);
            }
            if (!optionalValue2.Trim().Equals(string.Empty))
            {
                writer.Add(StringLookup.Get(-374782714), optionalValue2);
            }
            if (!optionalValue3.Trim().Equals(string.Empty))
            {
                writer.Add(StringLookup.Get(-374782699), optionalValue3);
            }
            writer.Add(StringLookup.Get(-374586843), luePartner.EditValue);
            writer.Add(StringLookup.Get(-374599582), txtDescription.EditValue);
            // txtNote.EditValue is converted with ToString, so a null EditValue throws
            // NullReferenceException here. The other text boxes are passed as raw EditValue.
            writer.Add(StringLookup.Get(-374600856), txtNote.EditValue.ToString());
            writer.Add(StringLookup.Get(-374802883), headerValue1);
            writer.Add(StringLookup.Get(-374802931), headerValue2);
            writer.Add(StringLookup.Get(-374601676), txtSubtotal.EditValue);
            writer.Add(StringLookup.Get(-374802920), txtDiscount.EditValue);
            writer.Add(StringLookup.Get(-374436549), txtTaxBase.EditValue);
            writer.Add(StringLookup.Get(-374436580), txtTax.EditValue);
            writer.Add(StringLookup.Get(-374802840), txtOtherCost.EditValue);
            writer.Add(StringLookup.Get(-374802824), txtTotal.EditValue);
            writer.Add(StringLookup.Get(-374601723), txtDownPayment.EditValue);
            // The header gets two timestamps: now, which holds the document date, and
            // System.DateTime.Now, read while the header is staged.
            writer.Add(StringLookup.Get(-374572788), System.DateTime.Now);
            writer.Add(StringLookup.Get(-374802873), extraValue1);
            writer.Add(StringLookup.Get(-374802860), extraValue2);
            writer.Add(StringLookup.Get(-374803036), extraValue3);
            writer.Add(StringLookup.Get(-374803024), extraValue4);
            writer.Add(StringLookup.Get(-374803072), extraValue5);
            writer.Add(StringLookup.Get(-374782620), extraValue6);
            writer.Add(StringLookup.Get(-374802961), extraValue7);
            writer.Add(StringLookup.Get(-374802949), txtRemainingDeposit.EditValue);
            writer.Add(StringLookup.Get(-374802996), txtPenalty.EditValue);
            writer.Add(StringLookup.Get(-374782734), extraText1);
            writer.Add(StringLookup.Get(-374782780), extraText2);
            writer.Add(StringLookup.Get(-374782762), extraText3);
            writer.Add(StringLookup.Get(-374782936), extraText4);
            writer.Add(StringLookup.Get(-374803178), extraAmount);
            writer.Add(StringLookup.Get(-374601703), AppSettings.UserId);
            writer.Add(StringLookup.Get(-374803104), ValueConverter.GetMachineName());
            // The total is converted by RateCalculator.ConvertAmount for the document date and
            // currency, then stored with its sign flipped. A converted 1000 is written as -1000.
            writer.Add(StringLookup.Get(-374432848), (RateCalculator.ConvertAmount(dtDocDate.DateTime, Convert.ToDouble(txtTotal.EditValue), lueCurrency.EditValue.ToString()) * -1));
            writer.Add(StringLookup.Get(-374429475), txtTerms.EditValue);
            if (!lueLocation.Text.Trim().Equals(string.Empty))
            {
                writer.Add(StringLookup.Get(-374808085), lueLocation.Text);
            }
            writer.End();

            ValueConverter.SetProgress(20);

            // Stage Details
            foreach (DataRow dr in gridTable.Rows)
            {
                // Retrieve Data
                uom = ValueConverter.ToStr(dr[StringLookup.Get(-374550112)]);
                site = ValueConverter.ToStr(dr[StringLookup.Get(-374550140)]);
                qty = ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]);
                itemType = ValueConverter.ToStr(dr[StringLookup.Get(-374572288)]);

                // Initialize dr
                writer.Begin(RecordWriter.BatchKind.InsertInto, detailTableName);
                // Each detail column is copied from the grid row under the key it was read with,
                // converted by ValueConverter to a string, int or double. docNo links the row to
                // the header staged above.
                writer.Add(StringLookup.Get(-374597164), ValueConverter.ToStr(dr[StringLookup.Get(-374597164)]));
                writer.Add(StringLookup.Get(-374597320), ValueConverter.ToInt(dr[StringLookup.Get(-374597320)]));
                writer.Add(StringLookup.Get(-374597610), docNo);
                writer.Add(StringLookup.Get(-374550112), ValueConverter.ToStr(dr[StringLookup.Get(-374550112)]));
                writer.Add(StringLookup.Get(-374601142), ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]));
                writer.Add(StringLookup.Get(-374446797), ValueConverter.ToDbl(dr[StringLookup.Get(-374446797)]));
                writer.Add(StringLookup.Get(-374550140), ValueConverter.ToStr(dr[StringLookup.Get(-374550140)]));
                writer.Add(StringLookup.Get(-374550213), ValueConverter.ToDbl(dr[StringLookup.Get(-374550213)]));
                writer.Add(StringLookup.Get(-374521268), ValueConverter.ToDbl(dr[StringLookup.Get(-374521268)]));
                writer.Add(StringLookup.Get(-374600381), ValueConverter.ToDbl(dr[StringLookup.Get(-374600381)]));
                writer.Add(StringLookup.Get(-374436580), ValueConverter.ToDbl(dr[StringLookup.Get(-374436580)]));
                writer.Add(StringLookup.Get(-374572788), System.DateTime.Now);
                writer.Add(StringLookup.Get(-374802553), ValueConverter.ToStr(dr[StringLookup.Get(-374802553)]));
                writer.Add(StringLookup.Get(-374807838), ValueConverter.ToStr(dr[StringLookup.Get(-374807838)]));
                writer.Add(StringLookup.Get(-374802452), ValueConverter.ToStr(dr[StringLookup.Get(-374802452)]));
                writer.End();

                //post inventory transaction
                BalanceService.PostItemQuantity(ValueConverter.ToStr(dr[StringLookup.Get(-374807838)]), lueLocation.Text, ValueConverter.ToStr(dr[StringLookup.Get(-374550112)]), ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]), 0, ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]), ref writer);
                // The movement uses the header site text together with the row's own site value.
                BalanceService.PostStockMovement(uom, lueSite.Text, site, qty, itemType, ref writer);

                // Update progress bar.
                _seq++;
                // UpdateProgress gets the row count, the 1-based position of this row and the
                // bounds 20 and 80.
                ValueConverter.UpdateProgress(gridTable.Rows.Count, _seq, 20, 80);
            }
            // Update next document number  
            if (!currentDocNo.Equals(docNo))
            {
                ChangeTracker.RenameDocument(currentDocNo, docNo, ref writer);
            }

            // These three calls come after all detail work, in this same order, in both branches.
            PostDetailLines(ref writer);

            this.PostDocumentLines(ref writer);

            PostBalanceChanges(ref writer);

            // Execute Query
            result = writer.Execute(out errorDetail);
            writer = null;
            if (result == 0)
            {
                // currentDocNo and previousSite move to the saved values only on success. A failed
                // save keeps the old values for the next attempt's comparison and rename.
                currentDocNo = docNo;
                previousSite = lueSite.Text;
                // The record is reloaded before the message is shown and before the form switches
                // to View mode and refreshes its balance rows and buttons.
                LoadRecord(docNo);
                message = string.Format(StringLookup.Get(-374597671), docNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                editMode = ValueConverter.EditMode.View;

                FillBalanceRows();
                RefreshButtons();
                ValueConverter.SetSaveMode(ValueConverter.DefaultSaveMode);
                return;
            }
            else if (result == -2)
            {
                editMode = ValueConverter.EditMode.Update;
            }
            message = string.Format(StringLookup.Get(-374536529), docNo);
            ErrorReporter.Show(message, errorDetail);
        }
        else if (editMode == ValueConverter.EditMode.Update)
        {
            // The update keeps the full date and time from the editor. The New path replaces the
            // time of day with the current clock.
            now = new System.DateTime(dtDocDate.DateTime.Year, dtDocDate.DateTime.Month, dtDocDate.DateTime.Day, dtDocDate.DateTime.Hour, dtDocDate.DateTime.Minute, dtDocDate.DateTime.Second);

            writer = new RecordWriter();
            // The header is staged as an update. The key it is matched on is set to docNo here,
            // while the Where below matches currentDocNo, so an edited number is written into the
            // existing row.
            writer.Begin(RecordWriter.BatchKind.UpdateWhere, headerTableName);
            writer.Add(StringLookup.Get(-374597610), docNo);
            writer.Add(StringLookup.Get(-374600762), now);
            writer.Add(StringLookup.Get(-374572288), docType);
            writer.Add(StringLookup.Get(-374470548), lueCurrency.EditValue);
            if (!lueReference.Text.Trim().Equals(string.Empty))
            {
                writer.Add(StringLookup.Get(-374782681), lueReference.EditValue);
            }
            if (!optionalValue1.Trim().Equals(string.Empty))
            {
                writer.Add(StringLookup.Get(-374782665), optionalValue1);
            }
            if (!optionalValue2.Trim().Equals(string.Empty))
            {
                writer.Add(StringLookup.Get(-374782714), optionalValue2);
            }
            if (!optionalValue3.Trim().Equals(string.Empty))
            {
                writer.Add(StringLookup.Get(-374782699), optionalValue3);
            }
            writer.Add(StringLookup.Get(-374586843), luePartner.EditValue);
            writer.Add(StringLookup.Get(-374599582), txtDescription.EditValue);
            writer.Add(StringLookup.Get(-374817197), lueSite.EditValue);
            writer.Add(StringLookup.Get(-374600856), txtNote.EditValue.ToString());
            writer.Add(StringLookup.Get(-374802883), headerValue1);
            writer.Add(StringLookup.Get(-374802931), headerValue2);
            writer.Add(StringLookup.Get(-374601676), txtSubtotal.EditValue);
            writer.Add(StringLookup.Get(-374802920), txtDiscount.EditValue);
            writer.Add(StringLookup.Get(-374436549), txtTaxBase.EditValue);
            writer.Add(StringLookup.Get(-374436580), txtTax.EditValue);
            writer.Add(StringLookup.Get(-374802840), txtOtherCost.EditValue);
            writer.Add(StringLookup.Get(-374802824), txtTotal.EditValue);
            writer.Add(StringLookup.Get(-374601624), txtDownPayment.EditValue);
            writer.Add(StringLookup.Get(-374572788), System.DateTime.Now);
            writer.Add(StringLookup.Get(-374802873), extraValue1);
            writer.Add(StringLookup.Get(-374802860), extraValue2);
            writer.Add(StringLookup.Get(-374803036), extraValue3);
            writer.Add(StringLookup.Get(-374803024), extraValue4);
            writer.Add(StringLookup.Get(-374803072), extraValue5);
            writer.Add(StringLookup.Get(-374782620), extraValue6);
            writer.Add(StringLookup.Get(-374802961), extraValue7);
            writer.Add(StringLookup.Get(-374802949), txtRemainingDeposit.EditValue);
            writer.Add(StringLookup.Get(-374802996), txtPenalty.EditValue);
            writer.Add(StringLookup.Get(-374782734), extraText1);
            writer.Add(StringLookup.Get(-374782780), extraText2);
            writer.Add(StringLookup.Get(-374782762), extraText3);
            writer.Add(StringLookup.Get(-374782936), extraText4);
            writer.Add(StringLookup.Get(-374803178), extraAmount);
            writer.Add(StringLookup.Get(-374432848), (RateCalculator.ConvertAmount(dtDocDate.DateTime, Convert.ToDouble(txtTotal.EditValue), lueCurrency.EditValue.ToString()) * -1));
            writer.Add(StringLookup.Get(-374429475), txtTerms.EditValue);
            // As in the insert, the location is staged only when its text is not blank, and it is
            // written as Text rather than EditValue.
            if (!lueLocation.Text.Trim().Equals(string.Empty))
            {
                writer.Add(StringLookup.Get(-374808085), lueLocation.Text);
            }

            // Renew Subject Key
            writer.Where(StringLookup.Get(-374597610), StringLookup.Get(-374582135), currentDocNo, string.Empty);
            writer.End();

            ValueConverter.SetProgress(20);

            //Retrieve Detail Item on DataGrid
            rowIndex = -1;
            // Two statements run on Database at once, outside the writer; the second takes
            // currentDocNo. Fill then loads oldDetails, the stored rows that the passes below
            // compare with the grid.
            Database.Execute(StringLookup.Get(-374770449));
            Database.Execute(StringLookup.Get(-374598005), currentDocNo);
            DataTable oldDetails = null;
            int queryResult = Database.Fill(StringLookup.Get(-374597992), ref oldDetails);
            // A positive return from Fill ends the save with no message, and writer.Execute is
            // never reached for the header already staged.
            if (queryResult > 0)
            {
                return;
            }
            _seq = 0;
            if (oldDetails != null)
            {
                // First pass: any stored row whose key is no longer in the grid has its postings
                // reversed, its quantity backed out, a negative movement posted and its detail row
                // deleted.
                foreach (DataRow dr in oldDetails.Rows)
                {
                    detailKey = ValueConverter.ToStr(dr[StringLookup.Get(-374597164)]);
                    oldType = ValueConverter.ToStr(dr[StringLookup.Get(-374572288)]);
                    // FindRowIndex returning -1 means the grid no longer holds a row with this
                    // key.
                    rowIndex = ValueConverter.FindRowIndex(gridTable, StringLookup.Get(-374597164), detailKey);
                    if (rowIndex == -1)
                    {
                        // Removed rows of this type also get an extra ReverseEntries call and a
                        // WriteLineEntries call, in addition to the steps that every removed row
                        // gets below.
                        if (oldType.Equals(StringLookup.Get(-374582383)))
                        {
                            BalanceService.ReverseEntries(ValueConverter.ToStr(dr[StringLookup.Get(-374597610)]), ValueConverter.ToStr(dr[StringLookup.Get(-374597164)]), docType, StringLookup.Get(-374582215), ref writer);
                            this.WriteLineEntries(ValueConverter.ToStr(dr[StringLookup.Get(-374597610)]), ValueConverter.ToStr(dr[StringLookup.Get(-374597164)]), ref writer);
                        }

                        DataRow dr_2 = ValueConverter.FindRow(oldDetails, StringLookup.Get(-374597164), detailKey);
                        oldQty = ValueConverter.ToDbl(dr_2[StringLookup.Get(-374601142)]);
                        BalanceService.ReverseEntries(ValueConverter.ToStr(dr[StringLookup.Get(-374597610)]), ValueConverter.ToStr(dr[StringLookup.Get(-374597164)]), docType, StringLookup.Get(-374582215), ref writer);
                        // The item posting passes the stored quantity as the previous value and 0
                        // as the new one, the reverse of the insert case. A removed row of 5
                        // passes 5, 5, 0.
                        BalanceService.PostItemQuantity(ValueConverter.ToStr(dr_2[StringLookup.Get(-374807838)]), lueLocation.Text, ValueConverter.ToStr(dr[StringLookup.Get(-374550112)]), ValueConverter.ToDbl(dr_2[StringLookup.Get(-374601142)]), oldQty, 0, ref writer);
                        // The movement is posted at previousSite, the site the document was last
                        // saved under, with the quantity negated. A removed row of 5 posts -5.
                        BalanceService.PostStockMovement(ValueConverter.ToStr(dr[StringLookup.Get(-374550112)]), previousSite, ValueConverter.ToStr(dr[StringLookup.Get(-374550140)]), -1 * ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]), oldType, ref writer);
                        // The delete is matched on detailKey alone.
                        writer.Begin(RecordWriter.BatchKind.DeleteWhere, detailTableName);
                        writer.Where(StringLookup.Get(-374597164), StringLookup.Get(-374582135), detailKey, string.Empty);
                        writer.End();
                    }
                }
            }
            // Second pass over the grid: the row's status column chooses between a full update
            // (first match), an insert (second match) or, for any other status, an update of just
            // two fields.
            _seq = 0;
            foreach (DataRow dr in gridTable.Rows)
            {
                //Retrieve Details
                detailKey = ValueConverter.ToStr(dr[StringLookup.Get(-374597164)]);


                if (ValueConverter.ToStr(dr[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597910)))
                {
                    // Both update cases expect detailKey to exist in oldDetails. dr_2 supplies the
                    // stored uom, site and quantity that are set against the grid's new values.
                    DataRow dr_2 = ValueConverter.FindRow(oldDetails, StringLookup.Get(-374597164), detailKey);
                    // --------------------------------------------------

                    oldUom = ValueConverter.ToStr(dr_2[StringLookup.Get(-374550112)]);
                    newUom = ValueConverter.ToStr(dr[StringLookup.Get(-374550112)]);
                    oldSite = ValueConverter.ToStr(dr_2[StringLookup.Get(-374550140)]);
                    newSite = ValueConverter.ToStr(dr[StringLookup.Get(-374550140)]);
                    oldQty = ValueConverter.ToDbl(dr_2[StringLookup.Get(-374601142)]);
                    newQty = ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]);
                    itemType = ValueConverter.ToStr(dr[StringLookup.Get(-374572288)]);

                    // A modified row rewrites every detail column and is matched by detailKey,
                    // including the docNo link, so an edited number also moves to its details.
                    writer.Begin(RecordWriter.BatchKind.UpdateWhere, detailTableName);
                    writer.Add(StringLookup.Get(-374597164), detailKey);
                    writer.Add(StringLookup.Get(-374597610), docNo);
                    writer.Add(StringLookup.Get(-374597320), ValueConverter.ToInt(dr[StringLookup.Get(-374597320)]));
                    writer.Add(StringLookup.Get(-374550112), ValueConverter.ToStr(dr[StringLookup.Get(-374550112)]));
                    writer.Add(StringLookup.Get(-374601142), ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]));
                    writer.Add(StringLookup.Get(-374446797), ValueConverter.ToDbl(dr[StringLookup.Get(-374446797)]));
                    writer.Add(StringLookup.Get(-374550140), ValueConverter.ToStr(dr[StringLookup.Get(-374550140)]));
                    writer.Add(StringLookup.Get(-374550213), ValueConverter.ToDbl(dr[StringLookup.Get(-374550213)]));
                    writer.Add(StringLookup.Get(-374521268), ValueConverter.ToDbl(dr[StringLookup.Get(-374521268)]));
                    writer.Add(StringLookup.Get(-374600381), ValueConverter.ToDbl(dr[StringLookup.Get(-374600381)]));
                    writer.Add(StringLookup.Get(-374436580), ValueConverter.ToDbl(dr[StringLookup.Get(-374436580)]));
                    writer.Add(StringLookup.Get(-374572788), System.DateTime.Now);
                    writer.Add(StringLookup.Get(-374802553), ValueConverter.ToStr(dr[StringLookup.Get(-374802553)]));
                    writer.Add(StringLookup.Get(-374807838), ValueConverter.ToStr(dr[StringLookup.Get(-374807838)]));
                    writer.Add(StringLookup.Get(-374802452), ValueConverter.ToStr(dr[StringLookup.Get(-374802452)]));
                    writer.Where(StringLookup.Get(-374597164), StringLookup.Get(-374582135), detailKey, string.Empty);
                    writer.End();

                    // UDATE Inventory qty on dr
                    BalanceService.PostItemQuantity(ValueConverter.ToStr(dr_2[StringLookup.Get(-374807838)]), lueLocation.Text, oldUom, newQty, oldQty, newQty, ref writer);
                    // The transfer passes -oldQty with previousSite and oldSite, and newQty with
                    // lueSite.Text and newSite. Changing 5 to 8 passes -5 and 8 rather than a net
                    // 3.
                    BalanceService.PostStockTransfer(oldUom, previousSite, oldSite, -1 * oldQty, lueSite.Text, newSite, newQty, itemType, ref writer);
                }
                else if (ValueConverter.ToStr(dr[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
                {
                    // New
                    uom = ValueConverter.ToStr(dr[StringLookup.Get(-374550112)]);
                    site = ValueConverter.ToStr(dr[StringLookup.Get(-374550140)]);
                    qty = ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]);
                    itemType = ValueConverter.ToStr(dr[StringLookup.Get(-374572288)]);

                    writer.Begin(RecordWriter.BatchKind.InsertInto, detailTableName);
                    writer.Add(StringLookup.Get(-374597164), detailKey);
                    writer.Add(StringLookup.Get(-374597320), ValueConverter.ToInt(dr[StringLookup.Get(-374597320)]));
                    writer.Add(StringLookup.Get(-374597610), docNo);
                    writer.Add(StringLookup.Get(-374550112), ValueConverter.ToStr(dr[StringLookup.Get(-374550112)]));
                    writer.Add(StringLookup.Get(-374601142), ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]));
                    writer.Add(StringLookup.Get(-374446797), ValueConverter.ToDbl(dr[StringLookup.Get(-374446797)]));
                    writer.Add(StringLookup.Get(-374550140), ValueConverter.ToStr(dr[StringLookup.Get(-374550140)]));
                    writer.Add(StringLookup.Get(-374550213), ValueConverter.ToDbl(dr[StringLookup.Get(-374550213)]));
                    writer.Add(StringLookup.Get(-374521268), ValueConverter.ToDbl(dr[StringLookup.Get(-374521268)]));
                    writer.Add(StringLookup.Get(-374600381), ValueConverter.ToDbl(dr[StringLookup.Get(-374600381)]));
                    writer.Add(StringLookup.Get(-374436580), ValueConverter.ToDbl(dr[StringLookup.Get(-374436580)]));
                    writer.Add(StringLookup.Get(-374572788), System.DateTime.Now);
                    writer.Add(StringLookup.Get(-374802553), ValueConverter.ToStr(dr[StringLookup.Get(-374802553)]));
                    writer.Add(StringLookup.Get(-374807838), ValueConverter.ToStr(dr[StringLookup.Get(-374807838)]));
                    writer.Add(StringLookup.Get(-374802452), ValueConverter.ToStr(dr[StringLookup.Get(-374802452)]));
                    writer.End();

                    // UDATE Inventory qty on dr
                    BalanceService.PostItemQuantity(ValueConverter.ToStr(dr[StringLookup.Get(-374807838)]), lueLocation.Text, ValueConverter.ToStr(dr[StringLookup.Get(-374550112)]), ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]), 0, ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]), ref writer);
                    BalanceService.PostStockMovement(uom, lueSite.Text, site, qty, itemType, ref writer);
                }
                else
                {
                    // Update
                    DataRow dr_2 = ValueConverter.FindRow(oldDetails, StringLookup.Get(-374597164), detailKey);
                    // --------------------------------------------------

                    oldUom = ValueConverter.ToStr(dr_2[StringLookup.Get(-374550112)]);
                    newUom = ValueConverter.ToStr(dr[StringLookup.Get(-374550112)]);
                    oldSite = ValueConverter.ToStr(dr_2[StringLookup.Get(-374550140)]);
                    newSite = ValueConverter.ToStr(dr[StringLookup.Get(-374550140)]);
                    oldQty = ValueConverter.ToDbl(dr_2[StringLookup.Get(-374601142)]);
                    newQty = ValueConverter.ToDbl(dr[StringLookup.Get(-374601142)]);
                    itemType = ValueConverter.ToStr(dr[StringLookup.Get(-374572288)]);

                    writer.Begin(RecordWriter.BatchKind.UpdateWhere, detailTableName);
                    writer.Add(StringLookup.Get(-374597164), detailKey);
                    writer.Add(StringLookup.Get(-374597320), ValueConverter.ToInt(dr[StringLookup.Get(-374597320)]));
                    writer.Where(StringLookup.Get(-374597164), StringLookup.Get(-374582135), detailKey, string.Empty);
                    writer.End();

                    // UDATE Inventory qty on dr
                    if (!previousSite.Equals(lueSite.Text))
                    {
                        BalanceService.PostStockTransfer(oldUom, previousSite, oldSite, -1 * oldQty, lueSite.Text, newSite, newQty, itemType, ref writer);
                    }
                }
                // Update progress bar.
                _seq++;
                ValueConverter.UpdateProgress(gridTable.Rows.Count, _seq, 20, 80);
            }
            // oldDetails is released after both passes. The rename and the three posting calls
            // below follow the same order as in the New branch.
            oldDetails = null;
            // Update Document Number on Main (If Document Number Changed).
            if (!currentDocNo.Equals(docNo))
            {
                ChangeTracker.RenameDocument(currentDocNo, docNo, ref writer);
            }

            PostDetailLines(ref writer);

            this.PostDocumentLines(ref writer);

            PostBalanceChanges(ref writer);

            // In this branch progress is set to 100 before Execute and set again after a
            // successful save.
            ValueConverter.SetProgress(100);

            // Unlike the New path, no result code changes editMode here, so a failed update stays
            // in Update mode for a retry.
            result = writer.Execute(out errorDetail);
            writer = null;
            if (result == 0)
            {
                currentDocNo = docNo;
                previousSite = lueSite.Text;
                LoadRecord(docNo);
                message = string.Format(StringLookup.Get(-374597671), docNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                editMode = ValueConverter.EditMode.View;

                FillBalanceRows();
                RefreshButtons();
                ValueConverter.SetSaveMode(ValueConverter.DefaultSaveMode);
                ValueConverter.SetProgress(100);
                return;
            }
            message = string.Format(StringLookup.Get(-374536529), docNo);
            ErrorReporter.Show(message, errorDetail);
        }
    }
    #endregion

    #region Batch Processor
    /// <summary>
    /// Check the serial number quantities of the grid items
    /// </summary>
    private int ValidateQuantities()
    {
        // Returns 0 when every check passes or serialItems is null. Returns 1 after showing the
        // report when any check fails. report starts with an opening string and gets one text
        // piece per mismatch.
        string report;
        string unit = string.Empty, detailKey = string.Empty;
        string siteCode = string.Empty;
        int result = 0, qty, assigned, adjusted;
        double factor;
        int errors = 0;
        int baseQty;

        factor = 0;
        baseQty = 0;
        // With no serialItems table there is nothing to compare, and the save goes on.
        if (serialItems == null)
        {
            return 0;
        }
        report = StringLookup.Get(-374803429);
        foreach (DataRow drRow in serialItems.Rows)
        {
            qty = 0;
            baseQty = 0;
            // RETRIEVE QTY FROM GRID DETAIL ----------------------------------------
            detailKey = ValueConverter.ToStr(drRow[StringLookup.Get(-374597164)]);
            // Quantities are read as ints and multiplied by the factor after Convert.ToInt32
            // rounds it to the nearest even integer on ties. A factor of 2.5 becomes 2, so a qty
            // of 3 becomes 6.
            qty = ValueConverter.ToInt(drRow[StringLookup.Get(-374601142)]);
            unit = ValueConverter.ToStr(drRow[StringLookup.Get(-374550112)]);
            siteCode = ValueConverter.ToStr(drRow[StringLookup.Get(-374550140)]);
            factor = BalanceService.GetConversionFactor(unit, siteCode, 1);
            qty = qty * Convert.ToInt32(factor);
            // baseQty keeps this item's converted quantity, because the inner loop overwrites qty.
            // It is the only copy left to scale the component checks.
            baseQty = qty;
            // ----------------------------------------------------------------------

            // CHECK PRODUCT INVENTORY -----------------------------------------------
            if (ValueConverter.ToStr(drRow[StringLookup.Get(-374521051)]).Equals(StringLookup.Get(-374582255)))
            {
                assigned = CountRowsByCode(detailKey);
                if (qty != assigned)
                {
                    report = report + StringLookup.Get(-374855912) + unit + StringLookup.Get(-374584579)
                                + ValueConverter.ToStr(drRow[StringLookup.Get(-374602098)]) + StringLookup.Get(-374803366);
                    errors++;
                }
            }
            // For rows of this type, each serialDetails row linked to detailKey and carrying the
            // same flag is checked. Its qty times its own factor times baseQty must equal the
            // serialAssignments rows whose alternate key is that row's key.
            if (ValueConverter.ToStr(drRow[StringLookup.Get(-374572288)]).Equals(StringLookup.Get(-374582383)))
            {
                foreach (DataRow dr_new in serialDetails.Rows)
                {
                    qty = 0;
                    if (ValueConverter.ToStr(dr_new[StringLookup.Get(-374801315)]).Equals(detailKey) && ValueConverter.ToStr(dr_new[StringLookup.Get(-374521051)]).Equals(StringLookup.Get(-374582255)))
                    {
                        // Qty
                        qty = ValueConverter.ToInt(dr_new[StringLookup.Get(-374601142)]);
                        unit = ValueConverter.ToStr(dr_new[StringLookup.Get(-374521626)]);
                        siteCode = ValueConverter.ToStr(dr_new[StringLookup.Get(-374550140)]);
                        // ----------------------------------------------------------------------

                        assigned = CountRowsByAlternateCode(ValueConverter.ToStr(dr_new[StringLookup.Get(-374597164)]));
                        // CHECK PRODUCT UOM QTY -----------------------------------------------
                        factor = BalanceService.GetConversionFactor(unit, siteCode, 1);
                        adjusted = qty * Convert.ToInt32(factor);
                        // Worked example: a component qty of 2 with factor 1 and a baseQty of 6
                        // needs 12 assigned rows; 11 or 13 adds a mismatch line.
                        adjusted = adjusted * baseQty;
                        // ----------------------------------------------------------------------

                        if (adjusted != assigned)
                        {
                            report = report + StringLookup.Get(-374780547) + unit + StringLookup.Get(-374584579)
                                + ValueConverter.ToStr(dr_new[StringLookup.Get(-374602098)]) + StringLookup.Get(-374803366);
                            errors++;
                        }
                    }
                }
            }
        }
        // The closing string is always appended, but the report is shown only when errors is above
        // zero.
        report = report + StringLookup.Get(-374803375);
        
        // IF FINISHED
        if (errors > 0 )
        {
            MessageBox.Show(report, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            result = 1;
        }  
        return result;
    }

    /// <summary>
    /// Count the rows whose key matches the given code
    /// </summary>
    /// <param name="arg"></param>
    /// <returns></returns>
    private int CountRowsByCode(string arg)
    {
        // Scans serialAssignments row by row, counting rows whose key column, read as a string,
        // equals arg with ordinal, case-sensitive comparison. Returns 0 when none match.
        int count = 0;
        foreach (DataRow dr in serialAssignments.Rows)
        {
            if (ValueConverter.ToStr(dr[StringLookup.Get(-374597164)]).Equals(arg))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Count the rows whose alternate key matches the given code
    /// </summary>
    /// <param name="arg"></param>
    /// <returns></returns>
    private int CountRowsByAlternateCode(string arg)
    {
        // The same scan as CountRowsByCode, on another column of serialAssignments. The component
        // check in ValidateQuantities uses it with each serialDetails row's key.
        int count = 0;
        foreach (DataRow dr in serialAssignments.Rows)
        {
            if (ValueConverter.ToStr(dr[StringLookup.Get(-374801493)]).Equals(arg))
            {
                count++;
            }
        }
        return count;
    }
    #endregion
}
