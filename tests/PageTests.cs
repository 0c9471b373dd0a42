/*
 * Tests that render the whole page through Screen.Page, as a browser would request it, and look
 * for fragments in the returned HTML. Each post carries IsPostBack=Y, network N1 and the code of
 * the road being shown. ZZEventArgs names the action and ZZEventStatus the view state to go to
 * next. xUnit makes a new instance for each test, so every test starts on a fresh database holding
 * roads A1 to A3. The size of the list is counted from its RETRIEVE:PICKUP links.
 */
using System;
using Xunit;

using Ixlelin.UserPanel;

namespace Ixlelin.Tests
{
	// the page UID02212DUI.ProcessRequest serves, as a browser posts to it
	public class PageTests : Screen
	{
		public PageTests()
		{
			Road("A1", "Harbor road");
			Road("A2", "Hill road");
			Road("A3", "Hilltop");
		}

		/// <summary>
		/// Input markup of a record field, e.g. Field("PN_A_CODE", "A1") gives
		/// name="Txt_PNACDTM_PN_A_CODE" value="A1".
		/// </summary>
		private static string Field(string cName, string cValue)
		{
			return "name=\"Txt_PNACDTM_" + cName + "\" value=\"" + cValue + "\"";
		}

		// a post from the page showing road cPN_A_CODE
		private string Post(string cFields, string cPN_A_CODE)
		{
			return Page("IsPostBack=Y&Txt_PNACDTM_PN_NET_CODE=N1&Txt_PNACDTM_PN_A_CODE=" + cPN_A_CODE + "&" + cFields);
		}

		private static int Rows(string cPage)
		{
			// Splitting on the marker gives one piece more than it has occurrences, so 3 list rows
			// give 4 pieces and a result of 3.
			return cPage.Split(new string[] { "RETRIEVE:PICKUP" }, StringSplitOptions.None).Length - 1;
		}

		[Fact]
		public void Opening_shows_the_first_road_the_network_list_and_the_captions_or_the_linked_road()
		{
			// Road B1 belongs to network N2, so the list for N1 still holds only the three seeded
			// roads.
			Sql("INSERT INTO PNACDTM (PN_NET_CODE, PN_A_CODE) VALUES ('N2', 'B1')");
			string cPage = Page("");
			Assert.Contains(Field("PN_A_CODE", "A1"), cPage);
			// Names of linked codes are shown in Txt_VARIABLE_ fields, e.g. the point name Gate.
			Assert.Contains("name=\"Txt_VARIABLE_PN_P_NAME01\" value=\"Gate\"", cPage);
			Assert.Contains("<th>길번호 *</th>", cPage);
			Assert.Equal(3, Rows(cPage));
			// lnk_ fields open the page on the linked road instead of the first.
			Assert.Contains(Field("PN_A_CODE", "A2"), Page("lnk_PNACDTM_PN_NET_CODE=N1&lnk_PNACDTM_PN_A_CODE=A2"));
		}

		[Fact]
		public void Navigation_moves_between_roads_and_says_where_it_ends()
		{
			Assert.Contains(Field("PN_A_CODE", "A2"), Post("ZZEventArgs=RETRIEVE:NEXT", "A1"));
			Assert.Contains(Field("PN_A_CODE", "A2"), Post("ZZEventArgs=RETRIEVE:PREV", "A3"));
			Assert.Contains(Field("PN_A_CODE", "A3"), Post("ZZEventArgs=RETRIEVE:LAST", "A1"));
			Assert.Contains(Field("PN_A_CODE", "A1"), Post("ZZEventArgs=RETRIEVE:FIRST", "A3"));
			// Past either end the page lists the DataEOF or DataBOF message.
			Assert.Contains("<li>PN_A_CODE DataEOF DataEOF</li>", Post("ZZEventArgs=RETRIEVE:NEXT", "A3"));
			Assert.Contains("<li>PN_A_CODE DataBOF DataBOF</li>", Post("ZZEventArgs=RETRIEVE:PREV", "A1"));
		}

