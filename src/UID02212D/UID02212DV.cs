/*
 * Builds, fills and renders a single-record web page with a paged grid below it. OnInit reads the
 * session status, creates the shared StreamContext (Trans) and hands it to every helper, then
 * builds the panels, the quick-lookup options, the fixed form fields, one control per
 * custom-defined field row, and the audit and security captions (only when the logon user has the
 * right). It finally registers the grid and initializes the window. setValue and getValue move
 * values in opposite directions between the form controls and the UID02212DE entity. Render builds
 * the toolbar, pushes view status and stage into the status store, window and grid, applies the
 * lookup filters, and writes the window. Render relies on Trans and on the grid and window that
 * OnInit set up, so OnInit must run first.
 */
namespace Ixlelin.UserPanel 
{
	using System;
	using System.Collections.Generic;
	using System.Web;
	using System.Web.UI;
	using System.Text.RegularExpressions;
	
	using Ixlelin.Framework;
	using Ixlelin.Framework.Util;
	using Ixlelin.Framework.UI;
	using Ixlelin.Framework.Business;
	
    using Dot.StreamObject;

	/// <summary>
	/// Keeps every control as a field so that OnInit can configure it, setValue and getValue can
	/// move values through it, and Render can set view text on it before output.
	/// </summary>
	public class UID02212DV 
	{
		/// <summary>
		/// Used as the source tag in the ZZTrace calls.
		/// </summary>
		const string ZFILE_NAME = "UID02212DV";
		/// <summary>
		/// Passed to the grid panel as its ZZMUKI_EDITION.
		/// </summary>
		const string IXLELIN_EDITION = "MIN";

		//==========================================================
		// Variable 
		//==========================================================
		private XForm oXForm;
		/// <summary>
		/// The window receives this same list object in Render, so entries added before Render
		/// reach the window.
		/// </summary>
		public List<LogisticException> Exceptions = new List<LogisticException>();

		/// <summary>
		/// Null until OnInit creates it from DbName. Every helper (converter, permissions, panels,
		/// window, lookup, toolbars, grid) is given this one instance.
		/// </summary>
		StreamContext Trans;
		/// <summary>
		/// Replaced in OnInit by the panels that dbTab builds. getValue and Render write keys into
		/// whichever object this field holds.
		/// </summary>
		WebPanels objWebPanels = new WebPanels();
		XEventArgs objXEventArgs = new XEventArgs();
		ZZDocsPermission _DocsPermission = new ZZDocsPermission();
		/// <summary>
		/// A keyed status store. OnInit fills it from the request context and reads the event and
		/// view values out of it. Render writes the view status and stage back under the same keys
		/// and hands the store to the window.
		/// </summary>
		XStatus _STATUS_DATA = new XStatus();
		/// <summary>
		/// Its Text is the quick-lookup search value. Render filters the grid only when both this
		/// and the option text are non-empty.
		/// </summary>
		WebLookup _WebLookup = new WebLookup();
		/// <summary>
		/// Its Text selects which column or columns the quick lookup searches.
		/// </summary>
		WebOption _WebOption = new WebOption();
		Window oWindow = new Window();
		WebBTNS objWebBTNS = new WebBTNS();

		string _ATVT_CODE = "";
		/// <summary>
		/// Reassigned to the same value in OnInit. It is the key for captions, permissions, panels,
		/// dbTab, XDepend and ZZCDF.
		/// </summary>
		string UID_CODE = "UID02212D";
		string _DbName = "";
		/// <summary>
		/// The toolbars in Render read the entity's DATA_STATUS_CODE, not this field.
		/// </summary>
		string _DATA_STATUS_CODE = "NONE";
		string _LOGON_LANG = "";
		string _ZZLiveBlock = "";
		string _ZZEventOpts = "";
		string _ZZVIEW_STATUS_CODE = "";
		string _ZZVIEW_STAGEU_CODE = "";
		string _ZZEventStatus = "";
		string _ZZEventStage = "";
		string _ZZEventArgs = "";
		string _ZZLOGON_ID = "";

		XConvert _Convert = new XConvert();
		ZZCaptions _Captions = new ZZCaptions();
		WebCellsPanel _WebCellsPanel = new WebCellsPanel();

		/// <summary>
		/// The record that setValue fills from the controls and getValue copies into the controls.
		/// Its PK_DATA becomes the grid's pointer value in Render.
		/// </summary>
		UID02212DE _UID02212DEntity = new UID02212DE();
		/// <summary>
		/// Filled in OnInit with one control per custom-defined field row. The control type depends
		/// on that row's CDF_TP_CODE.
		/// </summary>
		List<AComponent> _ZZCDFObjects = new List<AComponent>();
		/// <summary>
		/// These caption controls join the form only when the security access check in OnInit
		/// succeeds. getValue still sets their text in every case.
		/// </summary>
		WebCaption objPNACDTM_USECURITY_CODE1 = new WebCaption();
		WebCaption objPNACDTM_USECURITY_CODE2 = new WebCaption();
		WebCaption objPNACDTM_USECURITY_CODE3 = new WebCaption();
		WebCaption objPNACDTM_USECURITY_CODE4 = new WebCaption();
		WebCaption objPNACDTM_USECURITY_CODE5 = new WebCaption();
		WebCaption objPNACDTM_USECURITY_CODE6 = new WebCaption();
		WebCaption objPNACDTM_UZADD_DATE = new WebCaption();
		WebCaption objPNACDTM_UZADD_USER = new WebCaption();
		WebCaption objPNACDTM_UZCHG_DATE = new WebCaption();
		WebCaption objPNACDTM_UZCHG_USER = new WebCaption();
		WebCaption objPNACDTM_USECURITY_RIGHT = new WebCaption();
		WebCaption objPNACDTM_USTAGE_CODE = new WebCaption();
		/// <summary>
		/// Always added to the form with STATUS_CODE "HIDDEN". Its index of 102002 places it
		/// between the first field (102000) and the second (103000).
		/// </summary>
		WebHideBox objDATA_VFS_UXDIR_CODE = new WebHideBox();
		WebCaption objPNACDTM_XUID_CODE = new WebCaption();
		WebTextBox objPNACDTM_PN_NET_CODE = new WebTextBox();
		/// <summary>
		/// Attached to its text box in OnInit as that box's Browser, together with the UGET code it
		/// uses.
		/// </summary>
		WebBrowser objPNACDTM_PN_NET_CODEBrw = new WebBrowser();
		WebTextBox objVARIABLE_PN_NET_NAME01 = new WebTextBox();
		WebTextBox objPNACDTM_PN_A_CODE = new WebTextBox();
		WebTextBox objPNACDTM_PN_A_NAME01 = new WebTextBox();
		WebTextBox objPNACDTM_PN_P_CODE = new WebTextBox();
		WebBrowser objPNACDTM_PN_P_CODEBrw = new WebBrowser();
		WebTextBox objVARIABLE_PN_P_NAME01 = new WebTextBox();
		WebTextBox objPNACDTM_PN_T_CODE = new WebTextBox();
		WebBrowser objPNACDTM_PN_T_CODEBrw = new WebBrowser();
		WebTextBox objVARIABLE_PN_T_NAME01 = new WebTextBox();
		WebTextBox objPNACDTM_PN_A_CLASS = new WebTextBox();
		WebTextBox objPNACDTM_PN_A_DIR = new WebTextBox();
		WebMemoBox objPNACDTM_PN_A_IF_DATA = new WebMemoBox();

