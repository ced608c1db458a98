/*
 * Program-wide settings, held as static fields that the forms read. Three loaders fill them from
 * stored key/value rows: SettingsLoader.ApplySetting, PageCache.ApplySetting / LoadSettingsFor and
 * SettingsDatabase.ApplySetting; the period fields are also moved by the monthly closing forms. A
 * field that nothing assigns keeps its plain default. Text starts empty so that Equals on it works
 * before any load; text that callers only pass to Convert.ToInt32 starts null, which converts to 0.
 *
 * The program's files call the same setting by two sets of short names (bun.., crs..), one set per
 * group of files; the two sets run in the same order (the c-set has a few extra names), so each
 * b-name below is the c-name 603 to 609 names further on (e.g. SettingsLoader's bun, bup, bur, bux, buy, buu, buv, buw, buq are PageCache's
 * crs, cru, crw, csc, csd, crz, csa, csb, crv, and the receipt printers read bvx..bwf and ctc..ctl
 * the same way). The b-names therefore hand on to the c-fields. The plain names at the end are other
 * names of the same fields: the code binds them under the same parameter key or in the same place of
 * a twin statement as the field they hand on to.
 */
public static class AppSettings
{
    /// <summary>Closing/processing mode held in cug: PageCache sets Server, Standalone or Client.
    /// The monthly closing tests cnw and cnx, which MonthlyReportJob names Standard and Alternate
    /// (same two statements); they are taken to be the first two modes.</summary>
    public enum ProcessMode { Server, Standalone, Client, cnw = Server, cnx = Standalone, Standard = cnw, Alternate = cnx }

    /// <summary>Measuring standard held in bwv.</summary>
    public enum TriState { GOST, OIML, LOCAL }

    // ---- Filled by PageCache.ApplySetting / LoadSettingsFor ----
    public static int crs, cru;
    public static int crw;                      // decimal places
    public static ProcessMode cug;
    public static bool cui;                     // show pictures
    public static int csc, csd;                 // last closed period: year, month
    public static int csb;                      // fiscal year end month
    public static int crz, csa;                 // current period: month, year
    public static string crv = string.Empty;
    public static bool csf;
    public static string cse = string.Empty;
    public static string cub = string.Empty, cuc = string.Empty, cud = string.Empty, cue = string.Empty, cuf = string.Empty;
    public static string cuv = string.Empty, cus = string.Empty, cuu = string.Empty;
    public static bool cuy, cuz, cva, cvb, cvc, cvd, cve, cvf, cvg;
    public static double cvh, cvi;
    public static int ctw;
    public static bool cvv;
    public static string cvw = string.Empty, cvx = string.Empty, cvy = string.Empty;
    public static string cvj = string.Empty;    // header source
    public static bool cwa;
    public static string cwb = string.Empty;
    public static double cwc;
    public static bool ctx;
    public static string cwd = string.Empty, cwe = string.Empty;
    public static string cvo = string.Empty, cvp = string.Empty, cvq = string.Empty, cvr = string.Empty; // company name, address, city, phone

    // ---- Filled by SettingsDatabase.ApplySetting ----
    public static bool csg, csh, csk, csx, ctv;
    public static string csi = string.Empty, csj = string.Empty, cut = string.Empty;
    public static string csl = string.Empty, csm = string.Empty, csy = string.Empty, csz = string.Empty;
    public static string cta = string.Empty, ctb = string.Empty, cts = string.Empty, cty = string.Empty;
    public static string csn = string.Empty, ctz = string.Empty;
    public static string cua = string.Empty;    // template file extension
    public static string ctc = string.Empty, ctd = string.Empty;
    public static string cte, ctf;              // numeric text
    public static string ctg = string.Empty, cth = string.Empty, cti = string.Empty, ctj = string.Empty;
    public static string ctk = string.Empty;
    public static string ctl = string.Empty;    // layout / report folder choice
    public static string ctm = string.Empty;
    public static double ctn;
    public static string cto = string.Empty, ctu = string.Empty, ctp = string.Empty, ctq = string.Empty;
    public static string ctt = string.Empty, ctr = string.Empty, cuw = string.Empty, cux = string.Empty;
    public static string cvz = string.Empty;

    // ---- Filled by SettingsLoader.ApplySetting only ----
    public static TriState bwv;

    // ---- Read by the program; nothing in the code assigns them ----
    public static string crt = string.Empty;    // station/user id
    public static string crq = string.Empty, cst = string.Empty;   // data folder, database name
    public static string csr = string.Empty, css = string.Empty, csu = string.Empty; // password, user, server
    public static int csq;                      // server port
    public static bool csv;
    public static int csw;
    public static string buk = string.Empty, bxv = string.Empty;
    public static string bvj = string.Empty;
    public static bool bwz, bxa, bxb, bxc, bxd, bxe, bxg;

