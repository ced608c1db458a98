/*
 * Hosts the main ribbon window of a DevExpress Windows Forms application and routes nearly all of
 * its behaviour through one dispatch call. Apart from the static ngo(), GetInstance and
 * RefreshWarehouse, every method, including InitializeComponent and Dispose, does the same three
 * things: it packs the form and its own parameters into an object array, turns a fixed integer
 * into a string with StringLookup.alk, and passes RuntimeBridge.nyu(), that string and the array
 * to vrc on the object RuntimeBridge.nyt() returns. The constructor builds the controls, sets the
 * culture, publishes the form in a static field, then calls ngs, ngq and PrepareState in that
 * order before setting the caption. Other code reaches the live form through the static ngo() or
 * GetInstance().
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using rd=DevExpress.XtraReports.UserDesigner;
using dea=DevExpress.XtraEditors;
using dc=DevExpress.XtraGrid.Columns;
using ddl=DevExpress.XtraBars;
using dt=System.Data;

/// <summary>
/// Ribbon form that owns the pages, groups, buttons, sub-menus and progress editors declared below,
/// a few helper objects created by field initializers, and one static reference to the most
/// recently constructed instance. Because the class is sealed, no subclass can override the Dispose
/// override or add to the dispatch pattern by inheritance.
/// </summary>
public sealed class MainForm
	: DevExpress.XtraBars.Ribbon.RibbonForm
{

	/// <summary>
	/// Settings object kept on the form; no shown body assigns or reads it directly, so any value
	/// it holds comes from code that receives the form through a dispatch array.
	/// </summary>
	private ConnectionSettings2 connectionSettings;
	/// <summary>
	/// Starts false by default and is set to false again in the constructor after
	/// InitializeComponent and ValueConverter.wlq have run, so a value set on it during those two
	/// calls does not survive construction.
	/// </summary>
	private bool flag;
	private kx kxService;
	private PermissionChecker permissionChecker;
	private LicenseChecker licenseChecker;
	private SettingsLoader settingsLoader;
	private kr krService;
	/// <summary>
	/// Not the culture assigned in the constructor's later statement until that statement runs;
	/// before it, the field is null, so code invoked from InitializeComponent sees null here.
	/// </summary>
	private System.Globalization.CultureInfo culture;
	private CipherSession cipherSession;
	/// <summary>
	/// Static, so it is shared by all MainForm instances; each constructor overwrites it, which
	/// means ngo() and GetInstance() return the most recently constructed form, or null before the
	/// first one.
	/// </summary>
	private static MainForm instance;
	/// <summary>
	/// Designer-style container for non-visual components, so they can be released together with
	/// the form when it is disposed.
	/// </summary>
	private System.ComponentModel.IContainer
		components;
	/// <summary>
	/// Root ribbon control; every RibbonPage, RibbonPageGroup and bar item field below belongs on
	/// it for the user to see them.
	/// </summary>
	private DevExpress.XtraBars.Ribbon.RibbonControl
		ribbonControl1;
	/// <summary>
	/// Ribbon page whose name marks it for the cashier role; its groups and buttons are separate
	/// fields declared after it.
	/// </summary>
	private DevExpress.XtraBars.Ribbon.RibbonPage
		jp_unitOfWork___cashier;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		j1r_document_cashier;
	/// <summary>
	/// DevExpress component that applies one skin and look-and-feel to all DevExpress controls of
	/// the application, not only this form.
	/// </summary>
	private DevExpress.LookAndFeel.DefaultLookAndFeel
		defaultLookAndFeel1;
	private DevExpress.XtraBars.BarButtonItem
		j2_recieptVoucher_cash;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		j3_new_cashier;
	private DevExpress.XtraBars.BarButtonItem
		j3r_reciept_cashier;
	private DevExpress.XtraBars.BarButtonItem
		j4r_invoice_cashier;
	private DevExpress.XtraBars.BarButtonItem
		j5_disposal_cashier;
	/// <summary>
	/// Shows MDI child forms of this form as tabs instead of free-floating windows, so forms opened
	/// by the click handlers appear as tab pages inside the main window.
	/// </summary>
	private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager
		xtraTabbedMdiManager1;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		j6_findDocument_cashier;
	private DevExpress.XtraBars.BarButtonItem
		j7r_changePassword_caashier;
	private DevExpress.XtraBars.Ribbon.RibbonPage
		jq_system_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		jr_company_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		js_unitOfWork_manager;
	private DevExpress.XtraBars.BarButtonItem
		j8_CashierPeriod_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPage
		jt_unitOfWork_salesman;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		ju_unitOfWork_salesman;
	private DevExpress.XtraBars.BarButtonItem
		j9_invoice_salesman;
	private DevExpress.XtraBars.BarButtonItem
		jaa_reciept_salesman;
	private DevExpress.XtraBars.BarButtonItem
		j2rr_transferVoucher_manager;
	private DevExpress.XtraBars.BarButtonItem
		j3rr_disposal_salesman;
	private DevExpress.XtraBars.BarButtonItem
		j4rr_user_manager;
	private DevExpress.XtraBars.BarButtonItem
		j5rr_backTheSystem;
	private DevExpress.XtraBars.BarButtonItem
		j6rr_taxPayer_manager;
	private DevExpress.XtraBars.BarButtonItem
		j7rr_userCashier_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPage
		jb_customer_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		jc_customer_manager;
	private DevExpress.XtraBars.BarButtonItem
		j8r_identifyUnit_manager;
	private DevExpress.XtraBars.BarButtonItem
		j9r_customer_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		customerPageGroup;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		jd_customer_manager;
	private DevExpress.XtraBars.BarButtonItem
		ja_findCustomer_manager;
	private DevExpress.XtraBars.BarButtonItem
		jb_transfer_manager;
	private DevExpress.XtraBars.BarButtonItem
		jc_typeCustomer_manager;
	private DevExpress.XtraBars.BarButtonItem
		handlingInformation_DeactivateFunctionsToolStripMenuItem;
	private DevExpress.XtraBars.BarButtonItem
		je_deactivateFunctions_manager;
	private DevExpress.XtraBars.BarButtonItem
		jf_evacuatePosInformation_manager;
	private DevExpress.XtraBars.BarButtonItem
		jg_activatef_functions_manager;
	private DevExpress.XtraBars.BarButtonItem
		jh_refreshInformation_manager;
	private DevExpress.XtraBars.BarButtonItem
		ji_evacuateTaxPayrePosInformation_manager;
	private DevExpress.XtraBars.BarButtonItem
		jj_evacuateTaxPayerInformation_manager;
	private DevExpress.XtraBars.BarButtonItem
		jk_deleteDocument_manager;
	private DevExpress.XtraBars.BarButtonItem
		jl_deleteCashierPeriod_manager;
	/// <summary>
	/// Status bar strip docked at the bottom of the ribbon form; the user-name static item below is
	/// one of the items it can display.
	/// </summary>
	private DevExpress.XtraBars.Ribbon.RibbonStatusBar
		ribbonStatusBar1;
	/// <summary>
	/// BarStaticItem shows text that the user cannot click or edit, which suits a display of the
	/// signed-in name.
	/// </summary>
	private DevExpress.XtraBars.BarStaticItem
		sb_staticItems_userName;
	private DevExpress.XtraBars.BarButtonItem
		jm_designReciept_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		jn_customize_manager;
	private DevExpress.XtraBars.BarButtonItem
		jo_setting_manager;
	private DevExpress.XtraBars.BarButtonItem
		jp_translation_manager;
	private DevExpress.XtraBars.BarButtonItem
		jq_addNewLanguage_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPage
		jr_findDocument_cashier;
	private DevExpress.XtraBars.Ribbon.RibbonPage
		djs_report_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		js_report_manager;
	private DevExpress.XtraBars.BarButtonItem
		jt_invoice_report;
	private DevExpress.XtraBars.Ribbon.RibbonPage
		rpngs_chart_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		ju_salesReport_chart;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		jv_cashierReport_chart;
	private DevExpress.XtraBars.BarButtonItem
		ju_invoice_maxSaller_report;
	private DevExpress.XtraBars.BarButtonItem
		jv_invoice_minSaller_report;
	private DevExpress.XtraBars.BarButtonItem
		jw_invoice_maxCustomer_report;
	private DevExpress.XtraBars.BarButtonItem
		jx_invoice_minCustomer_report;
	private DevExpress.XtraBars.BarButtonItem
		jy_invoice_item_chart;
	private DevExpress.XtraBars.BarButtonItem
		jz_invoice_transfer_chart;
	private DevExpress.XtraBars.BarButtonItem
		ka_invoice_cash_chart;
	private DevExpress.XtraBars.BarButtonItem
		kb_invoice_result_reprot;
	private DevExpress.XtraBars.BarButtonItem
		kc_invoice_cashierPeriod_report;
	private DevExpress.XtraBars.BarButtonItem
		kd_cashier_receipt_chart;
	private DevExpress.XtraBars.BarButtonItem
		ke_invoice_disposal_chart;
	private DevExpress.XtraBars.BarButtonItem
		kf_invoice_maxCustomerType_report;
	private DevExpress.XtraBars.BarButtonItem
		kg_invoice_minCustomerTYpe_report;
	private DevExpress.XtraBars.BarButtonItem
		kh_invoice_maxCustomer_credit;
	private DevExpress.XtraBars.BarButtonItem
		ki_invoice_credit_type_report;
	private DevExpress.XtraBars.BarButtonItem
		kj_invoice_disposal_cash_report;
	private DevExpress.XtraBars.BarButtonItem
		kk_invoice_maxCustomer_disposal;
	private DevExpress.XtraBars.BarButtonItem
		kl_cashier_cash_report;
	private DevExpress.XtraBars.BarButtonItem
		km_cashier_total_report;
	private DevExpress.XtraBars.BarButtonItem
		kn_cashier_onlyReceipt_report;
	private DevExpress.XtraBars.BarButtonItem
		ko_cashier_disposal_report;
	private DevExpress.XtraBars.BarButtonItem
		kp_cashier_invoice_report;
	private DevExpress.XtraBars.BarButtonItem
		kq_cashier_personalInfo_report;
	/// <summary>
	/// A BarSubItem is a drop-down that holds other bar items, so it needs no click handler of its
	/// own to open its list.
	/// </summary>
	private DevExpress.XtraBars.BarSubItem
		kr_invoice_mostMinItem_report;
	private DevExpress.XtraBars.BarButtonItem
		ks_invoice_max_item_report;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		kt_invoice_supPeriod_chart;
	private DevExpress.XtraBars.BarSubItem
		ku_invoicePeriod_report;
	private DevExpress.XtraBars.BarButtonItem
		kv_invoicePeriod_max_report;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		kw_invoice_item_chart;
	private DevExpress.XtraBars.BarButtonItem
		kx_invoice_maxItem_report;
	private DevExpress.XtraBars.BarSubItem
		ky_invoice_itemInPeriod_chart;
	private DevExpress.XtraBars.BarButtonItem
		kz_invoice_rawItem_chart;
	private DevExpress.XtraBars.BarButtonItem
		la_invoice_mostItem_report;
	private DevExpress.XtraBars.BarButtonItem
		lb_invoice_mostMinItem_report;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		lc_cashier_result_chart;
	private DevExpress.XtraBars.BarSubItem
		ld_invoice_supPeriod_chart;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		le_costumerReport_chart;
	private DevExpress.XtraBars.BarSubItem
		lf_customerType_chart;
	private DevExpress.XtraBars.BarSubItem
		lg_customer_chart;
	private DevExpress.XtraBars.BarButtonItem
		lh_typeCostumer_maxCustomer_report;
	private DevExpress.XtraBars.BarButtonItem
		li_customer_minCustomerTypeMin_report;
	private DevExpress.XtraBars.BarButtonItem
		lj_customer_credit_report;
	private DevExpress.XtraBars.BarButtonItem
		lk_customer_minCreditType_report;
	private DevExpress.XtraBars.BarButtonItem
		ll_customer_maxCredit_report;
	private DevExpress.XtraBars.BarButtonItem
		lm_customer_minCredit_report;
	private DevExpress.XtraBars.BarButtonItem
		ln_customer_minDisposal_report;
	private DevExpress.XtraBars.BarButtonItem
		lo_customer_maxDisposal_report;
	private DevExpress.XtraBars.BarButtonItem
		lp_customer_minDisposalType_report;
	private DevExpress.XtraBars.BarButtonItem
		lq_customerType_maxDisposalType_report;
	private DevExpress.XtraBars.BarButtonItem
		lr_invoice_minCustomer_disposal_report;
	private DevExpress.XtraBars.BarButtonItem
		ls_customer_disposal_report;
	private DevExpress.XtraBars.BarButtonItem
		lt_customer_disposalType_report;
	private DevExpress.XtraBars.BarSubItem
		lu_customer_disposalIn_chart;
	private DevExpress.XtraBars.BarButtonItem
		lv_customer_transferType_report;
	/// <summary>
	/// BarEditItem hosts an in-place editor on the ribbon; its look comes from the repository item
	/// assigned to it, such as the marquee bar below.
	/// </summary>
	private DevExpress.XtraBars.BarEditItem
		lw_waitImage_manager;
	/// <summary>
	/// A marquee progress bar animates continuously without a position, so it can show activity for
	/// work whose length is not known in advance.
	/// </summary>
	private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar
		lx_picprocess;
	private DevExpress.XtraBars.BarEditItem
		ly_waitBar_manager;
	/// <summary>
	/// Unlike the marquee bar, a plain progress bar shows a position between a minimum and a
	/// maximum, so the code driving it needs a known total.
	/// </summary>
	private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar
		lz_waitForm_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		ma_import_manager;
	private DevExpress.XtraBars.BarButtonItem
		mb_backup_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPage
		mc_import_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		md_search_manager;
	private DevExpress.XtraBars.BarButtonItem
		me_searchBackup_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		mf_backup_manager;
	private DevExpress.XtraBars.BarButtonItem
		mg_onlyProgramm_backup;
	private DevExpress.XtraBars.BarButtonItem
		mh_onlyData_backup;
	private DevExpress.XtraBars.Ribbon.RibbonPage
		mi_retreve_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		mj_retreve_manager;
	private DevExpress.XtraBars.BarButtonItem
		mk_retrevProgrem_manager;
	private DevExpress.XtraBars.BarButtonItem
		ml_retrieve_manager;
	/// <summary>
	/// Despite its name this field is a BarEditItem, not a repository item; the marquee repository
	/// item it would display is the separate field that follows.
	/// </summary>
	private DevExpress.XtraBars.BarEditItem
		repositoryItemMarqueeProgressBar1;
	private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar
		repositoryItemMarqueeProgressBar2;
	private DevExpress.XtraBars.BarButtonItem
		mm_searchWork_manager;
	private DevExpress.XtraBars.BarButtonItem
		mn_searchWorkElement_manager;
	private DevExpress.XtraBars.BarButtonItem
		mo_searchCustomerAccount_manager;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		mp_searchWork_manager;
	private DevExpress.XtraBars.BarButtonItem
		mq_reportResultTransferVoucher_cashier;
	private DevExpress.XtraBars.BarButtonItem
		mr_reportResultTransVoucher_mananger;
	private DevExpress.XtraBars.BarButtonItem
		ms_reportResultInvoice_customer;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		mt_findDocumentDb_ds;
	private DevExpress.XtraBars.BarButtonItem
		mu_findDocumentDb_cashier;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		mv_printDocument_manager;
	private DevExpress.XtraBars.BarButtonItem
		mw_printDocument_manager;
	private DevExpress.XtraBars.BarSubItem
		mx_transferVoucherInPeriod_chart;
	private DevExpress.XtraBars.BarButtonItem
		my_transInPeri_max_report;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		mz_invoice_itemInPeriod_chart;
	private DevExpress.XtraBars.BarSubItem
		na_invoice_itemHirearchyGategory;
	private DevExpress.XtraBars.BarSubItem
		nb_invoice_itemHRHype;
	private DevExpress.XtraBars.BarButtonItem
		nc_invoice_maxHypeHR_report;
	private DevExpress.XtraBars.BarButtonItem
		nd_invoice_maxCategoryHR_report;
	private DevExpress.XtraBars.BarButtonItem
		ne_invoice_minhypeHR_report;
	private DevExpress.XtraBars.BarButtonItem
		nf_invoice_minCateoryHR_report;
	private DevExpress.XtraBars.BarButtonItem
		ng_invoice_max1categoryHR_report;
	private DevExpress.XtraBars.BarButtonItem
		nh_max1hypeHR_report;
	private DevExpress.XtraBars.BarButtonItem
		ni_invoice_max2CategoryHR_report;
	private DevExpress.XtraBars.BarButtonItem
		nj_invoice_min2CatgoryHR_report;
	private DevExpress.XtraBars.BarButtonItem
		nk_invoice_max2hypeHR_report;
	private DevExpress.XtraBars.BarButtonItem
		nl_invoice_min2HypeHR_report;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		nm_report_sup_period_chart;
	private DevExpress.XtraBars.BarButtonItem
		nn_minTranferVoucher_report;
	private DevExpress.XtraBars.BarSubItem
		no_item_maxItemPrice_report;
	private DevExpress.XtraBars.BarButtonItem
		np_invoice_maxItemPrice_report;
	private DevExpress.XtraBars.BarButtonItem
		nq_max1itmePrice_report;
	private DevExpress.XtraBars.BarButtonItem
		nr_max2itmePrice_report;
	private DevExpress.XtraBars.BarSubItem
		ns_item_minItemPrice_report;
	private DevExpress.XtraBars.BarButtonItem
		nt_invoice_minItemprice_report;
	private DevExpress.XtraBars.BarButtonItem
		nu_min1ItemPrice_report;
	private DevExpress.XtraBars.BarButtonItem
		nv_min2ItemPrice_report;
	private DevExpress.XtraBars.BarButtonItem
		nw_invoice_maxDilivery_report;
	private DevExpress.XtraBars.BarButtonItem
		nx_invoice_minDelivery_report;
	private DevExpress.XtraBars.BarSubItem
		ny_invoice_maxMinDistance_report;
	private DevExpress.XtraBars.BarButtonItem
		nz_invoice_maxDistance_report;
	private DevExpress.XtraBars.BarButtonItem
		oa_invoice_minDistance_report;
	private DevExpress.XtraBars.BarButtonItem
		ob_max1distance_report;
	private DevExpress.XtraBars.BarButtonItem
		oc_max2Distance_report;
	private DevExpress.XtraBars.BarButtonItem
		od_min1distance_report;
	private DevExpress.XtraBars.BarButtonItem
		oe_min2Distance_report;
	private DevExpress.XtraBars.BarButtonItem
		of_invoice_maxTax_report;
	private DevExpress.XtraBars.BarButtonItem
		og_invoice_minTax_report;
	private DevExpress.XtraBars.BarButtonItem
		oh_invoice_maxProfit_report;
	private DevExpress.XtraBars.BarButtonItem
		oi_invoice_minProfit_report;
	private DevExpress.XtraBars.BarButtonItem
		oj_invoice_maxBarcode_report;
	private DevExpress.XtraBars.BarButtonItem
		ok_invoice_minBarcode_report;
	private DevExpress.XtraBars.BarButtonItem
		ol_invoice_maxprduct_report;
	private DevExpress.XtraBars.BarButtonItem
		om_invoice_minproduct_report;
	private DevExpress.XtraBars.BarSubItem
		on_invoice_itemInMiscellaneous;
	private DevExpress.XtraBars.BarButtonItem
		oo_invoice_disInBarcode_report;
	private DevExpress.XtraBars.BarButtonItem
		op_invoice_disInProduct_report;
	private DevExpress.XtraBars.BarButtonItem
		oq_invoice_disInHypeHire_report;
	private DevExpress.XtraBars.BarButtonItem
		or_invoice_dsiInCategoryHire_report;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		os_reportCostumer_Item_chart;
	private DevExpress.XtraBars.BarSubItem
		ot_item_itemInPeriod_chart;
	private DevExpress.XtraBars.BarButtonItem
		ou_result_item_minItemresult;
	private DevExpress.XtraBars.BarButtonItem
		ov_item_personalInfo_report;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		ow_report_item_information;
	private DevExpress.XtraBars.BarButtonItem
		ox_item_informationItem_report;
	private DevExpress.XtraBars.BarButtonItem
		oy_search_manager;
	/// <summary>
	/// Application menu shown from the ribbon's main button; the nf..., ng... and similar buttons
	/// below with applicationMenu in their names are candidates for its item list.
	/// </summary>
	private DevExpress.XtraBars.Ribbon.ApplicationMenu
		applicationMenu;
	private DevExpress.XtraBars.BarButtonItem
		nfd_applicationMenu_backup;
	private DevExpress.XtraBars.BarButtonItem
		ne_applicationMenu_search;
	private DevExpress.XtraBars.BarButtonItem
		nf_applicationMenu_systemManager;
	private DevExpress.XtraBars.BarButtonItem
		ng_importData;
	private DevExpress.XtraBars.BarSubItem
		nh_userGuid;
	private DevExpress.XtraBars.BarButtonItem
		ni_application_manual;
	private DevExpress.XtraBars.BarButtonItem
		nj_companyInformation;
	private DevExpress.XtraBars.BarButtonItem
		nk_applicationMenu_userManager;
	private DevExpress.XtraBars.BarButtonItem
		nl_applicationMenu_deleteDocument;
	private DevExpress.XtraBars.BarButtonItem
		dv_menu_changeLanguage;
	private DevExpress.XtraBars.BarButtonItem
		nm_changePassword;
	private DevExpress.XtraBars.BarButtonItem
		nn_library_manager;
	private DevExpress.XtraBars.BarSubItem
		no_recent_doc;
	private DevExpress.XtraBars.BarButtonItem
		np_applicationMenu_connectToISP;
	private DevExpress.XtraBars.BarButtonItem
		nq_libraryManger_application;
	private DevExpress.XtraBars.BarButtonItem
		nr_connectToTheQR;
	private DevExpress.XtraBars.BarButtonItem
		ns_userBackup;
	private DevExpress.XtraBars.BarButtonItem
		nt_TransferVoucher_manager;
	private DevExpress.XtraBars.BarSubItem
		nu_searchVoucher_manager;
	private DevExpress.XtraBars.BarButtonItem
		nv_applicationMenu_userGuid;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		nw_library_information;
	private DevExpress.XtraBars.BarButtonItem
		nx_application_information;
	private DevExpress.XtraBars.BarButtonItem
		ny_exportData_manager;
	private DevExpress.XtraBars.BarButtonItem
		nz_library_manager;
	private DevExpress.XtraBars.BarButtonItem
		oa_aboutApplication;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		ribbonPageGroup1;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		ribbonPageGroup2;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		ribbonPageGroup3;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup
		ribbonPageGroup4;
	private DevExpress.XtraBars.BarEditItem
		barEditItem1;
	private DevExpress.XtraBars.BarStaticItem
		barStaticItem1;
	/// <summary>
	/// A BarButtonGroup lays several bar items side by side as one compact unit inside a ribbon
	/// group.
	/// </summary>
	private DevExpress.XtraBars.BarButtonGroup
		barButtonGroup1;
	private DevExpress.XtraBars.BarButtonGroup
		barButtonGroup2;
	/// <summary>
	/// Field initializers like this one run before the base RibbonForm constructor and before
	/// InitializeComponent, so the object already exists when the dispatched initialization runs.
	/// </summary>
	private DatabaseManager databaseManager = new DatabaseManager();
	/// <summary>
	/// Created once per form by its initializer, before any constructor code, and never replaced in
	/// the shown bodies.
	/// </summary>
	private ActionHistory actionHistory = new ActionHistory();
	/// <summary>
	/// Like the two fields above, built before InitializeComponent runs, so dispatched code reached
	/// from the constructor can rely on it being non-null.
	/// </summary>
	private RegistryLoader registryLoader = new RegistryLoader();
    /// <summary>
    /// Starts at -1, a value no zero-based list index can take, so it reads as "no current
    /// position" until some code assigns a real index.
    /// </summary>
    private int currentIndex = -1;
    /// <summary>
    /// Created per form instance by its initializer, before the base constructor runs, like the
    /// other initialized fields here.
    /// </summary>
    private SdxCrypto sdxCrypto = new SdxCrypto();
	/// <summary>
	/// Builds the form in a fixed order: controls first, then culture and value conversion, then
	/// publication through the static field, then three dispatched setup steps, and finally the
	/// caption.
	/// </summary>
	public MainForm()
	{
		// Must come first: it creates the ribbon and its items, and the setup steps below act on a
		// form whose controls already exist.
		InitializeComponent();
		// The culture name comes from StringLookup.alk; CultureInfo throws
		// CultureNotFoundException if the returned string is not a recognised culture name, which
		// would abort construction.
		culture = new System.Globalization.CultureInfo(StringLookup.alk(-374460437));
		// Static call made once per construction; it runs after the controls exist but before the
		// form is published in the static field.
		ValueConverter.wlq();
		// Done after InitializeComponent and wlq, so it resets whatever those calls may have
		// stored here.
		flag = false;
		// From this point on, MainForm.ngo() and GetInstance() return this form; code that runs
		// earlier in the constructor and calls them sees the previous instance, or null on the
		// first construction.
		instance = this;
        // Runs before ngq and PrepareState; all three dispatch with only the form in their arrays,
        // so any dependency between them lies in the order of these calls.
        ngs();
        // Calls the parameterless ngq, not ngq(int): overload resolution picks by argument count,
        // and the two overloads pass different literals to StringLookup.alk.
        ngq();
        // Last dispatched step before the caption is set, so any caption this call sets is
        // replaced by the next statement.
        PrepareState();
        // Caption joins AppInfo.ezi, a looked-up separator string and Application.ProductVersion,
        // which Windows Forms reads from the entry assembly's version attributes.
        Text = AppInfo.ezi + StringLookup.alk(-374584771) +
		System.Windows.Forms.Application.ProductVersion;
	}

    /// <summary>
    /// Called only from the constructor among the shown bodies, as its final setup step; its single
    /// array slot holds the form itself.
    /// </summary>
    private void PrepareState
    ()
    {
        object[] args = new object[1] { this };
        // RuntimeBridge.nyt() is evaluated first as the receiver, then nyu(), then
        // StringLookup.alk, all before vrc runs, following C#'s left-to-right evaluation.
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-332204651), args);
    }
    /// <summary>
    /// Public parameterless dispatch; the ngp(int) overload below shares its name but passes a
    /// different literal to StringLookup.alk and a two-slot array.
    /// </summary>
    public void ngp()
    {
        // One-slot array: only the form is passed, so whatever vrc does must read any other input
        // from the form or from static state.
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-41165138), args);
    }
    /// <summary>
    /// Public, so other code can run this step again after construction; the constructor calls it
    /// once, between ngs and PrepareState.
    /// </summary>
    public void ngq()
    {
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1013959116), args);
    }
    /// <summary>
    /// Public parameterless dispatch with no caller among the shown bodies; its array carries only
    /// the form.
    /// </summary>
    public void ngr()
    {
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-233026121), args);
    }
    /// <summary>
    /// First of the three setup steps the constructor runs, called after the form is published in
    /// the static field.
    /// </summary>
    public void ngs()
    {
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-554998343), args);
    }
    /// <summary>
    /// The int argument is boxed into the second array slot, so vrc receives it as an object at
    /// index 1 after the form at index 0.
    /// </summary>
    public void ngo
    (int value)
    {
        object[] args = new object[2] { this, value };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1032556937), args);
    }
    /// <summary>
    /// Private dispatch that RefreshWarehouse calls after writing the branch and scope settings, so
    /// the work behind it sees the new static values.
    /// </summary>
    private void RefreshState
    ()
    {
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(2064979084), args);
    }
    /// <summary>
    /// Handler with the plain EventArgs signature, fitting form-level events rather than ribbon
    /// item clicks.
    /// </summary>
    private void OnFormEvent1
    (object sender, System.EventArgs e)
    {
        // Array order this, sender, e is the same one all handlers in this form use, placing the
        // form at index 0.
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-504765323), args);
    }
    /// <summary>
    /// Matches the DevExpress ItemClickEventHandler signature, so it can serve any
    /// BarItem.ItemClick event; e.Item identifies the item that was clicked.
    /// </summary>
    private void OnItemClick1
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // A new three-slot array is built on every click, so this method itself carries nothing
        // from one click to the next.
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-395335949), args);
    }
    
    /// <summary>
    /// Private parameterless dispatch; like the other State methods, it hands only the form to vrc.
    /// </summary>
    private void UpdateState
    ()
    {
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(234552541), args);
    }

    /// <summary>
    /// Three-string overload of ngo; overload resolution by argument count and types decides
    /// whether this one or the int, single-string or static overload runs.
    /// </summary>
    public void ngo
    (string first, string second, string third)
    {
        // The three strings occupy indexes 1 to 3 in the order given; null strings pass through
        // unchanged, as nothing here checks them.
        object[] args = new object[4] { this, first, second, third };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-409332836), args);
    }

    /// <summary>
    /// Another one-slot dispatch; the literal given to StringLookup.alk is the only thing that sets
    /// it apart from ApplyState and ResetState.
    /// </summary>
    private void ReloadState
    ()
    {
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(872991479), args);
    }

    /// <summary>
    /// Private parameterless dispatch with the same array shape as ReloadState and ResetState.
    /// </summary>
    private void ApplyState
    ()
    {
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1419902575), args);
    }

    /// <summary>
    /// Like the methods above, it returns nothing, so any result of the dispatched work has to be
    /// left on the form or in shared state.
    /// </summary>
    private void ResetState
    ()
    {
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-26278936), args);
    }

    /// <summary>
    /// Single-string overload of ngo; a null text is placed in the array as null without any check.
    /// </summary>
    public void ngo
    (string text)
    {
        object[] args = new object[2] { this, text };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(2009540443), args);
    }

    /// <summary>
    /// Int overload of ngp; the value is boxed into slot 1, and a different literal from the
    /// parameterless ngp is looked up.
    /// </summary>
    public void ngp
    (int value)
    {
        object[] args = new object[2] { this, value };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1131643845), args);
    }

    /// <summary>
    /// Int overload of ngq, distinct from the parameterless ngq the constructor calls; the two pass
    /// different literals to StringLookup.alk.
    /// </summary>
    public void ngq
    (int value)
    {
        object[] args = new object[2] { this, value };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1335748234), args);
    }

    /// <summary>
    /// Click handler that forwards the form, the sender and the click arguments to vrc, keyed by
    /// the string StringLookup.alk returns for its literal.
    /// </summary>
    private void OnItemClick2
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1533736815), args);
    }

    /// <summary>
    /// Same shape as the other click handlers; only the integer passed to StringLookup.alk differs,
    /// so that literal alone decides which string vrc receives.
    /// </summary>
    private void OnItemClick3
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(2139706776), args);
    }

    /// <summary>
    /// No try/catch: an exception from StringLookup.alk, nyt(), nyu() or vrc propagates out of the
    /// click into the DevExpress event dispatch.
    /// </summary>
    private void OnItemClick4
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-543552243), args);
    }

    /// <summary>
    /// e is passed as the same object the bar manager raised, so anything the dispatched code sets
    /// on it is visible to the caller after return.
    /// </summary>
    private void OnItemClick5
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(2027238493), args);
    }

    /// <summary>
    /// The method's own name is not among the values passed on; what runs depends on the looked-up
    /// string and the array.
    /// </summary>
    private void OnItemClick6
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1096458914), args);
    }

    /// <summary>
    /// No condition guards the call, so every click on the item it handles reaches vrc.
    /// </summary>
    private void OnItemClick7
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(372180214), args);
    }

    /// <summary>
    /// vrc is called directly, so the click handler returns only after vrc returns.
    /// </summary>
    private void OnItemClick8
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(689463512), args);
    }

    /// <summary>
    /// Parameterless private dispatch placed among the click handlers; it passes only the form.
    /// </summary>
    private void SyncState
    ()
    {
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1213555090), args);
    }

    /// <summary>
    /// Three-slot handler: vrc receives the form at index 0, the sender at index 1 and the
    /// ItemClickEventArgs at index 2.
    /// </summary>
    private void OnItemClick9
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1996139284), args);
    }

    /// <summary>
    /// Second plain EventArgs handler, suited to a form or control event rather than a ribbon
    /// click; same three-slot array as OnFormEvent1.
    /// </summary>
    private void OnFormEvent2
    (object sender, System.EventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-273349236), args);
    }

    /// <summary>
    /// Changing the integer literal here changes which string is looked up and passed to vrc, and
    /// so what this click does.
    /// </summary>
    private void OnItemClick10
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(911736829), args);
    }

    /// <summary>
    /// Forwards the sender and the event arguments unchanged, including a null sender if the event
    /// is raised that way.
    /// </summary>
    private void OnItemClick11
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1999455778), args);
    }

    /// <summary>
    /// Ribbon click handler with the standard three-slot forward to vrc.
    /// </summary>
    private void OnItemClick12
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-848274641), args);
    }

    /// <summary>
    /// Like every click handler here, it holds no local state beyond the array it builds.
    /// </summary>
    private void OnItemClick13
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(924431828), args);
    }

    /// <summary>
    /// The literal is a compile-time constant, so the same string is looked up on every click.
    /// </summary>
    private void OnItemClick14
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1682652707), args);
    }

    /// <summary>
    /// Click handler whose whole effect depends on vrc; nothing else happens in its body.
    /// </summary>
    private void OnItemClick15
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1191600468), args);
    }
    
    /// <summary>
    /// Same three-slot pattern; the ItemClickEventArgs carries both the clicked item and the link
    /// through which it was clicked.
    /// </summary>
    private void OnItemClick16
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-714850271), args);
    }

    /// <summary>
    /// Forwards to vrc like its neighbours; it neither reads nor writes any field of the form
    /// directly.
    /// </summary>
    private void OnItemClick17
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1968610640), args);
    }

    /// <summary>
    /// Click handler; the order of evaluation is nyt(), then nyu(), then StringLookup.alk, then the
    /// vrc call.
    /// </summary>
    private void OnItemClick18
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(2142049425), args);
    }

    /// <summary>
    /// Returns void and ignores any value vrc may produce.
    /// </summary>
    private void OnItemClick19
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1291661340), args);
    }

    /// <summary>
    /// Standard click forward; the form at index 0 gives the dispatched code access to this window.
    /// </summary>
    private void OnItemClick20
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-951516637), args);
    }

    /// <summary>
    /// Same signature as the other ItemClick handlers, so it can be attached to any bar item's
    /// ItemClick event.
    /// </summary>
    private void OnItemClick21
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-505890770), args);
    }

    /// <summary>
    /// Click handler forwarding the form, sender and arguments under its own looked-up string.
    /// </summary>
    private void OnItemClick22
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(2023401553), args);
    }
    
    /// <summary>
    /// Holds no condition on the sender, so it behaves the same whichever item raised the click.
    /// </summary>
    private void OnItemClick23
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(551710237), args);
    }

    /// <summary>
    /// Standard three-slot click forward to vrc.
    /// </summary>
    private void OnItemClick24
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1333329490), args);
    }

    /// <summary>
    /// Another click forward; only its literal sets it apart from the surrounding handlers.
    /// </summary>
    private void OnItemClick25
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-397934828), args);
    }

    /// <summary>
    /// Click handler; any exception raised during dispatch leaves this method without being caught.
    /// </summary>
    private void OnItemClick26
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1645316177), args);
    }

    /// <summary>
    /// Forwards the click; e is passed by reference, as all EventArgs are reference types.
    /// </summary>
    private void OnItemClick27
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1797642392), args);
    }

    /// <summary>
    /// Same pattern as the other click handlers; the literal alone selects the string.
    /// </summary>
    private void OnItemClick28
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-483711602), args);
    }

    /// <summary>
    /// Click handler with a fresh array per call, so concurrent or re-entrant clicks do not share
    /// an array.
    /// </summary>
    private void OnItemClick29
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-715304729), args);
    }

    /// <summary>
    /// Click forward to vrc with the form, sender and arguments.
    /// </summary>
    private void OnItemClick30
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1121067436), args);
    }

    /// <summary>
    /// Standard click handler; it does nothing before or after the dispatch.
    /// </summary>
    private void OnItemClick31
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1358755882), args);
    }

    /// <summary>
    /// Click forward whose looked-up string comes from its own literal.
    /// </summary>
    private void OnItemClick32
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(261028161), args);
    }

    /// <summary>
    /// Click handler in the same three-slot form used throughout this class.
    /// </summary>
    private void OnItemClick33
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(592935475), args);
    }

    /// <summary>
    /// Forwards to vrc; neither sender nor e is checked for null before the array is built.
    /// </summary>
    private void OnItemClick34
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1677493231), args);
    }

    /// <summary>
    /// Click handler with no side effects of its own beyond building the array.
    /// </summary>
    private void OnItemClick35
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(815037583), args);
    }

    /// <summary>
    /// Same dispatch pattern; the order this, sender, e must stay as is, since the indexes are all
    /// vrc receives.
    /// </summary>
    private void OnItemClick36
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1921425431), args);
    }

    /// <summary>
    /// Standard click forward to vrc.
    /// </summary>
    private void OnItemClick37
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(2142763382), args);
    }

    /// <summary>
    /// Click handler forwarding the form and the event data under its literal's string.
    /// </summary>
    private void OnItemClick38
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-320219596), args);
    }
    
    /// <summary>
    /// Same three-slot click forward as its neighbours.
    /// </summary>
    private void OnItemClick39
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1912968620), args);
    }

    /// <summary>
    /// Click handler; the method's return follows directly after vrc's.
    /// </summary>
    private void OnItemClick40
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-753802287), args);
    }

    /// <summary>
    /// Forwards to vrc; its literal is the only thing separating it from the next handler.
    /// </summary>
    private void OnItemClick41
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-874088117), args);
    }

    /// <summary>
    /// Click handler with the same shape; the small positive literal is passed to StringLookup.alk
    /// like any other.
    /// </summary>
    private void OnItemClick42
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(18217981), args);
    }

    /// <summary>
    /// Standard click forward.
    /// </summary>
    private void OnItemClick43
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(147561309), args);
    }

    /// <summary>
    /// Click handler; whatever the click does lies in the dispatched work.
    /// </summary>
    private void OnItemClick44
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-166058278), args);
    }

    /// <summary>
    /// Same three-slot click pattern.
    /// </summary>
    private void OnItemClick45
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-725357241), args);
    }

    /// <summary>
    /// Click forward to vrc; nothing after the call.
    /// </summary>
    private void OnItemClick46
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1021768612), args);
    }
    /// <summary>
    /// Private parameterless dispatch; like the other State methods it passes only the form.
    /// </summary>
    private void StoreState
    ()
    {
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1959968592), args);
    }

    /// <summary>
    /// Runs before the form closes; FormClosingEventArgs.Cancel set to true on e by the dispatched
    /// work keeps the form open, because WinForms reads e after this handler returns.
    /// </summary>
    private void MainForm_FormClosing
    (object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        // e is placed at index 2, so the dispatched code can read e.CloseReason and set e.Cancel
        // on the same object WinForms checks.
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1310992200), args);
    }
    /// <summary>
    /// Click handler in the usual three-slot form.
    /// </summary>
    private void OnItemClick47
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1097646415), args);
    }

    /// <summary>
    /// Forwards the click to vrc under its own looked-up string.
    /// </summary>
    private void OnItemClick48
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-2105523044), args);
    }

    /// <summary>
    /// Standard click forward.
    /// </summary>
    private void OnItemClick49
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(666322223), args);
    }

    /// <summary>
    /// Click handler; any exception from the dispatch propagates to the caller.
    /// </summary>
    private void OnItemClick50
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1483809502), args);
    }

    /// <summary>
    /// Same pattern; vrc receives the form, the sender and the click arguments.
    /// </summary>
    private void OnItemClick51
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1350070944), args);
    }

    /// <summary>
    /// Click forward with no guard or early return.
    /// </summary>
    private void OnItemClick52
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1852215727), args);
    }

    /// <summary>
    /// Standard click handler.
    /// </summary>
    private void OnItemClick53
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(444983131), args);
    }

    /// <summary>
    /// Forwards to vrc like the handlers around it.
    /// </summary>
    private void OnItemClick54
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-541715651), args);
    }

    /// <summary>
    /// Click handler; the array is rebuilt on every call.
    /// </summary>
    private void OnItemClick55
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-2127418795), args);
    }

    /// <summary>
    /// Same three-slot forward.
    /// </summary>
    private void OnItemClick56
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1417905256), args);
    }

    /// <summary>
    /// Click forward keyed by this handler's literal.
    /// </summary>
    private void OnItemClick57
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(924591077), args);
    }

    /// <summary>
    /// Standard click handler.
    /// </summary>
    private void OnItemClick58
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(2012328548), args);
    }

    /// <summary>
    /// Forwards the click to vrc.
    /// </summary>
    private void OnItemClick59
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-992928844), args);
    }

    /// <summary>
    /// Same click pattern as its neighbours.
    /// </summary>
    private void OnItemClick60
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-763419831), args);
    }

    /// <summary>
    /// Click handler; only its literal differs from the ones around it.
    /// </summary>
    private void OnItemClick61
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1417274299), args);
    }

    /// <summary>
    /// Standard three-slot forward.
    /// </summary>
    private void OnItemClick62
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-2108177213), args);
    }

    /// <summary>
    /// Click forward to vrc.
    /// </summary>
    private void OnItemClick63
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(555510707), args);
    }

    /// <summary>
    /// Click handler in the common form.
    /// </summary>
    private void OnItemClick64
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1581176919), args);
    }

    /// <summary>
    /// Forwards the form, sender and event data to vrc.
    /// </summary>
    private void OnItemClick65
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1253969715), args);
    }

    /// <summary>
    /// Standard click forward.
    /// </summary>
    private void OnItemClick66
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1937514637), args);
    }

    /// <summary>
    /// Click handler with its own literal.
    /// </summary>
    private void OnItemClick67
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(652237973), args);
    }

    /// <summary>
    /// Same three-slot pattern.
    /// </summary>
    private void OnItemClick68
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1420526760), args);
    }

    /// <summary>
    /// Click forward; nothing runs after vrc returns.
    /// </summary>
    private void OnItemClick69
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-792065196), args);
    }

    /// <summary>
    /// Standard click handler.
    /// </summary>
    private void OnItemClick70
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(37078455), args);
    }

    /// <summary>
    /// Forwards to vrc under the looked-up string.
    /// </summary>
    private void OnItemClick71
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(2099559280), args);
    }
    
    /// <summary>
    /// Click handler in the usual form.
    /// </summary>
    private void OnItemClick72
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1189479495), args);
    }

    /// <summary>
    /// Same click forward pattern.
    /// </summary>
    private void OnItemClick73
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-427681642), args);
    }

    /// <summary>
    /// Standard three-slot click forward.
    /// </summary>
    private void OnItemClick74
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-152445622), args);
    }

    /// <summary>
    /// Click handler forwarding to vrc.
    /// </summary>
    private void OnItemClick75
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-948280820), args);
    }

    /// <summary>
    /// Same pattern; the literal decides the string.
    /// </summary>
    private void OnItemClick76
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1208449618), args);
    }

    /// <summary>
    /// Standard click forward.
    /// </summary>
    private void OnItemClick77
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1712473315), args);
    }

    /// <summary>
    /// Click handler; no exception handling.
    /// </summary>
    private void OnItemClick78
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-475537575), args);
    }

    /// <summary>
    /// Forwards the click like its neighbours.
    /// </summary>
    private void OnItemClick79
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1840980336), args);
    }

    /// <summary>
    /// Same three-slot click forward.
    /// </summary>
    private void OnItemClick80
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-356661428), args);
    }

    /// <summary>
    /// Standard click handler.
    /// </summary>
    private void OnItemClick81
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-587460269), args);
    }

    /// <summary>
    /// Click forward keyed by its literal.
    /// </summary>
    private void OnItemClick82
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1387384683), args);
    }

    /// <summary>
    /// Forwards to vrc.
    /// </summary>
    private void OnItemClick83
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-327516339), args);
    }

    /// <summary>
    /// Click handler in the common form.
    /// </summary>
    private void OnItemClick84
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-854559634), args);
    }

    /// <summary>
    /// Same click pattern.
    /// </summary>
    private void OnItemClick85
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-487370002), args);
    }

    /// <summary>
    /// Standard three-slot forward.
    /// </summary>
    private void OnItemClick86
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(391834120), args);
    }

    /// <summary>
    /// Click handler forwarding to vrc.
    /// </summary>
    private void OnItemClick87
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(511424351), args);
    }

    /// <summary>
    /// Same pattern as the handlers around it.
    /// </summary>
    private void OnItemClick88
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-102571574), args);
    }

    /// <summary>
    /// Standard click forward.
    /// </summary>
    private void OnItemClick89
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(32418910), args);
    }

    /// <summary>
    /// Click handler with its own literal.
    /// </summary>
    private void OnItemClick90
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1017251899), args);
    }

    /// <summary>
    /// Forwards the click to vrc.
    /// </summary>
    private void OnItemClick91
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(256193352), args);
    }

    /// <summary>
    /// Same three-slot click forward.
    /// </summary>
    private void OnItemClick92
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1571005881), args);
    }

    /// <summary>
    /// Standard click handler.
    /// </summary>
    private void OnItemClick93
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1047877858), args);
    }

    /// <summary>
    /// Click forward to vrc.
    /// </summary>
    private void OnItemClick94
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1125294162), args);
    }

    /// <summary>
    /// Same click pattern.
    /// </summary>
    private void OnItemClick95
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(313346811), args);
    }

    /// <summary>
    /// Standard three-slot forward.
    /// </summary>
    private void OnItemClick96
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1715286007), args);
    }
    /// <summary>
    /// Click handler forwarding to vrc.
    /// </summary>
    private void OnItemClick97
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1726351969), args);
    }

    /// <summary>
    /// Same pattern; only the literal differs.
    /// </summary>
    private void OnItemClick98
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(388825936), args);
    }

    /// <summary>
    /// Standard click forward.
    /// </summary>
    private void OnItemClick99
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1729089602), args);
    }

    /// <summary>
    /// Click handler in the common form.
    /// </summary>
    private void OnItemClick100
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-251584508), args);
    }

    /// <summary>
    /// Forwards the click to vrc.
    /// </summary>
    private void OnItemClick101
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1593587456), args);
    }

    /// <summary>
    /// Same three-slot click forward.
    /// </summary>
    private void OnItemClick102
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-2028770047), args);
    }

    /// <summary>
    /// Standard click handler.
    /// </summary>
    private void OnItemClick103
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-241967995), args);
    }

    /// <summary>
    /// Click forward keyed by its literal.
    /// </summary>
    private void OnItemClick104
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(457536326), args);
    }

    /// <summary>
    /// Forwards to vrc like its neighbours.
    /// </summary>
    private void OnItemClick105
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(87763063), args);
    }

    /// <summary>
    /// Same click pattern.
    /// </summary>
    private void OnItemClick106
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1615176107), args);
    }

    /// <summary>
    /// Standard three-slot forward.
    /// </summary>
    private void OnItemClick107
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1145378308), args);
    }

    /// <summary>
    /// Click handler forwarding to vrc.
    /// </summary>
    private void OnItemClick108
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(719845841), args);
    }

    /// <summary>
    /// Same pattern as the handlers around it.
    /// </summary>
    private void OnItemClick109
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1879754694), args);
    }

    /// <summary>
    /// Standard click forward.
    /// </summary>
    private void OnItemClick110
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1490722485), args);
    }

    /// <summary>
    /// Click handler with its own literal.
    /// </summary>
    private void OnItemClick111
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1112761605), args);
    }

    /// <summary>
    /// Forwards the click to vrc.
    /// </summary>
    private void OnItemClick112
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1933597707), args);
    }

    /// <summary>
    /// Same three-slot click forward.
    /// </summary>
    private void OnItemClick113
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1478933114), args);
    }

    /// <summary>
    /// Standard click handler.
    /// </summary>
    private void OnItemClick114
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1128874436), args);
    }

    /// <summary>
    /// Click forward to vrc.
    /// </summary>
    private void OnItemClick115
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-95216676), args);
    }

    /// <summary>
    /// Same click pattern.
    /// </summary>
    private void OnItemClick116
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1265276383), args);
    }

    /// <summary>
    /// Standard three-slot forward.
    /// </summary>
    private void OnItemClick117
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1177712879), args);
    }

    /// <summary>
    /// Click handler forwarding to vrc.
    /// </summary>
    private void OnItemClick118
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-476266010), args);
    }

    /// <summary>
    /// Same pattern; only the literal differs.
    /// </summary>
    private void OnItemClick119
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(544519174), args);
    }

    /// <summary>
    /// Standard click forward.
    /// </summary>
    private void OnItemClick120
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-341105346), args);
    }

    /// <summary>
    /// Click handler in the common form.
    /// </summary>
    private void OnItemClick121
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(696760232), args);
    }

    /// <summary>
    /// Forwards the click to vrc.
    /// </summary>
    private void OnItemClick122
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1086775295), args);
    }

    /// <summary>
    /// Same three-slot click forward.
    /// </summary>
    private void OnItemClick123
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1719571648), args);
    }

    /// <summary>
    /// Standard click handler.
    /// </summary>
    private void OnItemClick124
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(90586506), args);
    }

    /// <summary>
    /// Click forward keyed by its literal.
    /// </summary>
    private void OnItemClick125
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-910182673), args);
    }

    /// <summary>
    /// Forwards to vrc like its neighbours.
    /// </summary>
    private void OnItemClick126
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1516694026), args);
    }

    /// <summary>
    /// Same click pattern.
    /// </summary>
    private void OnItemClick127
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-328336066), args);
    }

    /// <summary>
    /// Standard three-slot forward.
    /// </summary>
    private void OnItemClick128
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-316141327), args);
    }

    /// <summary>
    /// Click handler forwarding to vrc.
    /// </summary>
    private void OnItemClick129
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1913416877), args);
    }

    /// <summary>
    /// Same pattern as the handlers around it.
    /// </summary>
    private void OnItemClick130
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-951374264), args);
    }

    /// <summary>
    /// Standard click forward.
    /// </summary>
    private void OnItemClick131
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1176175088), args);
    }

    /// <summary>
    /// Click handler with its own literal.
    /// </summary>
    private void OnItemClick132
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1513807271), args);
    }

    /// <summary>
    /// Forwards the click to vrc.
    /// </summary>
    private void OnItemClick133
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1763021392), args);
    }

    /// <summary>
    /// Same three-slot click forward.
    /// </summary>
    private void OnItemClick134
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1361596511), args);
    }

    /// <summary>
    /// Standard click handler.
    /// </summary>
    private void OnItemClick135
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1290917890), args);
    }

    /// <summary>
    /// Click forward to vrc.
    /// </summary>
    private void OnItemClick136
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1141835380), args);
    }

    /// <summary>
    /// Same click pattern.
    /// </summary>
    private void OnItemClick137
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1710596224), args);
    }

    /// <summary>
    /// Standard three-slot forward.
    /// </summary>
    private void OnItemClick138
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(450808427), args);
    }

    /// <summary>
    /// Click handler forwarding to vrc.
    /// </summary>
    private void OnItemClick139
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1588918640), args);
    }

    /// <summary>
    /// Same pattern; only the literal differs.
    /// </summary>
    private void OnItemClick140
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1176360756), args);
    }

    /// <summary>
    /// Standard click forward.
    /// </summary>
    private void OnItemClick141
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1090664394), args);
    }

    /// <summary>
    /// Click handler in the common form.
    /// </summary>
    private void OnItemClick142
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(2002296840), args);
    }

    /// <summary>
    /// Forwards the click to vrc.
    /// </summary>
    private void OnItemClick143
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-949364119), args);
    }

    /// <summary>
    /// Same three-slot click forward.
    /// </summary>
    private void OnItemClick144
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-1463278785), args);
    }

    /// <summary>
    /// Runs after the form has closed, unlike FormClosing; closing can no longer be cancelled here,
    /// so this is the point for work that must follow a completed close.
    /// </summary>
    private void MainForm_FormClosed
    (object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        // Same three-slot array as the click handlers; e at index 2 carries the CloseReason.
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-345228151), args);
    }

    /// <summary>
    /// Click handler placed after the close handlers; same three-slot forward.
    /// </summary>
    private void OnItemClick145
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(-211213622), args);
    }

    /// <summary>
    /// Standard click forward.
    /// </summary>
    private void OnItemClick146
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(517482673), args);
    }

    /// <summary>
    /// Click handler forwarding to vrc.
    /// </summary>
    private void OnItemClick147
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1477560613), args);
    }

    /// <summary>
    /// Same click pattern.
    /// </summary>
    private void OnItemClick148
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(922930680), args);
    }

    /// <summary>
    /// Standard three-slot forward.
    /// </summary>
    private void OnItemClick149
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1418555765), args);
    }

    /// <summary>
    /// Last click handler of the form; same forward to vrc as the others.
    /// </summary>
    private void OnItemClick150
    (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        object[] args = new object[3] { this, sender, e };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(524675609), args);
    }
    /// <summary>
    /// Override of Form.Dispose(bool); the disposing flag is boxed into slot 1, so the dispatched
    /// work can tell a Dispose call (true) from finalization (false).
    /// </summary>
    protected override void Dispose
    (bool disposing)
    {
        object[] args = new object[2] { this, disposing };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(887287999), args);
    }
    /// <summary>
    /// Dispatched like the other methods; the constructor calls it first, so the ribbon and the
    /// fields above are created by the work vrc runs for this literal.
    /// </summary>
    private void InitializeComponent
    ()
    {
        object[] args = new object[1] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), StringLookup.alk(1809082058), args);
    }
    /// <summary>
    /// Static accessor for the form last stored by the constructor; it returns null until a
    /// MainForm has reached that step.
    /// </summary>
    public static MainForm ngo
    ()
    {
        return instance;
    }

    /// <summary>Other name of ngo(), used by RecordEditForm2.</summary>
    public static MainForm GetInstance() { return ngo(); }

    /// <summary>
    /// Takes over the branch and the warehouse/item scope after the active warehouse changed, then
    /// runs the form's own state refresh (a dispatched body).
    /// </summary>
    public void RefreshWarehouse(string branchId, bool allWarehouses, bool allItems)
    {
        // Written before RefreshState runs, so the dispatched refresh sees the new branch; a null
        // branchId is stored as null, since nothing here checks it.
        PermissionChecker.BranchId = branchId;
        // Static setting shared by every reader in the application, not only this form.
        AppSettings.AllWarehouses = allWarehouses;
        // Written last of the three, before the refresh; for example, RefreshWarehouse("B1", true,
        // false) leaves BranchId "B1", AllWarehouses true and AllItems false when RefreshState
        // starts.
        AppSettings.AllItems = allItems;
        // Called only after all three values are stored; moving it above them would refresh
        // against the previous branch and scope.
        RefreshState();
    }
}
