// Stand-in for the Ixlelin platform (Dot.StreamObject), written for this project from its callers.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Reflection;
using Mono.Data.Sqlite;

using Ixlelin.Framework;

namespace Dot.StreamObject
{
	public class EntityObject
	{
		public bool Verified = false;
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class AttributeMapping : Attribute
	{
		public string TableName = "";
		public string ColumnName = "";
		public string Name = "";
	}

	public class ZZTrace
	{
		public static bool IXLELIN_DEBUG_LOG = false;

		public static void Debug(string cFile, string cMessage)
		{
			if (IXLELIN_DEBUG_LOG)
			{
				Console.Error.WriteLine("DEBUG " + cFile + ": " + cMessage);
			}
		}

		public static void Error(string cFile, object oMessage)
		{
			Console.Error.WriteLine("ERROR " + cFile + ": " + oMessage);
		}
	}

	public class Condition
	{
		private List<string> _Columns = new List<string>();
		private List<string> _Operators = new List<string>();
		private List<object> _Values = new List<object>();
		private List<Condition> _Conditions = new List<Condition>();

		public void Add(string cColumn, string cOperator, object oValue)
		{
			_Columns.Add(cColumn);
			_Operators.Add(cOperator);
			_Values.Add(oValue);
		}

		public void Equals(string cColumn, string cValue)
		{
			Add(cColumn, "=", cValue);
		}

		public void GreaterThan(string cColumn, string cValue)
		{
			Add(cColumn, ">", cValue);
		}

		public void LessThan(string cColumn, string cValue)
		{
			Add(cColumn, "<", cValue);
		}

		public void Expression(string cColumn, string cText)
		{
			if (cColumn != "")
			{
				Add(cColumn, "LIKE", "%" + cText + "%");
			}
		}

		public Condition NewCondition()
		{
			Condition oCondition = new Condition();
			_Conditions.Add(oCondition);
			return oCondition;
		}

		// the terms joined by AND, with the sub-conditions joined by OR as one more term; "" when empty
		public string Sql(List<object> aValues)
		{
			List<string> aTerms = new List<string>();
			for (int i = 0; i < _Columns.Count; i++)
			{
				aTerms.Add(StreamContext.Quote(_Columns[i]) + " " + _Operators[i] + " @p" + aValues.Count);
				aValues.Add(_Values[i]);
			}
			List<string> aOr = new List<string>();
			foreach (Condition oCondition in _Conditions)
			{
				string cSql = oCondition.Sql(aValues);
				if (cSql != "")
				{
					aOr.Add(cSql);
				}
			}
			if (aOr.Count > 0)
			{
				aTerms.Add("(" + String.Join(" OR ", aOr.ToArray()) + ")");
			}
			return aTerms.Count == 0 ? "" : "(" + String.Join(" AND ", aTerms.ToArray()) + ")";
		}
	}

	public class CriteriaRetrieve
	{
		public int Top = 0;
		public Type EntityType;
		public Condition Condition = new Condition();
		public List<string> Orders = new List<string>();

		public CriteriaRetrieve(Type oEntityType)
		{
			EntityType = oEntityType;
		}

		public Condition NewCondition()
		{
			return Condition;
		}

		public void OrderBy(string cColumn, bool bAscending)
		{
			Orders.Add(StreamContext.Quote(cColumn) + (bAscending ? " ASC" : " DESC"));
		}
	}

	public class QueryRows
	{
		private StreamContext _Trans;
		private SqliteDataReader _Reader;
		private int _Read = 0;
		public string CommandText = "";
		public int Top = 0;
		public bool EOF = true;

		public QueryRows(StreamContext oTrans)
		{
			_Trans = oTrans;
		}

		public void Open()
		{
			List<object> aValues;
			if (!_Trans.Binds.TryGetValue(CommandText, out aValues))
			{
				aValues = new List<object>();
			}
			_Reader = _Trans.Reader(CommandText, aValues);
			_Read = 0;
			MoveNext();
		}

		public object this[int i]
		{
			get
			{
				return _Reader.IsDBNull(i) ? "" : _Reader.GetValue(i);
			}
		}

		public void MoveNext()
		{
			EOF = (Top > 0 && _Read >= Top) || !_Reader.Read();
			_Read++;
		}

		public void Close()
		{
			_Reader.Close();
		}
	}

	public class StreamContext
	{
		private static Dictionary<string, List<string>> _Keys = new Dictionary<string, List<string>>();
		private string _ConnectionString;
		private SqliteConnection _Connection;
		private SqliteTransaction _Transaction;
		public bool Writeable = false;
		// the values of a statement built elsewhere (ZZQLite), by its text
		public Dictionary<string, List<object>> Binds = new Dictionary<string, List<object>>();

		public StreamContext(string cDbName)
		{
			_ConnectionString = ConfigurationManager.ConnectionStrings[cDbName].ConnectionString;
		}