    public static bool AllItems, AllWarehouses;
    public static bool AllowDiscountFocus, AllowExtraFocus, AllowPriceFocus, AllowQuantityFocus, AllowTaxFocus;
    public static bool AllowShowAllLines;
    public static bool AlwaysFocusDescription, AlwaysFocusDiscount, AlwaysFocusExtra, AlwaysFocusPrice, AlwaysFocusTotal;
    public static string AuditSource = string.Empty, AuditUser = string.Empty;
    public static bool AutoFillFromText, AutoOwnerEnabled, AutoRateEnabled;
    public static int ClosingMonth;
    public static string CurrentWarehouseCode = string.Empty;
    public static string DefaultCategory = string.Empty;
    public static string DefaultMessage = string.Empty, SpecialMessage = string.Empty;
    public static string DefaultRateType = string.Empty;
    public static double DefaultExchangeRate, DefaultQuantity, DefaultRate;
    public static bool FocusAmountColumn, FocusCategoryColumn, FocusDateColumn, FocusExtraColumn, FocusNameColumn;
    public static bool FocusDiscount, FocusNote, FocusPrice, FocusQuantity, FocusTax, FocusTotal, FocusUnit, FocusUnitPrice;
    public static bool MultiCurrency, RateLookupEnabled;
    public static string ResetQuantityMode = string.Empty;
    public static bool ShowExtraColumn, ShowNoteColumn, ShowTaxColumn;
    public static bool ShowExchangeFields, ShowOptionalFields, ShowPeriodFields, ShowVatFields;
    public static string ShiftNumber = string.Empty, StationCode = string.Empty, StoreCode = string.Empty;
    public static bool UseCurrency, UseRateTable, UseSubcategoryLookup;

    // ---- The b-names of the fields above ----
    public static string bul { get { return crq; } set { crq = value; } }
    public static int bun { get { return crs; } set { crs = value; } }
    public static string buo { get { return crt; } set { crt = value; } }
    public static int bup { get { return cru; } set { cru = value; } }
    public static string buq { get { return crv; } set { crv = value; } }
    public static int bur { get { return crw; } set { crw = value; } }
    public static int buu { get { return crz; } set { crz = value; } }
    public static int buv { get { return csa; } set { csa = value; } }
    public static int buw { get { return csb; } set { csb = value; } }
    public static int bux { get { return csc; } set { csc = value; } }
    public static int buy { get { return csd; } set { csd = value; } }
    public static string buz { get { return cse; } set { cse = value; } }
    public static bool bva { get { return csf; } set { csf = value; } }
    public static bool bvb { get { return csg; } set { csg = value; } }
    public static int bvl { get { return csq; } set { csq = value; } }
    public static string bvm { get { return csr; } set { csr = value; } }
    public static string bvn { get { return css; } set { css = value; } }
    public static string bvo { get { return cst; } set { cst = value; } }
    public static string bvp { get { return csu; } set { csu = value; } }
    public static string bvx { get { return ctc; } set { ctc = value; } }
    public static string bvy { get { return ctd; } set { ctd = value; } }
    public static string bvz { get { return cte; } set { cte = value; } }
    public static string bwa { get { return ctf; } set { ctf = value; } }
    public static string bwb { get { return ctg; } set { ctg = value; } }
    public static string bwc { get { return cth; } set { cth = value; } }
    public static string bwd { get { return cti; } set { cti = value; } }
    public static string bwe { get { return ctk; } set { ctk = value; } }
    public static string bwf { get { return ctl; } set { ctl = value; } }
    public static string bwk { get { return ctq; } set { ctq = value; } }
    public static string bwl { get { return ctr; } set { ctr = value; } }
    public static bool bwn { get { return ctv; } set { ctv = value; } }
    public static int bwo { get { return ctw; } set { ctw = value; } }
    public static string bwq { get { return ctz; } set { ctz = value; } }
    public static string bwr { get { return cua; } set { cua = value; } }
    public static string bws { get { return cud; } set { cud = value; } }
    public static string bwt { get { return cue; } set { cue = value; } }
    public static string bwu { get { return cuf; } set { cuf = value; } }
    public static bool bwx { get { return cui; } set { cui = value; } }
    public static string bxh { get { return cus; } set { cus = value; } }
    public static string bxi { get { return cut; } set { cut = value; } }
    public static string bxj { get { return cuu; } set { cuu = value; } }
    public static string bxk { get { return cuv; } set { cuv = value; } }
    public static bool bxn { get { return cuy; } set { cuy = value; } }
    public static bool bxo { get { return cuz; } set { cuz = value; } }
    public static bool bxp { get { return cva; } set { cva = value; } }
    public static bool bxq { get { return cvb; } set { cvb = value; } }

