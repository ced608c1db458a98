/*
 * Manages the detail lines of a document shown in a DevExpress grid. When an item code is entered,
 * the row is filled with a line key, a price and type fields. If the item type marks a bundle,
 * AddBundleComponents adds one row per component to detailTable, and each of those rows carries
 * the bundle's line key as its parent key. Edits to quantity, price and discount recompute the
 * line total through CalculateLineTotal and then call RecalculateTotals. The button handlers run
 * the delete, entry-editor, line-items and new-document actions and use the shared detailTable,
 * paymentsTable, itemCount, refreshPending and hasChanges state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace zenvaVan.AraclarUI;
public sealed partial class GridEditorForm : DevExpress.XtraEditors.XtraForm
{
    #region Lines

    /// <summary>
    /// Expands a bundle item into its components. It fetches the component table for itemCode and
    /// adds one detailTable row for each component, linking every row to the bundle line through
    /// parentKey. Each component is priced on its own quantity and unit, so a component with
    /// quantity 2 and a fetched price of 5 gets an amount of 10.
    /// </summary>
    private void AddBundleComponents(string itemCode, string parentKey)
    {
        DataRow detailRow;
        object[] keyParts;
        // Starts at 1 and is added as the last part of every component key. Because
        // DateTime.Now.Ticks can repeat between quick iterations, this counter keeps the keys
        // inside one call distinct.
        int index = 1;
        double quantity;
        string unit;
        double price;
        DataTable components = itemMatcher.FetchTable(itemCode);
        foreach (DataRow component in components.Rows)
        {
            string componentCode = ValueConverter.wmh(component[StringLookup.alk(-374521626)]);
            unit = ValueConverter.wmh(component[StringLookup.alk(-374550140)]);
            string customer = customerLookUp.EditValue.ToString();
            quantity = ValueConverter.wmi(component[StringLookup.alk(-374601142)]);
            double editQuantity = Convert.ToDouble(quantityEdit.EditValue);
            // Pricing depends on the current customer, the category text and the header quantity,
            // so those controls must hold values before this runs. A null customer EditValue
            // throws here.
            price = itemMatcher.FetchRoundedAmount(componentCode, customer, unit, quantity, categoryCombo.Text, editQuantity);
            double amount = quantity * price;

            // The key joins the document code, the exchange-rate text, the bundle's item code, the
            // current ticks and the index, with the same separator between each part.
            keyParts = new object[9];
            keyParts[0] = codeEdit.Text;
            keyParts[1] = StringLookup.alk(-374586280);
            keyParts[2] = exchangeRateEdit.Text;
            keyParts[3] = StringLookup.alk(-374586280);
            keyParts[4] = itemCode;
            keyParts[5] = StringLookup.alk(-374586280);
            keyParts[6] = DateTime.Now.Ticks.ToString();
            keyParts[7] = StringLookup.alk(-374586280);
            keyParts[8] = index;
            string lineKey = string.Concat(keyParts);

            detailRow = detailTable.NewRow();
            detailRow[StringLookup.alk(-374550112)] = itemCode;
            detailRow[StringLookup.alk(-374521051)] = ValueConverter.wmh(component[StringLookup.alk(-374521051)]);
            detailRow[StringLookup.alk(-374572288)] = ValueConverter.wmh(component[StringLookup.alk(-374819980)]);
            // Gives the component row the same row-state value that OnCellValueChanged writes into
            // a freshly created grid line.
            detailRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374597890);
            detailRow[StringLookup.alk(-374597164)] = lineKey;
            // SumDetailAmount finds component rows through this parent key, and the delete path
            // passes the same key to the helpers that take detailTable.
            detailRow[StringLookup.alk(-374801315)] = parentKey;
            detailRow[StringLookup.alk(-374521626)] = ValueConverter.wmh(component[StringLookup.alk(-374521626)]);
            detailRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(component[StringLookup.alk(-374602098)]);
            detailRow[StringLookup.alk(-374601142)] = quantity;
            detailRow[StringLookup.alk(-374550140)] = unit;
            detailRow[StringLookup.alk(-374550213)] = price;
            detailRow[StringLookup.alk(-374600381)] = amount;
            detailTable.Rows.Add(detailRow);
            index++;
        }
    }

    #endregion

    #region Buttons

    /// <summary>
    /// Runs SaveRecord between a paired call before it and a paired call after it. Those outer
    /// calls stay in this order around the save.
    /// </summary>
    private void SaveButtonClick(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        SaveRecord();
        ValueConverter.tcc();
    }

    private void NewButtonClick(object sender, EventArgs e)
    {
        // Nothing happens unless the insert permission check passes. The check comes first, so a
        // refused user changes no state.
        bool allowed = accessChecker.jzt(StringLookup.alk(-374770008), PermissionChecker.AccessLevel.Insert, true);
        if (!allowed)
        {
            return;
        }
        // A document that is already being edited or created blocks a new one. A message built
        // from the current code is shown and the fields stay untouched.
        if (currentEditMode == ValueConverter.EditMode.Edit || currentEditMode == ValueConverter.EditMode.New)
        {
            string message = string.Format(StringLookup.alk(-374598408), codeEdit.EditValue);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        // The fields are cleared before the mode flags change. UpdateButtonStates then reads the
        // new modes, and only after that does LoadNewNumber fill in the new document number.
        ClearFields();
        currentEditMode = ValueConverter.EditMode.New;
        documentState = ValueConverter.DocumentState.New;
        UpdateButtonStates();
        LoadNewNumber();
    }

    /// <summary>
    /// Same bracketing as SaveButtonClick, but it calls SaveDocument with true.
    /// </summary>
    private void SaveDocumentClick(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        SaveDocument(true);
        ValueConverter.tcc();
    }

    private void CloseButtonClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Deletes the selected grid line after the coded-entry check and a Yes/No confirmation. For a
    /// bundle line it also passes the line key to the helpers that take the detail and payments
    /// tables.
    /// </summary>
    private void DeleteRowClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string lineKey = string.Empty;
        string message = string.Empty;
        string itemType = string.Empty;
        string documentCode = codeEdit.Text.Trim();
        // If there is no selection or any cell read throws, the values read so far are kept and
        // the rest stay empty. An empty item code then ends the method quietly.
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112)).ToString();
            lineKey = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374597164)).ToString();
            itemType = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374572288)).ToString();
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        // A result of 2 from SaveCodedEntry stops the deletion and shows a message naming the item
        // code. Any other result goes on to the confirmation.
        if (itemMatcher.SaveCodedEntry(documentCode, itemCode, lineKey, currentUser) == 2)
        {
            message = string.Format(StringLookup.alk(-374805239), itemCode);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        message = string.Format(StringLookup.alk(-374598552), itemCode);
        if (MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // The grid row is removed first. The cleanup that uses lineKey and itemType relies on
            // the values captured before the deletion.
            gridView.DeleteRow(rowHandle);
            // Bundle lines pass both paymentsTable and detailTable to the helpers, so their linked
            // component rows are handled too. Other lines only pass paymentsTable.
            if (itemType.Equals(StringLookup.alk(-374582383)))
            {
                ValueConverter.tca(paymentsTable, detailTable, lineKey);
                ValueConverter.wme(detailTable, lineKey);
            }
            else
            {
                ValueConverter.tcb(paymentsTable, lineKey);
            }
            // Runs on the grid's data source before the totals are recomputed, so the totals see
            // the table after the row is gone.
            ValueConverter.wmd((DataTable)gridControl.DataSource);
            RecalculateTotals();
        }
    }

    /// <summary>
    /// Opens the entry editor for the selected line. It needs a selected row with an item code, and
    /// it refuses one entry type.
    /// </summary>
    private void EditEntryClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string entryType = string.Empty;
        string message = string.Empty;
        string lineKey = string.Empty;
        string unit = string.Empty;
        double quantity = 0d;
        double amount = 0d;
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112)).ToString();
            lineKey = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374597164)).ToString();
            unit = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550140)).ToString();
            entryType = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374521051)).ToString();
            // This is a direct cast, so it throws unless the cell holds a boxed double. The catch
            // then leaves quantity at 0 while the values read earlier are kept.
            quantity = (double)gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374601142));
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            message = string.Format(StringLookup.alk(-374805342));
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (entryType.Equals(StringLookup.alk(-374582079)))
        {
            message = string.Format(StringLookup.alk(-374805353));
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // The editor receives a scaled value computed from the item, unit and quantity rather than
        // the raw quantity.
        amount = itemMatcher.FetchScaledValue(itemCode, unit, quantity);
        EntryEditorForm editor = new EntryEditorForm(itemCode, lineKey, null, amount, currentUser, paymentsTable);
        editor.ShowDialog();
        // The document goes back to edit mode only when the editor reports true after closing.
        if (editor.wea())
        {
            ReturnToEditMode();
        }
    }

    /// <summary>
    /// Opens the line-items dialog for the selected line and writes the price the dialog returns
    /// back into the grid cell.
    /// </summary>
    private void ShowLineItemsClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        LineItemsForm lineItemsForm;
        string itemCode = string.Empty;
        double adjustedAmount;
        string lineKey = string.Empty;
        string message = string.Empty;
        string customer, unit;
        double editQuantity, quantity, total;
        string documentCode = codeEdit.Text;
        customer = string.Empty;
        unit = string.Empty;
        editQuantity = 0d;
        quantity = 0d;
        total = 0d;
        adjustedAmount = 0d;
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112)).ToString();
            adjustedAmount = ValueConverter.wmi(gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550213)));
            lineKey = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374597164)).ToString();
            quantity = Convert.ToDouble(gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374601142)));
            customer = customerLookUp.EditValue.ToString();
            unit = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550140)).ToString();
            editQuantity = Convert.ToDouble(quantityEdit.EditValue);
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            message = string.Format(StringLookup.alk(-374782255));
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        double factor = itemMatcher.FetchDoubleValue(itemCode, unit);
        // The unit factor is multiplied by the row quantity. A factor of 6 with quantity 2 passes
        // a total of 12 to the dialog.
        total = factor * quantity;
        lineItemsForm = new LineItemsForm(detailTable, paymentsTable, lineKey, itemCode, documentCode, currentUser, customer, categoryCombo.Text, editQuantity, total);
        lineItemsForm.SetDetailTitle(typeComboBox.Text);
        lineItemsForm.SetAdjustedAmount(adjustedAmount);
        // The dialog's price field follows the grid description column's read-only flag.
        lineItemsForm.SetAdjustedReadOnly(descriptionColumn2.ReadOnly);
        lineItemsForm.ShowDialog();
        // The returned value is written back without any comparison, so the cell is set even when
        // the dialog left the value unchanged.
        adjustedAmount = lineItemsForm.GetAdjustedAmount();
        gridView.SetRowCellValue(rowHandle, StringLookup.alk(-374550213), adjustedAmount);
    }

    #endregion

    #region Grid

    /// <summary>
    /// Updates the column and button state for the newly selected row and loads its image and
    /// caption.
    /// </summary>
    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string entryType = string.Empty;
        string itemType = string.Empty;
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112)).ToString();
            entryType = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374521051)).ToString();
            itemType = gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374572288)).ToString();
        }
        catch (Exception)
        {
        }
        // With no selected row the handle stays -1, and the description column becomes editable,
        // which allows typing into the new-item row.
        if (rowHandle < 0)
        {
            descriptionColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            descriptionColumn.OptionsColumn.AllowEdit = false;
        }
        // OnCellValueChanged sets this flag. The next selection change runs RecalculateTotals once
        // more and then clears the flag.
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }
        // Without an item code both row-specific buttons are disabled and nothing is loaded.
        if (itemCode.Equals(string.Empty))
        {
            rec.Enabled = false;
            cancelEditButton.Enabled = false;
            return;
        }
        // The rec button is enabled only for one entry type, and the cancel-edit button only for
        // bundle-type items.
        if (entryType.Equals(StringLookup.alk(-374582255)))
        {
            rec.Enabled = true;
        }
        else
        {
            rec.Enabled = false;
        }
        if (itemType.Equals(StringLookup.alk(-374582383)))
        {
            cancelEditButton.Enabled = true;
        }
        else
        {
            cancelEditButton.Enabled = false;
        }
        descriptionColumn.OptionsColumn.AllowEdit = false;
        itemMatcher.LoadImageAndCaption(itemCode, logoEdit, statusLabel2);
        comboBinder.msv(typeRepository, itemCode);
    }

    /// <summary>
    /// Reacts to edits in four columns: item code, quantity, the column whose value changes the row
    /// state, price and discount. Every path then recomputes totals and sets refreshPending for the
    /// next selection change.
    /// </summary>
    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        double quantity, price;
        string[] keyParts;
        double discount, lineTotal;
        string unit, itemCode, rowState, itemType;
        int lineCount;
        object newValue = e.Value;
        quantity = 0d;
        price = 0d;
        discount = 0d;
        double discount2 = 0d;
        double discount3 = 0d;
        double discount4 = 0d;
        lineTotal = 0d;
        string itemName = string.Empty;
        unit = string.Empty;
        itemCode = string.Empty;
        string entryType = string.Empty;
        string extraValue = string.Empty;
        rowState = string.Empty;
        itemType = string.Empty;
        lineCount = 0;
        string lineKey;
        int lineNumber = -1;
        try
        {
            // The row state is read before the branch. The quantity, price and discount branches
            // only overwrite it when it differs from the new-row value, so lines that are still
            // new keep their state.
            rowState = gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597339)).ToString();
        }
        catch (Exception)
        {
        }
        if (e.Column.FieldName.Equals(StringLookup.alk(-374550112)))
        {
            // The selected item's fields come from calculationState. jzh runs only after all seven
            // values have been read.
            itemCode = calculationState.waz();
            itemName = calculationState.jzk();
            unit = calculationState.jzl();
            entryType = calculationState.jzo();
            price = calculationState.wba();
            itemType = calculationState.jzp();
            extraValue = calculationState.jzn();
            calculationState.jzh();
            lineCount = ValueConverter.tca(itemsTable);
            // Starts at 1 and keeps that value if reading the quantity cell throws. lineNumber
            // stays -1 in the same case, so the row is treated as new.
            quantity = 1d;
            try
            {
                quantity = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
                lineNumber = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597320)));
            }
            catch (Exception)
            {
            }
            // The price fetched from calculationState is replaced by the customer- and
            // quantity-based price.
            price = itemMatcher.FetchRoundedAmount(itemCode, customerLookUp.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDouble(quantityEdit.EditValue));
            lineKey = string.Empty;
            // A line number of zero or less marks a row that has not been numbered yet. It gets a
            // new key and number and its state is initialised. Rows that are already numbered keep
            // their key and number, and only their item fields are refreshed.
            if (lineNumber <= 0)
            {
                // itemCount grows on every new line for the life of the form and goes into the
                // key. lineCount is recounted from itemsTable each time, so it is one more than
                // the current row count.
                itemCount++;
                lineCount++;
                keyParts = new string[7];
                keyParts[0] = codeEdit.Text;
                keyParts[1] = StringLookup.alk(-374586280);
                keyParts[2] = exchangeRateEdit.Text;
                keyParts[3] = StringLookup.alk(-374586280);
                keyParts[4] = DateTime.Now.Ticks.ToString();
                keyParts[5] = StringLookup.alk(-374586280);
                keyParts[6] = itemCount.ToString();
                lineKey = string.Concat(keyParts);
                if (rowState.Equals(string.Empty))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597890));
                }
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597164), lineKey);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597320), lineCount);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), unit);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
                // The discount column and the four following numeric columns are reset to 0 each
                // time the item changes, including on numbered rows.
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), 0);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782358), 0);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782342), 0);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782390), 0);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374436580), 0);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), entryType);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), itemType);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550727), extraValue);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374802452), string.Empty);
                // Component rows are added only for new bundle lines. Changing the item on a
                // numbered line does not add components.
                if (itemType.Equals(StringLookup.alk(-374582383)))
                {
                    AddBundleComponents(itemCode, lineKey);
                }
                descriptionColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), unit);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), 0);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782358), 0);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782342), 0);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782390), 0);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374436580), 0);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), entryType);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), itemType);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550727), extraValue);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374802452), string.Empty);
            }
            comboBinder.msv(typeRepository, itemCode);
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374601142)))
        {
            try
            {
                price = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
                itemCode = gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)).ToString();
                unit = gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)).ToString();
                // Negative input is turned positive: a typed -3 becomes a quantity of 3.
                quantity = Math.Abs(Convert.ToDouble(newValue));
                discount = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));
                itemType = gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374572288)).ToString();
                // Only non-bundle rows are repriced when the quantity changes. A bundle row keeps
                // the price already stored in its cell.
                if (!itemType.Equals(StringLookup.alk(-374582383)))
                {
                    price = itemMatcher.FetchRoundedAmount(itemCode, customerLookUp.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDouble(quantityEdit.EditValue));
                }
                // Only the first discount is used here, because the three extra rates are always
                // passed as 0 on this path. Quantity 3, price 10 and discount 20 give (10 - 2) * 3
                // = 24.
                lineTotal = CalculateLineTotal(quantity, price, discount, discount2, discount3, discount4);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineTotal);
                if (!rowState.Equals(StringLookup.alk(-374597890)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374802452)))
        {
            try
            {
                if (!rowState.Equals(StringLookup.alk(-374597890)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374550213)))
        {
            try
            {
                // The typed price is turned positive, and the total uses the row's stored quantity
                // and discount.
                price = Math.Abs(Convert.ToDouble(newValue));
                quantity = Math.Abs(Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
                discount = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));
                lineTotal = CalculateLineTotal(quantity, price, discount, discount2, discount3, discount4);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineTotal);
                if (!rowState.Equals(StringLookup.alk(-374597890)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374521268)))
        {
            try
            {
                price = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
                quantity = Math.Abs(Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
                // The discount is turned positive before use. A typed -15 is applied as a 15
                // percent discount.
                discount = Math.Abs(Convert.ToDouble(newValue));
                lineTotal = CalculateLineTotal(quantity, price, discount, discount2, discount3, discount4);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineTotal);
                if (!rowState.Equals(StringLookup.alk(-374597890)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
                }
            }
            catch (Exception)
            {
            }
        }
        RecalculateTotals();
        refreshPending = true;
    }

    /// <summary>
    /// Applies the first percentage to the unit price and multiplies by quantity. Each later rate
    /// above zero is then taken off the running total, so the rates compound. Price 10, quantity 3,
    /// discount 20 and discount2 10 give 24 - 2.4 = 21.6. Rates of zero or below are skipped.
    /// </summary>
    private double CalculateLineTotal(double quantity, double price, double discount, double discount2, double discount3, double discount4)
    {
        double result = 0d;
        double total = 0d;
        total = (price - discount / 100d * price) * quantity;
        if (discount2 > 0d)
        {
            total -= discount2 / 100d * total;
        }
        if (discount3 > 0d)
        {
            total -= discount3 / 100d * total;
        }
        if (discount4 > 0d)
        {
            total -= discount4 / 100d * total;
        }
        result = total;
        return result;
    }

    /// <summary>
    /// Checks a row before it is committed. It flags a missing item code, can open the entry
    /// editor, and writes back absolute quantity, price and discount values.
    /// </summary>
    private void OnValidateRow(object sender, ValidateRowEventArgs e)
    {
        double quantity = 0d;
        double price = 0d;
        double discount = 0d;
        string itemCode;
        double amount = 0d;
        string entryType = string.Empty;
        string unit = string.Empty;
        itemCode = string.Empty;
        string lineKey = string.Empty;
        try
        {
            quantity = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
            price = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
            discount = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));
            entryType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521051)));
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
            lineKey = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597164)));
        }
        catch (Exception)
        {
        }
        // e.Valid is set to false and a column error is shown, but the method does not return, so
        // the normalising steps below still run for that row.
        if (itemCode.Equals(string.Empty))
        {
            GridColumn codeColumn = gridView.Columns[StringLookup.alk(-374550112)];
            e.Valid = false;
            gridView.SetColumnError(codeColumn, ValueConverter.szq);
            SendKeys.Send(StringLookup.alk(-374598566));
        }
        if (entryType.Equals(StringLookup.alk(-374582255)))
        {
            // For this entry type the quantity is rounded down before the absolute value is taken.
            // A value of -2.7 becomes -3 and is then stored as 3, while for other types -2.7 is
            // stored as 2.7.
            quantity = Math.Floor(quantity);
            // The editor opens only when hasChanges is set. The flag is reset at the end of every
            // validation, so a second validation of the same row does not open it again.
            if (hasChanges)
            {
                amount = itemMatcher.FetchScaledValue(itemCode, unit, quantity);
                EntryEditorForm editor = new EntryEditorForm(itemCode, lineKey, null, amount, currentUser, paymentsTable);
                editor.ShowDialog();
            }
        }
        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        discount = Math.Abs(discount);
        gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
        gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
        gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), discount);
        SetColumnFocus(true);
        // A negative handle means the new-item row, where the description column is editable
        // again.
        if (e.RowHandle < 0)
        {
            descriptionColumn.OptionsColumn.AllowEdit = true;
        }
        hasChanges = false;
    }

    /// <summary>
    /// Handles a change of unit while the unit column has focus and reprices the row. Bundle rows
    /// are repriced from their components' amounts, and other rows through the customer price
    /// lookup.
    /// </summary>
    private void HandleUnitChanged(object sender, CellValueChangedEventArgs e)
    {
        string itemCode = string.Empty;
        string unit = string.Empty;
        double price;
        string itemType = string.Empty;
        string lineKey = string.Empty;
        string focusedField = string.Empty;
        price = 0d;
        double quantity = 0d;
        double factor = 0d;
        try
        {
            lineKey = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597164)));
            itemType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374572288)));
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
            quantity = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
            focusedField = gridView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        // The focused column is checked, so unit values set from code while another column has
        // focus do not trigger repricing.
        if (focusedField.Equals(StringLookup.alk(-374550140)))
        {
            if (itemType.Equals(StringLookup.alk(-374582383)))
            {
                unit = e.Value.ToString();
                // Bundle price is the sum of the linked component amounts multiplied by the unit
                // factor. Components worth 15 and 5 with a factor of 12 give 240.
                price = SumDetailAmount(lineKey);
                factor = itemMatcher.FetchDoubleValue(itemCode, unit);
                gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price * factor);
                return;
            }
            unit = e.Value.ToString();
            price = itemMatcher.FetchRoundedAmount(itemCode, customerLookUp.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDouble(quantityEdit.EditValue));
            gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
        }
    }

    /// <summary>
    /// Adds the amount column of every detailTable row whose parent key equals parentKey. It
    /// returns 0 when no row matches.
    /// </summary>
    private double SumDetailAmount(string parentKey)
    {
        double total = 0d;
        foreach (DataRow row in detailTable.Rows)
        {
            if (ValueConverter.wmh(row[StringLookup.alk(-374801315)]).Equals(parentKey))
            {
                total += ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
            }
        }
        return total;
    }

    #endregion
}
