/*
 * Saves the form's payable record and its detail rows, then reloads the record after a successful
 * save. SaveRecord checks permission (in edit mode only) and the required inputs, then queues
 * every change on one RecordWriter: the master row, the detail rows in the table named by cur, the
 * tblGiaVon rows that WriteDetailRecords derives from linesTable, and any statements
 * changeTracker.vmz adds. Nothing is written until writer.dly(out message) runs the whole batch at
 * the end, and a result of 0 counts as success. On success lastSavedCode takes the new code, and
 * LoadRecord refills the editors and switches the form to View mode.
 */
using System;
using System.Data;
using System.Windows.Forms;

#pragma warning disable 162

public sealed partial class RecordEditForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Entry point for saving, with one branch for New mode and one for Edit mode; in any other
    /// mode only the validation runs and nothing is queued. Validation failures show a warning,
    /// move focus to the offending editor and return before any statement is built.
    /// </summary>
    private void SaveRecord()
    {
        string code = string.Empty;
        string message = string.Empty;
        int result = -1;

        // Only Edit mode goes through the access check; a new record skips it. When the checker
        // returns anything but true, the save stops without a message here.
        if (editMode == ValueConverter.EditMode.Edit)
        {
            if (true != accessChecker.jzt(StringLookup.alk(-374798899), PermissionChecker.AccessLevel.Edit, true)) return;
        }

        code = string.Empty;
        message = string.Empty;
        result = -1;

        // The trimmed code is both the master key written below and the value tested for
        // duplicates, so leading or trailing spaces never reach the database.
        code = codeEditor.Text.Trim();
        if (codeEditor.Text.Trim().Equals(string.Empty))
        {
            message = "Bạn vui lòng nhập số phiếu";
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            codeEditor.Focus();
            return;
        }

        // dateEditor.EditValue must be non-null because both branches later read its DateTime
        // parts to build the creation timestamp.
        if (dateEditor.EditValue == null)
        {
            message = "Bạn vui lòng nhập ngày lập";
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dateEditor.Focus();
            return;
        }

        // Only the displayed text of categoryLookUp is checked, so a lookup whose text is blank
        // counts as missing even if EditValue holds something.
        if (categoryLookUp.Text.Trim().Equals(string.Empty))
        {
            message = "Bạn vui lòng nhập nhà cung cấp";
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            categoryLookUp.Focus();
            return;
        }

        // statusEditor supplies MaKho, written unconditionally into the master row, so a null
        // value is rejected here.
        if (statusEditor.EditValue == null)
        {
            message = "Bạn vui lòng chọn kho nhập";
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            statusEditor.Focus();
            return;
        }

        //kiểm tra xem có vi phạm liên kết dữ liệu giũa phiếu nhập và phiếu chi hay ko?
        double vTotalAmout = Convert.ToDouble(upperLimitEditor.EditValue);
        double vTotalAmoutMust = Convert.ToDouble(lowerLimitEditor.EditValue);
        if (vTotalAmoutMust > vTotalAmout)
        {
            message = "Số tiền phải thanh toán không được lớn hơn tổng tiền";
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            lowerLimitEditor.Focus();
            return;
        }
        // This is a direct cast, so a grid bound to anything other than a DataTable throws here
        // instead of reaching the null check below.
        DataTable vDataTable = (DataTable)itemGrid.DataSource;
        if (vDataTable == null)
        {
            message = "Bạn phải nhập thông tin chi tiết ";
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // A bound but empty table is rejected with the same message as a missing one, so a record
        // can never be saved without detail rows.
        if (vDataTable.Rows.Count == 0)
        {
            message = "Bạn phải nhập thông tin chi tiết ";
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;

        }

        //Ngày lập
        DateTime createdDate = System.DateTime.Now;

        // Counts the detail rows written so far; it is passed with the table's row count to
        // ValueConverter.tca after each row.
        int processed = 0;
        //start frm waiting
        ValueConverter.wlt(10);

        //insert Master
        if (editMode == ValueConverter.EditMode.New)
        {
            // kiểm tra cho phép trùng số phiếu
            result = dataAccess.uf(formCode, "SoPhieuPhaiTra", code);
            // A result of 1 from the duplicate query on SoPhieuPhaiTra means the code is already
            // taken, and the save stops before any writer is created.
            if (result == 1)
            {
                message = string.Format("Số phiếu {0} đã tồn tại.Vui lòng kiểm tra lại", code);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                codeEditor.Focus();
                return;
            }
            //business logic
            if (dateEditor.Properties.ReadOnly == false)//chỉnh sủa ngày
            {
                // When the date is editable, the day comes from the picker and the time of day
                // from the clock. Example: a picked day saved at 14:05:09 gives that day at
                // 14:05:09, which keeps records created on the same day in order.
                createdDate = new DateTime(
                dateEditor.DateTime.Year,
                dateEditor.DateTime.Month,
                dateEditor.DateTime.Day,
                System.DateTime.Now.Hour,
                System.DateTime.Now.Minute,
                System.DateTime.Now.Second);
            }
            else
            {
                // With a read-only date editor the timestamp comes from timeSource instead of the
                // local clock.
                createdDate = timeSource.FetchLastUpdateTime();
            }
            // chèn các dòng vào sql
            RecordWriter writer = new RecordWriter();
            // Each statement starts with dly plus a batch kind and table, takes column values from
            // dlz(name, value), and ends with a bare dlz(); this one is the master insert into the
            // table named by formCode.
            writer.dly(RecordWriter.BatchKind.Insert, formCode);
            writer.dlz("SoPhieuPhaiTra", code);
            writer.dlz("MaDoiTuong", ownerEditor.EditValue);
            writer.dlz("TenDoiTuong", groupEditor.EditValue);
            writer.dlz("NgayLap", createdDate);
            writer.dlz("MaNguoiLap", currentUser);
            writer.dlz("NgayHoaDon", endDateEditor.EditValue);
            writer.dlz("MaLoaiPhieu", ValueConverter.tcf(typeEditor.Text));
            writer.dlz("SoHoaDon", categoryLookUp.EditValue);
            // In the insert, blank optional fields are simply left out of the column list; the
            // update branch writes explicit nulls for the same fields instead.
            if (!subcategoryLookUp.Text.Trim().Equals(string.Empty))
            {
                writer.dlz("MaDonViThanhToan", subcategoryLookUp.EditValue);
            }
            if (!extraCodeOne.Trim().Equals(string.Empty))
            {
                writer.dlz("PhuongThucThanhToan", extraCodeOne);
            }
            if (!extraCodeTwo.Trim().Equals(string.Empty))
            {
                writer.dlz("SoTaiKhoanCo", extraCodeTwo);
            }
            if (!extraCodeThree.Trim().Equals(string.Empty))
            {
                writer.dlz("SoTaiKhoanNo", extraCodeThree);
            }

            writer.dlz("MaKho", statusEditor.EditValue);
            writer.dlz("MaPhieuNhap", amountEdit.EditValue);
            // Calls ToString on EditValue directly, so descriptionEditor must hold a non-null
            // value when saving.
            writer.dlz("DienGiai", descriptionEditor.EditValue.ToString());
            writer.dlz("KieuChietKhau", quantity);
            writer.dlz("ChietKhauKhac", unitCost);
            writer.dlz("TyGia", weightEditor.EditValue);
            writer.dlz("ChietKhau", lengthEditor.EditValue);
            // update ty le chiet khau
            writer.dlz("TyLeChietKhauHoaDon", widthEditor.EditValue);
            writer.dlz("TienChietKhauHoaDon", heightEditor.EditValue);
            writer.dlz("TongTien", tagEditor.EditValue);
            writer.dlz("SoDaPhanBo", lowerLimitEditor.EditValue);
            writer.dlz("TriGiaHoaDon", upperLimitEditor.EditValue);
            writer.dlz("TongTienThue", referenceEditor.EditValue);
            writer.dlz("ChoPhepTraHang", isApproved);
            writer.dlz("VAT_HangNguon", amountOne);
            writer.dlz("VAT_HangKhac", amountTwo);
            writer.dlz("VAT_HangMau", amountThree);
            writer.dlz("VAT_HangKhuyenMai", amountFour);
            writer.dlz("NgayCapNhat", System.DateTime.Now);
            writer.dlz("TyGiaQuyDoi", remarksEditor.EditValue);
            writer.dlz("MaNhanVien", stationCode);
            writer.dlz("TinhChatPhieu", regionCode);
            // Closes the master statement; detail statements are queued after it on the same
            // writer, so the master row comes first in the batch.
            writer.dlz();
            ValueConverter.wlt(20);
            //end master
            //insert chi tiết phiếu nhập
            foreach (DataRow rowDetail in vDataTable.Rows)
            {
                // One insert per grid row into the table named by cur, each carrying the master
                // code in SoPhieuPhaiTra to tie it to the master row.
                writer.dly(RecordWriter.BatchKind.Insert, cur);
                writer.dlz("ID", ValueConverter.wmh(rowDetail["ID"]));
                writer.dlz("TenHang", ValueConverter.wmj(rowDetail["TenHang"]));
                writer.dlz("SoPhieuPhaiTra", code);
                writer.dlz("TenPhuTung", ValueConverter.wmh(rowDetail["TenPhuTung"]));
                writer.dlz("DonViTinh", ValueConverter.wmi(rowDetail["DonViTinh"]));
                writer.dlz("SoLuong", ValueConverter.wmi(rowDetail["SoLuong"]));
                writer.dlz("DonGia", ValueConverter.wmh(rowDetail["DonGia"]));
                writer.dlz("ChietKhauHangHoa", ValueConverter.wmi(rowDetail["ChietKhauHangHoa"]));
                writer.dlz("MaThueSuat", ValueConverter.wmi(rowDetail["MaThueSuat"]));
                writer.dlz("ThueSuat", ValueConverter.wmi(rowDetail["ThueSuat"]));
                writer.dlz("TienChietKhauHoaDon", ValueConverter.wmi(rowDetail["TienChietKhauHoaDon"]));
                writer.dlz("NgayCapNhat", System.DateTime.Now);
                writer.dlz("ChietKhauMuaHang", ValueConverter.wmh(rowDetail["ChietKhauMuaHang"]));
                writer.dlz();
                processed++;
                // Called after every row with the row count, the running count and the values 20
                // and 80.
                ValueConverter.tca((double)vDataTable.Rows.Count, processed, 20, 80);
            }

            //cập nhật số đã phân bổ ngược lại phiếu nhập
            if (!lastSavedCode.Equals(code))
            {
                changeTracker.vmz(lastSavedCode, code, ref writer);
            }
            // The tblGiaVon rows are queued last, after the master and detail statements, before
            // the batch is run.
            WriteDetailRecords(ref writer);

            // The batch is run only here. The returned value picks the outcome below, and message
            // receives the text used in the error dialog.
            result = writer.dly(out message);
            writer = null;

            if (result == 0)
            {
                // lastSavedCode must be updated before LoadRecord so that later edits locate the
                // record by the code it now has in the database.
                lastSavedCode = code;//update phiếu đã tồn tại
                LoadRecord(code);
                message = string.Format("Phiếu phải trả số {0} đã được lưu vào hệ thống ", code);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Returns the form to View mode. czz then refreshes the buttons for that mode, dac
                // activates the form, and ValueConverter.wlx is called with the default save mode.
                editMode = ValueConverter.EditMode.View;
                czz();
                dac();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
            }
            else
            {
                // A result of -2 moves the form into Edit mode, so the next save goes through the
                // update branch instead of inserting again.
                if (result == -2) editMode = ValueConverter.EditMode.Edit;

                // The writer's message is appended to the code in the error text, and the form
                // stays in its current mode so the user can retry.
                message = string.Format("Đã phát sinh lỗi trong quá trình lưu phiếu phải trả số {0} vào hệ thống {1}", code, message);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        //update
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            // Unlike a new record, an edit keeps the full date and time from the picker, including
            // its time of day, instead of mixing in the current clock time.
            createdDate = new DateTime(
            dateEditor.DateTime.Year,
            dateEditor.DateTime.Month,
            dateEditor.DateTime.Day,
            dateEditor.DateTime.Hour,
            dateEditor.DateTime.Minute,
            dateEditor.DateTime.Second);
            RecordWriter writer = new RecordWriter();
            // Master update into the formCode table. MaDoiTuong is not in the column list, so the
            // object code set at creation is kept.
            writer.dly(RecordWriter.BatchKind.Update, formCode);
            writer.dlz("SoPhieuPhaiTra", code);
            writer.dlz("NgayLap", createdDate);
            writer.dlz("MaNguoiLap", currentUser);
            writer.dlz("NgayHoaDon", endDateEditor.EditValue);
            writer.dlz("TenDoiTuong", groupEditor.EditValue);
            writer.dlz("MaLoaiPhieu", ValueConverter.tcf(typeEditor.Text));
            writer.dlz("SoHoaDon", categoryLookUp.EditValue);
            if (!subcategoryLookUp.Text.Trim().Equals(string.Empty))
            {
                writer.dlz("MaDonViThanhToan", subcategoryLookUp.EditValue);
            }
            else
            {
                // Blank optional fields are written as explicit nulls so that a value cleared in
                // the form also clears the stored one.
                writer.dlz("MaDonViThanhToan", null);
            }

            if (!extraCodeOne.Trim().Equals(string.Empty))
            {
                writer.dlz("PhuongThucThanhToan", extraCodeOne);
            }
            else
            {
                writer.dlz("PhuongThucThanhToan", null);
            }

            if (!extraCodeTwo.Trim().Equals(string.Empty))
            {
                writer.dlz("SoTaiKhoanCo", extraCodeTwo);
            }
            else
            {
                writer.dlz("SoTaiKhoanCo", null);
            }
            if (!extraCodeThree.Trim().Equals(string.Empty))
            {
                writer.dlz("SoTaiKhoanNo", extraCodeThree);
            }
            else
            {
                writer.dlz("SoTaiKhoanNo", null);
            }
            writer.dlz("MaKho", statusEditor.EditValue);
            writer.dlz("MaPhieuNhap", amountEdit.EditValue);
            writer.dlz("DienGiai", descriptionEditor.EditValue.ToString());
            writer.dlz("KieuChietKhau", quantity);
            writer.dlz("ChietKhauKhac", unitCost);
            writer.dlz("TyGia", weightEditor.EditValue);
            writer.dlz("ChietKhau", lengthEditor.EditValue);
            writer.dlz("TyLeChietKhauHoaDon", widthEditor.EditValue);
            writer.dlz("TienChietKhauHoaDon", heightEditor.EditValue);
            writer.dlz("TongTien", tagEditor.EditValue);
            writer.dlz("SoDaPhanBo", lowerLimitEditor.EditValue);
            writer.dlz("TriGiaHoaDon", upperLimitEditor.EditValue);
            writer.dlz("TongTienThue", referenceEditor.EditValue);
            writer.dlz("NgayCapNhat", System.DateTime.Now);
            writer.dlz("ChoPhepTraHang", isApproved);
            writer.dlz("VAT_HangNguon", amountOne);
            writer.dlz("VAT_HangKhac", amountTwo);
            writer.dlz("VAT_HangMau", amountThree);
            writer.dlz("VAT_HangKhuyenMai", amountFour);
            writer.dlz("TyGiaQuyDoi", remarksEditor.EditValue);

            writer.dlz("MaNhanVien", stationCode);
            writer.dlz("TinhChatPhieu", regionCode);
            // The row is matched by lastSavedCode while SoPhieuPhaiTra is set to the current code,
            // so renaming a record's code updates its existing master row in place.
            writer.dly("SoPhieuPhaiTra", "=", lastSavedCode, string.Empty);
            writer.dlz();
            ValueConverter.wlt(20);
            //end master
            //insert tiếp chi tiết phiếu nhập
            processed = 0;
            // Resets result, because it is reused for the queries and comparisons that follow.
            result = -1;
            //lọc danh sách các object cần xóa theo phiếu đã xóa
            dataAccess.uf("rollbackTran");
            // The stored detail rows are fetched for lastSavedCode, the key they still have before
            // this batch runs.
            dataAccess.uf(StringLookup.alk(-374598005), lastSavedCode);
            System.Data.DataTable dtdel = null;
            result = dataAccess.uf(StringLookup.alk(-374597992), ref dtdel);
            // A result above 0 ends the save silently; the statements already queued on the writer
            // are never run, so nothing from this edit is stored.
            if (result > 0)
            {
                return;
            }
            //xóa những đối tượng cũ (nếu tồn tại)
            string objID = string.Empty;
            string type = string.Empty;
            // A stored detail row whose ID is not found in the grid (tca returns -1) is deleted.
            // When its MaNguoiLap value is "Cost", its tblGiaVon rows are queued for deletion
            // first via WriteRelatedRows.
            if (dtdel != null)
            {
                foreach (DataRow item in dtdel.Rows)
                {
                    objID = ValueConverter.wmh(item["ID"]);
                    type = ValueConverter.wmh(item["MaNguoiLap"]);
                    result = ValueConverter.tca(vDataTable, "ID", objID);
                    //không có trong danh sách
                    if (result == -1)
                    {
                        if (type.Equals("Cost"))
                        {
                            WriteRelatedRows(ValueConverter.wmh(item["SoPhieuPhaiTra"]), ValueConverter.wmh(item["ID"]), ref writer);
                        }

                        writer.dly(RecordWriter.BatchKind.Delete, cur);
                        writer.dly("ID", "=", objID, string.Empty);
                        writer.dlz();
                        // Called with processed still at 0 and the values 20 and 20, unlike the
                        // insert loops.
                        ValueConverter.tca((double)vDataTable.Rows.Count, processed, 20, 20);
                    }
                }
            }
            //insert or update
            foreach (DataRow dr in vDataTable.Rows)
            {
                string objId = ValueConverter.wmh(dr["ID"]);
                // Rows marked "Allow Delete" get a full update of their columns matched by ID,
                // rows marked "Allow Add" are inserted, and every other row only has TenHang
                // rewritten.
                if (ValueConverter.wmh(dr["ObjStatus"]).Equals("Allow Delete"))
                {
                    writer.dly(RecordWriter.BatchKind.Update, cur);
                    writer.dlz("ID", objId);
                    writer.dlz("SoPhieuPhaiTra", code);
                    writer.dlz("TenHang", ValueConverter.wmj(dr["TenHang"]));
                    writer.dlz("TenPhuTung", ValueConverter.wmh(dr["TenPhuTung"]));
                    writer.dlz("DonViTinh", ValueConverter.wmi(dr["DonViTinh"]));
                    writer.dlz("SoLuong", ValueConverter.wmi(dr["SoLuong"]));
                    writer.dlz("DonGia", ValueConverter.wmh(dr["DonGia"]));
                    writer.dlz("ChietKhauHangHoa", ValueConverter.wmi(dr["ChietKhauHangHoa"]));
                    writer.dlz("MaThueSuat", ValueConverter.wmi(dr["MaThueSuat"]));
                    writer.dlz("ThueSuat", ValueConverter.wmi(dr["ThueSuat"]));
                    writer.dlz("TienChietKhauHoaDon", ValueConverter.wmi(dr["TienChietKhauHoaDon"]));
                    writer.dlz("ChietKhauMuaHang", ValueConverter.wmh(dr["ChietKhauMuaHang"]));

                    writer.dlz("NgayCapNhat", System.DateTime.Now);
                    writer.dly("ID", "=", objId, string.Empty);

                    writer.dlz();
                }
                else if (ValueConverter.wmh(dr["ObjStatus"]).Equals("Allow Add"))
                {
                    writer.dly(RecordWriter.BatchKind.Insert, cur);
                    writer.dlz("ID", objId);
                    writer.dlz("TenHang", ValueConverter.wmj(dr["TenHang"]));
                    writer.dlz("SoPhieuPhaiTra", code);
                    writer.dlz("TenPhuTung", ValueConverter.wmh(dr["TenPhuTung"]));
                    writer.dlz("DonViTinh", ValueConverter.wmi(dr["DonViTinh"]));
                    writer.dlz("SoLuong", ValueConverter.wmi(dr["SoLuong"]));
                    writer.dlz("DonGia", ValueConverter.wmh(dr["DonGia"]));
                    writer.dlz("ChietKhauHangHoa", ValueConverter.wmi(dr["ChietKhauHangHoa"]));
                    writer.dlz("MaThueSuat", ValueConverter.wmi(dr["MaThueSuat"]));
                    writer.dlz("ThueSuat", ValueConverter.wmi(dr["ThueSuat"]));
                    writer.dlz("TienChietKhauHoaDon", ValueConverter.wmi(dr["TienChietKhauHoaDon"]));

                    writer.dlz("NgayCapNhat", System.DateTime.Now);
                    writer.dlz("ChietKhauMuaHang", ValueConverter.wmh(dr["ChietKhauMuaHang"]));
                    writer.dlz();
                }
                else
                {
                    // Rows with any other ObjStatus value keep their stored columns; only TenHang
                    // is refreshed, matched by ID.
                    writer.dly(RecordWriter.BatchKind.Update, cur);
                    writer.dlz("ID", objId);
                    writer.dlz("TenHang", ValueConverter.wmj(dr["TenHang"]));
                    writer.dly("ID", "=", objId, string.Empty);
                    writer.dlz();
                }
                processed++;
                ValueConverter.tca((double)vDataTable.Rows.Count, processed, 20, 80);
            }
            dtdel = null;
            // cập nhật số đã phân bổ ngược lại
            if (!lastSavedCode.Equals(code))
            {
                changeTracker.vmz(lastSavedCode, code, ref writer);
            }
            // Appended to the same writer, so the tblGiaVon statements run in one call with the
            // master and detail statements.
            WriteDetailRecords(ref writer);
            result = writer.dly(out message);
            writer = null;
            // Success handling matches the new-record branch. Unlike that branch, no result value
            // changes the edit mode on failure.
            if (result == 0)
            {
                lastSavedCode = code;//update phiếu đã tồn tại
                LoadRecord(code);
                message = string.Format("Phiếu phải trả số {0} đã được lưu vào hệ thống ", code);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
                editMode = ValueConverter.EditMode.View;
                czz();
                dac();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);

            }
            else
            {
                message = string.Format("Đã phát sinh lỗi trong quá trình lưu phiếu phải trả số {0} vào hệ thống {1}", code, message);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

    }

    /// <summary>
    /// Queues deletes in tblGiaVon for every row the query returns for the given record code and
    /// item ID. SaveRecord calls it for "Cost" detail rows that are being removed.
    /// </summary>
    private void WriteRelatedRows(string recordCode, string itemId, ref RecordWriter writer)
    {
        string id = string.Empty;
        //chỉ làm với giá ảo
        dataAccess.uf("rootSel_GA");
        dataAccess.uf(StringLookup.alk(-374598005), recordCode);
        dataAccess.uf("id", itemId);
        System.Data.DataTable rows = null;
        // A result above 0 returns without touching the writer, so the caller's statements stay as
        // they were.
        int result = dataAccess.uf(StringLookup.alk(-374597992), ref rows);
        if (result > 0)
        {
            return;
        }

        foreach (DataRow item in rows.Rows)
        {
            id = ValueConverter.wmh(item["ID"]);
            // One delete per returned ID, each closed with a bare dlz() so it stands as its own
            // statement in the batch.
            writer.dly(RecordWriter.BatchKind.Delete, "tblGiaVon");
            writer.dly("ID", "=", id, string.Empty);
            writer.dlz();
        }
    }

    /// <summary>
    /// Brings tblGiaVon in line with linesTable for the code currently in codeEditor. It first
    /// queues deletes for stored rows whose ID is no longer in linesTable, then an update or insert
    /// for each row marked "Allow Delete" or "Allow Add".
    /// </summary>
    private void WriteDetailRecords(ref RecordWriter writer)
    {
        string code, itemId;
        int index = -1;
        code = string.Empty;
        itemId = string.Empty;
        double rate = 0d;
        string rateCode = string.Empty;
        // Reads the code from the editor rather than lastSavedCode, so after a rename the existing
        // rows are looked up under the new code.
        code = codeEditor.Text.Trim();
        dataAccess.uf(StringLookup.alk(-374799243));
        dataAccess.uf(StringLookup.alk(-374598005), code);
        System.Data.DataTable existing = null;
        string rowId;
        int result = dataAccess.uf(StringLookup.alk(-374597992), ref existing);
        // A failed query leaves the writer unchanged, and no tblGiaVon statement is added for this
        // save.
        if (result > 0)
        {
            return;
        }

        foreach (DataRow item in existing.Rows)
        {
            itemId = ValueConverter.wmh(item["ID"]);
            // An index of -1 means this stored row's ID is not in linesTable, so it is queued for
            // deletion.
            index = ValueConverter.tca(linesTable, "ID", itemId);
            if (index == -1)
            {
                writer.dly(RecordWriter.BatchKind.Delete, "tblGiaVon");
                writer.dly("ID", "=", itemId, string.Empty);
                writer.dlz();
            }
        }

        foreach (DataRow row in linesTable.Rows)
        {
            rowId = ValueConverter.wmh(row["ID"]);
            string key = ValueConverter.wmh(row[StringLookup.alk(-374801315)]);
            // rate and rateCode are passed by reference with totalsTable and the row's key.
            // Whatever they hold afterwards is written into this row's statement, and both
            // variables are declared outside the loop.
            ValueConverter.tca(totalsTable, key, ref rate, ref rateCode);
            // Rows marked "Allow Delete" become updates matched by ID; rows with any other status
            // than the two handled here are left untouched.
            if (ValueConverter.wmh(row["ObjStatus"]).Equals("Allow Delete"))
            {
                writer.dly(RecordWriter.BatchKind.Update, "tblGiaVon");
                writer.dlz("ID", ValueConverter.wmh(row["ID"]));
                writer.dlz(StringLookup.alk(-374801315), ValueConverter.wmh(row[StringLookup.alk(-374801315)]));
                writer.dlz("SoPhieuPhaiTra", code);
                writer.dlz("MaNguoiLap", currentUser);
                writer.dlz("TenPhuTung", ValueConverter.wmh(row["TenPhuTung"]));
                writer.dlz(StringLookup.alk(-374521626), ValueConverter.wmh(row[StringLookup.alk(-374521626)]));
                writer.dlz("DonViTinh", ValueConverter.wmi(row["DonViTinh"]));
                writer.dlz("DonGia", ValueConverter.wmh(row["DonGia"]));
                writer.dlz("ChietKhauHangHoa", ValueConverter.wmi(row["ChietKhauHangHoa"]));
                writer.dlz(StringLookup.alk(-374817084), rate);
                writer.dlz(StringLookup.alk(-374817068), rateCode);
                writer.dlz("ThueSuat", ValueConverter.wmi(row["ThueSuat"]));
                writer.dlz("NgayCapNhat", System.DateTime.Now);
                writer.dly("ID", "=", rowId, string.Empty);
                writer.dlz();
            }
            else if (ValueConverter.wmh(row["ObjStatus"]).Equals("Allow Add"))
            {
                // Inserts carry the same columns as the update, including the creating user, the
                // current code and the looked-up rate values.
                writer.dly(RecordWriter.BatchKind.Insert, "tblGiaVon");
                writer.dlz("ID", ValueConverter.wmh(row["ID"]));
                writer.dlz(StringLookup.alk(-374801315), ValueConverter.wmh(row[StringLookup.alk(-374801315)]));
                writer.dlz("SoPhieuPhaiTra", code);
                writer.dlz("MaNguoiLap", currentUser);
                writer.dlz("TenPhuTung", ValueConverter.wmh(row["TenPhuTung"]));
                writer.dlz(StringLookup.alk(-374521626), ValueConverter.wmh(row[StringLookup.alk(-374521626)]));
                writer.dlz("DonViTinh", ValueConverter.wmi(row["DonViTinh"]));
                writer.dlz("DonGia", ValueConverter.wmh(row["DonGia"]));
                writer.dlz("ChietKhauHangHoa", ValueConverter.wmi(row["ChietKhauHangHoa"]));
                writer.dlz(StringLookup.alk(-374817084), rate);
                writer.dlz(StringLookup.alk(-374817068), rateCode);
                writer.dlz("ThueSuat", ValueConverter.wmi(row["ThueSuat"]));
                writer.dlz("NgayCapNhat", System.DateTime.Now);
                writer.dlz();
            }
        }
    }

    /// <summary>
    /// Reloads the saved record by code into the editors and the form's fields, then refreshes the
    /// dependent data and puts the form in View mode. If the query fails or finds no row, the form
    /// is left exactly as it was.
    /// </summary>
    private void LoadRecord(string code)
    {
        // lấy giá trị theo số phiếu nhập
        dataAccess.uf("root_Master_Sel2");
        dataAccess.uf(StringLookup.alk(-374598005), code);
        System.Data.DataTable record = null;
        int result = dataAccess.uf(StringLookup.alk(-374597992), ref record);
        if (result > 0)
        {
            return;
        }
        // Only the first row is read; any further rows returned for the code are ignored.
        if (record != null && record.Rows.Count > 0)
        {
            codeEditor.EditValue = ValueConverter.wmh(record.Rows[0]["SoPhieuPhaiTra"]);
            ownerEditor.EditValue = ValueConverter.wmh(record.Rows[0]["MaDoiTuong"]);
            groupEditor.EditValue = ValueConverter.wmh(record.Rows[0]["TenDoiTuong"]);
            dateEditor.EditValue = ValueConverter.tca(record.Rows[0]["NgayLap"]);
            categoryLookUp.EditValue = ValueConverter.wmh(record.Rows[0]["SoHoaDon"]);
            subcategoryLookUp.EditValue = ValueConverter.wmh(record.Rows[0]["MaDonViThanhToan"]);
            endDateEditor.EditValue = ValueConverter.tca(record.Rows[0]["NgayHoaDon"]);
            statusEditor.EditValue = ValueConverter.wmh(record.Rows[0]["MaKho"]);
            amountEdit.EditValue = ValueConverter.wmi(record.Rows[0]["MaPhieuNhap"]);
            descriptionEditor.EditValue = ValueConverter.wmh(record.Rows[0]["DienGiai"]);
            weightEditor.EditValue = ValueConverter.wmi(record.Rows[0]["TyGia"]);
            lengthEditor.EditValue = ValueConverter.wmi(record.Rows[0]["ChietKhau"]);
            heightEditor.EditValue = ValueConverter.wmi(record.Rows[0]["TienChietKhauHoaDon"]);
            upperLimitEditor.EditValue = ValueConverter.wmi(record.Rows[0]["TriGiaHoaDon"]);
            // typeEditor gets back a value passed through ValueConverter.tcg, while the save path
            // writes MaLoaiPhieu through ValueConverter.tcf on the editor's text.
            typeEditor.EditValue = ValueConverter.tcg(ValueConverter.wmh(record.Rows[0]["MaLoaiPhieu"]));
            tagEditor.EditValue = ValueConverter.wmi(record.Rows[0]["TongTien"]);
            isApproved = ValueConverter.wmm(record.Rows[0]["ChoPhepTraHang"]);
            lowerLimitEditor.EditValue = ValueConverter.wmi(record.Rows[0]["SoDaPhanBo"]);
            // previousValue stores the same MaDonViThanhToan as subcategoryLookUp, keeping a copy
            // of the value as loaded.
            previousValue = ValueConverter.wmh(record.Rows[0]["MaDonViThanhToan"]);
            extraCodeOne = ValueConverter.wmh(record.Rows[0]["PhuongThucThanhToan"]);
            extraCodeTwo = ValueConverter.wmh(record.Rows[0]["SoTaiKhoanCo"]);
            extraCodeThree = ValueConverter.wmh(record.Rows[0]["SoTaiKhoanNo"]);
            amountOne = ValueConverter.wmi(record.Rows[0]["VAT_HangNguon"]);
            amountTwo = ValueConverter.wmi(record.Rows[0]["VAT_HangKhac"]);
            amountThree = ValueConverter.wmi(record.Rows[0]["VAT_HangMau"]);
            amountFour = ValueConverter.wmi(record.Rows[0]["VAT_HangKhuyenMai"]);
            remarksEditor.EditValue = ValueConverter.wmi(record.Rows[0]["TyGiaQuyDoi"]);
            stationCode = ValueConverter.wmh(record.Rows[0]["MaNhanVien"]);
            regionCode = ValueConverter.wmh(record.Rows[0]["TinhChatPhieu"]);
            // Taken after categoryLookUp.EditValue is set above, so it holds the newly loaded
            // SoHoaDon as text.
            selectedCategoryText = Convert.ToString(categoryLookUp.EditValue);
            // The adjustment figures are recalculated only after every field is filled, then the
            // items and price rows are reloaded for the same code.
            dae();
            czx(code);
            czy(code);
            editMode = ValueConverter.EditMode.View;
            czz();
            // Passes null for both arguments, cast to the SelectionChangedEventArgs type, so the
            // selection handler runs as if the selection had just changed.
            czw(null, (DevExpress.Data.SelectionChangedEventArgs)null);
        }
    }

    // Other names that this piece uses for members of the form's other pieces.
    private string cur { get { return formKey; } }
    /// <summary>
    /// Each forwarder passes its arguments through unchanged and adds no logic of its own.
    /// </summary>
    private void czw(object sender, DevExpress.Data.SelectionChangedEventArgs e) { HandleSelectionChanged(sender, e); }
    private void czx(string code) { LoadItems(code); }
    private void czy(string code) { LoadPriceRows(code); }
    private void czz() { UpdateButtonsForMode(); }
    private void dac() { ActivateOpenForm(); }
    /// <summary>
    /// LoadRecord calls this after filling the fields, so the adjustments are computed from the
    /// loaded values.
    /// </summary>
    private void dae() { CalculateAdjustments(); }
}