		public UID02212DV() 
		{   
			
		}

		// ========================================================
		// 設定資料庫數值
		// ========================================================
		public void setValue() 
		{
			// Each entity field receives the control text passed through _Convert.ToString.
			_UID02212DEntity.PN_NET_CODE = _Convert.ToString(objPNACDTM_PN_NET_CODE.Text);

			// An empty IsPostBack status marks the first request. Only then may a non-empty "lnk_"
			// request value override the text box. For example, a first load with
			// lnk_PNACDTM_PN_A_CODE=A1 sets PN_A_CODE to "A1" even if the box is empty. On a
			// postback, the box text wins.
			if (_STATUS_DATA["IsPostBack"] == "") 
			{
				if (ZZGeneral.XRequest("lnk_PNACDTM_PN_NET_CODE") != "") 
				{
					_UID02212DEntity.PN_NET_CODE = ZZGeneral.XRequest("lnk_PNACDTM_PN_NET_CODE");
				}
			}
			// The name fields get no request override. They always come from the controls.
			_UID02212DEntity.PN_NET_NAME01 = _Convert.ToString(objVARIABLE_PN_NET_NAME01.Text);
			_UID02212DEntity.PN_A_CODE = _Convert.ToString(objPNACDTM_PN_A_CODE.Text);

			if (_STATUS_DATA["IsPostBack"] == "") 
			{
				if (ZZGeneral.XRequest("lnk_PNACDTM_PN_A_CODE") != "") 
				{
					_UID02212DEntity.PN_A_CODE = ZZGeneral.XRequest("lnk_PNACDTM_PN_A_CODE");
				}
			}
			_UID02212DEntity.PN_A_NAME01 = _Convert.ToString(objPNACDTM_PN_A_NAME01.Text);
			_UID02212DEntity.PN_P_CODE = _Convert.ToString(objPNACDTM_PN_P_CODE.Text);
			_UID02212DEntity.PN_P_NAME01 = _Convert.ToString(objVARIABLE_PN_P_NAME01.Text);
			_UID02212DEntity.PN_T_CODE = _Convert.ToString(objPNACDTM_PN_T_CODE.Text);
			_UID02212DEntity.PN_T_NAME01 = _Convert.ToString(objVARIABLE_PN_T_NAME01.Text);
			_UID02212DEntity.PN_A_CLASS = _Convert.ToString(objPNACDTM_PN_A_CLASS.Text);
			_UID02212DEntity.PN_A_DIR = _Convert.ToString(objPNACDTM_PN_A_DIR.Text);
			_UID02212DEntity.PN_A_IF_DATA = _Convert.ToString(objPNACDTM_PN_A_IF_DATA.Text);

		}

		/// <summary>
		/// Copies the entity into the form, the reverse of setValue. It also stores the two key
		/// codes in the "UID02212D" panel.
		/// </summary>
		public void getValue() 
		{
			//=======================================
			//  Valid Variables
			//=======================================    
			objWebPanels["UID02212D", "XPN_NET_CODE"] = _Convert.ToString(_UID02212DEntity.PN_NET_CODE);
			objWebPanels["UID02212D", "XPN_A_CODE"] = _Convert.ToString(_UID02212DEntity.PN_A_CODE);

			objPNACDTM_PN_NET_CODE.Text = _Convert.ToString(_UID02212DEntity.PN_NET_CODE); // char
			objVARIABLE_PN_NET_NAME01.Text = _Convert.ToString(_UID02212DEntity.PN_NET_NAME01); // nvarchar
			objPNACDTM_PN_A_CODE.Text = _Convert.ToString(_UID02212DEntity.PN_A_CODE); // char
			objPNACDTM_PN_A_NAME01.Text = _Convert.ToString(_UID02212DEntity.PN_A_NAME01); // char
			objPNACDTM_PN_P_CODE.Text = _Convert.ToString(_UID02212DEntity.PN_P_CODE); // char
			objVARIABLE_PN_P_NAME01.Text = _Convert.ToString(_UID02212DEntity.PN_P_NAME01); // nvarchar
			objPNACDTM_PN_T_CODE.Text = _Convert.ToString(_UID02212DEntity.PN_T_CODE); // char
			objVARIABLE_PN_T_NAME01.Text = _Convert.ToString(_UID02212DEntity.PN_T_NAME01); // nvarchar
			objPNACDTM_PN_A_CLASS.Text = _Convert.ToString(_UID02212DEntity.PN_A_CLASS); // char
			objPNACDTM_PN_A_DIR.Text = _Convert.ToString(_UID02212DEntity.PN_A_DIR); // char
			objPNACDTM_PN_A_IF_DATA.Text = _Convert.ToString(_UID02212DEntity.PN_A_IF_DATA); // nvarchar
			// The security and audit strings are assigned directly, without _Convert.ToString.
			objPNACDTM_USECURITY_CODE1.Text = _UID02212DEntity.USECURITY_CODE1; // char
			objPNACDTM_USECURITY_CODE2.Text = _UID02212DEntity.USECURITY_CODE2; // char
			objPNACDTM_USECURITY_CODE3.Text = _UID02212DEntity.USECURITY_CODE3; // char
			objPNACDTM_USECURITY_CODE4.Text = _UID02212DEntity.USECURITY_CODE4; // char
			objPNACDTM_USECURITY_CODE5.Text = _UID02212DEntity.USECURITY_CODE5; // char
			objPNACDTM_USECURITY_CODE6.Text = _UID02212DEntity.USECURITY_CODE6; // char
			// USECURITY_RIGHT is an int, so it is turned into text here.
			objPNACDTM_USECURITY_RIGHT.Text = _UID02212DEntity.USECURITY_RIGHT.ToString(); // int
			objPNACDTM_UZADD_DATE.Text = _UID02212DEntity.UZADD_DATE; // char
			objPNACDTM_UZADD_USER.Text = _UID02212DEntity.UZADD_USER; // char
			objPNACDTM_UZCHG_DATE.Text = _UID02212DEntity.UZCHG_DATE; // char
			objPNACDTM_UZCHG_USER.Text = _UID02212DEntity.UZCHG_USER; // char
		}

