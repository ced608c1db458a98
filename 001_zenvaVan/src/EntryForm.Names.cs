using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

/// <summary>
/// EntryForm.Save.cs calls the fields and methods of EntryForm by other names; these join them to
/// the ones declared in EntryForm.cs (same declaration order), and EntryForm.Records/.Events's Save and
/// CheckConflicts to the methods that do that work.
/// </summary>
public sealed partial class EntryForm
{
    private ref DataAccess nqv => ref database;
    private ref ReferenceUpdater2 nqy => ref referenceUpdater;
    private ref RecordGateway nqz => ref ledger;
    private ref BalanceCalculator nra => ref accountLedger;
    private ref DataTable nrb => ref sourceRows;
    private ref DataTable nrc => ref existingRows;
    private ref DataTable nrd => ref adjustmentRows;
    private ref string nrh => ref recordId;
    private ref string nri => ref operationCode;
    private ref string nrj => ref moduleCode;
    private ref string nrk => ref accountCode;
    private ref string nrl => ref originalReference;
    private ref string nrm => ref previousStatus;
    private ref string nrp => ref ownerName;
    private ref string nrq => ref ownerCode;
    private ref string nrr => ref branchCode;
    private ref string nrs => ref costCentre;
    private ref string nrt => ref projectCode;
    private ref string nru => ref unitCode;
    private ref double nrv => ref depositAmount;
    private ref double nrw => ref amount;
    private ref bool nrx => ref isLocked;
    private ref PermissionChecker nry => ref permissions;
    private ref ValueConverter.EditMode nrz => ref editMode;
    private ref GridControl nsi => ref grid;
    private ref DateEdit nsm => ref dateEdit;
    private ref TextEdit nsn => ref referenceEdit;
    private ref ComboBoxEdit nso => ref typeCombo;
    private ref TextEdit nsq => ref descriptionEdit;
    private ref TextEdit nsr => ref remarksEdit;
    private ref TextEdit nss => ref chargeEdit;
    private ref TextEdit nst => ref taxEdit;
    private ref TextEdit nsu => ref costCentreEdit;
    private ref TextEdit nsv => ref projectEdit;
    private ref TextEdit nsw => ref unitEdit;
    private ref TextEdit ntr => ref periodEdit;
    private ref TextEdit ntw => ref branchEdit;
    private ref TextEdit nty => ref categoryEdit;
    private ref LookUpEdit nub => ref accountLookup;
    private ref TextEdit nus => ref detailsEdit;
    private ref TextEdit nut => ref amountEdit;
    private ref TextEdit nuu => ref ownerEdit;
    private ref ComboBoxEdit nve => ref statusCombo;
    private ref SimpleButton nvf => ref limitButton;
    private ref TextEdit nvq => ref noteEdit;

    // After a save: reload the saved document, set the buttons for the new mode, refresh the open lists.
    private void wfc(string documentNo) => LoadRecord(documentNo);
    private void nvx() => ApplyModeButtons();
    private void nwb() => CloseOpenForm();

    // Save() saves without asking (SaveEntry); CheckConflicts() is the stock check whose 1 blocks closing.
    private void Save() => SaveEntry();
    private int CheckConflicts() => CheckStockMismatch();
}
