// Stand-in for the Ixlelin platform (Ixlelin.Framework.Business), written for this project from its callers.
using System;
using System.Collections.Generic;

using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
	public class BLogic
	{
		public StreamContext Trans;
		public string ZZLiveBlock = "";
		public string ZZLOGON_ID = "";
	}

	public class Util
	{
		public static bool IsNullOrEmpty(string cValue)
		{
			return String.IsNullOrEmpty(cValue);
		}
	}

	// the document rights: rows of ZZDOCSRIGHT
	public class ZZDocsPermission
	{
		public string ZZLiveBlock = "";
		public StreamContext Trans;

		public bool AccessRight(string cUID_CODE, string cLOGON_ID, string cRIGHT_CODE)
		{
			return Trans.Rows("SELECT 1 FROM ZZDOCSRIGHT WHERE UID_CODE = @p0 AND LOGON_ID = @p1 AND RIGHT_CODE = @p2", cUID_CODE, cLOGON_ID, cRIGHT_CODE).Count > 0;
		}
	}

	// the data rights: the user's row of ZZDATARIGHT for a table
	public class ZZDataPermission
	{
		public string ZZLiveBlock = "";
		public StreamContext Trans;
		public string TABLE_NAME = "";
		public string ZZLOGON_ID = "";
		public VContexts ACCESS_AUTH = new VContexts();
		private bool _Found = false;

		public void DataAccessRight()
		{
			List<VContexts> aRows = Trans.Rows("SELECT * FROM ZZDATARIGHT WHERE TABLE_NAME = @p0 AND LOGON_ID = @p1", TABLE_NAME, ZZLOGON_ID);
			_Found = aRows.Count > 0;
			ACCESS_AUTH = _Found ? aRows[0] : new VContexts();
		}

		public void AccessCondition(Condition oCondition)
		{
			if (_Found)
			{
				oCondition.Add("ZSECURITY_RIGHT", "<=", ACCESS_AUTH.getInteger("SECURITY_RIGHT"));
			}
		}

		public void UpdateCondition(Condition oCondition)
		{
			AccessCondition(oCondition);
		}

		public void DeleteCondition(Condition oCondition)
		{
			AccessCondition(oCondition);
		}
	}

	// the user's settings: rows of ZZSETTING, the user's before everyone's (LOGON_ID '')
	public class ZZSetting
	{
		public string ZZLOGON_ID = "";
		public StreamContext Trans;

		public bool getBoolean(string cSETTING_CODE, string cDefault)
		{
			string cValue = cDefault;
			List<VContexts> aRows = Trans.Rows("SELECT SETTING_VALUE FROM ZZSETTING WHERE SETTING_CODE = @p0 AND LOGON_ID IN (@p1, '') ORDER BY LOGON_ID DESC", cSETTING_CODE, ZZLOGON_ID);
			if (aRows.Count > 0)
			{
				cValue = aRows[0].getValue("SETTING_VALUE");
			}
			return cValue.ToUpper() == "YES";
		}
	}

	// the screen's default values: rows of ZZDEFAULT
	public class ZZDefault
	{
		public string UID_CODE = "";
		public string ZZLiveBlock = "";
		public string ZZLOGON_ID = "";
		public StreamContext Trans;

		public string getDefault(string cCOLUMN_NAME, string cValue)
		{
			List<VContexts> aRows = Trans.Rows("SELECT DEFAULT_VALUE FROM ZZDEFAULT WHERE UID_CODE = @p0 AND COLUMN_NAME = @p1", UID_CODE, cCOLUMN_NAME);
			return aRows.Count > 0 ? aRows[0].getValue("DEFAULT_VALUE") : cValue;
		}
	}

	public class ZZCOLUMN
	{
		public StreamContext Trans;
		public bool PK_COLUMN_BIT = false;

		public void getDefault(string cTable, string cColumn)
		{
			PK_COLUMN_BIT = Trans.PrimaryKeys(cTable).Contains(cColumn);
		}
	}

	// a query of ZZUSQL: SQL_FROM and its columns (TABLE.COLUMN;...), with where clauses added to it
	public class ZZQLite
	{
		private Condition _Condition = new Condition();
		public StreamContext Trans;
		public string SQL_FROM = "";
		public int Restrict = 0;
		public string SQLStatement = "";
		public List<AttributeMapping> AttributeMappings = new List<AttributeMapping>();

		public void AddXWhereClause(string cKind, string cColumns, string cValue)
		{
			if (cColumns == "" || cValue == "")
			{
				return;
			}
			if (cKind == "ZZLOOKUP_ANY_COLUMN")
			{
				Condition oAny = _Condition.NewCondition();
				foreach (string cColumn in cColumns.Split(';'))
				{
					oAny.NewCondition().Expression(cColumn, cValue);
				}
			}
			else
			{
				_Condition.Expression(cColumns, cValue);
			}
		}

		public void AddSimpleWhereClause(string cTable, string cColumn, string cValue)
		{
			if (cValue != "")
			{
				_Condition.Equals(cTable + "." + cColumn, cValue);
			}
		}

		public void Make()
		{
			List<string> aColumns = new List<string>();
			foreach (AttributeMapping oColumn in AttributeMappings)
			{
				aColumns.Add(StreamContext.Quote(oColumn.TableName + "." + oColumn.ColumnName));
			}
			List<object> aValues = new List<object>();
			string cWhere = _Condition.Sql(aValues);
			SQLStatement = "SELECT " + String.Join(", ", aColumns.ToArray()) + " FROM " + SQL_FROM + (cWhere == "" ? "" : " WHERE " + cWhere) + " ORDER BY 1, 2" + (Restrict > 0 ? " LIMIT " + Restrict : "");
			Trans.Binds[SQLStatement] = aValues;
		}
	}

	public class ZZSQLStatement
	{
		public StreamContext Trans;
		public string UID_CODE = "";
		public string ZZLiveBlock = "";
		public int Restrict = 0;
		public ZZQLite oZZQLite;

		public void Process(string cUSQL_CODE)
		{
			VContexts oRow = Trans.Rows("SELECT SQL_FROM, SQL_COLUMNS FROM ZZUSQL WHERE USQL_CODE = @p0", cUSQL_CODE)[0];
			oZZQLite = new ZZQLite();
			oZZQLite.Trans = Trans;
			oZZQLite.Restrict = Restrict;
			oZZQLite.SQL_FROM = oRow.getValue("SQL_FROM");
			foreach (string cColumn in oRow.getValue("SQL_COLUMNS").Split(';'))
			{
				if (cColumn.Trim() != "")
				{
					AttributeMapping oColumn = new AttributeMapping();
					oColumn.TableName = cColumn.Split('.')[0].Trim();
					oColumn.ColumnName = cColumn.Split('.')[1].Trim();
					oColumn.Name = oColumn.ColumnName;
					oZZQLite.AttributeMappings.Add(oColumn);
				}
			}
		}
	}

	// the screen's extra fields: rows of ZZCDF, by ORDINAL
	public class ZZCDF
	{
		public string UID_CODE = "";
		public StreamContext Trans;
		public List<VContexts> ZZCDFS = new List<VContexts>();

		public void Process()
		{
			ZZCDFS = Trans.Rows("SELECT CDF_CODE, CDF_TP_CODE, CDF_NAME01, LABEL_ID, CDF_LENGTH, DECIMAL_POINT, STATUS_CODE, COLUMN_NULLABLE, ORDINAL FROM ZZCDF WHERE UID_CODE = @p0 ORDER BY ORDINAL", UID_CODE);
		}
	}

	// the platform's field dependencies: none in this stand-in
	public class XDepend
	{
		public string UID_CODE = "";
		public StreamContext Trans;
		public List<VContexts> Depends = new List<VContexts>();

		public void Process()
		{
		}
	}

	public class XOption
	{
		public string UID_CODE = "";
		public StreamContext Trans;
	}

	public class ZZHDKeyLib
	{
		public StreamContext Trans;
	}
}