		public static string Quote(string cName)
		{
			return "\"" + cName.Trim().Replace("\"", "\"\"").Replace(".", "\".\"") + "\"";
		}

		public SqliteCommand Command(string cSql, List<object> aValues)
		{
			if (_Connection == null)
			{
				_Connection = new SqliteConnection(_ConnectionString);
				_Connection.Open();
			}
			if (Writeable && _Transaction == null)
			{
				_Transaction = _Connection.BeginTransaction();
			}
			SqliteCommand oCommand = _Connection.CreateCommand();
			oCommand.CommandText = cSql;
			oCommand.Transaction = _Transaction;
			for (int i = 0; i < aValues.Count; i++)
			{
				object oValue = aValues[i];
				if (oValue is DateTime)
				{
					DateTime dValue = (DateTime)oValue;
					oValue = dValue == DateTime.MinValue ? null : dValue.ToString("yyyy-MM-dd HH:mm:ss");
				}
				oCommand.Parameters.AddWithValue("@p" + i, oValue == null ? DBNull.Value : oValue);
			}
			return oCommand;
		}

		// a reader of the statement; one that is not Writeable has a connection of its own, closed with the reader
		public SqliteDataReader Reader(string cSql, List<object> aValues)
		{
			SqliteCommand oCommand = Command(cSql, aValues);
			if (!Writeable)
			{
				_Connection = null;
			}
			return oCommand.ExecuteReader(Writeable ? CommandBehavior.Default : CommandBehavior.CloseConnection);
		}

		public List<VContexts> Rows(string cSql, params object[] aValues)
		{
			List<VContexts> aRows = new List<VContexts>();
			SqliteDataReader oReader = Reader(cSql, new List<object>(aValues));
			while (oReader.Read())
			{
				VContexts oRow = new VContexts();
				for (int i = 0; i < oReader.FieldCount; i++)
				{
					oRow[oReader.GetName(i)] = oReader.IsDBNull(i) ? "" : Convert.ToString(oReader.GetValue(i), CultureInfo.InvariantCulture);
				}
				aRows.Add(oRow);
			}
			oReader.Close();
			return aRows;
		}

		public List<string> PrimaryKeys(string cTable)
		{
			lock (_Keys)
			{
				if (!_Keys.ContainsKey(cTable))
				{
					List<string> aKeys = new List<string>();
					foreach (VContexts oRow in Rows("PRAGMA table_info(" + Quote(cTable) + ")"))
					{
						if (oRow.getInteger("pk") > 0)
						{
							aKeys.Add(oRow.getValue("name"));
						}
					}
					_Keys[cTable] = aKeys;
				}
				return _Keys[cTable];
			}
		}

		private static List<PropertyInfo> Mapped(Type oType, out string cTable)
		{
			List<PropertyInfo> aProperties = new List<PropertyInfo>();
			cTable = "";
			foreach (PropertyInfo oProperty in oType.GetProperties())
			{
				AttributeMapping oMapping = (AttributeMapping)Attribute.GetCustomAttribute(oProperty, typeof(AttributeMapping));
				if (oMapping != null)
				{
					cTable = oMapping.TableName;
					aProperties.Add(oProperty);
				}
			}
			return aProperties;
		}

		private static string Column(PropertyInfo oProperty)
		{
			return ((AttributeMapping)Attribute.GetCustomAttribute(oProperty, typeof(AttributeMapping))).ColumnName;
		}

		private static void Fill(EntityObject oEntity, List<PropertyInfo> aProperties, SqliteDataReader oReader)
		{
			for (int i = 0; i < aProperties.Count; i++)
			{
				object oValue = oReader.IsDBNull(i) ? null : oReader.GetValue(i);
				Type oType = aProperties[i].PropertyType;
				if (oType == typeof(DateTime))
				{
					oValue = oValue == null ? DateTime.MinValue : DateTime.Parse(Convert.ToString(oValue), CultureInfo.InvariantCulture);
				}
				else if (oType == typeof(int))
				{
					oValue = oValue == null ? 0 : Convert.ToInt32(oValue);
				}
				else
				{
					oValue = oValue == null ? "" : Convert.ToString(oValue, CultureInfo.InvariantCulture);
				}
				aProperties[i].SetValue(oEntity, oValue, null);
			}
			oEntity.Verified = true;
		}

		private static string Columns(List<PropertyInfo> aProperties)
		{
			List<string> aColumns = new List<string>();
			foreach (PropertyInfo oProperty in aProperties)
			{
				aColumns.Add(Quote(Column(oProperty)));
			}
			return String.Join(", ", aColumns.ToArray());
		}