		[Fact]
		public void Quick_lookup_filters_the_record_and_the_list_on_any_column_or_on_the_chosen_one()
		{
			// ZZLOOKUP_ANY_COLUMN searches every column and filters both the record and the list:
			// "Hill" gives A2 and a list of 2.
			string cPage = Post("ZZEventArgs=RETRIEVE:LOOKUP&Txt_Quick_Field=ZZLOOKUP_ANY_COLUMN&Txt_Quick_Lookup=Hill", "A1");
			Assert.Contains(Field("PN_A_CODE", "A2"), cPage);
			Assert.Equal(2, Rows(cPage));
			// With no column chosen, the page keeps PN_A_CODE in the UID02212D.column field for
			// the lookup "A3".
			Assert.Contains("name=\"UID02212D.column\" value=\"PN_A_CODE\"", Post("ZZEventArgs=RETRIEVE:LOOKUP&Txt_Quick_Field=&Txt_Quick_Lookup=A3", "A1"));

			// A ZZSETTING value of NO for ZZLOOKUP_ANY_COLUMN is inserted before a lookup on one
			// chosen column.
			Sql("INSERT INTO ZZSETTING VALUES ('ZZLOOKUP_ANY_COLUMN', '', 'NO')");
			// On the chosen code column, "3" matches only A3, and that column is marked selected
			// in the field list.
			cPage = Post("ZZEventArgs=RETRIEVE:LOOKUP&Txt_Quick_Field=PNACDTM.PN_A_CODE&Txt_Quick_Lookup=3", "A1");
			Assert.Contains("<option value=\"PNACDTM.PN_A_CODE\" selected>", cPage);
			Assert.Contains(Field("PN_A_CODE", "A3"), cPage);
			Assert.Equal(1, Rows(cPage));
		}

		[Fact]
		public void Picking_a_row_of_the_list_shows_that_road()
		{
			UID02212DE oKey = new UID02212DE();
			oKey.PN_NET_CODE = "N1";
			oKey.PN_A_CODE = "A3";
			// List links carry each row's PK_DATA, escaped, in ZZEventOpts; both sides are
			// lowercased so the case of the escapes does not matter.
			Assert.Contains(("ZZEventOpts=" + Uri.EscapeDataString(oKey.PK_DATA)).ToLower(), Page("").ToLower());
			// Picking that key shows A3, even though the post came from the page showing A1.
			string cPage = Post("ZZEventArgs=RETRIEVE:PICKUP&ZZEventOpts=" + Uri.EscapeDataString(oKey.PK_DATA), "A1");
			Assert.Contains(Field("PN_A_CODE", "A3"), cPage);
			Assert.Contains("<tr class=\"pointer\">", cPage);
		}

		[Fact]
		public void Returning_to_the_tab_brings_back_the_kept_lookup()
		{
			// ACTIVETAB reads the kept lookup from UID02212D.lookup and UID02212D.column and
			// refills the quick lookup fields; "top" matches only Hilltop, so the list has 1 row.
			string cPage = Post("ZZEventArgs=RETRIEVE:ACTIVETAB&UID02212D.lookup=top&UID02212D.column=PNACDTM.PN_A_NAME01", "");
			Assert.Contains("name=\"Txt_Quick_Lookup\" value=\"top\"", cPage);
			Assert.Contains("name=\"Txt_Quick_Field\" value=\"PNACDTM.PN_A_NAME01\"", cPage);
			Assert.Equal(1, Rows(cPage));
		}

		[Fact]
		public void New_then_Save_stores_the_road_or_names_the_missing_fields()
		{
			// DEFAULT with status ADDNEW opens an empty record in add state, filled with the
			// network name. Its Save button posts back with ZZEventStatus=VIEW.
			string cPage = Page("IsPostBack=Y&Txt_PNACDTM_PN_NET_CODE=N1&ZZEventArgs=DEFAULT&ZZEventStatus=ADDNEW");
			Assert.Contains("name=\"ZZVIEW_STATUS_CODE\" value=\"ADDNEW\"", cPage);
			Assert.Contains("name=\"Txt_VARIABLE_PN_NET_NAME01\" value=\"Seoul\" size=\"40\">", cPage);
			Assert.Contains("value=\"ADDNEW\" formaction=\"?ZZEventStatus=VIEW\">Save", cPage);

			// Saving without a point or a direction lists each missing field as DataMiss.
			cPage = Post("ZZEventArgs=ADDNEW&ZZEventStatus=VIEW&ZZVIEW_STATUS_CODE=ADDNEW", "A4");
			Assert.Contains("<li>PN_P_CODE DataMiss </li>", cPage);
			Assert.Contains("<li>PN_A_DIR DataMiss </li>", cPage);

			string cRoad = "ZZEventArgs=ADDNEW&ZZEventStatus=VIEW&ZZVIEW_STATUS_CODE=ADDNEW&Txt_PNACDTM_PN_A_NAME01=Bay&Txt_PNACDTM_PN_P_CODE=P1&Txt_PNACDTM_PN_T_CODE=T1&Txt_PNACDTM_PN_A_CLASS=C2&Txt_PNACDTM_PN_A_DIR=WEST";
			// With every required field posted, the road is stored under ADMIN and the view goes
			// back to VIEW.
			cPage = Post(cRoad, "A4");
			Assert.Contains("name=\"ZZVIEW_STATUS_CODE\" value=\"VIEW\"", cPage);
			Assert.Equal("Bay|ADMIN", Scalar("SELECT PN_A_NAME01 || '|' || ZADD_USER FROM PNACDTM WHERE PN_A_CODE = 'A4'"));

			// a failure of the database is shown, not passed over
			Sql("CREATE TRIGGER PNACDTM_FULL BEFORE INSERT ON PNACDTM BEGIN SELECT RAISE(ABORT, 'disk full'); END");
			// The trigger aborts every insert, and the database error is listed against the screen
			// code with the exception's type name.
			Assert.Contains("<li>UID02212D SqliteException ", Post(cRoad, "A5"));
		}

