/*
 * Base class for the page and logic tests, which creates a fresh SQLite database per test
 * instance. The database sits in a temporary folder set as the AppDomain's DataDirectory, the
 * value that |DataDirectory| in a connection string expands to. The schema is built from
 * UID02212D.sql beside the test binaries, then the codes are seeded. Sql and Scalar open a new
 * connection to ixlelin.db for each call, while Logic keeps one StreamContext at a time, closed by
 * the next Logic or by Dispose. Page sets the process-wide HttpContext.Current and configuration
 * system, so test parallelization is turned off for the assembly.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Web;
using Mono.Data.Sqlite;
using Xunit;

using Dot.StreamObject;
using Ixlelin.UserPanel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixlelin.Tests
{
	// a fresh database made from the schema file, with network N1 (point P1, type T1) and the signed-in user ADMIN
	public class Screen : IDisposable
	{
		// Mono's System.Web swaps in its web configuration, which needs a hosted application: the tests keep App.config
		private static FieldInfo _ConfigSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
		/// <summary>
		/// Captured when the type is initialized, so Page can put it back before every request.
		/// </summary>
		private static object _Config = _ConfigSystem.GetValue(null);
		private string _Folder;
		private StreamContext _Trans;
		/// <summary>
		/// Sent as ZZLiveBlock with every Page request; a test sets another value to check the
		/// refusal.
		/// </summary>
		public string LiveBlock = "LB-7Q2M9X4K";

		public Screen()
		{
			// A new GUID per instance gives each test its own folder and database file.
			_Folder = Path.Combine(Path.GetTempPath(), "uid02212d-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(_Folder);
			AppDomain.CurrentDomain.SetData("DataDirectory", _Folder);
			Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UID02212D.sql")));
			Sql("INSERT INTO PNNCDTM (PN_NET_CODE, PN_NET_NAME01) VALUES ('N1', 'Seoul'), ('N2', 'Busan');"
				+ "INSERT INTO PNPCDTM (PN_NET_CODE, PN_P_CODE, PN_P_NAME01) VALUES ('N1', 'P1', 'Gate');"
				+ "INSERT INTO PNTCDTM (PN_NET_CODE, PN_T_CODE, PN_T_NAME01) VALUES ('N1', 'T1', 'Avenue');");
		}

		public void Road(string cCode, string cName)
		{
			Sql("INSERT INTO PNACDTM (PN_NET_CODE, PN_A_CODE, PN_A_NAME01, PN_P_CODE, PN_T_CODE, PN_A_CLASS, PN_A_DIR) VALUES ('N1', '" + cCode + "', '" + cName + "', 'P1', 'T1', 'C1', 'EAST')");
		}

		public void Sql(string cSql)
		{
			// A new connection per call, closed by using, so nothing stays open between calls.
			using (SqliteConnection oConnection = new SqliteConnection("Data Source=" + Path.Combine(_Folder, "ixlelin.db")))
			{
				oConnection.Open();
				SqliteCommand oCommand = oConnection.CreateCommand();
				oCommand.CommandText = cSql;
				oCommand.ExecuteNonQuery();
			}
		}

		public string Scalar(string cSql)
		{
			using (SqliteConnection oConnection = new SqliteConnection("Data Source=" + Path.Combine(_Folder, "ixlelin.db")))
			{
				oConnection.Open();
				SqliteCommand oCommand = oConnection.CreateCommand();
				oCommand.CommandText = cSql;
				// Convert.ToString turns a null or DBNull result into "" and a count such as 1
				// into "1".
				return Convert.ToString(oCommand.ExecuteScalar());
			}
		}

		// the business logic as UID02212DUI.Process joins it; the one made before is closed
		public UID02212DM Logic(string cLOGON_ID)
		{
			// Only one transaction stays open, so the previous one is closed first.
			Close();
			_Trans = new StreamContext("ixlelin");
			UID02212DM oLogic = new UID02212DM();
			oLogic.Trans = _Trans;
			// Writeable is set on the transaction before Initialize runs.
			oLogic.Trans.Writeable = true;
			oLogic.ZZLOGON_ID = cLOGON_ID;
			oLogic.Initialize();
			return oLogic;
		}

		// the page the host serves for these request fields (with LiveBlock and network N1)
		public string Page(string cFields)
		{
			// Every request carries the live block and network N1 under UID02212A.XPN_NET_CODE,
			// ahead of the test's own fields.
			string cQuery = "ZZLiveBlock=" + LiveBlock + "&UID02212A.XPN_NET_CODE=N1&" + cFields;
			StringWriter oWriter = new StringWriter();
			HttpContext oContext = new HttpContext(new HttpRequest("UID02212D.aspx", "http://127.0.0.1/UID02212D.aspx", cQuery), new HttpResponse(oWriter));
			HttpContext.Current = oContext;
			// Restored right before the handler runs, since it is replaced as described above.
			_ConfigSystem.SetValue(null, _Config);
			new UID02212DUI().ProcessRequest(oContext);
			HttpContext.Current = null;
			return oWriter.ToString();
		}

		private void Close()
		{
			if (_Trans != null)
			{
				_Trans.Close();
			}
		}

		public void Dispose()
		{
			Close();
			// The transaction is closed before the folder and its database file are deleted.
			Directory.Delete(_Folder, true);
		}
	}
}
