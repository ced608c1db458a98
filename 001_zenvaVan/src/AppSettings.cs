/*
 * Program-wide settings, held as static fields that the forms read. Three loaders fill them from
 * stored key/value rows: SettingsLoader.ApplySetting (first group), PageCache.ApplySetting and
 * LoadSettingsFor (second group) and SettingsDatabase.ApplySetting (third group); the period and
 * location fields are also moved by the monthly closing forms. A field that nothing assigns keeps
 * its plain default. Text fields start empty so that Equals on them works before any load; text
 * that callers only pass to Convert.ToInt32 starts null, which converts to 0.
 *
 * The named properties at the end are other names of loaded fields: the code passes them under
 * the same parameter or column key (or in the twin of the same statement) as the field they
 * forward to, e.g. UserName goes out under the same key as bur and rounds amounts as bur does.
 */
public static class AppSettings
{
    /// <summary>Closing/processing mode held in cug. PageCache sets Server, Standalone or Client;
    /// the monthly closing compares against cnw and cnx, which MonthlyReportJob names Standard and
    /// Alternate (both run the same two statements).</summary>
    public enum ProcessMode { Server, Standalone, Client, cnw, cnx, Standard = cnw, Alternate = cnx }

    /// <summary>Measuring standard held in bwv.</summary>
    public enum TriState { GOST, OIML, LOCAL }

    // ---- Filled by SettingsLoader.ApplySetting ----
    public static int bun;                      // rows per page
    public static int bup;                      // default term in days
    public static int bur;                      // decimal places for amounts
    public static TriState bwv;
    public static bool bwx;                     // show picture/extra panel
    public static int bux, buy;                 // last closed period: year, month
    public static int buw;
    public static int buu, buv;                 // current period: month, year
    public static string buq = string.Empty;    // base currency / price list code
    public static bool bva;
    public static string buz = string.Empty;
    public static string bws = string.Empty;    // stock check mode
    public static string bwt = string.Empty;
    public static string bwu = string.Empty;
    public static string bxk = string.Empty;
    public static string bxh = string.Empty;
    public static string bxj = string.Empty;
    public static bool bxn, bxo, bxp, bxq;
    public static int bwo;

    // ---- Filled by PageCache.ApplySetting / LoadSettingsFor ----
    public static int crs, cru;
    public static int crw;                      // location id
    public static ProcessMode cug;
    public static bool cui;                     // show item images
    public static int csc, csd;                 // last closed period: year, month
    public static int csb;                      // fiscal year end month
    public static int crz, csa;                 // current period: month, year
    public static string crv = string.Empty;    // branch code
    public static bool csf;
    public static string cse = string.Empty;
    public static string cub = string.Empty;
    public static string cuc = string.Empty, cud = string.Empty, cue = string.Empty, cuf = string.Empty;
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
    public static string cua = string.Empty;    // report file extension
    public static string ctc = string.Empty, ctd = string.Empty;
    public static string cte, ctf;              // numeric text
    public static string ctg = string.Empty, cth = string.Empty, cti = string.Empty, ctj = string.Empty;
    public static string ctk = string.Empty;
    public static string ctl = string.Empty;    // report folder choice
    public static string ctm = string.Empty;
    public static double ctn;
    public static string cto = string.Empty, ctu = string.Empty, ctp = string.Empty, ctq = string.Empty;
    public static string ctt = string.Empty, ctr = string.Empty, cuw = string.Empty, cux = string.Empty;
    public static string cvz = string.Empty;

    // ---- Read by the program; nothing in the code assigns them ----
    public static string buk = string.Empty, bxv = string.Empty;
    public static string bul = string.Empty, bvl = string.Empty, bvm = string.Empty, bvn = string.Empty;
    public static string bvo = string.Empty, bvp = string.Empty;
    public static string buo = string.Empty;
    public static bool bvb;
    public static string bvj = string.Empty;
    public static string bvx = string.Empty, bvy = string.Empty;
    public static string bvz, bwa;              // numeric text
    public static string bwb = string.Empty, bwc = string.Empty, bwd = string.Empty, bwe = string.Empty;
    public static string bwf = string.Empty, bwk = string.Empty, bwl = string.Empty;
    public static bool bwn;
    public static string bwq = string.Empty, bwr = string.Empty;
    public static bool bwz, bxa, bxb, bxc, bxd, bxe, bxg;
    public static string bxi = string.Empty;
    public static string crt = string.Empty;    // station/user id
    public static string crq = string.Empty, cst = string.Empty;   // data folder, database name
    public static string csr = string.Empty, css = string.Empty, csu = string.Empty; // password, user, server
    public static int csq;                      // server port
    public static bool csv;
    public static int csw;
    public static string cmdType = string.Empty, fontSize = string.Empty, format = string.Empty, lang = string.Empty;
    public static string printCutScript = string.Empty, printToFile = string.Empty, printToPrinter = string.Empty;
    public static string printDup, printLines;  // numeric text