		/// <summary>
		/// Order matters throughout. DbName comes before Trans, the status store before its reads,
		/// captions before any Caption call, and every panel, form and grid before the final
		/// oWindow.OnInit.
		/// </summary>
		public void OnInit(HttpContext objHttpContext) 
		{
			UID_CODE = "UID02212D";
			// Overwrites any DbName set earlier through the property. StreamContext below is built
			// from this value.
			DbName = ZZGeneral.DbName();
			// Must run before the reads that follow, which take the event, language and view
			// values from the store.
			_STATUS_DATA.OnInit(objHttpContext);
			// Registers this page's UID and query codes in the status store. The grid's USQL_CODE
			// below uses the same query code.
			_STATUS_DATA["ZZXUID_CODE"] = UID_CODE;
			_STATUS_DATA["ZZUSQL_CODE"] = "QID02212D";
			ZZEventOpts = _STATUS_DATA["ZZEventOpts"];
			ZZLiveBlock = _STATUS_DATA["ZZLiveBlock"];
			LOGON_LANG = _STATUS_DATA["LOGON_LANG"];
			ZZEventStatus = _STATUS_DATA["ZZEventStatus"];
			ZZEventStage = _STATUS_DATA["ZZEventStage"];
			ZZEventArgs = _STATUS_DATA["ZZEventArgs"];
			ZZVIEW_STATUS_CODE = _STATUS_DATA["ZZVIEW_STATUS_CODE"];
			ZZVIEW_STAGEU_CODE = _STATUS_DATA["ZZVIEW_STAGEU_CODE"];

			//=========================================================
			//  建立支援物件..........................................
			//=========================================================
			Trans = new Dot.StreamObject.StreamContext(DbName);

			ZZTrace.Debug(ZFILE_NAME, "...123456...---" + ZZLiveBlock);
			XLiveManagement _XLiveManagement = XLiveManagement.getInstance();
			_XLiveManagement.DbName = DbName;
			// The logon id is looked up in the live block named by the status store. OnInit uses
			// it later in the SECURITY_CODE access check.
			ZZLOGON_ID = _XLiveManagement[ZZLiveBlock].getValue("LOGON_ID");

			// A language already in the status store takes precedence. The live block value is
			// used only when the store holds an empty string.
			if (LOGON_LANG == "") 
			{
				LOGON_LANG = _XLiveManagement[ZZLiveBlock].getValue("LOGON_LANG");
			}
			_Convert.ZZLiveBlock = ZZLiveBlock;
			_Convert.Trans = Trans;
			_Captions = new ZZCaptions();
			_Captions.DbName = DbName;

			//=========================================================
			//  檢查使用者可有有權...................................
			//=========================================================
			_DocsPermission.Trans = Trans;

			//==========================================================
			//Automation Create Panel (local Database) 
			//==========================================================
			dbTab _dbTab = new dbTab();
			_dbTab.UID_CODE = UID_CODE;
			_dbTab.Trans = Trans;
			_dbTab.Create();
			objWebPanels = _dbTab.Panels;

			//==========================================================
			//將 M/H 放入 Window 之中
			//==========================================================
			oWindow.AddPanels(objWebPanels); //ADD
			oWindow.Trans = Trans;
			oWindow.ZZLiveBlock = ZZLiveBlock;
			oWindow.LOGON_LANG = LOGON_LANG;

			//==========================================================
			//讀取 Resource 資料
			//==========================================================
			ZZSetting _ZZSetting = new ZZSetting();
			_ZZSetting.Trans = Trans;
         
			// Must precede the first Caption call, because every label below comes from these
			// loaded captions.
			_Captions.LoadCaption();

			//==========================================================
			//  決定 Quick Option 
			//==========================================================
			_WebOption.Name = "Txt_Quick_Field";
			_WebOption.STATUS_CODE = "VIEW";
			_WebOption.VIEW_STATUS_CODE = "VIEW";
			bool _ZZLOOKUP_ANY_COLUMN_YES = _ZZSetting.getBoolean("ZZLOOKUP_ANY_COLUMN", "YES");

			// When the setting is true, the "any column" choice is added first. The option's
			// STATUS_CODE and VIEW_STAGEU_CODE become HIDDEN, while VIEW_STATUS_CODE stays VIEW.
			if (_ZZLOOKUP_ANY_COLUMN_YES) 
			{ //ANYTHING OPTION
				_WebOption.Add("ZZLOOKUP_ANY_COLUMN", _Captions.Caption(UID_CODE, "lbl_ZZLOOKUP_ANY_COLUMN"));
				_WebOption.STATUS_CODE = "HIDDEN";
				_WebOption.VIEW_STAGEU_CODE = "HIDDEN";
			}
			// Each option key is a "table.column" string. Render passes the selected key as the
			// column of a single-column filter.
			_WebOption.Add("PNACDTM.PN_NET_CODE", _Captions.Caption(UID_CODE, "lbl_PN_NET_CODE"));
			_WebOption.Add("PNACDTM.PN_A_CODE", _Captions.Caption(UID_CODE, "lbl_PN_A_CODE"));
			_WebOption.Add("PNACDTM.PN_A_NAME01", _Captions.Caption(UID_CODE, "lbl_PN_A_NAME01"));
			_WebOption.Add("PNACDTM.PN_P_CODE", _Captions.Caption(UID_CODE, "lbl_PN_P_CODE"));
			_WebOption.Add("PNACDTM.PN_T_CODE", _Captions.Caption(UID_CODE, "lbl_PN_T_CODE"));
			_WebOption.Add("PNACDTM.PN_A_CLASS", _Captions.Caption(UID_CODE, "lbl_PN_A_CLASS"));
			_WebOption.Add("PNACDTM.PN_A_DIR", _Captions.Caption(UID_CODE, "lbl_PN_A_DIR"));
			_WebOption.Add("PNACDTM.PN_A_IF_DATA", _Captions.Caption(UID_CODE, "lbl_PN_A_IF_DATA"));
			_WebLookup.UGET_CODE = "QDD02212D"; //EDTING
			_WebLookup.Trans = Trans;
			_WebLookup.DbName = DbName;
			_WebLookup.XWebOption = _WebOption;

			oWindow.AddLookUp(_WebLookup); //ADD

			//==========================================================
			//change edit / border
			//==========================================================
			XOption _XOption = new XOption();
			_XOption.UID_CODE = UID_CODE;
			_XOption.Trans = Trans;

			//==========================================================
			//get depend
			//==========================================================
			XDepend _XDepend = new XDepend();
			_XDepend.UID_CODE = UID_CODE;
			_XDepend.Trans = Trans;

			//==========================================================
			//get column default value
			//==========================================================
			ZZCDF _ZZCDF = new ZZCDF();
			_ZZCDF.UID_CODE = UID_CODE;
			_ZZCDF.Trans = Trans;

			//==========================================================
			//  設定 WebTable 
			//==========================================================
			oXForm = new XForm();
			oXForm.UID_CODE = UID_CODE;
			oXForm.DbName = DbName;

			// 加入各欄位 Column Class
			objPNACDTM_PN_NET_CODE.Name = "Txt_PNACDTM_PN_NET_CODE";
			objPNACDTM_PN_NET_CODE.OnBlurEvents = "";
			objPNACDTM_PN_NET_CODE.Length = 32;
			objPNACDTM_PN_NET_CODE.Height = 0;
			objPNACDTM_PN_NET_CODE.Decimal_Point = 0;
			objPNACDTM_PN_NET_CODE.STATUS_CODE = "";
			objPNACDTM_PN_NET_CODE.Compulsory = false;
			objPNACDTM_PN_NET_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_PN_NET_CODE");
			objPNACDTM_PN_NET_CODE.COLSPAN = 4;
			objPNACDTM_PN_NET_CODE.ROWSPAN = 1;
			objPNACDTM_PN_NET_CODE.Index = 102000;
			objPNACDTM_PN_NET_CODE.NEW_LINE = true;
			objPNACDTM_PN_NET_CODE.NEW_CELL = true;
			objPNACDTM_PN_NET_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPNACDTM_PN_NET_CODE);
			//browse object

