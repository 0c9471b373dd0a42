// Stand-in for the Ixlelin platform (Ixlelin.Framework, Ixlelin.Framework.Util), written for this project from its callers.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Web;

using Dot.StreamObject;

namespace Ixlelin.Framework
{
	public class LogisticException : Exception
	{
		public string Name;
		public string Logistic;
		public string Refx;

		public LogisticException(string cName, string cLogistic, string cRefx) : base(cName + " " + cLogistic + " " + cRefx)
		{
			Name = cName;
			Logistic = cLogistic;
			Refx = cRefx;
		}
	}

	// string keys and values; a missing key reads as ""
	public class XData
	{
		private Dictionary<string, string> _Values = new Dictionary<string, string>();

		public string this[string cKey]
		{
			get
			{
				string cValue;
				return _Values.TryGetValue(cKey, out cValue) ? cValue : "";
			}
			set
			{
				_Values[cKey] = value;
			}
		}

		public int Count
		{
			get
			{
				return _Values.Count;
			}
		}
	}

	public class XEventArgs
	{
		public string UDEF_CODE = "";
		public string Events = "";
		public string STATUS_CODE = "";
		public string Sender = "";
		public int Top = 0;
		public XData Data = new XData();
	}

	// a row of values by name
	public class VContexts
	{
		private XData _Values = new XData();

		public string this[string cName]
		{
			get
			{
				return _Values[cName];
			}
			set
			{
				_Values[cName] = value;
			}
		}

		public string getValue(string cName)
		{
			return _Values[cName];
		}

		public int getInteger(string cName)
		{
			int iValue;
			return Int32.TryParse(_Values[cName], out iValue) ? iValue : 0;
		}

		public bool getBoolean(string cName)
		{
			string cValue = _Values[cName].ToUpper();
			return cValue == "1" || cValue == "Y" || cValue == "YES" || cValue == "TRUE";
		}
	}

	// the rows of a query on a context of its own
	public class XRows
	{
		public static List<VContexts> Read(string cDbName, string cSql, params object[] aValues)
		{
			StreamContext oTrans = new StreamContext(cDbName);
			try
			{
				return oTrans.Rows(cSql, aValues);
			}
			finally
			{
				oTrans.Close();
			}
		}
	}

	// stands in for the platform's sign-in: the live blocks are the rows of ZZLIVEBLOCK
	public class XLiveManagement
	{
		private static XLiveManagement _Instance = new XLiveManagement();
		public string DbName = "";

		public static XLiveManagement getInstance()
		{
			return _Instance;
		}

		public VContexts this[string cLiveBlock]
		{
			get
			{
				List<VContexts> aRows = XRows.Read(DbName, "SELECT LOGON_ID, LOGON_LANG FROM ZZLIVEBLOCK WHERE LIVE_BLOCK = @p0", cLiveBlock);
				return aRows.Count > 0 ? aRows[0] : new VContexts();
			}
		}
	}

	public class ZZCaptions
	{
		private Dictionary<string, string> _Captions = new Dictionary<string, string>();
		public string DbName = "";

		public void LoadCaption()
		{
			foreach (VContexts oRow in XRows.Read(DbName, "SELECT UID_CODE, LABEL_ID, CAPTION FROM ZZCAPTION"))
			{
				_Captions[oRow["UID_CODE"] + "." + oRow["LABEL_ID"]] = oRow["CAPTION"];
			}
		}

		public string Caption(string cUID_CODE, string cLABEL_ID)
		{
			string cCaption;
			return _Captions.TryGetValue(cUID_CODE + "." + cLABEL_ID, out cCaption) ? cCaption : cLABEL_ID;
		}
	}
}

namespace Ixlelin.Framework.Util
{
	public class XConvert
	{
		public string ZZLiveBlock = "";
		public StreamContext Trans;

		public string ToString(object oValue)
		{
			return oValue == null ? "" : oValue.ToString();
		}

		public string ToDateTimeString(DateTime dValue)
		{
			return dValue == DateTime.MinValue ? "" : dValue.ToString("yyyy-MM-dd HH:mm:ss");
		}
	}

	public class ZZGeneral
	{
		public static string Base64Encoder(string cText)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(cText));
		}

		// the current request's value (its form before its query string), or ""
		public static string XRequest(string cName)
		{
			HttpRequest oRequest = HttpContext.Current.Request;
			return oRequest.Form[cName] ?? oRequest.QueryString[cName] ?? "";
		}

		public static string DbName()
		{
			return ConfigurationManager.AppSettings["DbName"];
		}
	}

	// splits "a|b|c" on Separator, then each part at its first Separatorb into key and value
	public class Spliter
	{
		private string _Text;
		private XData _Values = new XData();
		public char Separator = '|';
		public char Separatorb = '=';
		public bool DecodeBase64 = false;

		public Spliter(string cText)
		{
			_Text = cText;
		}

		public void Split()
		{
			foreach (string cPart in _Text.Split(Separator))
			{
				string cItem = DecodeBase64 ? Encoding.UTF8.GetString(Convert.FromBase64String(cPart)) : cPart;
				int i = cItem.IndexOf(Separatorb);
				if (i >= 0)
				{
					_Values[cItem.Substring(0, i)] = cItem.Substring(i + 1);
				}
			}
		}

		public string this[string cKey]
		{
			get
			{
				return _Values[cKey];
			}
		}
	}

	// a table of rows: each row's cells by name, and its PK_DATA under "PK_DATA"
	public class Wxf
	{
		private Dictionary<string, object> _Row;
		public List<AttributeMapping> Columns = new List<AttributeMapping>();
		public List<Dictionary<string, object>> Rows = new List<Dictionary<string, object>>();
		public string PK_DATA = "";

		public void XDeclareStart()
		{
			Columns = new List<AttributeMapping>();
			Rows = new List<Dictionary<string, object>>();
		}

		public void XDeclare(AttributeMapping oColumn)
		{
			Columns.Add(oColumn);
		}

		public void XDeclareFinal()
		{
		}

		public void AddNew()
		{
			_Row = new Dictionary<string, object>();
			PK_DATA = "";
		}

		public object this[string cName]
		{
			get
			{
				return _Row[cName];
			}
			set
			{
				_Row[cName] = value;
			}
		}

		public void Update()
		{
			_Row["PK_DATA"] = PK_DATA;
			Rows.Add(_Row);
		}
	}
}