    public static bool AddExtraCharge, AllItems, AllWarehouses;
    public static bool AllowDiscountFocus, AllowExtraFocus, AllowPriceFocus, AllowQuantityFocus, AllowTaxFocus;
    public static bool AllowShowAllLines;
    public static bool AlwaysFocusDescription, AlwaysFocusDiscount, AlwaysFocusExtra, AlwaysFocusPrice, AlwaysFocusTotal;
    public static string AuditSource = string.Empty, AuditUser = string.Empty;
    public static bool AutoFillFromText, AutoOwnerEnabled, AutoRateEnabled;
    public static string CashierName = string.Empty, LoginName = string.Empty, UserCode = string.Empty;
    public static int ClosingMonth;
    public static string CurrentWarehouseCode = string.Empty;
    public static string DefaultAccount = string.Empty, DefaultCategory = string.Empty, DefaultEntity = string.Empty;
    public static string DefaultMessage = string.Empty, SpecialMessage = string.Empty;
    public static string DefaultRateType = string.Empty, DefaultStageCode = string.Empty;
    public static int DefaultCount, DefaultDueDays, DefaultPaymentDays, DefaultTermDays;
    public static double DefaultExchangeRate, DefaultQuantity, DefaultRate;
    public static bool FocusAmountColumn, FocusCategoryColumn, FocusDateColumn, FocusExtraColumn, FocusNameColumn;
    public static bool FocusDiscount, FocusNote, FocusPrice, FocusQuantity, FocusTax, FocusTotal, FocusUnit, FocusUnitPrice;
    public static bool IncludeInactive, IncludeShipping, IncludeTaxInTotal;
    public static bool IsAdministrator;
    public static bool LockByDefault, MultiCurrency, RateLookupEnabled;
    public static string PriceMode = string.Empty, RecalcMode = string.Empty, ResetOnCustomerChange = string.Empty;
    public static string ResetQuantityMode = string.Empty, SearchMode = string.Empty;
    public static bool ShowBatchColumn, ShowCreatedColumn, ShowExtraColumn, ShowGroupColumn, ShowLockColumn;
    public static bool ShowMarginColumn, ShowModifiedColumn, ShowNoteColumn, ShowProfitColumn, ShowRemarkColumn;
    public static bool ShowRemarksColumn, ShowTaxColumn;
    public static bool ShowExchangeFields, ShowOptionalFields, ShowPeriodFields, ShowVatFields;
    public static bool ShowExtraPanel, ShowPicturePanel, ShowTaxPanel, ShowWarningPanel, ShowItemPicture;
    public static string ShiftNumber = string.Empty, StationCode = string.Empty, StoreCode = string.Empty;
    public static bool UseCurrency, UseRateTable, UseSubcategoryLookup;

    // ---- Other names of the loaded fields above ----
    public static int UserName { get { return bur; } set { bur = value; } }
    public static int AmountDecimals { get { return bur; } set { bur = value; } }
    public static int DecimalPlaces { get { return bur; } set { bur = value; } }
    public static int PriceDecimals { get { return bur; } set { bur = value; } }
    public static string UserId { get { return buq; } set { buq = value; } }
    public static string PriceListCode { get { return buq; } set { buq = value; } }
    public static string BaseCurrency { get { return buq; } set { buq = value; } }
    public static int Month { get { return buu; } set { buu = value; } }
    public static int Year { get { return buv; } set { buv = value; } }
    public static int PeriodMonth { get { return buu; } set { buu = value; } }
    public static int PeriodYear { get { return buv; } set { buv = value; } }
    public static string FileExtension { get { return bwr; } set { bwr = value; } }
    public static string CurrentUser { get { return crt; } set { crt = value; } }
    public static string StoreId { get { return crt; } set { crt = value; } }
    public static string BranchCode { get { return crv; } set { crv = value; } }
    public static string CompanyId { get { return crv; } set { crv = value; } }
    public static string CurrentBranch { get { return crv; } set { crv = value; } }
    public static int LocationId { get { return crw; } set { crw = value; } }
    public static int CurrentMonth { get { return crz; } set { crz = value; } }
    public static int CurrentYear { get { return csa; } set { csa = value; } }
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
}
