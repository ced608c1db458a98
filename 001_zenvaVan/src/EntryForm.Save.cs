/*
 * Saves the voucher on this form as one batched write. SaveEntry checks the form fields, the nsi
 * grid table and the quantity check in CheckStockMismatch, then builds a RecordWriter batch. In
 * Add mode the batch holds a new header and one line entry per grid row. In Edit mode it holds a
 * header update plus deletes, updates and inserts that bring the stored lines in line with the
 * grid. Both paths then append QueueLinkedEntries and QueueSettlements to the same batch and
 * commit it with a single dly(out errorText) call, using the DataTable fields nrb, nrc and nrd
 * that the helpers share.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class EntryForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Every failed check shows a message and returns before any batch exists, so nothing is
    /// written. A failed query on the edit path, or inside QueueLinkedEntries or QueueSettlements,
    /// also returns before the commit, without a message from this method.
    /// </summary>
    private void SaveEntry()
    {
        // Each path uses only its own batch. It builds the batch, passes it by ref to helpers that
        // add entries to it, and sets it to null after the commit.
        RecordWriter editBatch = null;
        RecordWriter insertBatch = null;
        string message = string.Empty;
        string errorText = string.Empty;
        // result is reused for the CheckStockMismatch result, the nqv.uf results and the commit
        // result, so its meaning depends on the step that last set it.
        int result = -1;
        // Only Edit mode asks nry.jzt here. A false answer returns silently, and Add mode goes on
        // with no such call.
        if (nrz == ValueConverter.EditMode.Edit)
        {
            bool allowed = this.nry.jzt(StringLookup.alk(-374808049), PermissionChecker.AccessLevel.Edit, true);
            if (!allowed)
            {
                return;
            }
        }

        // text is the trimmed voucher number. It is used as the key everywhere below, and
        // QueueLinkedEntries and QueueSettlements trim the control text the same way.
        string text = ((Control)this.nsn).Text.Trim();
        // The checks run in this fixed order and stop at the first failure, moving focus to the
        // control the user must fix.
        if (((Control)this.nsn).Text.Trim().Equals(string.Empty)) {
            message = StringLookup.alk(-374597448);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ((Control)this.nsn).Focus();
            return;
        }

        // nsm must hold a value, because nsm.DateTime is read later on both paths to build the
        // stored time.
        if (((BaseEdit)this.nsm).EditValue == null) {
            message = StringLookup.alk(-374597485);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ((Control)this.nsm).Focus();
            return;
        }

        if (((Control)this.nub).Text.Trim().Equals(string.Empty)) {
            message = StringLookup.alk(-374802641);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ((Control)this.nub).Focus();
            return;
        }

        if (((BaseEdit)this.nso).EditValue == null) {
            message = StringLookup.alk(-374601348);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ((Control)this.nso).Focus();
            return;
        }

        // The direct cast needs DataSource to be a DataTable or null, since any other type throws.
        // Null and an empty table show the same message.
        System.Data.DataTable dataSource = (System.Data.DataTable)this.nsi.DataSource;
        if (dataSource == null) {
            message = StringLookup.alk(-374601382);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        if (dataSource.Rows.Count == 0) {
            message = StringLookup.alk(-374601382);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // The nut amount may not exceed the sum that GetTotalDue takes over nrd. Example: nrd rows
        // of 40 and 60 give 100, so an nut value of 120 stops the save and moves focus to nvf.
        if (System.Convert.ToDouble(((BaseEdit)this.nut).EditValue) > this.GetTotalDue()) {
            message = StringLookup.alk(-374807958);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ((Control)this.nvf).Focus();
            return;
        }

        // CheckStockMismatch shows its own report before it returns 1, so this return adds no
        // message.
        result = this.CheckStockMismatch();
        if (result == 1) {
            return;
        }

        System.DateTime now = System.DateTime.Now;
        int done = 0;
        ValueConverter.wlt(10);
        // When nrz is neither Add nor Edit, all the checks above still run but no batch is built
        // and nothing is saved.
        if (nrz == ValueConverter.EditMode.Add) {
            // A result of 1 from nqv.uf with the trimmed number stops the add, with a message
            // formatted with that number. Any other result lets the add go on.
            result = nqv.uf(nrh, StringLookup.alk(-374597610), (object)text);
            if (result == 1) {
                message = string.Format(StringLookup.alk(-374597532), text);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ((Control)this.nsn).Focus();
                return;
            }
            // tgl trans
            if (nsm.Properties.ReadOnly == false)
                now = new System.DateTime(nsm.DateTime.Year, nsm.DateTime.Month, nsm.DateTime.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
            else
                now = nqz.FetchLastUpdateTime();

            // now is nsm's day combined with the clock's current hour, minute and second when nsm
            // is editable, and the value from nqz.FetchLastUpdateTime when nsm is read-only. Each
            // entry starts with a dly call naming the kind and the target, takes its columns
            // through dlz(column, value) and ends with the argument-free dlz(). Every entry in
            // this file follows that pattern.
            insertBatch = new RecordWriter();
            insertBatch.dly(RecordWriter.BatchKind.Isi, nrh);
            insertBatch.dlz(StringLookup.alk(-374597610), text);
            insertBatch.dlz(StringLookup.alk(-374601691), ((BaseEdit)this.nty).EditValue);
            insertBatch.dlz(StringLookup.alk(-374802751), ((BaseEdit)this.nve).EditValue);
            // The header gets the chosen now in this column, while a separate column further down
            // gets the actual clock time from System.DateTime.Now.
            insertBatch.dlz(StringLookup.alk(-374600762), now);
            insertBatch.dlz(StringLookup.alk(-374572288), this.nrj);
            insertBatch.dlz(StringLookup.alk(-374470548), ((BaseEdit)this.nub).EditValue);
            insertBatch.dlz(StringLookup.alk(-374586843), ((BaseEdit)this.nso).EditValue);
            insertBatch.dlz(StringLookup.alk(-374599582), ((BaseEdit)this.ntr).EditValue);
            insertBatch.dlz(StringLookup.alk(-374600856), ((BaseEdit)this.nus).EditValue.ToString());
            insertBatch.dlz(StringLookup.alk(-374802883), this.nrv);
            insertBatch.dlz(StringLookup.alk(-374802931), this.nrw);
            insertBatch.dlz(StringLookup.alk(-374601676), ((BaseEdit)this.nsw).EditValue);
            insertBatch.dlz(StringLookup.alk(-374802920), ((BaseEdit)this.nss).EditValue);
            insertBatch.dlz(StringLookup.alk(-374436549), ((BaseEdit)this.nsv).EditValue);
            insertBatch.dlz(StringLookup.alk(-374436580), ((BaseEdit)this.nsu).EditValue);
            insertBatch.dlz(StringLookup.alk(-374802840), ((BaseEdit)this.ntw).EditValue);
            insertBatch.dlz(StringLookup.alk(-374802824), ((BaseEdit)this.nst).EditValue);
            insertBatch.dlz(StringLookup.alk(-374601723), ((BaseEdit)this.nsq).EditValue);
            insertBatch.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
            insertBatch.dlz(StringLookup.alk(-374802873), this.nrp);
            insertBatch.dlz(StringLookup.alk(-374802860), this.nrq);
            insertBatch.dlz(StringLookup.alk(-374803036), this.nrr);
            insertBatch.dlz(StringLookup.alk(-374803024), this.nrs);
            insertBatch.dlz(StringLookup.alk(-374803072), this.nrt);
            insertBatch.dlz(StringLookup.alk(-374802961), this.nru);
            insertBatch.dlz(StringLookup.alk(-374802949), ((BaseEdit)this.nuu).EditValue);
            insertBatch.dlz(StringLookup.alk(-374802996), ((BaseEdit)this.nut).EditValue);
            insertBatch.dlz(StringLookup.alk(-374803178), this.nrx);
            insertBatch.dlz(StringLookup.alk(-374601703), AppSettings.bvj);
            insertBatch.dlz(StringLookup.alk(-374803104), ValueConverter.wlr());
            insertBatch.dlz(StringLookup.alk(-374429475), ((BaseEdit)this.nsr).EditValue);
            // The nvq column is added only when its trimmed text is not blank. When it is added,
            // the untrimmed text is written.
            if (!((Control)this.nvq).Text.Trim().Equals(string.Empty)) {
                insertBatch.dlz(StringLookup.alk(-374808085), ((Control)this.nvq).Text);
            }
            insertBatch.dlz();
            ValueConverter.wlt(20);
            // One BatchKind.Isi entry on nri is written for each grid row, in grid order, and each
            // one carries text so the lines share the header's number.
            foreach (System.Data.DataRow row in dataSource.Rows) {
                // These four values are read before the entry is built because QueueStatusFlag
                // needs them once the entry is closed.
                string itemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
                string unitCode = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
                double conversion = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                string itemRef = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
                insertBatch.dly(RecordWriter.BatchKind.Isi, nri);
                insertBatch.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(row[StringLookup.alk(-374597164)]));
                insertBatch.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
                insertBatch.dlz(StringLookup.alk(-374597610), text);
                insertBatch.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
                insertBatch.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
                insertBatch.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(row[StringLookup.alk(-374446797)]));
                insertBatch.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
                insertBatch.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(row[StringLookup.alk(-374550213)]));
                insertBatch.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(row[StringLookup.alk(-374521268)]));
                insertBatch.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(row[StringLookup.alk(-374600381)]));
                insertBatch.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(row[StringLookup.alk(-374436580)]));
                insertBatch.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
                insertBatch.dlz(StringLookup.alk(-374802553), ValueConverter.wmh(row[StringLookup.alk(-374802553)]));
                insertBatch.dlz(StringLookup.alk(-374807838), ValueConverter.wmh(row[StringLookup.alk(-374807838)]));
                insertBatch.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(row[StringLookup.alk(-374802452)]));
                insertBatch.dlz();
                // A new line passes its conversion value negated, together with nve's current
                // text. The edit path uses the same sign for lines that are added or changed.
                this.nqz.QueueStatusFlag(itemCode, ((Control)this.nve).Text, unitCode, -conversion, itemRef, ref insertBatch);
                done++;
                // The four-argument tca overload gets the grid row total and the running done
                // count after each row, along with 20 and 80.
                ValueConverter.tca((double)dataSource.Rows.Count, done, 20, 80);
            }
            // vmz runs only when the number differs from nrl. It receives the old and the new
            // number and adds its entries to the same batch.
            if (!this.nrl.Equals(text)) {
                this.nqy.vmz(this.nrl, text, ref insertBatch);
            }
            // Linked entries and settlements are queued after the lines, so every part is
            // committed or rejected together in the one dly call. If either cannot read its stored
            // rows, the method returns before anything is committed, as on edit below.
            if (QueueLinkedEntries(ref insertBatch) > 0 || QueueSettlements(ref insertBatch) > 0)
            {
                return;
            }
            // The whole batch is committed here in one call, and errorText is filled when the
            // result is not 0.
            result = insertBatch.dly(out errorText);
            insertBatch = null;
            if (result == 0) {
                // nrm and nrl change only on success. A failed save therefore keeps the old values
                // as the match for the next attempt.
                nrm = ((Control)nve).Text;
                nrl = text;
                wfc(text);
                message = string.Format(StringLookup.alk(-374597671), text);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After a successful save the form moves to Show mode before nvx, nwb and wlx run.
                nrz = ValueConverter.EditMode.Show;
                nvx();
                nwb();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                return;
            }
            // A result of -2 switches nrz to Edit before the error is reported, so the next
            // SaveEntry call takes the edit path instead of adding again.
            if (result == -2)
                nrz = ValueConverter.EditMode.Edit;
            message = string.Format(StringLookup.alk(-374536529), text);
            // The user-facing message names the number, and the underlying errorText is passed
            // alongside it.
            ErrorReporter.ubu(message, errorText);
            return;
        }

        if (nrz == ValueConverter.EditMode.Edit) {
            // Unlike the add path, the edit path keeps nsm's own time to the second, with no clock
            // time mixed in. The only part dropped is the fraction of a second.
            System.DateTime picked = nsm.DateTime;
            now = new System.DateTime(picked.Year, picked.Month, picked.Day, picked.Hour, picked.Minute, picked.Second);
            editBatch = new RecordWriter();
            // The header update writes text as the key value but is matched below by nrl, the
            // number from the last successful save. A renamed voucher therefore updates its
            // existing row.
            editBatch.dly(RecordWriter.BatchKind.Ubah, nrh);
            editBatch.dlz(StringLookup.alk(-374597610), text);
            editBatch.dlz(StringLookup.alk(-374600762), now);
            editBatch.dlz(StringLookup.alk(-374572288), nrj);
            editBatch.dlz(StringLookup.alk(-374802751), ((BaseEdit)nve).EditValue);
            editBatch.dlz(StringLookup.alk(-374470548), ((BaseEdit)nub).EditValue);
            editBatch.dlz(StringLookup.alk(-374586843), ((BaseEdit)nso).EditValue);
            editBatch.dlz(StringLookup.alk(-374599582), ((BaseEdit)ntr).EditValue);
            editBatch.dlz(StringLookup.alk(-374600856), ((BaseEdit)nus).EditValue.ToString());
            editBatch.dlz(StringLookup.alk(-374802883), nrv);
            editBatch.dlz(StringLookup.alk(-374802931), nrw);
            editBatch.dlz(StringLookup.alk(-374601676), ((BaseEdit)nsw).EditValue);
            editBatch.dlz(StringLookup.alk(-374802920), ((BaseEdit)nss).EditValue);
            editBatch.dlz(StringLookup.alk(-374436549), ((BaseEdit)nsv).EditValue);
            editBatch.dlz(StringLookup.alk(-374436580), ((BaseEdit)nsu).EditValue);
            editBatch.dlz(StringLookup.alk(-374802840), ((BaseEdit)ntw).EditValue);
            editBatch.dlz(StringLookup.alk(-374802824), ((BaseEdit)nst).EditValue);
            editBatch.dlz(StringLookup.alk(-374601624), ((BaseEdit)nsq).EditValue);
            editBatch.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
            editBatch.dlz(StringLookup.alk(-374802873), nrp);
            editBatch.dlz(StringLookup.alk(-374802860), nrq);
            editBatch.dlz(StringLookup.alk(-374803036), nrr);
            editBatch.dlz(StringLookup.alk(-374803024), nrs);
            editBatch.dlz(StringLookup.alk(-374803072), nrt);
            editBatch.dlz(StringLookup.alk(-374802961), nru);
            editBatch.dlz(StringLookup.alk(-374802949), ((BaseEdit)nuu).EditValue);
            editBatch.dlz(StringLookup.alk(-374802996), ((BaseEdit)nut).EditValue);
            editBatch.dlz(StringLookup.alk(-374429475), ((BaseEdit)nsr).EditValue);
            editBatch.dlz(StringLookup.alk(-374803178), nrx);

            if (!((Control)nvq).Text.Trim().Equals(string.Empty))
            {
                editBatch.dlz(StringLookup.alk(-374808085), ((Control)nvq).Text);
            }
            // This four-argument dly adds the match condition for the entry: the key column
            // compared with nrl. Line entries below are matched the same way by lineNo.
            editBatch.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), (object)nrl, string.Empty);
            editBatch.dlz();
            ValueConverter.wlt(20);
            int rowIndex = -1;
            // The three nqv.uf calls run in this order, and the last one fills storedRows with the
            // lines stored under nrl. A result above 0 ends the save before editBatch is
            // committed.
            nqv.uf(StringLookup.alk(-374803087));
            nqv.uf(StringLookup.alk(-374598005), (object)nrl);
            System.Data.DataTable storedRows = null;
            int queryResult = nqv.uf(StringLookup.alk(-374597992), ref storedRows);
            if (queryResult > 0)
            {
                return;
            }
            done = 0;
            if (storedRows != null)
            {
                // Each stored line whose line number is missing from the grid has been removed by
                // the user. tca returning -1 means no grid row carries that number.
                foreach (System.Data.DataRow storedRow in storedRows.Rows)
                {
                    string lineNo = ValueConverter.wmh(storedRow[StringLookup.alk(-374597164)]);
                    rowIndex = ValueConverter.tca(dataSource, StringLookup.alk(-374597164), lineNo);
                    if (rowIndex == -1)
                    {
                        string storedRef = ValueConverter.wmh(storedRow[StringLookup.alk(-374572288)]);
                        // For a removed line, QueueCriteriaCommand and QueueStatusFlag are queued
                        // before the BatchKind.Hapus entry that deletes it.
                        nqz.QueueCriteriaCommand(
                            ValueConverter.wmh(storedRow[StringLookup.alk(-374597610)]),
                            ValueConverter.wmh(storedRow[StringLookup.alk(-374597164)]),
                            nrj,
                            StringLookup.alk(-374582255),
                            ref editBatch);
                        // A removed line passes its stored conversion with a positive sign and
                        // with nrm, the nve text from the last save. This is the opposite sign of
                        // the negated value that added and changed lines pass.
                        nqz.QueueStatusFlag(
                            ValueConverter.wmh(storedRow[StringLookup.alk(-374550112)]),
                            nrm,
                            ValueConverter.wmh(storedRow[StringLookup.alk(-374550140)]),
                            ValueConverter.wmi(storedRow[StringLookup.alk(-374601142)]),
                            storedRef,
                            ref editBatch);
                        // The delete on nri is matched by line number alone.
                        editBatch.dly(RecordWriter.BatchKind.Hapus, nri);
                        editBatch.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), (object)lineNo, string.Empty);
                        editBatch.dlz();
                        done++;
                        ValueConverter.tca((double)dataSource.Rows.Count, done, 20, 20);
                    }
                }
            }
            done = 0;
            // Each grid row takes one of three branches chosen by its flag column. One flag value
            // gets a full update, the value that QueueLinkedEntries treats as new gets an insert,
            // and every other row gets a narrow update.
            foreach (System.Data.DataRow row in dataSource.Rows)
            {
                string lineNo = ValueConverter.wmh(row[StringLookup.alk(-374597164)]);
                // For a row with this flag, every line column is rewritten, and
                // QueueValidateStatus gets both the old and the new item, unit and conversion.
                if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597910)))
                {
                    // The old values come from the stored row with the same line number, so a
                    // changed item or unit can be reported with both its before and after state.
                    System.Data.DataRow oldRow = ValueConverter.wlz(storedRows, StringLookup.alk(-374597164), lineNo);
                    string oldCode = ValueConverter.wmh(oldRow[StringLookup.alk(-374550112)]);
                    string oldUnit = ValueConverter.wmh(oldRow[StringLookup.alk(-374550140)]);
                    string newUnit = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
                    double oldConversion = ValueConverter.wmi(oldRow[StringLookup.alk(-374601142)]);
                    double newConversion = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                    string itemRef = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
                    editBatch.dly(RecordWriter.BatchKind.Ubah, nri);
                    editBatch.dlz(StringLookup.alk(-374597164), lineNo);
                    editBatch.dlz(StringLookup.alk(-374597610), text);
                    editBatch.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
                    editBatch.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
                    editBatch.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
                    editBatch.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(row[StringLookup.alk(-374446797)]));
                    editBatch.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
                    editBatch.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(row[StringLookup.alk(-374550213)]));
                    editBatch.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(row[StringLookup.alk(-374521268)]));
                    editBatch.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(row[StringLookup.alk(-374600381)]));
                    editBatch.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(row[StringLookup.alk(-374436580)]));
                    editBatch.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
                    editBatch.dlz(StringLookup.alk(-374802553), ValueConverter.wmh(row[StringLookup.alk(-374802553)]));
                    editBatch.dlz(StringLookup.alk(-374807838), ValueConverter.wmh(row[StringLookup.alk(-374807838)]));
                    editBatch.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(row[StringLookup.alk(-374802452)]));
                    editBatch.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), (object)lineNo, string.Empty);
                    editBatch.dlz();
                    // QueueValidateStatus gets the old item, unit and conversion with nrm, and the
                    // new unit with nve's current text and the new conversion negated. Example: a
                    // stored conversion of 2 changed to 5 passes 2 and -5.
                    nqz.QueueValidateStatus(oldCode, nrm, oldUnit, oldConversion, ((Control)nve).Text, newUnit, -newConversion, itemRef, ref editBatch);
                }
                else if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
                {
                    // A row carrying the new flag is inserted under the grid's own line number,
                    // not one taken from the stored rows.
                    editBatch.dly(RecordWriter.BatchKind.Isi, nri);
                    editBatch.dlz(StringLookup.alk(-374597164), lineNo);
                    editBatch.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
                    editBatch.dlz(StringLookup.alk(-374597610), text);
                    editBatch.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
                    editBatch.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
                    editBatch.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(row[StringLookup.alk(-374446797)]));
                    editBatch.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
                    editBatch.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(row[StringLookup.alk(-374550213)]));
                    editBatch.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(row[StringLookup.alk(-374521268)]));
                    editBatch.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(row[StringLookup.alk(-374600381)]));
                    editBatch.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(row[StringLookup.alk(-374436580)]));
                    editBatch.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
                    editBatch.dlz(StringLookup.alk(-374802553), ValueConverter.wmh(row[StringLookup.alk(-374802553)]));
                    editBatch.dlz(StringLookup.alk(-374807838), ValueConverter.wmh(row[StringLookup.alk(-374807838)]));
                    editBatch.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(row[StringLookup.alk(-374802452)]));
                    editBatch.dlz();
                    string itemRef = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
                    // A line added during an edit passes its negated conversion with nve's current
                    // text, the same as every line on the add path.
                    nqz.QueueStatusFlag(ValueConverter.wmh(row[StringLookup.alk(-374550112)]), ((Control)nve).Text, ValueConverter.wmh(row[StringLookup.alk(-374550140)]), -ValueConverter.wmi(row[StringLookup.alk(-374601142)]), itemRef, ref editBatch);
                }
                else
                {
                    // For every other flag value, QueueValidateStatus is still queued with the old
                    // and new values. The line entry itself rewrites only the column read with
                    // wmj, matched by line number.
                    System.Data.DataRow oldRow = ValueConverter.wlz(storedRows, StringLookup.alk(-374597164), lineNo);
                    string oldCode = ValueConverter.wmh(oldRow[StringLookup.alk(-374550112)]);
                    string oldUnit = ValueConverter.wmh(oldRow[StringLookup.alk(-374550140)]);
                    string newUnit = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
                    double oldConversion = ValueConverter.wmi(oldRow[StringLookup.alk(-374601142)]);
                    double newConversion = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                    string itemRef = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
                    nqz.QueueValidateStatus(oldCode, nrm, oldUnit, oldConversion, ((Control)nve).Text, newUnit, -newConversion, itemRef, ref editBatch);
                    editBatch.dly(RecordWriter.BatchKind.Ubah, nri);
                    editBatch.dlz(StringLookup.alk(-374597164), lineNo);
                    editBatch.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
                    editBatch.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), (object)lineNo, string.Empty);
                    editBatch.dlz();
                }
                done++;
                ValueConverter.tca((double)dataSource.Rows.Count, done, 20, 80);
            }
            storedRows = null;
            if (!nrl.Equals(text))
            {
                nqy.vmz(nrl, text, ref editBatch);
            }
            // The same check as on the add path: a failed query in either helper returns before
            // editBatch is committed.
            if (QueueLinkedEntries(ref editBatch) > 0 || QueueSettlements(ref editBatch) > 0)
            {
                return;
            }
            // Unlike the add path, no result value changes nrz here, so a failed edit leaves the
            // form in Edit mode.
            result = editBatch.dly(out errorText);
            editBatch = null;
            if (result == 0)
            {
                nrm = ((Control)nve).Text;
                nrl = text;
                wfc(text);
                message = string.Format(StringLookup.alk(-374597671), text);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                nrz = ValueConverter.EditMode.Show;
                nvx();
                nwb();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                // wlt gets 100 only on this edit success path. The add success path stops after
                // wlx.
                ValueConverter.wlt(100);
                return;
            }
            message = string.Format(StringLookup.alk(-374536529), text);
            ErrorReporter.ubu(message, errorText);
        }
    }

    /// <summary>
    /// Returns 1 after showing a report when any checked nrb row does not match its count in nrc,
    /// and returns 0 otherwise, including when nrb is null. Only nrb rows whose flag column equals
    /// one fixed value are checked.
    /// </summary>
    private int CheckStockMismatch()
    {
        string[] parts;
        string report;
        int quantity;
        string itemCode = string.Empty;
        report = string.Empty;
        int mismatches;
        string unitCode = string.Empty;
        double factor = 0;
        int outcome = 0;
        int linkedCount = 0;
        quantity = 0;
        mismatches = 0;
        if (nrb == null)
        {
            return 0;
        }
        // The report starts with a fixed heading text, and each mismatch appends the item code and
        // a second value from the row.
        report = StringLookup.alk(-374803429);
        foreach (System.Data.DataRow row in nrb.Rows)
        {
            // quantity is reset per row, so an unchecked row cannot carry a value into the next
            // comparison.
            quantity = 0;
            if (ValueConverter.wmh(row[StringLookup.alk(-374521051)]).Equals(StringLookup.alk(-374582255)))
            {
                // The quantity is read with wmj as an int, and is then scaled by the factor
                // nqz.FetchScaledValue returns for the row's item and unit.
                quantity = ValueConverter.wmj(row[StringLookup.alk(-374601142)]);
                itemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
                unitCode = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
                linkedCount = CountLinkedRows(ValueConverter.wmh(row[StringLookup.alk(-374597164)]));
                factor = nqz.FetchScaledValue(itemCode, unitCode, 1.0);
                // Convert.ToInt32 rounds the factor to the nearest whole number, with halves going
                // to the even one. Example: quantity 3 and factor 12 give 36, which must equal the
                // nrc rows for that line. A factor of 2.5 becomes 2.
                quantity *= System.Convert.ToInt32(factor);
                // The expected count is the scaled quantity. A row whose linked count is higher or
                // lower is reported the same way.
                if (quantity != linkedCount)
                {
                    string previous = report;
                    parts = new string[]
                    {
                        previous,
                        StringLookup.alk(-374855912),
                        itemCode,
                        StringLookup.alk(-374584579),
                        ValueConverter.wmh(row[StringLookup.alk(-374602098)]),
                        StringLookup.alk(-374803366)
                    };
                    report = string.Concat(parts);
                    mismatches++;
                }
            }
        }
        // The closing text is always appended, but the report is shown only when at least one
        // mismatch was found.
        report += StringLookup.alk(-374803375);
        if (mismatches > 0)
        {
            MessageBox.Show(report, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            outcome = 1;
        }

        return outcome;
    }

    /// <summary>
    /// Counts the nrc rows whose line number equals lineNo. It returns 0 when none match and reads
    /// every row, with no early exit.
    /// </summary>
    private int CountLinkedRows(string lineNo)
    {
        int count = 0;
        foreach (System.Data.DataRow row in nrc.Rows)
        {
            if (ValueConverter.wmh(row[StringLookup.alk(-374597164)]).Equals(lineNo))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Queues filter commands for stored linked rows of this voucher whose document number is no
    /// longer in nrc. It then queues audit records for nrc rows carrying the flag value that marks
    /// them as new. Returns the query result, so a value above 0 means the stored rows could not be
    /// read and nothing should be committed.
    /// </summary>
    private int QueueLinkedEntries(ref RecordWriter batch)
    {
        string docNo, voucherNo;
        int num = -1;
        voucherNo = string.Empty;
        docNo = string.Empty;
        // The number is trimmed as in SaveEntry, so the stored rows are looked up under the same
        // key that the header is written with.
        voucherNo = ((Control)nsn).Text.Trim();
        nqv.uf(StringLookup.alk(-374808070));
        nqv.uf(StringLookup.alk(-374803826), (object)voucherNo);
        System.Data.DataTable storedRows = null;
        int value = nqv.uf(StringLookup.alk(-374597992), ref storedRows);
        // As with the settlements, a query failure is passed back so that the caller does not
        // commit.
        if (value > 0) {
            return value;
        }

        // A stored document number that no nrc row holds anymore gets QueueFilterCommand with its
        // owner value, nrj and a fixed flag string.
        foreach (System.Data.DataRow row in storedRows.Rows) {
            docNo = ValueConverter.wmh(row[StringLookup.alk(-374851023)]);
            string ownerValue = ValueConverter.wmh(row[StringLookup.alk(-374808256)]);
            num = ValueConverter.tca(nrc, StringLookup.alk(-374851023), docNo);
            if (num == -1) {
                nqz.QueueFilterCommand(docNo, ownerValue, nrj, StringLookup.alk(-374582255), ref batch);
            }
        }
        // Only nrc rows carrying the new flag get an audit record. Rows already stored are not
        // recorded again, and null is passed for the fourth argument.
        foreach (System.Data.DataRow row in nrc.Rows) {
            docNo = ValueConverter.wmh(row[StringLookup.alk(-374851023)]);
            if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890))) {
                nqz.QueueAuditRecord(docNo, ValueConverter.wmh(row[StringLookup.alk(-374550112)]), ValueConverter.wmh(row[StringLookup.alk(-374597164)]), (string)null, voucherNo, nrj, StringLookup.alk(-374582215), ref batch);
            }
        }
        return 0;
    }

    /// <summary>
    /// Brings the stored payment rows for this voucher in line with nrd. Each change to a payment
    /// row is queued together with an nra.diy call for the same document, and the nra.diy amount is
    /// the net change. Example: a stored payment of 100 edited to 150 passes +50, and a dropped
    /// payment of 100 passes -100. Returns the result of a failed query (above 0) as soon as one
    /// fails, and 0 otherwise, so the caller commits only a complete reconciliation.
    /// </summary>
    private int QueueSettlements(ref RecordWriter batch)
    {
        string docNo, noref, voucherNo;
        double amount;
        int recordIndex = -1;
        voucherNo = string.Empty;
        docNo = string.Empty;
        noref = string.Empty;
        amount = 0.0;
        double paidAmount = 0.0;
        voucherNo = ((Control)nsn).Text.Trim();
        nqv.uf(StringLookup.alk(-374808240));
        nqv.uf(StringLookup.alk(-374808428), (object)voucherNo);
        System.Data.DataTable dtbl = null;
        int result = nqv.uf(StringLookup.alk(-374597992), ref dtbl);
        // A positive result from the query aborts the whole reconciliation and is passed back, so
        // the caller does not commit stock and line changes without the payment adjustment.
        if (result > 0) {
            return result;
        }

        // A stored payment whose document is no longer in nrd is reversed in full and then
        // deleted.
        foreach (System.Data.DataRow row in dtbl.Rows) {
            docNo = ValueConverter.wmh(row[StringLookup.alk(-374807871)]);
            // The stored table keeps the amount in a different column from the one read from nrd
            // below. Each table is read by its own column name.
            amount = ValueConverter.wmi(row[StringLookup.alk(-374808347)]);

            // noref is the trimmed voucher number. Together with docNo it forms the two-part match
            // used by the delete and the update.
            noref = voucherNo;

            recordIndex = ValueConverter.tca(nrd, StringLookup.alk(-374807871), docNo);
            if (recordIndex == -1) {
                // The stored amount is passed negated. Example: a dropped payment of 80 passes
                // -80.
                nra.diy(docNo, nrk, amount * -1, 0.0, ref batch);
                batch.dly(RecordWriter.BatchKind.Hapus, StringLookup.alk(-374808328));
                batch.dly(StringLookup.alk(-374808380), StringLookup.alk(-374582135), (object)noref, StringLookup.alk(-374536798));
                batch.dly(StringLookup.alk(-374807871), StringLookup.alk(-374582135), (object)docNo, string.Empty);
                batch.dlz();
            }
        }

        // Each nrd row is either inserted as a new payment or updated in place, depending on
        // whether TryGetPaidAmount finds a stored row for the same number and document.
        foreach (System.Data.DataRow row in nrd.Rows) {
            docNo = ValueConverter.wmh(row[StringLookup.alk(-374807871)]);
            amount = ValueConverter.wmi(row[StringLookup.alk(-374808031)]);

            noref = voucherNo;
            // The paid amount is looked up per document in a separate query. A query failure is
            // passed back rather than taken for a missing row, which would insert it again.
            bool exists = TryGetPaidAmount(noref, docNo, ref paidAmount, out result);
            if (result > 0) {
                return result;
            }
            if (!exists) {
                // A new payment passes its full amount, and a row with the voucher number,
                // document and amount is inserted.
                nra.diy(docNo, nrk, amount, 0.0, ref batch);
                batch.dly(RecordWriter.BatchKind.Isi, StringLookup.alk(-374808328));
                batch.dlz(StringLookup.alk(-374808380), noref);
                batch.dlz(StringLookup.alk(-374807871), docNo);
                batch.dlz(StringLookup.alk(-374808347), amount);
                batch.dlz();
            } else {
                // Only the net change is passed on, while the stored row gets the new full amount.
                // Example: a stored 150 lowered to 120 passes -30 and writes 120.
                double difference = amount - paidAmount;
                nra.diy(docNo, nrk, difference, 0.0, ref batch);
                batch.dly(RecordWriter.BatchKind.Ubah, StringLookup.alk(-374808328));
                batch.dlz(StringLookup.alk(-374808347), amount);
                batch.dly(StringLookup.alk(-374808380), StringLookup.alk(-374582135), (object)noref, StringLookup.alk(-374536798));
                batch.dly(StringLookup.alk(-374807871), StringLookup.alk(-374582135), (object)docNo, string.Empty);
                batch.dlz();
            }
        }
        // 0 is reached only after every stored row and every nrd row has been handled.
        return 0;
    }

    /// <summary>
    /// Returns true with paidAmount set from the first matching row only. When no row exists or the
    /// query fails it returns false, and paidAmount is left unchanged; queryResult is above 0 only
    /// when the query failed.
    /// </summary>
    private bool TryGetPaidAmount(string voucherNo, string docNo, ref double paidAmount, out int queryResult)
    {
        // The three nqv.uf calls set up a query by voucher number and document number, in the same
        // order as the other lookups in this file.
        bool result = false;
        nqv.uf(StringLookup.alk(-374808362));
        nqv.uf(StringLookup.alk(-374808428), (object)voucherNo);
        nqv.uf(StringLookup.alk(-374808479), (object)docNo);
        DataTable dtbl = null;
        queryResult = nqv.uf(StringLookup.alk(-374597992), ref dtbl);
        if (queryResult > 0) {
            return result;
        }
        // A null table counts as no stored row, and queryResult stays at 0 or below, so the caller
        // inserts the payment.
        if (dtbl == null) {
            return result;
        }
        // Only the first row is read. Any further rows for the same voucher and document are
        // ignored.
        if (dtbl.Rows.Count > 0) {
            result = true;
            paidAmount = ValueConverter.wmi(dtbl.Rows[0][StringLookup.alk(-374808347)]);
        }
        return result;
    }

    /// <summary>
    /// Sums the nrd amount column that QueueSettlements writes as payments. An empty nrd gives 0.0.
    /// Example: rows of 25.5 and 74.5 give 100.
    /// </summary>
    private double GetTotalDue()
    {
        double value = 0.0;
        foreach (System.Data.DataRow row in nrd.Rows) {
            value += ValueConverter.wmi(row[StringLookup.alk(-374808031)]);
        }
        return value;
    }
}
