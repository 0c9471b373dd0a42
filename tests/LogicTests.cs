/*
 * Tests that drive UID02212DM directly, the same way UID02212DUI.Process joins it. Each test seeds
 * roads through the Screen base class and gets a logic object from Logic with a logon id. It then
 * calls Retrieves, Default, AddNew, Update, Delete or Search and checks either the returned entity
 * or the rows read back with Scalar. Failures are read from the entity's Exceptions, which
 * Messages flattens into one string, so a whole outcome is compared at once. Writes are committed
 * through the logic's Trans before Scalar reads them on its own connection.
 */
using System;
using System.Collections.Generic;
using Xunit;

using Ixlelin.Framework;
using Ixlelin.UserPanel;

namespace Ixlelin.Tests
{
	// UID02212DM on a real database, as UID02212DUI.Process joins it
	public class LogicTests : Screen
	{
		/// <summary>
		/// Builds a navigation request: UDEF_CODE picks the move, and the entity carries the
		/// network plus the road code the move starts from. The tests pass an empty road code for
		/// FIRST and LAST, where there is no starting road.
		/// </summary>
		private UID02212DE Retrieve(string cCode, string cPN_NET_CODE, string cPN_A_CODE)
		{
			XEventArgs oArgs = new XEventArgs();
			oArgs.UDEF_CODE = cCode;
			UID02212DE oEntity = new UID02212DE();
			oEntity.PN_NET_CODE = cPN_NET_CODE;
			oEntity.PN_A_CODE = cPN_A_CODE;
			return Logic("ADMIN").Retrieves(oArgs, oEntity);
		}

		/// <summary>
		/// Gives a road on network N1 with every field that AddNew checks. The point and type must
		/// exist in the seeded code tables, so P1 and T1 pass, while a point such as P9 is reported
		/// as DataNotFd.
		/// </summary>
		private UID02212DE Entity(string cPN_A_CODE, string cPN_P_CODE)
		{
			UID02212DE oEntity = new UID02212DE();
			oEntity.PN_NET_CODE = "N1";
			oEntity.PN_A_CODE = cPN_A_CODE;
			oEntity.PN_A_NAME01 = "Ring";
			oEntity.PN_P_CODE = cPN_P_CODE;
			oEntity.PN_T_CODE = "T1";
			oEntity.PN_A_CLASS = "C1";
			oEntity.PN_A_DIR = "EAST";
			return oEntity;
		}

		/// <summary>
		/// Joins each exception as "Name Logistic;", so no exceptions give "" and a move past the
		/// last road gives "PN_A_CODE DataEOF;".
		/// </summary>
		private static string Messages(UID02212DE oEntity)
		{
			string cMessages = "";
			foreach (LogisticException oException in oEntity.Exceptions)
			{
				cMessages += oException.Name + " " + oException.Logistic + ";";
			}
			return cMessages;
		}

		[Fact]
		public void Navigation_moves_over_the_network_roads_and_says_where_it_ends()
		{
			Road("A1", "First road");
			Road("A2", "Second road");
			Road("A3", "Third road");

			// Besides the road itself, the names of its network, point and type are joined from
			// their code tables: Seoul, Gate and Avenue.
			UID02212DE oFirst = Retrieve("FIRST", "N1", "");
			Assert.Equal("A1", oFirst.PN_A_CODE);
			Assert.Equal("Verified", oFirst.DATA_STATUS_CODE);
			Assert.Equal("Seoul", oFirst.PN_NET_NAME01);
			Assert.Equal("Gate", oFirst.PN_P_NAME01);
			Assert.Equal("Avenue", oFirst.PN_T_NAME01);
			Assert.Equal("A2", Retrieve("NEXT", "N1", "A1").PN_A_CODE);
			Assert.Equal("A1", Retrieve("PREV", "N1", "A2").PN_A_CODE);
			Assert.Equal("A3", Retrieve("LAST", "N1", "").PN_A_CODE);
			// Moving past either end does not wrap around; the entity carries DataEOF or DataBOF
			// instead, and a network with no roads (N2) gives DataBlank.
			Assert.Equal("PN_A_CODE DataEOF;", Messages(Retrieve("NEXT", "N1", "A3")));
			Assert.Equal("PN_A_CODE DataBOF;", Messages(Retrieve("PREV", "N1", "A1")));
			Assert.Equal("PN_A_CODE DataBlank;", Messages(Retrieve("FIRST", "N2", "")));
		}