		[Fact]
		public void Edit_then_Save_changes_the_road()
		{
			// RETRIEVE with status UPDATE opens the road for editing; editable inputs carry
			// size="40", as in add state.
			string cPage = Post("ZZEventArgs=RETRIEVE&ZZEventStatus=UPDATE", "A2");
			Assert.Contains("name=\"ZZVIEW_STATUS_CODE\" value=\"UPDATE\"", cPage);
			Assert.Contains(Field("PN_A_NAME01", "Hill road") + " size=\"40\">", cPage);

			// An update post carries every required field along with the changed name.
			cPage = Post("ZZEventArgs=UPDATE&ZZEventStatus=VIEW&ZZVIEW_STATUS_CODE=UPDATE&Txt_PNACDTM_PN_A_NAME01=Hill lane&Txt_PNACDTM_PN_P_CODE=P1&Txt_PNACDTM_PN_T_CODE=T1&Txt_PNACDTM_PN_A_CLASS=C1&Txt_PNACDTM_PN_A_DIR=EAST", "A2");
			Assert.Contains("name=\"ZZVIEW_STATUS_CODE\" value=\"VIEW\"", cPage);
			Assert.Equal("Hill lane|ADMIN", Scalar("SELECT PN_A_NAME01 || '|' || ZCHG_USER FROM PNACDTM WHERE PN_A_CODE = 'A2'"));
		}

		[Fact]
		public void Delete_removes_the_road_and_shows_the_next()
		{
			// After the delete, the page shows A3, the road that followed A2.
			string cPage = Post("ZZEventArgs=DELETE&ZZEventStatus=VIEW", "A2");
			Assert.Contains(Field("PN_A_CODE", "A3"), cPage);
			Assert.Equal("0", Scalar("SELECT COUNT(*) FROM PNACDTM WHERE PN_A_CODE = 'A2'"));
		}

		[Fact]
		public void An_event_of_another_action_reaches_the_user_defined_handler()
		{
			// PRINT:LABEL is not one of the page's own actions; the page keeps UPDATE state and
			// shows the typed name rather than the stored one.
			string cPage = Post("ZZEventArgs=PRINT:LABEL&ZZEventStatus=UPDATE&Txt_PNACDTM_PN_A_NAME01=Typed", "A2");
			Assert.Contains("name=\"ZZVIEW_STATUS_CODE\" value=\"UPDATE\"", cPage);
			Assert.Contains(Field("PN_A_NAME01", "Typed"), cPage);
		}

		[Fact]
		public void An_unknown_live_block_is_refused()
		{
			// Any live block other than the Screen default is refused, and the record is left
			// empty.
			LiveBlock = "LB-UNKNOWN";
			string cPage = Page("");
			Assert.Contains("<li>UID02212D NotAccessRight </li>", cPage);
			Assert.Contains(Field("PN_A_CODE", ""), cPage);
		}

		[Fact]
		public void Security_and_audit_facts_are_shown_only_with_the_security_code_right()
		{
			// Sets the add user and first security code on every road.
			Sql("UPDATE PNACDTM SET ZADD_USER = 'KIM', ZSECURITY_CODE1 = 'HQ'");
			string cPage = Page("");
			Assert.Contains("<span id=\"Txt_PNACDTM_USECURITY_CODE1\">HQ</span>", cPage);
			Assert.Contains("<span id=\"Txt_PNACDTM_UZADD_USER\">KIM</span>", cPage);
			// With the SECURITY_CODE right removed from ZZDOCSRIGHT, the security facts are no
			// longer rendered.
			Sql("DELETE FROM ZZDOCSRIGHT WHERE RIGHT_CODE = 'SECURITY_CODE'");
			Assert.DoesNotContain("USECURITY_CODE1", Page(""));
		}

		[Fact]
		public void A_custom_field_of_the_screen_is_shown()
		{
			// A ZZCDF row for the screen adds a custom field, rendered as an input named Txt_CDF_
			// plus its code.
			Sql("INSERT INTO ZZCDF (UID_CODE, CDF_CODE, CDF_NAME01, ORDINAL) VALUES ('UID02212D', 'LANES', 'Lanes', 113000)");
			Assert.Contains("<tr><th>Lanes</th><td><input name=\"Txt_CDF_LANES\"", Page(""));
		}
	}
}