    // ---- Plain names of the fields above ----
    public static int UserName { get { return crw; } set { crw = value; } }
    public static int AmountDecimals { get { return crw; } set { crw = value; } }
    public static int DecimalPlaces { get { return crw; } set { crw = value; } }
    public static int PriceDecimals { get { return crw; } set { crw = value; } }
    public static int LocationId { get { return crw; } set { crw = value; } }
    public static string UserId { get { return crv; } set { crv = value; } }
    public static string PriceListCode { get { return crv; } set { crv = value; } }
    public static string BaseCurrency { get { return crv; } set { crv = value; } }
    public static string BranchCode { get { return crv; } set { crv = value; } }
    public static string CompanyId { get { return crv; } set { crv = value; } }
    public static string CurrentBranch { get { return crv; } set { crv = value; } }
    public static string CurrentUser { get { return crt; } set { crt = value; } }
    public static string StoreId { get { return crt; } set { crt = value; } }
    public static int Month { get { return crz; } set { crz = value; } }
    public static int Year { get { return csa; } set { csa = value; } }
    public static int PeriodMonth { get { return crz; } set { crz = value; } }
    public static int PeriodYear { get { return csa; } set { csa = value; } }
    public static int CurrentMonth { get { return crz; } set { crz = value; } }
    public static int CurrentYear { get { return csa; } set { csa = value; } }
    public static string FileExtension { get { return cua; } set { cua = value; } }
    public static ProcessMode ClosingMethod { get { return cug; } set { cug = value; } }
    public static string CompanyName { get { return cvo; } set { cvo = value; } }
    public static string CompanyAddress { get { return cvp; } set { cvp = value; } }
    public static string CompanyCity { get { return cvq; } set { cvq = value; } }
    public static string CompanyPhone { get { return cvr; } set { cvr = value; } }
    public static string HeaderSource { get { return cvj; } set { cvj = value; } }
    public static string ReportFolderPath { get { return ctl; } set { ctl = value; } }
    public static string DataSourceName { get { return ctc; } set { ctc = value; } }
    public static string ReportServer { get { return csu; } set { csu = value; } }
    public static string ReportUser { get { return css; } set { css = value; } }
    public static string ReportPassword { get { return csr; } set { csr = value; } }
    public static string DataFolder { get { return crq; } set { crq = value; } }
    public static string DatabaseName { get { return cst; } set { cst = value; } }
    public static int ReportPort { get { return csq; } set { csq = value; } }
    // Set in the same place of twin forms (same reset step or the same check) as the field they hand on to.
    public static string SearchMode { get { return ctr; } set { ctr = value; } }
    public static string PriceMode { get { return cus; } set { cus = value; } }
    public static string RecalcMode { get { return cus; } set { cus = value; } }
    public static string ResetOnCustomerChange { get { return cus; } set { cus = value; } }
    public static bool ShowExtraPanel { get { return cui; } set { cui = value; } }
    public static bool ShowPicturePanel { get { return cui; } set { cui = value; } }
    public static bool ShowTaxPanel { get { return cui; } set { cui = value; } }
    public static bool ShowItemPicture { get { return cui; } set { cui = value; } }
    public static bool ShowWarningPanel { get { return cui; } set { cui = value; } }
    public static bool AddExtraCharge { get { return csf; } set { csf = value; } }
    public static bool IncludeInactive { get { return csf; } set { csf = value; } }
    public static bool IncludeTaxInTotal { get { return csf; } set { csf = value; } }
    public static bool IncludeShipping { get { return csf; } set { csf = value; } }
    public static bool LockByDefault { get { return csf; } set { csf = value; } }
    public static bool ShowMarginColumn { get { return cuy; } set { cuy = value; } }
    public static bool ShowLockColumn { get { return cuy; } set { cuy = value; } }
    public static bool ShowBatchColumn { get { return cuy; } set { cuy = value; } }
    public static bool ShowModifiedColumn { get { return cuy; } set { cuy = value; } }
    public static bool ShowRemarkColumn { get { return cuy; } set { cuy = value; } }
    public static bool ShowProfitColumn { get { return cuz; } set { cuz = value; } }
    public static bool ShowCreatedColumn { get { return cuz; } set { cuz = value; } }
    public static bool ShowRemarksColumn { get { return cuz; } set { cuz = value; } }
    public static bool ShowGroupColumn { get { return cuz; } set { cuz = value; } }
    public static int DefaultCount { get { return cru; } set { cru = value; } }
    public static int DefaultTermDays { get { return cru; } set { cru = value; } }
    public static int DefaultDueDays { get { return cru; } set { cru = value; } }
    public static int DefaultPaymentDays { get { return cru; } set { cru = value; } }
    public static string CashierName { get { return crt; } set { crt = value; } }
    public static string LoginName { get { return crt; } set { crt = value; } }
    public static string UserCode { get { return crt; } set { crt = value; } }
    public static string DefaultAccount { get { return crt; } set { crt = value; } }
    public static string DefaultStageCode { get { return crt; } set { crt = value; } }
    public static string DefaultEntity { get { return crt; } set { crt = value; } }
    public static bool IsAdministrator { get { return csg; } set { csg = value; } }
    // ReportGenerator reads the receipt settings in the same order as the receipt printers.
    public static string printToPrinter { get { return ctc; } set { ctc = value; } }
    public static string lang { get { return ctd; } set { ctd = value; } }
    public static string printLines { get { return cte; } set { cte = value; } }
    public static string printDup { get { return ctf; } set { ctf = value; } }
    public static string printToFile { get { return ctg; } set { ctg = value; } }
    public static string printCutScript { get { return cth; } set { cth = value; } }
    public static string format { get { return ctk; } set { ctk = value; } }
    public static string cmdType { get { return ctl; } set { ctl = value; } }
    public static string fontSize { get { return ctq; } set { ctq = value; } }
}
