// Stand-in for the Ixlelin platform (Ixlelin.Framework.UI), written for this project from its callers.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	// the action the host calls: OnInit, Process (the event's dispatch), Render
	public class BaseAction : IHttpHandler
	{
		public StreamContext Trans;
		public string DbName = "";
		public string ZZEventArgs = "";
		public string ZZVIEW_STATUS_CODE = "";

		public bool IsReusable
		{
			get
			{
				return false;
			}
		}

		public void ProcessRequest(HttpContext objHttpContext)
		{
			objHttpContext.Response.ContentType = "text/html";
			objHttpContext.Response.Charset = "utf-8";
			OnInit(objHttpContext);
			Process();
			Render(new HtmlTextWriter(objHttpContext.Response.Output));
		}

		public virtual void Process()
		{
			string[] aArgs = ZZEventArgs.Split(new char[] { ':' }, 2);
			string cCode = aArgs.Length > 1 ? aArgs[1] : "";
			switch (aArgs[0])
			{
				case "":
				case "RETRIEVE":
					OnRetrieve(cCode);
					break;
				case "DEFAULT":
					OnDefault();
					break;
				case "ADDNEW":
					OnAddNew();
					break;
				case "UPDATE":
					OnUpdate();
					break;
				case "DELETE":
					OnDelete();
					break;
				default:
					OnUserDef(aArgs[0], cCode);
					break;
			}
		}

		public virtual void OnInit(HttpContext objHttpContext)
		{
		}

		public virtual void Render(HtmlTextWriter objTextWriter)
		{
		}

		public virtual void OnRetrieve(string cDefined_Code)
		{
		}

		public virtual void OnDefault()
		{
		}

		public virtual void OnAddNew()
		{
		}

		public virtual void OnUpdate()
		{
		}

		public virtual void OnDelete()
		{
		}

		public virtual void OnUserDef(string cAction_Code, string cDefined_Code)
		{
		}
	}

	// the screen's status values: what was set in this request, else the request's value, else ""
	public class XStatus
	{
		private XData _Values = new XData();
		private Dictionary<string, bool> _Set = new Dictionary<string, bool>();

		public void OnInit(HttpContext objHttpContext)
		{
		}

		public string this[string cKey]
		{
			get
			{
				return _Set.ContainsKey(cKey) ? _Values[cKey] : ZZGeneral.XRequest(cKey);
			}
			set
			{
				_Set[cKey] = true;
				_Values[cKey] = value;
			}
		}
	}

	// the panel values, PANEL.KEY; the strings go back to the page as hidden fields
	public class WebPanels
	{
		public Dictionary<string, string> Values = new Dictionary<string, string>();
		private Dictionary<string, VContexts> _Contexts = new Dictionary<string, VContexts>();

		public string this[string cPanel, string cKey]
		{
			get
			{
				string cValue;
				return Values.TryGetValue(cPanel + "." + cKey, out cValue) ? cValue : "";
			}
			set
			{
				Values[cPanel + "." + cKey] = value;
			}
		}

		public void setValue(string cPanel, string cKey, VContexts oValue)
		{
			_Contexts[cPanel + "." + cKey] = oValue;
		}

		public VContexts getVContexts(string cPanel, string cKey)
		{
			VContexts oValue;
			return _Contexts.TryGetValue(cPanel + "." + cKey, out oValue) ? oValue : new VContexts();
		}
	}

	public class dbTab
	{
		public string UID_CODE = "";
		public StreamContext Trans;
		public WebPanels Panels = new WebPanels();

		public void Create()
		{
			HttpRequest oRequest = HttpContext.Current.Request;
			// the form's values after the query string's, so that the form's win
			foreach (NameValueCollection oFields in new NameValueCollection[] { oRequest.QueryString, oRequest.Form })
			{
				foreach (string cKey in oFields.AllKeys)
				{
					if (cKey != null && cKey.IndexOf('.') > 0)
					{
						Panels.Values[cKey] = oFields[cKey];
					}
				}
			}
		}
	}

	public class AComponent
	{
		public string Name = "";
		public string Text = "";
		public string Caption = "";
		public string STATUS_CODE = "";
		public bool Compulsory = false;
		public int Length = 0;
		public int Height = 0;
		public int Decimal_Point = 0;
		public int COLSPAN = 1;
		public int ROWSPAN = 1;
		public int Index = 0;
		public bool NEW_LINE = false;
		public bool NEW_CELL = false;
		public bool LINE_REVEAL = false;

		public virtual void RenderInput(HtmlTextWriter w, bool bEditable)
		{
			w.Write("<input name=\"{0}\" value=\"{1}\" size=\"{2}\"{3}>", Name, HttpUtility.HtmlAttributeEncode(Text), Math.Max(Length, 1), bEditable ? "" : " readonly");
		}
	}

	// the platform's code picker, another screen: kept, not rendered
	public class WebBrowser
	{
		public string UGET_CODE = "";
		public string Data_Viewer = "";
		public string ACTIVE_FIELD = "";
	}

	public class WebTextBox : AComponent
	{
		public string OnBlurEvents = "";
		public string UGET_CODE = "";
		public WebBrowser Browser;
	}

	public class WebMemoBox : WebTextBox
	{
		public override void RenderInput(HtmlTextWriter w, bool bEditable)
		{
			w.Write("<textarea name=\"{0}\" cols=\"{1}\" rows=\"{2}\"{3}>{4}</textarea>", Name, Length, Height, bEditable ? "" : " readonly", HttpUtility.HtmlEncode(Text));
		}
	}

	public class WebDateBox : WebTextBox
	{
	}

	public class WebFloatBox : WebTextBox
	{
	}

	public class WebHideBox : AComponent
	{
	}

	public class WebCheckBox : AComponent
	{
		public override void RenderInput(HtmlTextWriter w, bool bEditable)
		{
			w.Write("<input type=\"checkbox\" name=\"{0}\" value=\"Y\"{1}{2}>", Name, Text == "Y" ? " checked" : "", bEditable ? "" : " onclick=\"return false\"");
		}
	}

	public class WebCaption : AComponent
	{
		public override void RenderInput(HtmlTextWriter w, bool bEditable)
		{
			w.Write("<span id=\"{0}\">{1}</span>", Name, HttpUtility.HtmlEncode(Text));
		}
	}

	public class XForm
	{
		public string UID_CODE = "";
		public string DbName = "";
		public List<AComponent> Objects = new List<AComponent>();
		public List<AComponent> Auths = new List<AComponent>();

		public void AddObject(AComponent oObject)
		{
			Objects.Add(oObject);
		}

		public void AuthObject(AComponent oObject)
		{
			Auths.Add(oObject);
		}

		public void AddXDepend(List<VContexts> aDepends)
		{
		}
	}

	public class WebOption
	{
		public string Name = "";
		public string Text = "";
		public string STATUS_CODE = "";
		public string VIEW_STATUS_CODE = "";
		public string VIEW_STAGEU_CODE = "";
		public List<string[]> Options = new List<string[]>();

		public void Add(string cValue, string cCaption)
		{
			Options.Add(new string[] { cValue, cCaption });
		}
	}

	public class WebLookup
	{
		public string UGET_CODE = "";
		public string DbName = "";
		public string Text = "";
		public StreamContext Trans;
		public WebOption XWebOption;
	}

	// the toolbar: caption, ZZEventArgs, the status it leads to, and when it is shown
	public class WebBTNS
	{
		public List<string[]> Buttons = new List<string[]>();

		public void Render(HtmlTextWriter w, string cVIEW_STATUS_CODE)
		{
			foreach (string[] aButton in Buttons)
			{
				string cArgs = aButton[1];
				if (aButton[3] == "EDITING")
				{
					if (cVIEW_STATUS_CODE != "ADDNEW" && cVIEW_STATUS_CODE != "UPDATE")
					{
						continue;
					}
					cArgs = cVIEW_STATUS_CODE;
				}
				w.Write("<button type=\"submit\" name=\"ZZEventArgs\" value=\"{0}\" formaction=\"?ZZEventStatus={1}\">{2}</button> ", cArgs, aButton[2], aButton[0]);
			}
		}
	}

	public class dbToolbar
	{
		public string BTNS_CODE = "";
		public string UID_CODE = "";
		public string DATA_STATUS_CODE = "";
		public StreamContext Trans;
		public WebBTNS XWebBTNS = new WebBTNS();

		public void Process()
		{
			string[] aButtons = new string[] {
				"First", "RETRIEVE:FIRST", "VIEW", "", "Prev", "RETRIEVE:PREV", "VIEW", "", "Next", "RETRIEVE:NEXT", "VIEW", "",
				"Last", "RETRIEVE:LAST", "VIEW", "", "Lookup", "RETRIEVE:LOOKUP", "VIEW", "", "New", "DEFAULT", "ADDNEW", "",
				"Edit", "RETRIEVE", "UPDATE", "Verified", "Save", "", "VIEW", "EDITING", "Delete", "DELETE", "VIEW", "Verified",
				"Cancel", "RETRIEVE:CANCEL", "VIEW", "" };
			XWebBTNS = new WebBTNS();
			for (int i = 0; i < aButtons.Length; i += 4)
			{
				if (aButtons[i + 3] != "Verified" || DATA_STATUS_CODE == "Verified")
				{
					XWebBTNS.Buttons.Add(new string[] { aButtons[i], aButtons[i + 1], aButtons[i + 2], aButtons[i + 3] });
				}
			}
		}
	}

	// the platform's function and print buttons: none in this stand-in
	public class ZZBTNS
	{
		public string BTNS_CODE = "";
		public string UID_CODE = "";
		public string BTN_CLASS_CODE = "";
		public string VIEW_STAGEU_CODE = "";
		public string DATA_STATUS_CODE = "";
		public StreamContext Trans;
		public WebBTNS BTNS = null;

		public void Process()
		{
		}
	}

	// the list: the rows of its USQL_CODE query, each with its PK_DATA
	public class WebCellsPanel
	{
		private ZZQLite _ZZQLite;
		public string ZZMUKI_EDITION = "";
		public string Name = "";
		public string UID_CODE = "";
		public string USQL_CODE = "";
		public string STATUS_CODE = "";
		public string DbName = "";
		public string VIEW_STATUS_CODE = "";
		public string VIEW_STAGEU_CODE = "";
		public string ZZEventArgs = "";
		public string Pointer_Value = "";
		public bool IsRender = true;
		public bool WxfLook_Up = false;
		public int PageSize = 0;
		public StreamContext Trans;
		public VContexts VIEW_STATUS = new VContexts();
		public Wxf Wxf = new Wxf();

		public void OnInit(HttpContext objHttpContext)
		{
		}

		private ZZQLite Query()
		{
			if (_ZZQLite == null)
			{
				ZZSQLStatement oZZSQL = new ZZSQLStatement();
				oZZSQL.Trans = Trans;
				oZZSQL.UID_CODE = UID_CODE;
				oZZSQL.Restrict = PageSize;
				oZZSQL.Process(USQL_CODE);
				_ZZQLite = oZZSQL.oZZQLite;
			}
			return _ZZQLite;
		}

		public void AddSimpleWhereClause(string cTable, string cColumn, string cValue)
		{
			Query().AddSimpleWhereClause(cTable, cColumn, cValue);
		}

		public void AddXWhereClause(string cKind, string cColumns, string cValue)
		{
			Query().AddXWhereClause(cKind, cColumns, cValue);
		}

		public void Process()
		{
			ZZQLite oZZQLite = Query();
			oZZQLite.Make();
			QueryRows oRows = new QueryRows(Trans);
			oRows.CommandText = oZZQLite.SQLStatement;
			oRows.Open();
			ZZCOLUMN oZZCOLUMN = new ZZCOLUMN();
			oZZCOLUMN.Trans = Trans;
			Wxf = new Wxf();
			Wxf.XDeclareStart();
			foreach (AttributeMapping oColumn in oZZQLite.AttributeMappings)
			{
				Wxf.XDeclare(oColumn);
			}
			while (!oRows.EOF)
			{
				Wxf.AddNew();
				for (int j = 0; j < oZZQLite.AttributeMappings.Count; j++)
				{
					AttributeMapping oColumn = oZZQLite.AttributeMappings[j];
					Wxf[oColumn.Name] = oRows[j];
					oZZCOLUMN.getDefault(oColumn.TableName, oColumn.ColumnName);
					if (oZZCOLUMN.PK_COLUMN_BIT)
					{
						Wxf.PK_DATA += (Wxf.PK_DATA == "" ? "" : "|") + ZZGeneral.Base64Encoder(oColumn.ColumnName + "=" + oRows[j]);
					}
				}
				Wxf.Update();
				oRows.MoveNext();
			}
			oRows.Close();
		}

		public void Render(HtmlTextWriter w, ZZCaptions oCaptions)
		{
			w.Write("<table class=\"list\"><tr><th></th>");
			foreach (AttributeMapping oColumn in Wxf.Columns)
			{
				w.Write("<th>{0}</th>", HttpUtility.HtmlEncode(oCaptions.Caption(UID_CODE, "lbl_" + oColumn.ColumnName)));
			}
			w.Write("</tr>\n");
			foreach (Dictionary<string, object> oRow in Wxf.Rows)
			{
				string cPK_DATA = (string)oRow["PK_DATA"];
				w.Write("<tr{0}><td><button type=\"submit\" name=\"ZZEventArgs\" value=\"RETRIEVE:PICKUP\" formaction=\"?ZZEventStatus=VIEW&amp;ZZEventOpts={1}\">&gt;</button></td>",
					cPK_DATA == Pointer_Value ? " class=\"pointer\"" : "", HttpUtility.UrlEncode(cPK_DATA));
				foreach (AttributeMapping oColumn in Wxf.Columns)
				{
					w.Write("<td>{0}</td>", HttpUtility.HtmlEncode(Convert.ToString(oRow[oColumn.Name])));
				}
				w.Write("</tr>\n");
			}
			w.Write("</table>\n");
		}
	}

	// the page: puts the request's values into its controls, and writes them back
	public class Window
	{
		private WebPanels _Panels = new WebPanels();
		private WebLookup _Lookup;
		private List<XForm> _Forms = new List<XForm>();
		private List<WebCellsPanel> _WxfPanels = new List<WebCellsPanel>();
		private WebBTNS _Toolbar = new WebBTNS();
		public StreamContext Trans;
		public string DbName = "";
		public string ZZLiveBlock = "";
		public string LOGON_LANG = "";
		public string VIEW_STATUS_CODE = "";
		public string VIEW_STAGEU_CODE = "";
		public string UID_CODE = "";
		public string Template = "";
		public XStatus WindowsStatus = new XStatus();
		public List<LogisticException> Exceptions = new List<LogisticException>();

		public void AddPanels(WebPanels oPanels)
		{
			_Panels = oPanels;
		}

		public void AddLookUp(WebLookup oLookup)
		{
			_Lookup = oLookup;
		}

		public void AddWebForm(XForm oForm)
		{
			_Forms.Add(oForm);
		}

		public void AddWxfPanel(WebCellsPanel oPanel)
		{
			_WxfPanels.Add(oPanel);
		}

		public void AddToolBar(WebBTNS oToolbar)
		{
			_Toolbar = oToolbar;
		}

		private static void Set(HttpRequest oRequest, string cName, ref string cText)
		{
			string cValue = oRequest.Form[cName] ?? oRequest.QueryString[cName];
			if (cValue != null)
			{
				cText = cValue;
			}
		}

		public void OnInit(HttpContext objHttpContext)
		{
			HttpRequest oRequest = objHttpContext.Request;
			foreach (XForm oForm in _Forms)
			{
				foreach (AComponent oObject in oForm.Objects)
				{
					Set(oRequest, oObject.Name, ref oObject.Text);
				}
			}
			if (_Lookup != null)
			{
				Set(oRequest, "Txt_Quick_Lookup", ref _Lookup.Text);
				Set(oRequest, _Lookup.XWebOption.Name, ref _Lookup.XWebOption.Text);
			}
		}

		private static void Hidden(HtmlTextWriter w, string cName, string cValue)
		{
			w.Write("<input type=\"hidden\" name=\"{0}\" value=\"{1}\">\n", HttpUtility.HtmlAttributeEncode(cName), HttpUtility.HtmlAttributeEncode(cValue));
		}

		private bool Editable(AComponent oObject)
		{
			return (VIEW_STATUS_CODE == "ADDNEW" || VIEW_STATUS_CODE == "UPDATE") && (oObject.STATUS_CODE == "" || Array.IndexOf(oObject.STATUS_CODE.Split(','), VIEW_STATUS_CODE) >= 0);
		}

		private static int ByIndex(AComponent a, AComponent b)
		{
			return a.Index.CompareTo(b.Index);
		}

		public void Render(HtmlTextWriter w)
		{
			ZZCaptions oCaptions = new ZZCaptions();
			oCaptions.DbName = DbName;
			oCaptions.LoadCaption();
			w.Write("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>{0}</title></head><body>\n<form method=\"post\">\n", UID_CODE);
			Hidden(w, "ZZLiveBlock", ZZLiveBlock);
			Hidden(w, "LOGON_LANG", LOGON_LANG);
			Hidden(w, "ZZVIEW_STATUS_CODE", VIEW_STATUS_CODE);
			Hidden(w, "ZZVIEW_STAGEU_CODE", VIEW_STAGEU_CODE);
			Hidden(w, "ZZXUID_CODE", WindowsStatus["ZZXUID_CODE"]);
			Hidden(w, "ZZUSQL_CODE", WindowsStatus["ZZUSQL_CODE"]);
			Hidden(w, "IsPostBack", "Y");
			foreach (KeyValuePair<string, string> oValue in _Panels.Values)
			{
				Hidden(w, oValue.Key, oValue.Value);
			}
			w.Write("<div class=\"toolbar\">");
			_Toolbar.Render(w, VIEW_STATUS_CODE);
			w.Write("</div>\n<div class=\"lookup\">");
			if (_Lookup != null)
			{
				WebOption oOption = _Lookup.XWebOption;
				if (oOption.STATUS_CODE == "HIDDEN")
				{
					Hidden(w, oOption.Name, oOption.Text != "" ? oOption.Text : oOption.Options[0][0]);
				}
				else
				{
					w.Write("<select name=\"{0}\">", oOption.Name);
					foreach (string[] aOption in oOption.Options)
					{
						w.Write("<option value=\"{0}\"{1}>{2}</option>", aOption[0], aOption[0] == oOption.Text ? " selected" : "", HttpUtility.HtmlEncode(aOption[1]));
					}
					w.Write("</select>");
				}
				w.Write("<input name=\"Txt_Quick_Lookup\" value=\"{0}\">", HttpUtility.HtmlAttributeEncode(_Lookup.Text));
			}
			w.Write("</div>\n<ul class=\"messages\">\n");
			foreach (LogisticException oException in Exceptions)
			{
				w.Write("<li>{0} {1} {2}</li>\n", HttpUtility.HtmlEncode(oException.Name), HttpUtility.HtmlEncode(oException.Logistic), HttpUtility.HtmlEncode(oException.Refx));
			}
			w.Write("</ul>\n<table class=\"form\">\n");
			foreach (XForm oForm in _Forms)
			{
				List<AComponent> aObjects = new List<AComponent>(oForm.Objects);
				aObjects.Sort(ByIndex);
				foreach (AComponent oObject in aObjects)
				{
					if (oObject.STATUS_CODE == "HIDDEN")
					{
						Hidden(w, oObject.Name, oObject.Text);
						continue;
					}
					w.Write("<tr><th>{0}{1}</th><td>", HttpUtility.HtmlEncode(oObject.Caption), oObject.Compulsory ? " *" : "");
					oObject.RenderInput(w, Editable(oObject));
					w.Write("</td></tr>\n");
				}
				foreach (AComponent oObject in oForm.Auths)
				{
					w.Write("<tr><th>{0}</th><td>", HttpUtility.HtmlEncode(oObject.Caption));
					oObject.RenderInput(w, false);
					w.Write("</td></tr>\n");
				}
			}
			w.Write("</table>\n");
			foreach (WebCellsPanel oPanel in _WxfPanels)
			{
				oPanel.Render(w, oCaptions);
			}
			w.Write("</form>\n</body></html>\n");
			w.Flush();
		}
	}
}