		[Fact]
		public void Lookup_finds_the_text_in_one_column_or_in_any_listed_column()
		{
			Road("A1", "Harbor road");
			Road("A2", "Hill road");
			XEventArgs oArgs = new XEventArgs();
			oArgs.UDEF_CODE = "LOOKUP";
			oArgs.Data["LOOKUP_DATA"] = "Hill";
			// The lookup column is named with its table; of the two roads only "Hill road" holds
			// "Hill", so A2 is found.
			oArgs.Data["LOOKUP_COLUMN_NAME"] = "PNACDTM.PN_A_NAME01";
			UID02212DE oEntity = new UID02212DE();
			oEntity.PN_NET_CODE = "N1";
			Assert.Equal("A2", Logic("ADMIN").Retrieves(oArgs, oEntity).PN_A_CODE);

			oArgs.Data["LOOKUP_DATA"] = "A2";
			// A list that starts with ';' names several columns, and a match in any one of them is
			// enough; here "A2" matches the code column.
			oArgs.Data["LOOKUP_COLUMN_NAME"] = ";PNACDTM.PN_A_CODE;PNACDTM.PN_A_NAME01";
			oEntity = new UID02212DE();
			oEntity.PN_NET_CODE = "N1";
			Assert.Equal("A2", Logic("ADMIN").Retrieves(oArgs, oEntity).PN_A_CODE);

			oArgs.Data["LOOKUP_DATA"] = "Valley";
			oEntity = new UID02212DE();
			oEntity.PN_NET_CODE = "N1";
			// No road holds "Valley", so the entity comes back without the Verified status.
			Assert.NotEqual("Verified", Logic("ADMIN").Retrieves(oArgs, oEntity).DATA_STATUS_CODE);
		}

		[Fact]
		public void Default_gives_the_screen_default_and_the_code_names()
		{
			// A ZZDEFAULT row keyed by screen code and field name supplies the default direction
			// NORTH.
			Sql("INSERT INTO ZZDEFAULT VALUES ('UID02212D', 'PN_A_DIR', 'NORTH')");
			UID02212DE oEntity = new UID02212DE();
			oEntity.PN_NET_CODE = "N1";
			oEntity.PN_P_CODE = "P1";
			oEntity.PN_T_CODE = "T1";
			oEntity = Logic("ADMIN").Default(oEntity);
			Assert.Equal("NORTH", oEntity.PN_A_DIR);
			Assert.Equal("Seoul", oEntity.PN_NET_NAME01);
			Assert.Equal("Gate", oEntity.PN_P_NAME01);
			Assert.Equal("Avenue", oEntity.PN_T_NAME01);
		}

		[Fact]
		public void AddNew_stores_the_road_with_its_audit_and_security_codes_or_says_why_not()
		{
			// Gives ADMIN security codes and a right for table PNACDTM; AddNew stamps these onto
			// the new row next to ZADD_USER.
			Sql("INSERT INTO ZZDATARIGHT (TABLE_NAME, LOGON_ID, SECURITY_CODE1, SECURITY_CODE6, SECURITY_RIGHT) VALUES ('PNACDTM', 'ADMIN', 'HQ', 'Z6', 70)");
			UID02212DM oLogic = Logic("ADMIN");
			UID02212DE oEntity = oLogic.AddNew(Entity("A1", "P1"));
			oLogic.Trans.Commit();
			Assert.Equal("", Messages(oEntity));
			Assert.Equal("Verified", oEntity.DATA_STATUS_CODE);
			Assert.Equal("ADMIN|HQ|Z6|70|Ring", Scalar("SELECT ZADD_USER || '|' || ZSECURITY_CODE1 || '|' || ZSECURITY_CODE6 || '|' || ZSECURITY_RIGHT || '|' || PN_A_NAME01 FROM PNACDTM WHERE PN_A_CODE = 'A1'"));
			// ZADD_DATE is taken from the current clock, so it must lie within one minute of now.
			Assert.True(Math.Abs((DateTime.Parse(Scalar("SELECT ZADD_DATE FROM PNACDTM")) - DateTime.Now).TotalMinutes) < 1);

			UID02212DE oMissing = Entity("A2", "P1");
			oMissing.PN_A_DIR = "";
			// Each refused add runs on a fresh logic object whose transaction is never committed.
			Assert.Equal("PN_A_DIR DataMiss;", Messages(Logic("ADMIN").AddNew(oMissing)));
			Assert.Equal("PN_P_CODE DataNotFd;", Messages(Logic("ADMIN").AddNew(Entity("A2", "P9"))));
			Assert.Equal("PN_A_CODE DataExist;", Messages(Logic("ADMIN").AddNew(Entity("A1", "P1"))));
			// A count of 1 shows that none of the three refused adds stored a row.
			Assert.Equal("1", Scalar("SELECT COUNT(*) FROM PNACDTM"));
		}