			objPNACDTM_PN_NET_CODE.Browser = objPNACDTM_PN_NET_CODEBrw;
			objPNACDTM_PN_NET_CODEBrw.UGET_CODE = "UGET0170A";
			objPNACDTM_PN_NET_CODEBrw.Data_Viewer = "";
			objPNACDTM_PN_NET_CODEBrw.ACTIVE_FIELD = ".";

			//change edit : @[Y_EVENT(.OnBlurEvents=RefreshData('UGET0170A','XREF'))]
			objPNACDTM_PN_NET_CODE.OnBlurEvents = "RefreshData('UGET0170A','XREF','Txt_PNACDTM_PN_NET_CODE');";
			//change edit : @[Y_EVENT(.OnBlurEvents=RefreshData('UGET0170A','VIEW'))]
			objPNACDTM_PN_NET_CODE.OnBlurEvents = "RefreshData('UGET0170A','VIEW','Txt_PNACDTM_PN_NET_CODE');";

			objPNACDTM_PN_NET_CODE.UGET_CODE = "UGET0170A";
			objVARIABLE_PN_NET_NAME01.Name = "Txt_VARIABLE_PN_NET_NAME01";
			objVARIABLE_PN_NET_NAME01.OnBlurEvents = "";
			objVARIABLE_PN_NET_NAME01.Length = 40;
			objVARIABLE_PN_NET_NAME01.Height = 0;
			objVARIABLE_PN_NET_NAME01.Decimal_Point = 0;
			objVARIABLE_PN_NET_NAME01.STATUS_CODE = "";
			objVARIABLE_PN_NET_NAME01.Compulsory = false;
			objVARIABLE_PN_NET_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_PN_NET_NAME01");
			objVARIABLE_PN_NET_NAME01.COLSPAN = 4;
			objVARIABLE_PN_NET_NAME01.ROWSPAN = 1;
			objVARIABLE_PN_NET_NAME01.Index = 103000;
			objVARIABLE_PN_NET_NAME01.NEW_LINE = true;
			objVARIABLE_PN_NET_NAME01.NEW_CELL = true;
			objVARIABLE_PN_NET_NAME01.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_PN_NET_NAME01);

