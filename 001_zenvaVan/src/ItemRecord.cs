/*
 * Dialog that edits the values of one document line. The caller sets the values, shows the
 * dialog and reads the values back when it was confirmed. Every value set is shown as a labelled
 * box in the order it was set; on OK each box is read back as the type it was given (a number that
 * does not parse keeps its old value; see ValueSheetForm). The obfuscated setters and getters were matched to the
 * named ones by the grid columns their callers fill (DocumentForm.RowEdit.cs against BillingEntryForm.RowEdit.cs):
 * hke/hkc/hkd/hkg/hkh with text are BaseKey/ParentGuid/Remark/Customer/DocumentNo, with a number
 * hkd..hkk are VatRate, VatType, TaxType, TaxRate, SecondVatRate, SecondTaxRate, Status,
 * SecondVatType; read back through vyr, hkd, hki, hkj and hkc. The show calls returning
 * ValueConverter.FilterResult are in ItemRecord.Show.cs.
 */
internal sealed partial class ItemRecord : ValueSheetForm
{
    private bool allowDeleting = true;

    public ItemRecord(string title, string code)
    {
        Text = title + " - " + code;
    }

    // document line (InvoiceForm.RowEdit.cs)
    public void SetAllowEditing(bool value) { AllowEditing = value; }
    public void SetAllowDeleting(bool value) { allowDeleting = value; }
    public void SetUnitCode(string value) { Set("Unit code", value); }
    public void SetUnitName(string value) { Set("Unit", value); }
    public void SetBatchCode(string value) { Set("Batch", value); }
    public void SetType(string value) { Set("Type", value); }
    public void SetCategory(string value) { Set("Category", value); }
    public void SetDefaultQuantity(double value) { Set("Default quantity", value); }
    public void SetRemark(string value) { Set("Remark", value); }
    public void SetQuantity(double value) { Set("Quantity", value); }
    public void SetPrice(double value) { Set("Price", value); }
    public void SetDiscount(double value) { Set("Discount", value); }
    public void SetTax(double value) { Set("Tax", value); }
    public void SetExtraCharge(double value) { Set("Extra charge", value); }
    public void SetAdjustment(double value) { Set("Adjustment", value); }
    public void SetCost(double value) { Set("Cost", value); }
    public void SetTotal(double value) { Set("Total", value); }
    public string GetRemark() { return Get<string>("Remark"); }
    public double GetQuantity() { return Get<double>("Quantity"); }
    public double GetPrice() { return Get<double>("Price"); }
    public double GetDiscount() { return Get<double>("Discount"); }
    public double GetTax() { return Get<double>("Tax"); }
    public double GetExtraCharge() { return Get<double>("Extra charge"); }
    public double GetCost() { return Get<double>("Cost"); }
    public double GetTotal() { return Get<double>("Total"); }

    // tax line (BillingEntryForm.RowEdit.cs, DocumentForm.RowEdit.cs, RecordEditForm.RowEdit.cs)
    public void SetBaseKey(string value) { Set("Base key", value); }
    public void SetParentGuid(string value) { Set("Parent", value); }
    public void SetCustomer(string value) { Set("Customer", value); }
    public void SetDocumentNo(string value) { Set("Document no", value); }
    public void SetVatRate(double value) { Set("VAT rate", value); }
    public void SetVatType(double value) { Set("VAT type", value); }
    public void SetTaxType(double value) { Set("Tax type", value); }
    public void SetTaxRate(double value) { Set("Tax rate", value); }
    public void SetSecondVatRate(double value) { Set("Second VAT rate", value); }
    public void SetSecondTaxRate(double value) { Set("Second tax rate", value); }
    public void SetStatus(double value) { Set("Status", value); }
    public void SetSecondVatType(double value) { Set("Second VAT type", value); }
    public string GetDocumentNo() { return Get<string>("Document no"); }
    public double GetVatRate() { return Get<double>("VAT rate"); }
    public double GetVatType() { return Get<double>("VAT type"); }
    public double GetStatus() { return Get<double>("Status"); }
    public double GetSecondVatType() { return Get<double>("Second VAT type"); }
    public void hke(string value) { SetBaseKey(value); }
    public void hkc(string value) { SetParentGuid(value); }
    public void hkd(string value) { SetRemark(value); }
    public void hkf(string value) { Set("Type", value); }
    public void hkg(string value) { SetCustomer(value); }
    public void hkh(string value) { SetDocumentNo(value); }
    public void hkc(double value) { Set("Amount", value); }
    public void hkd(double value) { SetVatRate(value); }
    public void hke(double value) { SetVatType(value); }
    public void hkf(double value) { SetTaxType(value); }
    public void hkg(double value) { SetTaxRate(value); }
    public void hkh(double value) { SetSecondVatRate(value); }
    public void hki(double value) { SetSecondTaxRate(value); }
    public void hkj(double value) { SetStatus(value); }
    public void hkk(double value) { SetSecondVatType(value); }
    public string hkc() { return GetDocumentNo(); }
    public double vyr() { return GetVatRate(); }
    public double hkd() { return GetVatType(); }
    public double hki() { return GetStatus(); }
    public double hkj() { return GetSecondVatType(); }

    // allocation line (AllocationForm.RowEdit.cs; the names are its grid columns)
    public void fac_TITULO(string value) { Set("TITULO", value); }
    public void fac_ACTIVO(bool value) { Set("ACTIVO", value); }
    public void fac_BLOQUEADO(bool value) { Set("BLOQUEADO", value); }
    public void fac_CATEGORIA(string value) { Set("CATEGORIA", value); }
    public void fac_DETALLE(string value) { Set("DETALLE", value); }
    public void fac_TIPODOCUMENTO(string value) { Set("TIPODOCUMENTO", value); }
    public void fac_MONTO(double value) { Set("MONTO", value); }
    public void fac_SUBGRUPO(string value) { Set("SUBGRUPO", value); }
    public void fac_TALLA(string value) { Set("TALLA", value); }
    public void fac_COSTO(double value) { Set("COSTO", value); }
    public void fac_BRAVADOR(double value) { Set("BRAVADOR", value); }
    public void fac_THEI(double value) { Set("THEI", value); }
    public void fac_GSI(double value) { Set("GSI", value); }
    public void fac_THEP(double value) { Set("THEP", value); }
    public void fac_RVP(double value) { Set("RVP", value); }
    public void fac_GSP(double value) { Set("GSP", value); }
    public void fac_IPOSP(double value) { Set("IPOSP", value); }
    public string fnc_busTALLA() { return Get<string>("TALLA"); }
    public double fnc_busCOSTO() { return Get<double>("COSTO"); }
    public double fnc_busBRAVADOR() { return Get<double>("BRAVADOR"); }
    public double fnc_busTHEI() { return Get<double>("THEI"); }
    public double fnc_busGSI() { return Get<double>("GSI"); }
    public double fnc_busTHEP() { return Get<double>("THEP"); }
    public double fnc_busGSP() { return Get<double>("GSP"); }
    public double fnc_busIPOSP() { return Get<double>("IPOSP"); }
}