		[Fact]
		public void Update_and_Delete_change_a_stored_road_and_refuse_a_missing_one()
		{
			Road("A1", "Old name");
			UID02212DM oLogic = Logic("ADMIN");
			UID02212DE oEntity = Entity("A1", "P1");
			oEntity.PN_A_NAME01 = "New name";
			oEntity = oLogic.Update(oEntity);
			oLogic.Trans.Commit();
			Assert.Equal("", Messages(oEntity));
			Assert.Equal("New name|ADMIN", Scalar("SELECT PN_A_NAME01 || '|' || ZCHG_USER FROM PNACDTM WHERE PN_A_CODE = 'A1'"));
			// Update and Delete of a code that is not stored report DataNotFd against the key
			// field.
			Assert.Equal("PN_A_CODE DataNotFd;", Messages(Logic("ADMIN").Update(Entity("A9", "P1"))));
			Assert.Equal("PN_A_CODE DataNotFd;", Messages(Logic("ADMIN").Delete(Entity("A9", "P1"))));

			oLogic = Logic("ADMIN");
			Assert.Equal("", Messages(oLogic.Delete(Entity("A1", "P1"))));
			oLogic.Trans.Commit();
			Assert.Equal("0", Scalar("SELECT COUNT(*) FROM PNACDTM"));
		}

		[Fact]
		public void Search_lists_the_matching_rows_with_their_keys()
		{
			Road("A1", "Harbor road");
			Road("A2", "Hill road");
			Road("A3", "Hilltop");
			XEventArgs oArgs = new XEventArgs();
			// Top caps the rows, and the T1/V1 pair names a column and the text to match in it.
			// "Hill" matches A2 and A3 but not "Harbor road", so two rows come back, A2 first.
			oArgs.Top = 10;
			oArgs.Data["T1"] = "PNACDTM.PN_A_NAME01";
			oArgs.Data["V1"] = "Hill";
			List<Dictionary<string, object>> aRows = Logic("ADMIN").Search(oArgs, new UID02212DE()).Wxf.Rows;
			Assert.Equal(2, aRows.Count);
			Assert.Equal("A2", aRows[0]["PN_A_CODE"]);
			UID02212DE oKey = new UID02212DE();
			oKey.PN_NET_CODE = "N1";
			oKey.PN_A_CODE = "A3";
			// A row's PK_DATA equals the PK_DATA of an entity with the same network and code, so a
			// listed row can be turned back into a key.
			Assert.Equal(oKey.PK_DATA, aRows[1]["PK_DATA"]);
		}

		[Fact]
		public void A_user_without_the_document_right_is_refused_each_job()
		{
			Road("A1", "Harbor road");
			// GUEST has no document right, so each job is refused with a message against the
			// screen code UID02212D rather than a field.
			Assert.Equal("UID02212D NotAccessRight;", Messages(Logic("GUEST").Retrieves(new XEventArgs(), Entity("A1", "P1"))));
			Assert.Equal("UID02212D NotAddnewRight;", Messages(Logic("GUEST").AddNew(Entity("A2", "P1"))));
			Assert.Equal("UID02212D NotUpdateRight;", Messages(Logic("GUEST").Update(Entity("A1", "P1"))));
			Assert.Equal("UID02212D NotDeleteRight;", Messages(Logic("GUEST").Delete(Entity("A1", "P1"))));
			// A count of 1 confirms that the refused add and delete changed nothing.
			Assert.Equal("1", Scalar("SELECT COUNT(*) FROM PNACDTM"));
		}

		[Fact]
		public void A_road_above_the_user_security_right_is_not_retrieved()
		{
			Road("A1", "Open road");
			Road("A2", "Secret road");
			// ADMIN's right of 50 is below road A2's 90. A2 is therefore hidden from NEXT and from
			// LAST, and A1 behaves as the last road.
			Sql("UPDATE PNACDTM SET ZSECURITY_RIGHT = 90 WHERE PN_A_CODE = 'A2';"
				+ "INSERT INTO ZZDATARIGHT (TABLE_NAME, LOGON_ID, SECURITY_RIGHT) VALUES ('PNACDTM', 'ADMIN', 50)");
			Assert.Equal("PN_A_CODE DataEOF;", Messages(Retrieve("NEXT", "N1", "A1")));
			Assert.Equal("A1", Retrieve("LAST", "N1", "").PN_A_CODE);
		}
	}
}