		// the primary key of the entity's table as "A = @pN AND B = @pM", its values added to aValues
		private string KeyWhere(EntityObject oEntity, List<PropertyInfo> aProperties, string cTable, List<object> aValues)
		{
			List<string> aTerms = new List<string>();
			foreach (PropertyInfo oProperty in aProperties)
			{
				if (PrimaryKeys(cTable).Contains(Column(oProperty)))
				{
					aTerms.Add(Quote(Column(oProperty)) + " = @p" + aValues.Count);
					aValues.Add(oProperty.GetValue(oEntity, null));
				}
			}
			return String.Join(" AND ", aTerms.ToArray());
		}

		public List<EntityObject> RetrieveEntitys(CriteriaRetrieve oCriteria)
		{
			string cTable;
			List<PropertyInfo> aProperties = Mapped(oCriteria.EntityType, out cTable);
			List<object> aValues = new List<object>();
			string cWhere = oCriteria.Condition.Sql(aValues);
			string cSql = "SELECT " + Columns(aProperties) + " FROM " + Quote(cTable);
			if (cWhere != "")
			{
				cSql += " WHERE " + cWhere;
			}
			if (oCriteria.Orders.Count > 0)
			{
				cSql += " ORDER BY " + String.Join(", ", oCriteria.Orders.ToArray());
			}
			if (oCriteria.Top > 0)
			{
				cSql += " LIMIT " + oCriteria.Top;
			}
			List<EntityObject> aEntities = new List<EntityObject>();
			SqliteDataReader oReader = Reader(cSql, aValues);
			while (oReader.Read())
			{
				EntityObject oEntity = (EntityObject)Activator.CreateInstance(oCriteria.EntityType);
				Fill(oEntity, aProperties, oReader);
				aEntities.Add(oEntity);
			}
			oReader.Close();
			return aEntities;
		}

		public List<T> RetrieveEntitys<T>(CriteriaRetrieve oCriteria) where T : EntityObject
		{
			List<T> aEntities = new List<T>();
			foreach (EntityObject oEntity in RetrieveEntitys(oCriteria))
			{
				aEntities.Add((T)oEntity);
			}
			return aEntities;
		}

		public EntityObject RetrieveEntity(CriteriaRetrieve oCriteria)
		{
			List<EntityObject> aEntities = RetrieveEntitys(oCriteria);
			return aEntities.Count == 0 ? null : aEntities[0];
		}

		public void RetrieveEntity(EntityObject oEntity)
		{
			string cTable;
			List<PropertyInfo> aProperties = Mapped(oEntity.GetType(), out cTable);
			List<object> aValues = new List<object>();
			string cWhere = KeyWhere(oEntity, aProperties, cTable, aValues);
			SqliteDataReader oReader = Reader("SELECT " + Columns(aProperties) + " FROM " + Quote(cTable) + " WHERE " + cWhere, aValues);
			oEntity.Verified = false;
			if (oReader.Read())
			{
				Fill(oEntity, aProperties, oReader);
			}
			oReader.Close();
		}

		public void SaveChanges(EntityObject oEntity)
		{
			string cTable;
			List<PropertyInfo> aProperties = Mapped(oEntity.GetType(), out cTable);
			List<object> aValues = new List<object>();
			List<string> aTerms = new List<string>();
			string cSql;
			if (oEntity.Verified)
			{
				foreach (PropertyInfo oProperty in aProperties)
				{
					aTerms.Add(Quote(Column(oProperty)) + " = @p" + aValues.Count);
					aValues.Add(oProperty.GetValue(oEntity, null));
				}
				cSql = "UPDATE " + Quote(cTable) + " SET " + String.Join(", ", aTerms.ToArray()) + " WHERE " + KeyWhere(oEntity, aProperties, cTable, aValues);
			}
			else
			{
				foreach (PropertyInfo oProperty in aProperties)
				{
					aTerms.Add("@p" + aValues.Count);
					aValues.Add(oProperty.GetValue(oEntity, null));
				}
				cSql = "INSERT INTO " + Quote(cTable) + " (" + Columns(aProperties) + ") VALUES (" + String.Join(", ", aTerms.ToArray()) + ")";
			}
			Command(cSql, aValues).ExecuteNonQuery();
			oEntity.Verified = true;
		}

		public void DeleteEntity(EntityObject oEntity)
		{
			string cTable;
			List<PropertyInfo> aProperties = Mapped(oEntity.GetType(), out cTable);
			List<object> aValues = new List<object>();
			Command("DELETE FROM " + Quote(cTable) + " WHERE " + KeyWhere(oEntity, aProperties, cTable, aValues), aValues).ExecuteNonQuery();
		}

		public void Commit()
		{
			if (_Transaction != null)
			{
				_Transaction.Commit();
				_Transaction = null;
			}
		}

		public void RollBack()
		{
			if (_Transaction != null)
			{
				_Transaction.Rollback();
				_Transaction = null;
			}
		}

		public void Close()
		{
			RollBack();
			if (_Connection != null)
			{
				_Connection.Close();
				_Connection = null;
			}
		}
	}
}