			// 加入各欄位 Column Class
			objPNACDTM_PN_A_CODE.Name = "Txt_PNACDTM_PN_A_CODE";
			objPNACDTM_PN_A_CODE.OnBlurEvents = "";
			objPNACDTM_PN_A_CODE.Length = 32;
			objPNACDTM_PN_A_CODE.Height = 0;
			objPNACDTM_PN_A_CODE.Decimal_Point = 0;
			objPNACDTM_PN_A_CODE.STATUS_CODE = "ADDNEW";
			// PN_A_CODE is compulsory and carries STATUS_CODE "ADDNEW". The P and T codes and
			// PN_A_CLASS follow the same setup.
			objPNACDTM_PN_A_CODE.Compulsory = true;
			objPNACDTM_PN_A_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_PN_A_CODE");
			objPNACDTM_PN_A_CODE.COLSPAN = 4;
			objPNACDTM_PN_A_CODE.ROWSPAN = 1;
			objPNACDTM_PN_A_CODE.Index = 104000;
			objPNACDTM_PN_A_CODE.NEW_LINE = true;
			objPNACDTM_PN_A_CODE.NEW_CELL = true;
			objPNACDTM_PN_A_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPNACDTM_PN_A_CODE);
			// 加入各欄位 Column Class
			objPNACDTM_PN_A_NAME01.Name = "Txt_PNACDTM_PN_A_NAME01";
			objPNACDTM_PN_A_NAME01.OnBlurEvents = "";
			objPNACDTM_PN_A_NAME01.Length = 40;
			objPNACDTM_PN_A_NAME01.Height = 0;
			objPNACDTM_PN_A_NAME01.Decimal_Point = 0;
			objPNACDTM_PN_A_NAME01.STATUS_CODE = "ADDNEW,UPDATE";
			objPNACDTM_PN_A_NAME01.Compulsory = false;
			objPNACDTM_PN_A_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_PN_A_NAME01");
			objPNACDTM_PN_A_NAME01.COLSPAN = 4;
			objPNACDTM_PN_A_NAME01.ROWSPAN = 1;
			objPNACDTM_PN_A_NAME01.Index = 105000;
			objPNACDTM_PN_A_NAME01.NEW_LINE = true;
			objPNACDTM_PN_A_NAME01.NEW_CELL = true;
			objPNACDTM_PN_A_NAME01.LINE_REVEAL = false;
			oXForm.AddObject(objPNACDTM_PN_A_NAME01);

			// 加入各欄位 Column Class
			objPNACDTM_PN_P_CODE.Name = "Txt_PNACDTM_PN_P_CODE";
			objPNACDTM_PN_P_CODE.OnBlurEvents = "";
			objPNACDTM_PN_P_CODE.Length = 32;
			objPNACDTM_PN_P_CODE.Height = 0;
			objPNACDTM_PN_P_CODE.Decimal_Point = 0;
			objPNACDTM_PN_P_CODE.STATUS_CODE = "ADDNEW";
			objPNACDTM_PN_P_CODE.Compulsory = true;
			objPNACDTM_PN_P_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_PN_P_CODE");
			objPNACDTM_PN_P_CODE.COLSPAN = 4;
			objPNACDTM_PN_P_CODE.ROWSPAN = 1;
			objPNACDTM_PN_P_CODE.Index = 106000;
			objPNACDTM_PN_P_CODE.NEW_LINE = true;
			objPNACDTM_PN_P_CODE.NEW_CELL = true;
			objPNACDTM_PN_P_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPNACDTM_PN_P_CODE);
			//browse object

			objPNACDTM_PN_P_CODE.Browser = objPNACDTM_PN_P_CODEBrw;
			objPNACDTM_PN_P_CODEBrw.UGET_CODE = "UGET0166A";
			objPNACDTM_PN_P_CODEBrw.Data_Viewer = "";
			objPNACDTM_PN_P_CODEBrw.ACTIVE_FIELD = "PNPCDTM.PN_P_CODE";

			//change edit : @[Y_EVENT(.OnBlurEvents=RefreshData('UGET0166A','XREF'))]
			objPNACDTM_PN_P_CODE.OnBlurEvents = "RefreshData('UGET0166A','XREF','Txt_PNACDTM_PN_P_CODE');";
			//change edit : @[Y_EVENT(.OnBlurEvents=RefreshData('UGET0166A','VIEW'))]
			objPNACDTM_PN_P_CODE.OnBlurEvents = "RefreshData('UGET0166A','VIEW','Txt_PNACDTM_PN_P_CODE');";

			objPNACDTM_PN_P_CODE.UGET_CODE = "UGET0166A";
			objVARIABLE_PN_P_NAME01.Name = "Txt_VARIABLE_PN_P_NAME01";
			objVARIABLE_PN_P_NAME01.OnBlurEvents = "";
			objVARIABLE_PN_P_NAME01.Length = 40;
			objVARIABLE_PN_P_NAME01.Height = 0;
			objVARIABLE_PN_P_NAME01.Decimal_Point = 0;
			objVARIABLE_PN_P_NAME01.STATUS_CODE = "";
			objVARIABLE_PN_P_NAME01.Compulsory = false;
			objVARIABLE_PN_P_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_PN_P_NAME01");
			objVARIABLE_PN_P_NAME01.COLSPAN = 4;
			objVARIABLE_PN_P_NAME01.ROWSPAN = 1;
			objVARIABLE_PN_P_NAME01.Index = 107000;
			objVARIABLE_PN_P_NAME01.NEW_LINE = true;
			objVARIABLE_PN_P_NAME01.NEW_CELL = true;
			objVARIABLE_PN_P_NAME01.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_PN_P_NAME01);

			// 加入各欄位 Column Class
			objPNACDTM_PN_T_CODE.Name = "Txt_PNACDTM_PN_T_CODE";
			objPNACDTM_PN_T_CODE.OnBlurEvents = "";
			objPNACDTM_PN_T_CODE.Length = 32;
			objPNACDTM_PN_T_CODE.Height = 0;
			objPNACDTM_PN_T_CODE.Decimal_Point = 0;
			objPNACDTM_PN_T_CODE.STATUS_CODE = "ADDNEW";
			objPNACDTM_PN_T_CODE.Compulsory = true;
			objPNACDTM_PN_T_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_PN_T_CODE");
			objPNACDTM_PN_T_CODE.COLSPAN = 4;
			objPNACDTM_PN_T_CODE.ROWSPAN = 1;
			objPNACDTM_PN_T_CODE.Index = 108000;
			objPNACDTM_PN_T_CODE.NEW_LINE = true;
			objPNACDTM_PN_T_CODE.NEW_CELL = true;
			objPNACDTM_PN_T_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objPNACDTM_PN_T_CODE);
			//browse object

			objPNACDTM_PN_T_CODE.Browser = objPNACDTM_PN_T_CODEBrw;
			objPNACDTM_PN_T_CODEBrw.UGET_CODE = "UGET0167A";
			objPNACDTM_PN_T_CODEBrw.Data_Viewer = "";
			objPNACDTM_PN_T_CODEBrw.ACTIVE_FIELD = "PNTCDTM.PN_T_CODE";

			//change edit : @[Y_EVENT(.OnBlurEvents=RefreshData('UGET0167A','XREF'))]
			objPNACDTM_PN_T_CODE.OnBlurEvents = "RefreshData('UGET0167A','XREF','Txt_PNACDTM_PN_T_CODE');";
			//change edit : @[Y_EVENT(.OnBlurEvents=RefreshData('UGET0167A','VIEW'))]
			objPNACDTM_PN_T_CODE.OnBlurEvents = "RefreshData('UGET0167A','VIEW','Txt_PNACDTM_PN_T_CODE');";

			objPNACDTM_PN_T_CODE.UGET_CODE = "UGET0167A";
			objVARIABLE_PN_T_NAME01.Name = "Txt_VARIABLE_PN_T_NAME01";
			objVARIABLE_PN_T_NAME01.OnBlurEvents = "";
			objVARIABLE_PN_T_NAME01.Length = 40;
			objVARIABLE_PN_T_NAME01.Height = 0;
			objVARIABLE_PN_T_NAME01.Decimal_Point = 0;
			objVARIABLE_PN_T_NAME01.STATUS_CODE = "";
			objVARIABLE_PN_T_NAME01.Compulsory = false;
			objVARIABLE_PN_T_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_PN_T_NAME01");
			objVARIABLE_PN_T_NAME01.COLSPAN = 4;
			objVARIABLE_PN_T_NAME01.ROWSPAN = 1;
			objVARIABLE_PN_T_NAME01.Index = 109000;
			objVARIABLE_PN_T_NAME01.NEW_LINE = true;
			objVARIABLE_PN_T_NAME01.NEW_CELL = true;
			objVARIABLE_PN_T_NAME01.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_PN_T_NAME01);

			// 加入各欄位 Column Class
			objPNACDTM_PN_A_CLASS.Name = "Txt_PNACDTM_PN_A_CLASS";
			objPNACDTM_PN_A_CLASS.OnBlurEvents = "";
			// Class and direction are narrow, one-column fields. PN_A_DIR has NEW_LINE false, so
			// it sits on the same row as PN_A_CLASS.
			objPNACDTM_PN_A_CLASS.Length = 12;
			objPNACDTM_PN_A_CLASS.Height = 0;
			objPNACDTM_PN_A_CLASS.Decimal_Point = 0;
			objPNACDTM_PN_A_CLASS.STATUS_CODE = "ADDNEW";
			objPNACDTM_PN_A_CLASS.Compulsory = true;
			objPNACDTM_PN_A_CLASS.Caption = _Captions.Caption(UID_CODE, "lbl_PN_A_CLASS");
			objPNACDTM_PN_A_CLASS.COLSPAN = 1;
			objPNACDTM_PN_A_CLASS.ROWSPAN = 1;
			objPNACDTM_PN_A_CLASS.Index = 110000;
			objPNACDTM_PN_A_CLASS.NEW_LINE = true;
			objPNACDTM_PN_A_CLASS.NEW_CELL = true;
			objPNACDTM_PN_A_CLASS.LINE_REVEAL = false;
			oXForm.AddObject(objPNACDTM_PN_A_CLASS);
			// 加入各欄位 Column Class
			objPNACDTM_PN_A_DIR.Name = "Txt_PNACDTM_PN_A_DIR";
			objPNACDTM_PN_A_DIR.OnBlurEvents = "";
			objPNACDTM_PN_A_DIR.Length = 12;
			objPNACDTM_PN_A_DIR.Height = 0;
			objPNACDTM_PN_A_DIR.Decimal_Point = 0;
			objPNACDTM_PN_A_DIR.STATUS_CODE = "";
			objPNACDTM_PN_A_DIR.Compulsory = true;
			objPNACDTM_PN_A_DIR.Caption = _Captions.Caption(UID_CODE, "lbl_PN_A_DIR");
			objPNACDTM_PN_A_DIR.COLSPAN = 1;
			objPNACDTM_PN_A_DIR.ROWSPAN = 1;
			objPNACDTM_PN_A_DIR.Index = 111000;
			objPNACDTM_PN_A_DIR.NEW_LINE = false;
			objPNACDTM_PN_A_DIR.NEW_CELL = true;
			objPNACDTM_PN_A_DIR.LINE_REVEAL = false;
			oXForm.AddObject(objPNACDTM_PN_A_DIR);
			// 加入各欄位 Column Class
			objPNACDTM_PN_A_IF_DATA.Name = "Txt_PNACDTM_PN_A_IF_DATA";
			objPNACDTM_PN_A_IF_DATA.OnBlurEvents = "";
			// The memo box is 60 wide and 6 high. It is the only fixed field with a non-zero
			// height.
			objPNACDTM_PN_A_IF_DATA.Length = 60;
			objPNACDTM_PN_A_IF_DATA.Height = 6;
			objPNACDTM_PN_A_IF_DATA.Decimal_Point = 0;
			objPNACDTM_PN_A_IF_DATA.STATUS_CODE = "ADDNEW,UPDATE";
			objPNACDTM_PN_A_IF_DATA.Compulsory = false;
			objPNACDTM_PN_A_IF_DATA.Caption = _Captions.Caption(UID_CODE, "lbl_PN_A_IF_DATA");
			objPNACDTM_PN_A_IF_DATA.COLSPAN = 4;
			objPNACDTM_PN_A_IF_DATA.ROWSPAN = 1;
			objPNACDTM_PN_A_IF_DATA.Index = 112000;
			objPNACDTM_PN_A_IF_DATA.NEW_LINE = true;
			objPNACDTM_PN_A_IF_DATA.NEW_CELL = true;
			objPNACDTM_PN_A_IF_DATA.LINE_REVEAL = false;
			oXForm.AddObject(objPNACDTM_PN_A_IF_DATA);
			//==========================================================
			//  自動加入 CDF 欄位
			//==========================================================
			_ZZCDF.Process();

			foreach (VContexts _CdfRow in _ZZCDF.ZZCDFS) 
			{
				// D gives a date box, L a check box, N a float box, and any other code a text box.
				// For example, a row with CDF_TP_CODE "N" and CDF_CODE "W1" yields a WebFloatBox
				// named "Txt_CDF_W1".
				if (_CdfRow.getValue("CDF_TP_CODE") == "D") 
				{
					_ZZCDFObjects.Add(new WebDateBox());
				}
				else if (_CdfRow.getValue("CDF_TP_CODE") == "L") 
				{ //Boolean Data Type
					_ZZCDFObjects.Add(new WebCheckBox());
				}
				else if (_CdfRow.getValue("CDF_TP_CODE") == "N") 
				{
					_ZZCDFObjects.Add(new WebFloatBox());
				}
				else 
				{
					_ZZCDFObjects.Add(new WebTextBox());
				}
				// The control just added is always the last element, so Count - 1 addresses it
				// through the rest of the loop body.
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].Name = "Txt_CDF_" + _CdfRow.getValue("CDF_CODE");
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].Length = _CdfRow.getInteger("CDF_LENGTH");
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].Height = 1;
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].Decimal_Point = _CdfRow.getInteger("DECIMAL_POINT");
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].STATUS_CODE = _CdfRow.getValue("STATUS_CODE");
				// A nullable column gives an optional control. A non-nullable column makes the
				// control compulsory.
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].Compulsory = !(_CdfRow.getBoolean("COLUMN_NULLABLE"));
				// A non-empty LABEL_ID is looked up in the loaded captions. Otherwise the row's
				// CDF_NAME01 becomes the caption text as it stands.
				if (_CdfRow.getValue("LABEL_ID") != "") 
				{
					_ZZCDFObjects[_ZZCDFObjects.Count - 1].Caption = _Captions.Caption(UID_CODE, _CdfRow.getValue("LABEL_ID")); // Caption is LABEL_CODE CDF_NAME
				}
				else 
				{
					_ZZCDFObjects[_ZZCDFObjects.Count - 1].Caption = _CdfRow.getValue("CDF_NAME01"); // Caption is LABEL_CODE CDF_NAME
				}
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].COLSPAN = 1;
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].ROWSPAN = 1;
				// The index comes from the row's ORDINAL. An ordinal between two fixed-field
				// indexes (for example 104500) places the custom field between them.
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].Index = _CdfRow.getInteger("ORDINAL");
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].NEW_LINE = true;
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].NEW_CELL = true;
				_ZZCDFObjects[_ZZCDFObjects.Count - 1].LINE_REVEAL = false;
				oXForm.AddObject(_ZZCDFObjects[_ZZCDFObjects.Count - 1]);
			}

			// Only when the logon user passes the SECURITY_CODE check are the security and audit
			// captions added. They go in through AuthObject rather than AddObject.
			if (_DocsPermission.AccessRight(UID_CODE, ZZLOGON_ID, "SECURITY_CODE")) 
			{ // 安全檢查碼檢查
				// NEW_LINE on the odd-numbered codes only lays the six codes out as three rows of
				// two.
				objPNACDTM_USECURITY_CODE1.NEW_LINE = true;
				objPNACDTM_USECURITY_CODE1.Name = "Txt_PNACDTM_USECURITY_CODE1";
				objPNACDTM_USECURITY_CODE1.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE1");

				oXForm.AuthObject(objPNACDTM_USECURITY_CODE1);
				objPNACDTM_USECURITY_CODE2.Name = "Txt_PNACDTM_USECURITY_CODE2";
				objPNACDTM_USECURITY_CODE2.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE2");

				oXForm.AuthObject(objPNACDTM_USECURITY_CODE2);
				objPNACDTM_USECURITY_CODE3.NEW_LINE = true;
				objPNACDTM_USECURITY_CODE3.Name = "Txt_PNACDTM_USECURITY_CODE3";
				objPNACDTM_USECURITY_CODE3.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE3");

				oXForm.AuthObject(objPNACDTM_USECURITY_CODE3);
				objPNACDTM_USECURITY_CODE4.Name = "Txt_PNACDTM_USECURITY_CODE4";
				objPNACDTM_USECURITY_CODE4.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE4");

				oXForm.AuthObject(objPNACDTM_USECURITY_CODE4);
				objPNACDTM_USECURITY_CODE5.NEW_LINE = true;
				objPNACDTM_USECURITY_CODE5.Name = "Txt_PNACDTM_USECURITY_CODE5";
				objPNACDTM_USECURITY_CODE5.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE5");

				oXForm.AuthObject(objPNACDTM_USECURITY_CODE5);
				objPNACDTM_USECURITY_CODE6.Name = "Txt_PNACDTM_USECURITY_CODE6";
				objPNACDTM_USECURITY_CODE6.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE6");

				oXForm.AuthObject(objPNACDTM_USECURITY_CODE6);
				objPNACDTM_USECURITY_RIGHT.NEW_LINE = true;
				objPNACDTM_USECURITY_RIGHT.Name = "Txt_PNACDTM_USECURITY_RIGHT";
				objPNACDTM_USECURITY_RIGHT.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_RIGHT");

				oXForm.AuthObject(objPNACDTM_USECURITY_RIGHT);
				// NEW_LINE false keeps the stage caption on the same row as USECURITY_RIGHT.
				// Render sets its text to the view stage.
				objPNACDTM_USTAGE_CODE.NEW_LINE = false;
				objPNACDTM_USTAGE_CODE.Name = "Txt_PNACDTM_USTAGE_CODE";
				objPNACDTM_USTAGE_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_USTAGE_CODE");

				oXForm.AuthObject(objPNACDTM_USTAGE_CODE);
				objPNACDTM_UZADD_DATE.NEW_LINE = true;
				objPNACDTM_UZADD_DATE.Name = "Txt_PNACDTM_UZADD_DATE";
				objPNACDTM_UZADD_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_DATE");

				oXForm.AuthObject(objPNACDTM_UZADD_DATE);
				objPNACDTM_UZADD_USER.Name = "Txt_PNACDTM_UZADD_USER";
				objPNACDTM_UZADD_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_USER");

				oXForm.AuthObject(objPNACDTM_UZADD_USER);
				objPNACDTM_UZCHG_DATE.NEW_LINE = true;
				objPNACDTM_UZCHG_DATE.Name = "Txt_PNACDTM_UZCHG_DATE";
				objPNACDTM_UZCHG_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_DATE");

				oXForm.AuthObject(objPNACDTM_UZCHG_DATE);
				objPNACDTM_UZCHG_USER.Name = "Txt_PNACDTM_UZCHG_USER";
				objPNACDTM_UZCHG_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_USER");

				oXForm.AuthObject(objPNACDTM_UZCHG_USER);
			}
			objDATA_VFS_UXDIR_CODE.Name = "Txt_DATA_VFS_UXDIR_CODE";
			objDATA_VFS_UXDIR_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UXDIR_CODE");
			objDATA_VFS_UXDIR_CODE.NEW_CELL = true;
			objDATA_VFS_UXDIR_CODE.NEW_LINE = true;
			objDATA_VFS_UXDIR_CODE.Index = 102002;
			objDATA_VFS_UXDIR_CODE.STATUS_CODE = "HIDDEN";
			oXForm.AddObject(objDATA_VFS_UXDIR_CODE);

			// The UID caption is added for every user, outside the access check, and always shows
			// "UID02212D".
			objPNACDTM_XUID_CODE.NEW_LINE = true;
			objPNACDTM_XUID_CODE.Name = "Txt_PNACDTM_XUID_CODE";
			objPNACDTM_XUID_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_XUID_CODE");
			objPNACDTM_XUID_CODE.Text = "UID02212D";

			oXForm.AuthObject(objPNACDTM_XUID_CODE);
			_Captions.Caption(UID_CODE, "lbl_XUID_CODE");

			// Runs after all fields are in the form, so the form receives the finished dependency
			// list.
			_XDepend.Process();
			oXForm.AddXDepend(_XDepend.Depends);

			// The form joins the window before the grid, and both join before oWindow.OnInit.
			oWindow.AddWebForm(oXForm);

			//Create WebCellsPanel
			_WebCellsPanel.ZZMUKI_EDITION = IXLELIN_EDITION;
			_WebCellsPanel.Name = "Wxf";
			_WebCellsPanel.UID_CODE = UID_CODE;
			_WebCellsPanel.USQL_CODE = "QID02212D";
			_WebCellsPanel.STATUS_CODE = "VIEW";
			_WebCellsPanel.IsRender = true;
			_WebCellsPanel.DbName = DbName;
			// The grid shows 15 rows per page and starts in VIEW status.
			_WebCellsPanel.PageSize = 15;
			_WebCellsPanel.OnInit(objHttpContext);
			//LookUp : Custom
			_WebCellsPanel.WxfLook_Up = true; // !!!
			// USQL_CODE was just set to "QID02212D", so this branch always runs here. Render
			// checks the same condition before applying filters.
			if (_WebCellsPanel.USQL_CODE != "") 
			{
				oWindow.AddWxfPanel(_WebCellsPanel);
			}
			oWindow.DbName = DbName;
			// Runs last, once panels, lookup, form and grid have all been added.
			oWindow.OnInit(objHttpContext);
		}

		/// <summary>
		/// Pushes the current view status and stage into panels, toolbar, status store, window and
		/// grid, applies the filters, and writes the page. Writing the window is the final step.
		/// </summary>
		public void Render(HtmlTextWriter objTextWriter) 
		{
			//==============================================
			// Set VIEW_STATUS into -- _VIEW_STATUS.Add("stage", "")
			//==============================================
			objWebPanels.setValue("UID02212D", "view_status", _WebCellsPanel.VIEW_STATUS);
			objWebPanels["UID02212D", "stage"] = ZZVIEW_STAGEU_CODE;
      
			//==============================================
			// Take Up M/H Status
			//==============================================
			dbToolbar _dbToolbar = new dbToolbar();
			_dbToolbar.BTNS_CODE = "UREAD;";
			_dbToolbar.UID_CODE = UID_CODE;
			_dbToolbar.Trans = Trans;
			_dbToolbar.DATA_STATUS_CODE = _UID02212DEntity.DATA_STATUS_CODE;
			_dbToolbar.Process();
			objWebBTNS = _dbToolbar.XWebBTNS;

			//==============================================
			//Load FUNS/ADVANCE Group ToolBar
			//==============================================
			ZZBTNS _ZZBTNS = new ZZBTNS();
			_ZZBTNS.BTNS_CODE = "UID02212D_FUNS;Basic_VFS";
			_ZZBTNS.UID_CODE = UID_CODE;
			_ZZBTNS.BTN_CLASS_CODE = "FUNS";
			_ZZBTNS.Trans = Trans;
			_ZZBTNS.DATA_STATUS_CODE = _UID02212DEntity.DATA_STATUS_CODE;
			_ZZBTNS.Process();

			if (_ZZBTNS.BTNS != null) 
			{
			}
			ZZBTNS _ZZBTNS01 = new ZZBTNS();
			_ZZBTNS01.BTNS_CODE = "ADVANCE;UID02212D";
			_ZZBTNS01.UID_CODE = UID_CODE;
			_ZZBTNS01.BTN_CLASS_CODE = "PRINT";
			_ZZBTNS01.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
			_ZZBTNS01.Trans = Trans;
			_ZZBTNS01.DATA_STATUS_CODE = _UID02212DEntity.DATA_STATUS_CODE;
			_ZZBTNS01.Process();

			if (_ZZBTNS01.BTNS != null) 
			{
			}
			oWindow.AddToolBar(objWebBTNS); //ADD

			// The stage caption shows the same view stage that OnInit read from the status store.
			objPNACDTM_USTAGE_CODE.Text = ZZVIEW_STAGEU_CODE;

			// Writes back under the keys that OnInit reads, so the store holds the values used for
			// this render.
			_STATUS_DATA["ZZVIEW_STATUS_CODE"] = ZZVIEW_STATUS_CODE;
			_STATUS_DATA["ZZVIEW_STAGEU_CODE"] = ZZVIEW_STAGEU_CODE;

			oWindow.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
			oWindow.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
			_WebCellsPanel.Trans = Trans;
			_WebCellsPanel.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
			_WebCellsPanel.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
			_WebCellsPanel.ZZEventArgs = ZZEventArgs;
			// The entity's primary key becomes the grid's pointer value.
			_WebCellsPanel.Pointer_Value = _UID02212DEntity.PK_DATA;

			if (_WebCellsPanel.USQL_CODE != "") 
			{
				// Restricts the grid to PNACDTM rows whose PN_NET_CODE equals the XPN_NET_CODE
				// value held under the "UID02212A" panel.
				_WebCellsPanel.AddSimpleWhereClause("PNACDTM", "PN_NET_CODE", objWebPanels["UID02212A", "XPN_NET_CODE"]);
				// The lookup filter applies only when both an option and a search text are
				// present. An empty value in either one leaves the grid with only the network-code
				// filter.
				if (_WebOption.Text != "" && _WebLookup.Text != "") 
				{
					// Builds ";PNACDTM.PN_NET_CODE;PNACDTM.PN_A_CODE;..." with a leading
					// separator. This eight-column list is used when "any column" is chosen.
					string sLookUpFields = "";
					sLookUpFields += ";PNACDTM.PN_NET_CODE";
					sLookUpFields += ";PNACDTM.PN_A_CODE";
					sLookUpFields += ";PNACDTM.PN_A_NAME01";
					sLookUpFields += ";PNACDTM.PN_P_CODE";
					sLookUpFields += ";PNACDTM.PN_T_CODE";
					sLookUpFields += ";PNACDTM.PN_A_CLASS";
					sLookUpFields += ";PNACDTM.PN_A_DIR";
					sLookUpFields += ";PNACDTM.PN_A_IF_DATA";
					ZZTrace.Error(ZFILE_NAME, "lookup_xxxxxx" + _WebOption.Text);
					// Option text that contains ";" is already a field list and is searched in
					// any-column mode. The exact key "ZZLOOKUP_ANY_COLUMN" searches the eight
					// listed columns. Any other key filters one column: option "PNACDTM.PN_A_CODE"
					// with text "A1" calls AddXWhereClause("", "PNACDTM.PN_A_CODE", "A1").
					if ((_WebOption.Text.IndexOf(";") >= 0)) 
					{
						_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", _WebOption.Text, _WebLookup.Text);
					}
					else if (_WebOption.Text == "ZZLOOKUP_ANY_COLUMN") 
					{ // ANY COLUMN QUERY !!
						_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", sLookUpFields, _WebLookup.Text);
					}
					else 
					{ // ONLY ONE COLUMN !!
						_WebCellsPanel.AddXWhereClause("", _WebOption.Text, _WebLookup.Text);
					}
				}
			}
			// Must follow every filter call so that the grid runs with the complete where clauses.
			_WebCellsPanel.Process();

			// The window receives the updated status store, the shared context and the Exceptions
			// list just before it writes the page.
			oWindow.WindowsStatus = _STATUS_DATA;
			oWindow.UID_CODE = "UID02212D";
			oWindow.Template = "";
			oWindow.Trans = Trans;
			oWindow.Exceptions = Exceptions;
			oWindow.Render(objTextWriter);
		}
		/// <summary>
		/// Replacing the entity changes which record setValue fills, getValue reads, and Render
		/// uses for data status and pointer value.
		/// </summary>
		public UID02212DE Entity 
		{
			get 
			{
				return _UID02212DEntity;
			}
			set 
			{
				_UID02212DEntity = value;
			}
		}
		/// <summary>
		/// Reads and writes the lookup's search text. Render filters with it only when the option
		/// text is non-empty too.
		/// </summary>
		public string ZZLookup 
		{
			get 
			{
				return _WebLookup.Text;
			}
			set 
			{
				_WebLookup.Text = value;
			}
		}
		/// <summary>
		/// Reads and writes the selected lookup option. It may be a single table.column key, the
		/// any-column key, or a ";" separated field list.
		/// </summary>
		public string ZZWebOption 
		{
			get 
			{
				return _WebOption.Text;
			}
			set 
			{
				_WebOption.Text = value;
			}
		}
		/// <summary>
		/// getValue and Render write their panel keys into whichever WebPanels object this property
		/// holds at the time.
		/// </summary>
		public WebPanels ZZPanels 
		{
			get 
			{
				return objWebPanels;
			}
			set 
			{
				objWebPanels = value;
			}
		}
		/// <summary>
		/// OnInit overwrites this with ZZGeneral.DbName() before Trans is created from it.
		/// </summary>
		public string DbName 
		{
			get 
			{
				return _DbName;
			}
			set 
			{
				_DbName = value;
			}
		}
		public string ZZLiveBlock 
		{
			get 
			{
				return _ZZLiveBlock;
			}

			set 
			{
				_ZZLiveBlock = value;
			}
		}
		/// <summary>
		/// Set in OnInit from the live block and used for the SECURITY_CODE access check.
		/// </summary>
		public string ZZLOGON_ID 
		{
			get 
			{
				return _ZZLOGON_ID;
			}

			set 
			{
				_ZZLOGON_ID = value;
			}
		}
		public string ZZEventOpts 
		{
			get 
			{
				return _ZZEventOpts;
			}
			set 
			{
				_ZZEventOpts = value;
			}
		}
		/// <summary>
		/// Read from the status store in OnInit, then passed in Render to the window and grid and
		/// written back to the store.
		/// </summary>
		public string ZZVIEW_STATUS_CODE 
		{
			get 
			{
				return _ZZVIEW_STATUS_CODE;
			}
			set 
			{
				_ZZVIEW_STATUS_CODE = value;
			}
		}
		/// <summary>
		/// Render uses the stage for the panel "stage" key, the stage caption, the window, the grid
		/// and the PRINT button group.
		/// </summary>
		public string ZZVIEW_STAGEU_CODE 
		{
			get 
			{
				return _ZZVIEW_STAGEU_CODE;
			}
			set 
			{
				_ZZVIEW_STAGEU_CODE = value;
			}
		}
		public string ZZEventStatus 
		{
			get 
			{
				return _ZZEventStatus;
			}
			set 
			{
				_ZZEventStatus = value;
			}
		}
		public string ZZEventStage 
		{
			get 
			{
				return _ZZEventStage;
			}
			set 
			{
				_ZZEventStage = value;
			}
		}
		public string ZZEventArgs 
		{
			get 
			{
				return _ZZEventArgs;
			}
			set 
			{
				_ZZEventArgs = value;
			}
		}
		/// <summary>
		/// Taken from the status store in OnInit, with the live block as the fallback when the
		/// store is empty, then handed to the window.
		/// </summary>
		public string LOGON_LANG 
		{
			get 
			{
				return _LOGON_LANG;
			}
			set 
			{
				_LOGON_LANG = value;
			}
		}
		public string ATVT_CODE 
		{
			get 
			{
				return _ATVT_CODE;
			}
			set 
			{
				_ATVT_CODE = value;
			}
		}
		/// <summary>
		/// Defaults to "NONE". Render's toolbars read the entity's own DATA_STATUS_CODE, not this
		/// property.
		/// </summary>
		public string DATA_STATUS_CODE 
		{
			get 
			{
				return _DATA_STATUS_CODE;
			}
			set 
			{
				_DATA_STATUS_CODE = value;
			}
		}
	} //====================== END OF CLASS ==========================
}
