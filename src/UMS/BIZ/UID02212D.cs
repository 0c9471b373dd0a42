/*
 * Maintains one kind of record in table PNACDTM, keyed by PN_NET_CODE plus PN_A_CODE, for the
 * UID02212D screen: default values, validation against three code tables (PNNCDTM, PNPCDTM,
 * PNTCDTM), a grid search, single-record navigation, add, update and delete. Initialize must run
 * after the base BLogic's ZZLiveBlock, Trans and ZZLOGON_ID are set and before any other method,
 * because it hands these to the helper objects. The fields objRetrieveEntity, objCondition,
 * objEntityContainer and _DataPermission.TABLE_NAME are shared scratch state that each lookup
 * overwrites in turn. Failures are never thrown; they are appended to the entity's Exceptions
 * list, and the same entity is returned so the caller can inspect Exceptions.Count.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Dot.StreamObject;
using Ixlelin.Entity;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel
{
	/// <summary>길번호등록</summary>
	public class UID02212DM: BLogic
	{
		/// <summary>
		/// Tag passed to every ZZTrace.Debug call in this class so the trace lines can be traced
		/// back to it.
		/// </summary>
		private const string ZFILE_NAME = "UID02212DM";
		private const string IXLELIN_EDITION = "MIN";
		
		#region Variables
		//업무용 공통모듈
		/// <summary>업무가용변수</summary>
		private CriteriaRetrieve objRetrieveEntity;
		/// <summary>업무가용변수</summary>
		private List<EntityObject> objEntityContainer;
		/// <summary>업무가용변수</summary>
		private Condition objCondition;
		
		/// <summary>조직코드에 대한 디폴트값 처리</summary>
		private ZZDefault objDefault = new ZZDefault();
		/// <summary>관리단위 권한보안 처리</summary>
		private ZZDataPermission _DataPermission = new ZZDataPermission();
		/// <summary>문서사용권한에 대한 권한 검증</summary>
		private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
		/// <summary>사용자단위의 설정값</summary>
		private ZZSetting _Setting = new ZZSetting();
		/// <summary>사용자단위의 설정값</summary>
		private XConvert _Convert = new XConvert();
		#endregion

		#region 초기 생성자 이벤트
		/// <summary>
		/// Only the screen code is set here, so objDefault.getDefault in Default() resolves values
		/// for UID02212D; the transaction, live block and logon id are wired in later by
		/// Initialize.
		/// </summary>
		public UID02212DM()
		{
			//UID코드설정
			//--------------------------------------------------------------------------------			
			objDefault.UID_CODE = "UID02212D"; //UID00209-조직코드에 대한 디폴트값 처리
		}
		
		/// <summary>업무 공통에 대한 변수 초기화</summary>
		public void Initialize()
		{
			//업무 인스턴스에 대한 초기화
			//--------------------------------------------------------------------------------
			objDefault.ZZLiveBlock = ZZLiveBlock; 
			// objDefault receives the base class's transaction and logon id as they are at this
			// call, so Initialize has to run after the base has been populated.
			objDefault.Trans = Trans;
			objDefault.ZZLOGON_ID = ZZLOGON_ID;

			// _Convert shares the same block and transaction; it is used only to turn the audit
			// DateTime values into strings for the screen.
			_Convert.ZZLiveBlock = ZZLiveBlock;
			_Convert.Trans = Trans;
						
			//관리단위본안에 대한 권한 부여
			//--------------------------------------------------------------------------------
			_DataPermission.ZZLiveBlock = ZZLiveBlock; 
			// _DataPermission starts on the main table PNACDTM. Later lookups switch TABLE_NAME to
			// each code table before calling AccessCondition, so at any moment it holds the table
			// of the last lookup. Any method that depends on it must set it first, or it inherits
			// that last value.
			_DataPermission.Trans = Trans;
			_DataPermission.TABLE_NAME = "PNACDTM";
			_DataPermission.ZZLOGON_ID = ZZLOGON_ID;
			// Loads the user's data access rights for PNACDTM; AddNew calls this again to refresh
			// ACCESS_AUTH before stamping security codes.
			_DataPermission.DataAccessRight();

			//사용자단위의 문서사용권한에 대한 권한 부여
			//--------------------------------------------------------------------------------
			_DocsPermission.ZZLiveBlock = ZZLiveBlock;
			// Every public entry point asks _DocsPermission for the right it needs on UID02212D
			// (ACCESS, ADDNEW, UPDATE or DELETE) before touching data.
			_DocsPermission.Trans = Trans;

			//사용자단위의 설정값
			_Setting.ZZLOGON_ID = ZZLOGON_ID;
			// _Setting is read in Retrieves for the ZZOrderByAsc user setting, which decides the
			// navigation sort direction.
			_Setting.Trans = Trans;
		}
		#endregion
		
		///**********************************************************************************
		/// <summary>데이터 무결성 체크하기</summary>
		/// <param name="_Entity">화면에서 넘겨주는 엔티티</param>
		/// <returns>_Entity : 검증 결과</returns>
		/// <history>
		///		2009-05-13 : 최초 작성 
		/// </history>
		///**********************************************************************************
		public UID02212DE Verify(UID02212DE _Entity)
		{
			// Trimming makes " A1 " match "A1" in the lookups below and makes a whitespace-only
			// code count as empty. Only the network and A codes are trimmed; PN_P_CODE and
			// PN_T_CODE are checked as given.
			_Entity.PN_NET_CODE = _Entity.PN_NET_CODE.Trim();
			_Entity.PN_A_CODE = _Entity.PN_A_CODE.Trim();
			
			//필수 항목 체크
			if (Util.IsNullOrEmpty(_Entity.PN_A_CODE))
			{
				// All five required checks run without returning early, so one call can add
				// several DataMiss entries. PN_NET_CODE is not in this list; Update and Delete
				// check it themselves.
				_Entity.Exceptions.Add(new LogisticException("PN_A_CODE", "DataMiss", ""));
			}
			if (Util.IsNullOrEmpty(_Entity.PN_P_CODE))
			{
				_Entity.Exceptions.Add(new LogisticException("PN_P_CODE", "DataMiss", ""));
			}
			if (Util.IsNullOrEmpty(_Entity.PN_T_CODE))
			{
				_Entity.Exceptions.Add(new LogisticException("PN_T_CODE", "DataMiss", ""));
			}
			if (Util.IsNullOrEmpty(_Entity.PN_A_CLASS))
			{
				_Entity.Exceptions.Add(new LogisticException("PN_A_CLASS", "DataMiss", ""));
			}
			if (Util.IsNullOrEmpty(_Entity.PN_A_DIR))
			{
				_Entity.Exceptions.Add(new LogisticException("PN_A_DIR", "DataMiss", ""));
			}
			//--------------------------------------------------------------------------------

			//데이터 무결성 체크 PN_NET_CODE
			//--------------------------------------------------------------------------------
			//Retrieve 방법론

			if (!Util.IsNullOrEmpty(_Entity.PN_NET_CODE))
			{
				// Network code check: at most one PNNCDTM row is read, filtered by the code and by
				// the data-permission condition for that table.
				objRetrieveEntity = new CriteriaRetrieve(typeof(PNNCDTMEntity));
				objRetrieveEntity.Top = 1;
		
				//목록 Criteria
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
		
				_DataPermission.TABLE_NAME = "PNNCDTM";
				_DataPermission.AccessCondition(objCondition);
				// An empty result adds DataNotFd carrying the offending code as its detail, so the
				// screen can show which value failed.
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				
				if (objEntityContainer.Count == 0) 
				{
					_Entity.Exceptions.Add(new LogisticException("PN_NET_CODE", "DataNotFd", _Entity.PN_NET_CODE));
				}
				else
				{
					PNNCDTMEntity objEntity = (PNNCDTMEntity)objEntityContainer[0];
					// A returned row whose Verified flag is false is treated the same as no row.
					// On success the stored code replaces the input, so the entity carries the
					// table's own value.
					if(objEntity.Verified)
					{
						_Entity.PN_NET_CODE = objEntity.PN_NET_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("PN_NET_CODE", "DataNotFd", _Entity.PN_NET_CODE));
					}
				}
			}
			//--------------------------------------------------------------------------------

			//데이터 무결성 체크 PN_P_CODE
			//--------------------------------------------------------------------------------
			//Retrieve 방법론

			if (!Util.IsNullOrEmpty(_Entity.PN_P_CODE))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PNPCDTMEntity));
				objRetrieveEntity.Top = 1;
		
				//목록 Criteria
				objCondition = objRetrieveEntity.NewCondition();
				// The P code is looked up together with the network code, so the same P code under
				// a different network is reported as DataNotFd.
				objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
				objCondition.Equals("PN_P_CODE", _Entity.PN_P_CODE);
		
				_DataPermission.TABLE_NAME = "PNPCDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				
				if (objEntityContainer.Count == 0) 
				{
					_Entity.Exceptions.Add(new LogisticException("PN_P_CODE", "DataNotFd", _Entity.PN_P_CODE));
				}
				else
				{
					PNPCDTMEntity objEntity = (PNPCDTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						// Besides the codes, the P name is copied back for display; the network
						// code may be overwritten again with the value stored on the P row.
						_Entity.PN_NET_CODE = objEntity.PN_NET_CODE;
						_Entity.PN_P_CODE = objEntity.PN_P_CODE;
						_Entity.PN_P_NAME01 = objEntity.PN_P_NAME01;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("PN_P_CODE", "DataNotFd", _Entity.PN_P_CODE));
					}
				}   
			}
			//--------------------------------------------------------------------------------

			//데이터 무결성 체크 PN_T_CODE
			//--------------------------------------------------------------------------------
			//Retrieve 방법론

			if (!Util.IsNullOrEmpty(_Entity.PN_T_CODE))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PNTCDTMEntity));
				objRetrieveEntity.Top = 1;
		
				//목록 Criteria
				objCondition = objRetrieveEntity.NewCondition();
				// The T code is likewise matched within the network code.
				objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
				objCondition.Equals("PN_T_CODE", _Entity.PN_T_CODE);
		
				_DataPermission.TABLE_NAME = "PNTCDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				
				if (objEntityContainer.Count == 0) 
				{
					_Entity.Exceptions.Add(new LogisticException("PN_T_CODE", "DataNotFd", _Entity.PN_T_CODE));
				}
				else
				{
					PNTCDTMEntity objEntity = (PNTCDTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						// Only the two codes are copied here; the T name is filled in by the name
						// lookups in Default, Retrieves, AddNew and Update.
						_Entity.PN_NET_CODE = objEntity.PN_NET_CODE;
						_Entity.PN_T_CODE = objEntity.PN_T_CODE;
					}	
					else
					{
						_Entity.Exceptions.Add(new LogisticException("PN_T_CODE", "DataNotFd", _Entity.PN_T_CODE));
					}
				}   
			}
			//--------------------------------------------------------------------------------

			return _Entity;
		}
		
		///**********************************************************************************
		public List<UID02212DE> Verify(List<UID02212DE> _Entitys)
		{
			// Verifies each entity in input order and returns a new list holding the same
			// instances; an empty input yields an empty list.
			List<UID02212DE> objEntities = new List<UID02212DE>();
			foreach (UID02212DE _Entity in _Entitys)
			{
				objEntities.Add(Verify(_Entity));
			}
			return objEntities;
		}
		
		///**********************************************************************************
		/// <summary>AddNew Default Value</summary>
		/// <param name="_Entity">화면에서 넘겨주는 엔티티</param>
		/// <returns>_Entity : 디폴트값이 채워진 엔티티</returns>
		/// <history>
		///		2010-12-12 : 최초 작성
		/// </history>
		///**********************************************************************************
		public UID02212DE Default(UID02212DE _Entity)
		{
			//Mandantory는 DB에서 직접 디폴트값만 다시읽어 리턴해준다.
			_Entity.PN_NET_NAME01 = objDefault.getDefault("PN_NET_NAME01", _Entity.PN_NET_NAME01);
			// Each column is sent to objDefault.getDefault by name with its current value under
			// screen code UID02212D, and the result replaces the field. PN_NET_CODE itself is not
			// passed through getDefault; only its name is.
			_Entity.PN_A_CODE= objDefault.getDefault("PN_A_CODE", _Entity.PN_A_CODE);
			_Entity.PN_A_NAME01  = objDefault.getDefault("PN_A_NAME01", _Entity.PN_A_NAME01);
			_Entity.PN_P_CODE = objDefault.getDefault("PN_P_CODE", _Entity.PN_P_CODE);
			_Entity.PN_P_NAME01 = objDefault.getDefault("PN_P_NAME01", _Entity.PN_P_NAME01);
			_Entity.PN_T_CODE = objDefault.getDefault("PN_T_CODE", _Entity.PN_T_CODE);
			_Entity.PN_T_NAME01 = objDefault.getDefault("PN_T_NAME01", _Entity.PN_T_NAME01);
			_Entity.PN_A_CLASS= objDefault.getDefault("PN_A_CLASS", _Entity.PN_A_CLASS);
			_Entity.PN_A_DIR= objDefault.getDefault("PN_A_DIR", _Entity.PN_A_DIR);
			_Entity.PN_A_IF_DATA = objDefault.getDefault("PN_A_IF_DATA", _Entity.PN_A_IF_DATA);
			
			//코드 테이블에서 명칭값만 읽어 리턴한다. 
			//--------------------------------------------------------------------------------
			ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_NET_CODE=" + _Entity.PN_NET_CODE);
			// After the defaults, the code tables are used only to fill in names. Unlike Verify, a
			// missing or unverified row adds no exception; the entity keeps whatever values it
			// already had.
			if (!Util.IsNullOrEmpty(_Entity.PN_NET_CODE))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PNNCDTMEntity));
				objRetrieveEntity.Top = 1;
		
				//목록 Criteria
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);

				_DataPermission.TABLE_NAME = "PNNCDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

				// Traces the row count for the network lookup.
				ZZTrace.Debug(ZFILE_NAME, "PNNCDTM" + objEntityContainer.Count);			
				if (objEntityContainer.Count > 0) 
				{
					PNNCDTMEntity objEntity = (PNNCDTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.PN_NET_CODE = objEntity.PN_NET_CODE;
						_Entity.PN_NET_NAME01 = objEntity.PN_NET_NAME01;
					}
				}
			}
			
			//코드 테이블에서 명칭값만 읽어 리턴한다. 
			//--------------------------------------------------------------------------------
			ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_P_CODE=" + _Entity.PN_P_CODE);
			// The P lookup uses the network code as it stands after the network step above, so the
			// order of these three blocks matters.
			if (!Util.IsNullOrEmpty(_Entity.PN_P_CODE))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PNPCDTMEntity));
				objRetrieveEntity.Top = 1;
		
				//목록 Criteria
				objCondition = objRetrieveEntity.NewCondition();
				// The P row is matched on both codes, with the PNPCDTM permission condition added.
				objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
				objCondition.Equals("PN_P_CODE", _Entity.PN_P_CODE);
				
				_DataPermission.TABLE_NAME = "PNPCDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

				ZZTrace.Debug(ZFILE_NAME, "PNPCDTM" + objEntityContainer.Count);			
				if (objEntityContainer.Count > 0) 
				{
					PNPCDTMEntity objEntity = (PNPCDTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.PN_NET_CODE = objEntity.PN_NET_CODE;
						_Entity.PN_P_CODE = objEntity.PN_P_CODE;
						_Entity.PN_P_NAME01 = objEntity.PN_P_NAME01;
					}
				}
			}
			
			//코드 테이블에서 명칭값만 읽어 리턴한다. 
			//--------------------------------------------------------------------------------
			ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_T_CODE=" + _Entity.PN_T_CODE);
			// The T name lookup follows the same pattern, keyed by network and T code.
			if (!Util.IsNullOrEmpty(_Entity.PN_T_CODE))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PNTCDTMEntity));
				objRetrieveEntity.Top = 1;
		
				//목록 Criteria
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
				objCondition.Equals("PN_T_CODE", _Entity.PN_T_CODE);
				
				_DataPermission.TABLE_NAME = "PNTCDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

				ZZTrace.Debug(ZFILE_NAME, "PNTCDTM" + objEntityContainer.Count);			
				if (objEntityContainer.Count > 0) 
				{
					PNTCDTMEntity objEntity = (PNTCDTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.PN_NET_CODE = objEntity.PN_NET_CODE;
						_Entity.PN_T_CODE = objEntity.PN_T_CODE;
						_Entity.PN_T_NAME01 = objEntity.PN_T_NAME01;
					}
				}
			}
			
			// Returns the same instance with defaults and names filled in.
			return _Entity;
		}
		
		///**********************************************************************************
		public List<UID02212DE> Default(List<UID02212DE> _Entitys)
		{
			// Applies Default to each entity in order and collects the same instances in a new
			// list.
			List<UID02212DE> objEntities = new List<UID02212DE>();
			foreach (UID02212DE _Entity in _Entitys)
			{
				objEntities.Add(Default(_Entity));
			}
			return objEntities;
		}

		///**********************************************************************************
		/// <summary>화면을 Call할때 쿼리결과값을 돌려준다.</summary>
		/// <history>
		///		2008-06-16 : 최초 작성 
		/// </history>
		///**********************************************************************************
		public UID02212DE Search(XEventArgs objEventArgs, UID02212DE _Entity)
		{
			// Without ACCESS right no query runs; the entity comes back with a single
			// NotAccessRight exception.
			if(!_DocsPermission.AccessRight("UID02212D", ZZLOGON_ID, "ACCESS"))
			{
				_Entity.Exceptions.Add(new LogisticException("UID02212D", "NotAccessRight", ""));
				return _Entity;
			}

			ZZSQLStatement objZZSQL = new ZZSQLStatement();
			objZZSQL.Trans = Trans;
			objZZSQL.UID_CODE = "UID02212D"; //길번호등록
			objZZSQL.ZZLiveBlock = ZZLiveBlock;
			// The statement is limited to one row more than the page size the screen asked for,
			// e.g. Top 20 gives Restrict 21.
			objZZSQL.Restrict = objEventArgs.Top + 1;
			// Builds the statement for query id QID02212D; its oZZQLite holds both the SQL builder
			// and the column-to-attribute mappings used below.
			objZZSQL.Process("QID02212D");

			ZZQLite objZZQLite = objZZSQL.oZZQLite;
			// The three type/value pairs T1/V1 to T3/V3 from the event data become extra where
			// clauses. What an empty pair does is decided inside AddXWhereClause.
			objZZQLite.AddXWhereClause("", objEventArgs.Data["T1"], objEventArgs.Data["V1"]);
			objZZQLite.AddXWhereClause("", objEventArgs.Data["T2"], objEventArgs.Data["V2"]);
			objZZQLite.AddXWhereClause("", objEventArgs.Data["T3"], objEventArgs.Data["V3"]);
			// Make must come after all where clauses, because it produces the SQLStatement text
			// read just below.
			objZZQLite.Make();
			
			//필수으로 공통화면에서는 Single Means을 사용하지 마시오.
			QueryRows objQueryRows = new QueryRows(Trans);
			
			objQueryRows.CommandText = objZZQLite.SQLStatement;
			// The reader's own row limit is a fixed 10, set independently of objEventArgs.Top.
			objQueryRows.Top = 10;
			objQueryRows.Open();
			
			//화면단위의 조회시 서버리스트에서 Primary 값을 가지고 가는 코드
			Wxf objWxf = new Wxf();
			// The result grid's columns are declared in AttributeMappings order, which is the
			// order the row loop below fills them in.
			objWxf.XDeclareStart();
			
			foreach (AttributeMapping objAttr in objZZQLite.AttributeMappings)
			{
				objWxf.XDeclare(objAttr);
			}
			objWxf.XDeclareFinal();
			
			string rowPKData;
			object columnValue = null;
			
			// ZZCOLUMN is asked per column whether it is a primary key column, to build each row's
			// key string.
			ZZCOLUMN objZZCOLUMN = new ZZCOLUMN();
			objZZCOLUMN.Trans = Trans;

			int j;
			// For each row: AddNew opens a grid row, the columns are filled, PK_DATA is set,
			// Update commits the row, and then the reader advances.
			while (!objQueryRows.EOF)
			{
				rowPKData = "";
				objWxf.AddNew();
				
				j=0;
				foreach (AttributeMapping objAttr in objZZQLite.AttributeMappings)
				{
					//column value 값을 읽어온다.
					columnValue = objQueryRows[j];
					objWxf[objAttr.Name] = columnValue;
					// Looks up the column's metadata on every column of every row; PK_COLUMN_BIT
					// then says whether it belongs to the key.
					objZZCOLUMN.getDefault(objAttr.TableName, objAttr.ColumnName);
					if(objZZCOLUMN.PK_COLUMN_BIT)
					{
						if(rowPKData != "") rowPKData = rowPKData + "|";
						// Each key column becomes Base64 of "COLUMN=value", joined by "|". For
						// example, keys PN_NET_CODE=N1 and PN_A_CODE=A1 give
						// Base64("PN_NET_CODE=N1")|Base64("PN_A_CODE=A1"). A null value
						// concatenates as an empty string, giving "PN_A_CODE=".
						rowPKData = rowPKData + ZZGeneral.Base64Encoder(objAttr.ColumnName + "=" + columnValue);
					}					
					
					j++;
				}
				
				// PK_DATA has to be set before Update so that the stored row carries its own key
				// string.
				objWxf.PK_DATA = rowPKData;
				objWxf.Update();
				//--------------------------------------------------------------------------------------
				objQueryRows.MoveNext();
			}
			objQueryRows.Close();
			
			// The filled grid travels back to the screen on the entity; no other entity field is
			// changed by Search.
			_Entity.Wxf = objWxf;

			return _Entity;
		}

		///**********************************************************************************
		/// <summary>Retrieve</summary>
		/// <history>
		///		2008-06-16 : 최초 작성 
		/// </history>
		///**********************************************************************************
		public UID02212DE Retrieves(XEventArgs objEventArgs, UID02212DE _Entity)
		{
			// Without ACCESS right the navigation query is skipped and NotAccessRight is returned.
			if(!_DocsPermission.AccessRight("UID02212D", ZZLOGON_ID, "ACCESS"))
			{
				_Entity.Exceptions.Add(new LogisticException("UID02212D", "NotAccessRight", ""));
				return _Entity;
			}
			
			List<UID02212DE> objEntities = new List<UID02212DE>(); //화면에 보내줄 아규먼트
			
			//업무용 공통모듈
			// objRetrieveEntity : 테이블명
			// objCondition      : 조건
			objRetrieveEntity = new CriteriaRetrieve(typeof(PNACDTMEntity));

			//목록갯수
			objRetrieveEntity.Top = objEventArgs.Top;
			
			//목록 Criteria
			objCondition = objRetrieveEntity.NewCondition();
			
			// The user's ZZOrderByAsc setting decides the PN_A_CODE sort direction; every
			// navigation case below derives its comparison and ordering from it.
			bool fldIsAscendingOrder = _Setting.getBoolean("ZZOrderByAsc", "YES");

			#region "마우스로 스크롤하기 위한 네비게이션 명령셋"
			//First, Next, Prev, Last, Cancle
			//--------------------------------------------------------------------------------
			//BOF인지 체크하는 조건문
			switch(objEventArgs.UDEF_CODE)
			{
				// FIRST: no filter, sorted in the user's direction; only the first returned row is
				// used later.
				case "FIRST":
					objRetrieveEntity.OrderBy("PN_A_CODE", fldIsAscendingOrder);
					break;
				// LAST: the sort is reversed, so the first returned row is the last one in the
				// user's order.
				case "LAST":
					objRetrieveEntity.OrderBy("PN_A_CODE", !fldIsAscendingOrder);
					break;
				case "NEXT":
					// NEXT anchors on P_DATA when it is non-empty, otherwise on the current
					// PN_A_CODE. With ascending order and anchor A05, the filter is PN_A_CODE >
					// A05 sorted ascending, so A06 comes first; descending uses < and a descending
					// sort.
					if (_Entity.P_DATA == "")
					{
						if (fldIsAscendingOrder)
						{
							objCondition.GreaterThan("PN_A_CODE", _Entity.PN_A_CODE);
						}
						else
						{
							objCondition.LessThan("PN_A_CODE", _Entity.PN_A_CODE);
						}
					}
					else
					{
						if (fldIsAscendingOrder)
						{
							objCondition.GreaterThan("PN_A_CODE", _Entity.P_DATA);
						}
						else
						{
							objCondition.LessThan("PN_A_CODE", _Entity.P_DATA);
						}
					}
					objRetrieveEntity.OrderBy("PN_A_CODE", fldIsAscendingOrder);
					break;
				// PREV uses the opposite comparison and the reversed sort, so the nearest
				// preceding key comes first. With ascending order and current A05, the filter is <
				// A05 sorted descending, giving A04.
				case "PREV":
					if (fldIsAscendingOrder)
					{
						objCondition.LessThan("PN_A_CODE", _Entity.PN_A_CODE);
					}
					else
					{
						objCondition.GreaterThan("PN_A_CODE", _Entity.PN_A_CODE);
					}
					objRetrieveEntity.OrderBy("PN_A_CODE", !fldIsAscendingOrder);
					break;
				// CANCEL queries like FIRST; the difference is in how an empty result is handled
				// further down.
				case "CANCEL":
					objRetrieveEntity.OrderBy("PN_A_CODE", fldIsAscendingOrder);
					break;
				case "LOOKUP":
					//구문분석하기
					//--------------------------------------------------------------------------------
					ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_COLUMN_NAME...[" + objEventArgs.Data["LOOKUP_COLUMN_NAME"]);
					ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_DATA...[" + objEventArgs.Data["LOOKUP_DATA"]);
					
					// LOOKUP_COLUMN_NAME holds column names separated by ';'. Appending ';' before
					// Split turns "A;B" into "A;B;" and the array ["A","B",""], and the loop runs
					// over every element.
					string lookupcolumns = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
					string lookupdatas = objEventArgs.Data["LOOKUP_DATA"];
					
					lookupcolumns = lookupcolumns + ";";
					string[] lookupcolumnnames = lookupcolumns.Split(';');
					for (int i=0 ; i<lookupcolumnnames.Length ; i++)
					{
						string column = lookupcolumnnames[i];
						
						// When the event data has more than one entry, each column's expression
						// goes into a new sub-condition created from objCondition; otherwise it is
						// added to objCondition directly.
						if (objEventArgs.Data.Count > 1)
						{
							Condition subCond = objCondition.NewCondition();
							// The same LOOKUP_DATA text is applied to every listed column; how it
							// is matched is decided by Expression.
							subCond.Expression(column, lookupdatas);
						}
						else
						{
							objCondition.Expression(column, lookupdatas);
						}
					}
					
					objRetrieveEntity.OrderBy("PN_A_CODE", fldIsAscendingOrder);
					break;
				// ACTIVETAB re-reads one record by exact A code when one is given; otherwise only
				// the ordering applies.
				case "ACTIVETAB":
					if(_Entity.PN_A_CODE != "")
					{
						objCondition.Equals("PN_A_CODE", _Entity.PN_A_CODE);
					}
					objRetrieveEntity.OrderBy("PN_A_CODE", fldIsAscendingOrder);
					break;
				// Any other event code, including an empty one, filters by whichever of the
				// network and A codes are non-empty.
				default:
					if(_Entity.PN_NET_CODE != "")
					{
						objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
					}
					if(_Entity.PN_A_CODE != "")
					{
						objCondition.Equals("PN_A_CODE", _Entity.PN_A_CODE);
					}
					objRetrieveEntity.OrderBy("PN_A_CODE", fldIsAscendingOrder);
					break;
			}
			#endregion
			
			//--------------------------------------------------------------------------------
			_DataPermission.AccessCondition(objCondition);
			// The data-permission condition and the network filter are added after the switch, so
			// they also constrain FIRST/LAST/NEXT/PREV and keep paging within one network. In the
			// default case this repeats the network equality added above.
			if(!Util.IsNullOrEmpty(_Entity.PN_NET_CODE)) objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
			List<PNACDTMEntity> objEntitys = Trans.RetrieveEntitys<PNACDTMEntity>(objRetrieveEntity);
			ZZTrace.Debug(ZFILE_NAME, "...123456...[" + objEntitys.Count);
			// An empty result maps to DataEOF for NEXT, DataBOF for PREV, and DataBlank for FIRST
			// or LAST. Returning here leaves the entity's fields exactly as the screen sent them.
			if (objEntitys.Count == 0 && objEventArgs.UDEF_CODE == "NEXT")
			{
				_Entity.Exceptions.Add(new LogisticException("PN_A_CODE", "DataEOF", "DataEOF"));
				return _Entity; //빈배열로 나가야 Default값을 처리하지 않는다.
			}
			else if (objEntitys.Count == 0 && objEventArgs.UDEF_CODE == "PREV")
			{
				_Entity.Exceptions.Add(new LogisticException("PN_A_CODE", "DataBOF", "DataBOF"));
				return _Entity; //빈배열로 나가야 Default값을 처리하지 않는다.
			}
			else if (objEntitys.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST"))
			{
				_Entity.Exceptions.Add(new LogisticException("PN_A_CODE", "DataBlank", "DataBlank"));
				return _Entity; //빈배열로 나가야 Default값을 처리하지 않는다.
			}
			
			#region "예외처리"
			//--------------------------------------------------------------------------------
			if (objEntitys.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP")
			{
				//do_nothing
			}
			else if (objEntitys.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB")
			{
				//do_nothing
			}
			else if (objEntitys.Count == 0)
			{
				// For any other event code with no rows, only CANCEL changes anything: it marks
				// the entity Verified.
				if (objEventArgs.UDEF_CODE == "CANCEL") _Entity.DATA_STATUS_CODE = "Verified";
			}
			#endregion

			#region "길번호를 채번하지 않았을경우"
			//--------------------------------------------------------------------------------
			else
			{
				// Only the first row is used; given the ordering chosen above, it is the target of
				// the navigation step.
				PNACDTMEntity objEntity = objEntitys[0];
				ZZTrace.IXLELIN_DEBUG_LOG = true;		
				
				//--------------------------------------------------------------------------------
				_Entity.PN_NET_CODE = objEntity.PN_NET_CODE;
				// The record's stored values overwrite whatever the screen sent, including the
				// keys.
				_Entity.PN_A_CODE = objEntity.PN_A_CODE;
				_Entity.PN_A_NAME01 = objEntity.PN_A_NAME01;
				_Entity.PN_P_CODE = objEntity.PN_P_CODE;
				_Entity.PN_T_CODE = objEntity.PN_T_CODE;
				_Entity.PN_A_CLASS = objEntity.PN_A_CLASS;
				_Entity.PN_A_DIR = objEntity.PN_A_DIR;
				_Entity.PN_A_IF_DATA = objEntity.PN_A_IF_DATA;
				
				#region "Incompany"
				//--------------------------------------------------------------------------------
				_Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
				_Entity.UZADD_USER = objEntity.ZADD_USER;
				_Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
				_Entity.UZCHG_USER = objEntity.ZCHG_USER;
				//--------------------------------------------------------------------------------
				_Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
				_Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
				_Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
				_Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
				_Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
				_Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;
				#endregion
				
				//--------------------------------------------------------------------------------
				//기준코드에대한 값 읽기
				//--------------------------------------------------------------------------------
				ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_NET_CODE=" + _Entity.PN_NET_CODE);
				// The names are filled from the code tables as in Default. Each lookup may rewrite
				// PN_NET_CODE, and the later P and T lookups use that value.
				if (!Util.IsNullOrEmpty(_Entity.PN_NET_CODE))
				{
					objRetrieveEntity = new CriteriaRetrieve(typeof(PNNCDTMEntity));
					objRetrieveEntity.Top = 1;
			
					//목록 Criteria
					objCondition = objRetrieveEntity.NewCondition();
					objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);

					_DataPermission.TABLE_NAME = "PNNCDTM";
					_DataPermission.AccessCondition(objCondition);
					objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

					ZZTrace.Debug(ZFILE_NAME, "PNNCDTM" + objEntityContainer.Count);			
					if (objEntityContainer.Count > 0) 
					{
						PNNCDTMEntity _objEntity = (PNNCDTMEntity)objEntityContainer[0];
						if(_objEntity.Verified)
						{
							_Entity.PN_NET_CODE = _objEntity.PN_NET_CODE;
							_Entity.PN_NET_NAME01 = _objEntity.PN_NET_NAME01;
						}
					}
				}
				
				//--------------------------------------------------------------------------------
				ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_P_CODE=" + _Entity.PN_P_CODE);
				// The P name lookup is keyed by the network code and the record's P code.
				if (!Util.IsNullOrEmpty(_Entity.PN_P_CODE))
				{
					objRetrieveEntity = new CriteriaRetrieve(typeof(PNPCDTMEntity));
					objRetrieveEntity.Top = 1;
			
					//목록 Criteria
					objCondition = objRetrieveEntity.NewCondition();
					objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
					objCondition.Equals("PN_P_CODE", _Entity.PN_P_CODE);
					
					_DataPermission.TABLE_NAME = "PNPCDTM";
					_DataPermission.AccessCondition(objCondition);
					objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

					ZZTrace.Debug(ZFILE_NAME, "PNPCDTM" + objEntityContainer.Count);			
					if (objEntityContainer.Count > 0) 
					{
						PNPCDTMEntity _objEntity = (PNPCDTMEntity)objEntityContainer[0];
						if(_objEntity.Verified)
						{
							_Entity.PN_NET_CODE = _objEntity.PN_NET_CODE;
							_Entity.PN_P_CODE = _objEntity.PN_P_CODE;
							_Entity.PN_P_NAME01 = _objEntity.PN_P_NAME01;
						}
					}
				}
				
				//--------------------------------------------------------------------------------
				ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_T_CODE=" + _Entity.PN_T_CODE);
				// The T name lookup is keyed by the network code and the record's T code.
				if (!Util.IsNullOrEmpty(_Entity.PN_T_CODE))
				{
					objRetrieveEntity = new CriteriaRetrieve(typeof(PNTCDTMEntity));
					objRetrieveEntity.Top = 1;
			
					//목록 Criteria
					objCondition = objRetrieveEntity.NewCondition();
					objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
					objCondition.Equals("PN_T_CODE", _Entity.PN_T_CODE);
					
					_DataPermission.TABLE_NAME = "PNTCDTM";
					_DataPermission.AccessCondition(objCondition);
					objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

					ZZTrace.Debug(ZFILE_NAME, "PNTCDTM" + objEntityContainer.Count);			
					if (objEntityContainer.Count > 0) 
					{
						PNTCDTMEntity _objEntity = (PNTCDTMEntity)objEntityContainer[0];
						if(_objEntity.Verified)
						{
							_Entity.PN_NET_CODE = _objEntity.PN_NET_CODE;
							_Entity.PN_T_CODE = _objEntity.PN_T_CODE;
							_Entity.PN_T_NAME01 = _objEntity.PN_T_NAME01;
						}	
					}
				}
				//--------------------------------------------------------------------------------
				_Entity.DATA_STATUS_CODE = "Verified";
			}
			#endregion

			// The entity ends marked Verified only when a row was found, or for CANCEL with no
			// rows.
			return _Entity; //반환된 결과값을 화면에 보내준다.
		}

		///**********************************************************************************
		/// <summary>Add New</summary>
		/// <history>
		///		2008-06-16 : 최초 작성 
		///		2009-05-08 : Incompany Logic and UID006 ZZColumn Default Assign
		/// </history>
		///**********************************************************************************
		public UID02212DE AddNew(UID02212DE _Entity)
		{
			// Without ADDNEW right nothing is verified or written.
			if(!_DocsPermission.AccessRight("UID02212D", ZZLOGON_ID, "ADDNEW"))
			{
				_Entity.Exceptions.Add(new LogisticException("UID02212D", "NotAddnewRight", ""));
				return _Entity;
			}
			
			//--------------------------------------------------------------------------------
			_Entity.ATVT_CODE = "ADDNEW"; 
			// ATVT_CODE is set before Verify runs. Verify may normalise the codes, and any
			// exception it adds stops the method before any read or write of PNACDTM.
			_Entity = Verify(_Entity);
			if (_Entity.Exceptions.Count > 0) 
			{
				return _Entity; //이후 프로세스를 중단하고 화면쪽으로 다시 돌아간다.
			}

			//CreateEntity 방법론
			PNACDTMEntity objPNACDTMEntity = new PNACDTMEntity();
			
			ZZHDKeyLib objZZHDKeyLib = new ZZHDKeyLib();
			objZZHDKeyLib.Trans = Trans;
			
			// Duplicate check: the two key fields are set on a fresh entity and RetrieveEntity
			// loads it; Verified true means the key already exists, reported as DataExist.
			objPNACDTMEntity.PN_NET_CODE = _Entity.PN_NET_CODE;
			objPNACDTMEntity.PN_A_CODE = _Entity.PN_A_CODE;
			Trans.RetrieveEntity(objPNACDTMEntity);
			if (objPNACDTMEntity.Verified)
			{
				_Entity.Exceptions.Add(new LogisticException("PN_A_CODE", "DataExist", _Entity.PN_A_CODE));
				return _Entity;
			}
			
			// Audit Trial
			objPNACDTMEntity.ZADD_DATE = DateTime.Now;
			objPNACDTMEntity.ZADD_USER = ZZLOGON_ID;
			
			//Security Level
			_DataPermission.TABLE_NAME = "PNACDTM";
			// TABLE_NAME is reset to PNACDTM because Verify left it on a code table.
			// DataAccessRight then refreshes ACCESS_AUTH, whose SECURITY_CODE1 to 6 and
			// SECURITY_RIGHT are stamped on the new row.
			_DataPermission.DataAccessRight();
			objPNACDTMEntity.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
			objPNACDTMEntity.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
			objPNACDTMEntity.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
			objPNACDTMEntity.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
			objPNACDTMEntity.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
			objPNACDTMEntity.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
			objPNACDTMEntity.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");
			
			//Incompany
			_Entity.UZADD_DATE = _Convert.ToDateTimeString(objPNACDTMEntity.ZADD_DATE);
			_Entity.UZADD_USER = objPNACDTMEntity.ZADD_USER;
			_Entity.UZCHG_DATE = _Convert.ToDateTimeString(objPNACDTMEntity.ZCHG_DATE);
			_Entity.UZCHG_USER = objPNACDTMEntity.ZCHG_USER;
			//--------------------------------------------------------------------------------
			_Entity.USECURITY_CODE1 = objPNACDTMEntity.ZSECURITY_CODE1;
			_Entity.USECURITY_CODE2 = objPNACDTMEntity.ZSECURITY_CODE2;
			_Entity.USECURITY_CODE3 = objPNACDTMEntity.ZSECURITY_CODE3;
			_Entity.USECURITY_CODE4 = objPNACDTMEntity.ZSECURITY_CODE4;
			_Entity.USECURITY_CODE5 = objPNACDTMEntity.ZSECURITY_CODE5;
			_Entity.USECURITY_CODE6 = objPNACDTMEntity.ZSECURITY_CODE6;

			//Column간 데이터 이행
			objPNACDTMEntity.PN_NET_CODE = _Entity.PN_NET_CODE;
			objPNACDTMEntity.PN_A_CODE = _Entity.PN_A_CODE;
			objPNACDTMEntity.PN_A_NAME01 = _Entity.PN_A_NAME01;
			objPNACDTMEntity.PN_P_CODE = _Entity.PN_P_CODE;
			objPNACDTMEntity.PN_T_CODE = _Entity.PN_T_CODE;
			objPNACDTMEntity.PN_A_CLASS= _Entity.PN_A_CLASS;
			objPNACDTMEntity.PN_A_DIR= _Entity.PN_A_DIR;
			objPNACDTMEntity.PN_A_IF_DATA = _Entity.PN_A_IF_DATA;
			
			// Persists the new row. Everything after this only enriches the returned entity with
			// names and does not touch PNACDTM.
			Trans.SaveChanges(objPNACDTMEntity);
            
			//--------------------------------------------------------------------------------
			//기준코드에 대한 값 읽기
			//--------------------------------------------------------------------------------
			ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_NET_CODE=" + _Entity.PN_NET_CODE);
			// The network name is looked up in PNNCDTM; a missing row adds no exception here
			// because the record is already saved.
			if (!Util.IsNullOrEmpty(_Entity.PN_NET_CODE))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PNNCDTMEntity));
				objRetrieveEntity.Top = 1;
		
				//목록 Criteria
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);

				_DataPermission.TABLE_NAME = "PNNCDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

				ZZTrace.Debug(ZFILE_NAME, "PNNCDTM" + objEntityContainer.Count);			
				if (objEntityContainer.Count > 0) 
				{
					PNNCDTMEntity objEntity = (PNNCDTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.PN_NET_CODE = objEntity.PN_NET_CODE;
						_Entity.PN_NET_NAME01 = objEntity.PN_NET_NAME01;
					}
				}
			}
			
			ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_P_CODE=" + _Entity.PN_P_CODE);
			// The P name is looked up by network and P code.
			if (!Util.IsNullOrEmpty(_Entity.PN_P_CODE))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PNPCDTMEntity));
				objRetrieveEntity.Top = 1;
		
				//목록 Criteria
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
				objCondition.Equals("PN_P_CODE", _Entity.PN_P_CODE);
				
				_DataPermission.TABLE_NAME = "PNPCDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

				ZZTrace.Debug(ZFILE_NAME, "PNPCDTM" + objEntityContainer.Count);			
				if (objEntityContainer.Count > 0) 
				{
					PNPCDTMEntity objEntity = (PNPCDTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.PN_NET_CODE = objEntity.PN_NET_CODE;
						_Entity.PN_P_CODE = objEntity.PN_P_CODE;
						_Entity.PN_P_NAME01 = objEntity.PN_P_NAME01;
					}
				}
			}
			
			ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_T_CODE=" + _Entity.PN_T_CODE);
			// The T name is looked up by network and T code; afterwards the entity is marked
			// Verified.
			if (!Util.IsNullOrEmpty(_Entity.PN_T_CODE))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PNTCDTMEntity));
				objRetrieveEntity.Top = 1;
		
				//목록 Criteria
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
				objCondition.Equals("PN_T_CODE", _Entity.PN_T_CODE);
				
				_DataPermission.TABLE_NAME = "PNTCDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

				ZZTrace.Debug(ZFILE_NAME, "PNTCDTM" + objEntityContainer.Count);			
				if (objEntityContainer.Count > 0) 
				{
					PNTCDTMEntity objEntity = (PNTCDTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.PN_NET_CODE = objEntity.PN_NET_CODE;
						_Entity.PN_T_CODE = objEntity.PN_T_CODE;
						_Entity.PN_T_NAME01 = objEntity.PN_T_NAME01;
					}	
				}
			}
			//--------------------------------------------------------------------------------
			_Entity.DATA_STATUS_CODE = "Verified";
			//--------------------------------------------------------------------------------
			return _Entity;
		}

		///**********************************************************************************
		/// <summary>Update</summary>
		/// <history>
		///		2008-06-16 : 최초 작성 
		///		2009-05-08 : Incompany Logic and UID006 ZZColumn Default Assign
		/// </history>
		///**********************************************************************************
		public UID02212DE Update(UID02212DE _Entity)
		{
			// Without UPDATE right no checks or writes happen.
			if(!_DocsPermission.AccessRight("UID02212D", ZZLOGON_ID, "UPDATE"))
			{
				_Entity.Exceptions.Add(new LogisticException("UID02212D", "NotUpdateRight", ""));
				return _Entity;
			}
			
			_Entity.ATVT_CODE = "UPDATE";
			// These checks compare with "" only, then Verify adds its own required checks. Any
			// exception from either stops the method before the existing row is read.
			if (_Entity.PN_NET_CODE == "")
			{
				_Entity.Exceptions.Add(new LogisticException("PN_NET_CODE", "DataMiss", ""));
			} 
			if (_Entity.PN_A_CODE == "")
			{
				_Entity.Exceptions.Add(new LogisticException("PN_A_CODE", "DataMiss", ""));
			} 
			_Entity = Verify(_Entity);
			if (_Entity.Exceptions.Count > 0) 
			{
				return _Entity; //이후 프로세스를 중단하고 화면쪽으로 다시 돌아간다.
			}

			// The existing row is fetched by both keys without a Top limit.
			objRetrieveEntity = new CriteriaRetrieve(typeof(PNACDTMEntity));
			objCondition = objRetrieveEntity.NewCondition();
			
			objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
			objCondition.Equals("PN_A_CODE", _Entity.PN_A_CODE);

			//--------------------------------------------------------------------------------
			_DataPermission.TABLE_NAME = "PNACDTM";
			// TABLE_NAME is reset to PNACDTM and UpdateCondition adds the update-permission
			// filter, so a row excluded by that condition ends as DataNotFd.
			_DataPermission.UpdateCondition(objCondition);
			EntityObject objEntity = Trans.RetrieveEntity(objRetrieveEntity);
			// Both a null result and a row whose Verified flag is false are reported as DataNotFd,
			// with an empty detail.
			if (objEntity != null)
			{
				//--------------------------------------------------------------------------------
				PNACDTMEntity objPNACDTMEntity = (PNACDTMEntity)objEntity;
				if (objPNACDTMEntity.Verified) 
				{
					// Audit Trial
					objPNACDTMEntity.ZCHG_DATE = DateTime.Now;
					objPNACDTMEntity.ZCHG_USER = ZZLOGON_ID;

					// The key fields are rewritten with the same values they were matched on, then
					// the editable columns are copied.
					objPNACDTMEntity.PN_NET_CODE = _Entity.PN_NET_CODE;
					objPNACDTMEntity.PN_A_CODE = _Entity.PN_A_CODE;
					objPNACDTMEntity.PN_A_NAME01 = _Entity.PN_A_NAME01;
					objPNACDTMEntity.PN_P_CODE = _Entity.PN_P_CODE;
					objPNACDTMEntity.PN_T_CODE = _Entity.PN_T_CODE;
					objPNACDTMEntity.PN_A_CLASS = _Entity.PN_A_CLASS;
					objPNACDTMEntity.PN_A_DIR = _Entity.PN_A_DIR;
					objPNACDTMEntity.PN_A_IF_DATA = _Entity.PN_A_IF_DATA;
					
					// Persists the update; the name lookups that follow only fill the returned
					// entity.
					Trans.SaveChanges(objPNACDTMEntity);
					
					//--------------------------------------------------------------------------------
					//기준코드에 대한 값 읽기
					//--------------------------------------------------------------------------------
					ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_NET_CODE=" + _Entity.PN_NET_CODE);
					// The network name is refreshed after saving, as in Retrieves.
					if (!Util.IsNullOrEmpty(_Entity.PN_NET_CODE))
					{
						objRetrieveEntity = new CriteriaRetrieve(typeof(PNNCDTMEntity));
						objRetrieveEntity.Top = 1;
				
						//목록 Criteria
						objCondition = objRetrieveEntity.NewCondition();
						objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);

						_DataPermission.TABLE_NAME = "PNNCDTM";
						_DataPermission.AccessCondition(objCondition);
						objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

						ZZTrace.Debug(ZFILE_NAME, "PNNCDTM" + objEntityContainer.Count);			
						if (objEntityContainer.Count > 0) 
						{
							PNNCDTMEntity _objEntity = (PNNCDTMEntity)objEntityContainer[0];
							if(_objEntity.Verified)
							{
								_Entity.PN_NET_CODE = _objEntity.PN_NET_CODE;
								_Entity.PN_NET_NAME01 = _objEntity.PN_NET_NAME01;
							}
						}
					}
					
					//--------------------------------------------------------------------------------
					ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_P_CODE=" + _Entity.PN_P_CODE);
					// The P name is refreshed by network and P code.
					if (!Util.IsNullOrEmpty(_Entity.PN_P_CODE))
					{
						objRetrieveEntity = new CriteriaRetrieve(typeof(PNPCDTMEntity));
						objRetrieveEntity.Top = 1;
				
						//목록 Criteria
						objCondition = objRetrieveEntity.NewCondition();
						objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
						objCondition.Equals("PN_P_CODE", _Entity.PN_P_CODE);
						
						_DataPermission.TABLE_NAME = "PNPCDTM";
						_DataPermission.AccessCondition(objCondition);
						objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

						ZZTrace.Debug(ZFILE_NAME, "PNPCDTM" + objEntityContainer.Count);			
						if (objEntityContainer.Count > 0) 
						{
							PNPCDTMEntity _objEntity = (PNPCDTMEntity)objEntityContainer[0];
							if(_objEntity.Verified)
							{
								_Entity.PN_NET_CODE = _objEntity.PN_NET_CODE;
								_Entity.PN_P_CODE = _objEntity.PN_P_CODE;
								_Entity.PN_P_NAME01 = _objEntity.PN_P_NAME01;
							}
						}
					}
					
					//--------------------------------------------------------------------------------
					ZZTrace.Debug(ZFILE_NAME, "_Entity.PN_T_CODE=" + _Entity.PN_T_CODE);
					// The T name is refreshed by network and T code.
					if (!Util.IsNullOrEmpty(_Entity.PN_T_CODE))
					{
						objRetrieveEntity = new CriteriaRetrieve(typeof(PNTCDTMEntity));
						objRetrieveEntity.Top = 1;
				
						//목록 Criteria
						objCondition = objRetrieveEntity.NewCondition();
						objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
						objCondition.Equals("PN_T_CODE", _Entity.PN_T_CODE);
						
						_DataPermission.TABLE_NAME = "PNTCDTM";
						_DataPermission.AccessCondition(objCondition);
						objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

						ZZTrace.Debug(ZFILE_NAME, "PNTCDTM" + objEntityContainer.Count);			
						if (objEntityContainer.Count > 0) 
						{
							PNTCDTMEntity _objEntity = (PNTCDTMEntity)objEntityContainer[0];
							if(_objEntity.Verified)
							{
								_Entity.PN_NET_CODE = _objEntity.PN_NET_CODE;
								_Entity.PN_T_CODE = _objEntity.PN_T_CODE;
								_Entity.PN_T_NAME01 = _objEntity.PN_T_NAME01;
							}	
						}
					}
					//--------------------------------------------------------------------------------
					//Incompany
					//--------------------------------------------------------------------------------
					_Entity.UZADD_DATE = _Convert.ToDateTimeString(objPNACDTMEntity.ZADD_DATE);
					_Entity.UZADD_USER = objPNACDTMEntity.ZADD_USER;
					_Entity.UZCHG_DATE = _Convert.ToDateTimeString(objPNACDTMEntity.ZCHG_DATE);
					_Entity.UZCHG_USER = objPNACDTMEntity.ZCHG_USER;
					//--------------------------------------------------------------------------------
					_Entity.USECURITY_CODE1 = objPNACDTMEntity.ZSECURITY_CODE1;
					_Entity.USECURITY_CODE2 = objPNACDTMEntity.ZSECURITY_CODE2;
					_Entity.USECURITY_CODE3 = objPNACDTMEntity.ZSECURITY_CODE3;
					_Entity.USECURITY_CODE4 = objPNACDTMEntity.ZSECURITY_CODE4;
					_Entity.USECURITY_CODE5 = objPNACDTMEntity.ZSECURITY_CODE5;
					_Entity.USECURITY_CODE6 = objPNACDTMEntity.ZSECURITY_CODE6;
					//--------------------------------------------------------------------------------
					_Entity.DATA_STATUS_CODE = "Verified";
				}
				else
				{
					_Entity.Exceptions.Add(new LogisticException("PN_A_CODE", "DataNotFd", ""));
				}
            } 
            else 
            {
				_Entity.Exceptions.Add(new LogisticException("PN_A_CODE", "DataNotFd", ""));
            }   
			return _Entity; //반환된 결과값을 화면에 보내준다.
		}

		///**********************************************************************************
		/// <summary>Delete</summary>
		/// <history>
		///		2008-06-14 : 최초 작성 
		/// </history>
		///**********************************************************************************
		public UID02212DE Delete(UID02212DE _Entity)
		{
			// Without DELETE right no row is read or removed.
			if(!_DocsPermission.AccessRight("UID02212D", ZZLOGON_ID, "DELETE"))
			{
				_Entity.Exceptions.Add(new LogisticException("UID02212D", "NotDeleteRight", ""));
				return _Entity;
			}
			
			_Entity.ATVT_CODE = "DELETE";
            // The network code is checked before the A code, and each check returns at once, so
            // only the first missing key is reported. These compare with "" only and do not trim.
            if (_Entity.PN_NET_CODE == "")
            {
				_Entity.Exceptions.Add(new LogisticException("PN_NET_CODE", "DataMiss", ""));
				return _Entity;
            }
			else if (_Entity.PN_A_CODE == "")
            {
				_Entity.Exceptions.Add(new LogisticException("PN_A_CODE", "DataMiss", ""));
				return _Entity;
            }

			//DeleteEntity 방법론
			//Delete전 Row를 조회하는 쿼리
			objRetrieveEntity = new CriteriaRetrieve(typeof(PNACDTMEntity));
			// The row to delete is fetched by both keys.
			objCondition = objRetrieveEntity.NewCondition();
			
			objCondition.Equals("PN_NET_CODE", _Entity.PN_NET_CODE);
			objCondition.Equals("PN_A_CODE", _Entity.PN_A_CODE);

			//--------------------------------------------------------------------------------
			_DataPermission.DeleteCondition(objCondition);
			EntityObject objEntity = Trans.RetrieveEntity(objRetrieveEntity);
			if (objEntity != null)
			{
				//--------------------------------------------------------------------------------
				if (objEntity.Verified)
				{
					// The row is removed through the same transaction only when it was found and
					// verified.
					Trans.DeleteEntity(objEntity);
				}
				else
				{
					_Entity.Exceptions.Add(new LogisticException("PN_A_CODE", "DataNotFd", ""));
					return _Entity;
				}
			} 
			else 
			{
				_Entity.Exceptions.Add(new LogisticException("PN_A_CODE", "DataNotFd", ""));
			}
			// On success the entity returns with no exceptions and its DATA_STATUS_CODE unchanged.
			return _Entity;
		}

		///**********************************************************************************
		/// <summary>Define</summary>
		/// <history>
		///		2008-06-16 : 최초 작성 
		/// </history>
		///**********************************************************************************
		public UID02212DE UserDefine(XEventArgs objEventArgs, UID02212DE _Entity)
		{
			// UserDefine returns the entity untouched; the event arguments are ignored.
			return _Entity;
		}

	}//End of Class
}
