/*
 * Drives one web panel's life cycle and carries the record it edits. UID02212DUI takes the request
 * through OnInit, Process and Render. OnInit copies the database name and event settings from the
 * view. Process opens a writable StreamContext on that name, hands it to the model and calls
 * base.Process() inside a try block that rolls back on failure and always closes the context. Each
 * On* handler passes the view's UID02212DE to the model, commits or accepts the returned entity
 * only when the outcome is good, and then copies the exception list back to the view. UID02212DE
 * holds the mapped column values, status and audit fields, and builds the encoded key that the
 * PICKUP branch reads back.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

using Dot.StreamObject;

using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.UI;

namespace Ixlelin.UserPanel
{
    /// <summary>
    /// Its state lives in instance fields, so values set in one handler, such as _XEventArgs data
    /// or oWebWxfPanel.VIEW_STATUS, stay on this object for later calls.
    /// </summary>
    public class UID02212DUI : BaseAction
    {
        /// <summary>
        /// Every ZZTrace call in this class uses this value as its tag.
        /// </summary>
        private const string ZFILE_NAME = "UID02212DC";
        private const string IXLELIN_EDITION = "MIN";
        /// <summary>
        /// A single instance is reused by OnRetrieve and OnUserDef. Data entries written by an
        /// earlier LOOKUP stay in it unless they are overwritten.
        /// </summary>
        private XEventArgs _XEventArgs = new XEventArgs();
        private UID02212DM _UID02212DM = new UID02212DM();

        private WebLookup objWebLookup = new WebLookup();
        private WebOption objWebOption = new WebOption();
        private WebCellsPanel oWebWxfPanel = new WebCellsPanel();
        private ZZCaptions _Captions = new ZZCaptions();
        /// <summary>
        /// The view object is the only channel between the page and the handlers: they read Entity
        /// from it and write Entity, Exceptions, status and stage back to it.
        /// </summary>
        private UID02212DV _UID02212DV = new UID02212DV();


        public UID02212DUI()
        {
        }

        /// <summary>
        /// cDefined_Code picks how the lookup state or key is prepared before the model's Retrieves
        /// call. Any other code, such as "NEXT" from OnDelete, skips that preparation and retrieves
        /// by the entity's current key.
        /// </summary>
        public override void OnRetrieve(string cDefined_Code)
        {
            _XEventArgs.UDEF_CODE = cDefined_Code;
            UID02212DE aUID02212DE = _UID02212DV.Entity;

            // The field list starts empty and each append adds a leading ';'. The any-column case
            // therefore ends as ";PNACDTM.PN_NET_CODE;PNACDTM.PN_A_CODE;…;PNACDTM.PN_A_IF_DATA",
            // eight names with a leading separator.
            string sLookUpFields = "";

            if ( cDefined_Code == "LOOKUP" )
            {
                // A non-empty ZZWebOption is either a single column name or the marker value that
                // asks to search every listed column.
                if ( _UID02212DV.ZZWebOption != "" )
				{
					if ( _UID02212DV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN" )
					{
						// The lookup text and column are sent to the model and also stored in
						// ZZPanels under "UID02212D", so a later ACTIVETAB call can restore them.
						_XEventArgs.Data["LOOKUP_DATA"]			= _UID02212DV.ZZLookup;
						_XEventArgs.Data["LOOKUP_COLUMN_NAME" ]	= _UID02212DV.ZZWebOption;
						_UID02212DV.ZZPanels["UID02212D", "lookup"]	= _UID02212DV.ZZLookup;
						_UID02212DV.ZZPanels["UID02212D", "column"]	= _UID02212DV.ZZWebOption;
					}
					else
					{
						sLookUpFields = sLookUpFields + ";" + "PNACDTM.PN_NET_CODE" ;
						sLookUpFields = sLookUpFields + ";" + "PNACDTM.PN_A_CODE" ;
						sLookUpFields = sLookUpFields + ";" + "PNACDTM.PN_A_NAME01" ;
						sLookUpFields = sLookUpFields + ";" + "PNACDTM.PN_P_CODE" ;
						sLookUpFields = sLookUpFields + ";" + "PNACDTM.PN_T_CODE" ;
						sLookUpFields = sLookUpFields + ";" + "PNACDTM.PN_A_CLASS" ;
						sLookUpFields = sLookUpFields + ";" + "PNACDTM.PN_A_DIR" ;
						sLookUpFields = sLookUpFields + ";" + "PNACDTM.PN_A_IF_DATA" ;
						// The model receives the expanded field list, but the panel state below
						// keeps only the marker.
						_XEventArgs.Data["LOOKUP_DATA"]			= _UID02212DV.ZZLookup;
						_XEventArgs.Data["LOOKUP_COLUMN_NAME" ]	= sLookUpFields;
						_UID02212DV.ZZPanels["UID02212D", "lookup"]	= _UID02212DV.ZZLookup;
						// The marker is stored instead of the list so that ACTIVETAB puts the
						// marker back into ZZWebOption, and the next LOOKUP builds the list again.
						_UID02212DV.ZZPanels["UID02212D", "column"]	= "ZZLOOKUP_ANY_COLUMN";
					}
				}
				else
				{
					// With no column chosen, the lookup defaults to PN_A_CODE, both for the model
					// and for the state saved for ACTIVETAB.
					_XEventArgs.Data["LOOKUP_DATA"] = _UID02212DV.ZZLookup;
					_XEventArgs.Data["LOOKUP_COLUMN_NAME"] = "PN_A_CODE";
					_UID02212DV.ZZPanels["UID02212D", "lookup"]	= _UID02212DV.ZZLookup;
					_UID02212DV.ZZPanels["UID02212D", "column"]	= "PN_A_CODE";
				}
            }
            else if (cDefined_Code == "PICKUP")
            {
                // ZZEventOpts is split on '|' into parts, with each part Base64-decoded and split
                // on '=', which matches what PK_DATA produces. For example, net "N1" and code "A1"
                // arrive as Base64("PN_NET_CODE=N1") + "|" + Base64("PN_A_CODE=A1").
                Spliter spl = new Spliter(_UID02212DV.ZZEventOpts);
                spl.Separator = '|';
                spl.Separatorb = '=';
                spl.DecodeBase64 = true;
                spl.Split();

        		// The net code read here does not reach Retrieves, because the assignment after
        		// the branches replaces it. Only PN_A_CODE from the pickup is kept.
        		aUID02212DE.PN_NET_CODE = spl["PN_NET_CODE"];
        		aUID02212DE.PN_A_CODE = spl["PN_A_CODE"];
            }
            else if ( cDefined_Code == "ACTIVETAB" )
            {
				// Restores the lookup text, column, stage and view status that earlier calls saved
				// in ZZPanels, so switching tabs keeps the panel's previous search.
				_UID02212DV.ZZLookup	 = _UID02212DV.ZZPanels["UID02212D", "lookup"];
				_UID02212DV.ZZWebOption  = _UID02212DV.ZZPanels["UID02212D", "column"];
                _UID02212DV.ZZEventStage = _UID02212DV.ZZPanels["UID02212D", "stage"];
				oWebWxfPanel.VIEW_STATUS = _UID02212DV.ZZPanels.getVContexts("UID02212D", "view_status");
        		aUID02212DE.PN_NET_CODE = _UID02212DV.ZZPanels["UID02212A","XPN_NET_CODE"];
            }

            // Runs for every code: the net code always comes from the "UID02212A" panel's
            // XPN_NET_CODE entry, whatever the branches above set.
            aUID02212DE.PN_NET_CODE = _UID02212DV.ZZPanels["UID02212A","XPN_NET_CODE"];
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 ");
            // Retrieves returns a separate entity. The view keeps its old one unless this result
            // is marked "Verified" (a new UID02212DE starts as "Unproven").
            UID02212DE aUID02212DE1 = _UID02212DM.Retrieves(_XEventArgs, aUID02212DE);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + aUID02212DE1.DATA_STATUS_CODE);
            // The three trace lines that follow each model call log the status, each exception's
            // Name, Logistic and Refx, and the exception count.
            foreach (LogisticException ule in aUID02212DE1.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + ule.Name +" - "+ ule.Logistic +" - "+ ule.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME,"...123456...Count " + aUID02212DE1.Exceptions.Count);

            ZZTrace.Debug(ZFILE_NAME, aUID02212DE1.PN_NET_CODE );
            ZZTrace.Debug(ZFILE_NAME, aUID02212DE1.PN_A_CODE );
            // Both branches apply the same rule: the retrieved entity, event status and stage go
            // to the view only for a "Verified" result.
            if ( cDefined_Code == "LOOKUP" )
            {
		        if (aUID02212DE1.DATA_STATUS_CODE == "Verified")
		        { 
				    _UID02212DV.Entity         = aUID02212DE1;
				    _UID02212DV.ZZVIEW_STATUS_CODE = _UID02212DV.ZZEventStatus;
				    _UID02212DV.ZZVIEW_STAGEU_CODE = _UID02212DV.ZZEventStage;
                }
            }
            else
            {
		        if (aUID02212DE1.DATA_STATUS_CODE == "Verified")
		        { 
				    _UID02212DV.Entity         = aUID02212DE1;
				    _UID02212DV.ZZVIEW_STATUS_CODE = _UID02212DV.ZZEventStatus;
				    _UID02212DV.ZZVIEW_STAGEU_CODE = _UID02212DV.ZZEventStage;
                }
            }

			// Exceptions are copied whether or not the entity was accepted, so retrieval errors
			// still reach the view.
			_UID02212DV.Exceptions = aUID02212DE1.Exceptions;
        }

        /// <summary>
        /// The model builds defaults from the current view entity. The view is updated and the
        /// transaction committed only when no exceptions come back.
        /// </summary>
        public override void OnDefault()
        {
            UID02212DE aUID02212DE = _UID02212DM.Default(_UID02212DV.Entity);

            if ( aUID02212DE.Exceptions.Count == 0 )
            {
		        // Commit happens before the view is updated. When there are errors nothing is
		        // committed here, and Process's finally still closes Trans.
		        Trans.Commit();
				_UID02212DV.Entity         = aUID02212DE;
				_UID02212DV.ZZVIEW_STATUS_CODE = _UID02212DV.ZZEventStatus;
				_UID02212DV.ZZVIEW_STAGEU_CODE = _UID02212DV.ZZEventStage;
			}

			_UID02212DV.Exceptions = aUID02212DE.Exceptions;
        }

        /// <summary>
        /// Same pattern as OnDefault, with tracing: the model updates the view entity, and an empty
        /// exception list means commit and accept.
        /// </summary>
        public override void OnUpdate()
        {
            UID02212DE aUID02212DE = _UID02212DM.Update(_UID02212DV.Entity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + aUID02212DE.DATA_STATUS_CODE);
            foreach (LogisticException ule in aUID02212DE.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + ule.Name +" - "+ ule.Logistic +" - "+ ule.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME,"...123456...Count " + aUID02212DE.Exceptions.Count);

	        if (aUID02212DE.Exceptions.Count == 0)
	        {
		        this.Trans.Commit();
				_UID02212DV.Entity         = aUID02212DE;
				_UID02212DV.ZZVIEW_STATUS_CODE = _UID02212DV.ZZEventStatus;
				_UID02212DV.ZZVIEW_STAGEU_CODE = _UID02212DV.ZZEventStage;
	        }

			_UID02212DV.Exceptions = aUID02212DE.Exceptions;
        }

        /// <summary>
        /// Same pattern for inserting a new record: commit and take the returned entity only when
        /// the model reports no exceptions.
        /// </summary>
        public override void OnAddNew()
        {
            UID02212DE aUID02212DE = _UID02212DM.AddNew(_UID02212DV.Entity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + aUID02212DE.DATA_STATUS_CODE);
            foreach (LogisticException ule in aUID02212DE.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + ule.Name +" - "+ ule.Logistic +" - "+ ule.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME,"...123456...Count " + aUID02212DE.Exceptions.Count);

            if ( aUID02212DE.Exceptions.Count == 0 )
            {
		        Trans.Commit();
				_UID02212DV.Entity         = aUID02212DE;
				_UID02212DV.ZZVIEW_STATUS_CODE = _UID02212DV.ZZEventStatus;
				_UID02212DV.ZZVIEW_STAGEU_CODE = _UID02212DV.ZZEventStage;
			}

			_UID02212DV.Exceptions = aUID02212DE.Exceptions;
        }

        /// <summary>
        /// After a successful delete and commit, the view is refilled by OnRetrieve("NEXT"), which
        /// retrieves by the current entity key with the net code from UID02212A.
        /// </summary>
        public override void OnDelete()
        {
            UID02212DE aUID02212DE = _UID02212DM.Delete(_UID02212DV.Entity);
            if ( aUID02212DE.Exceptions.Count == 0 )
            {
		        Trans.Commit();
				OnRetrieve("NEXT");
				// Status and stage are set here even if the retrieval above was not "Verified".
				_UID02212DV.ZZVIEW_STATUS_CODE = _UID02212DV.ZZEventStatus;
				_UID02212DV.ZZVIEW_STAGEU_CODE = _UID02212DV.ZZEventStage;
			}

			// This replaces the Exceptions that OnRetrieve just set with the delete result's list.
			_UID02212DV.Exceptions = aUID02212DE.Exceptions;
        }

        /// <summary>
        /// The event args carry the action, the defined code, the view's current status and the
        /// sender "UID02212D" into the model's UserDefine. The view takes the result only when
        /// there are no exceptions.
        /// </summary>
        public override void OnUserDef(string cAction_Code, string cDefined_Code)
        {
            _XEventArgs.UDEF_CODE = cDefined_Code;
            _XEventArgs.Events = cAction_Code;
            _XEventArgs.STATUS_CODE = _UID02212DV.ZZVIEW_STATUS_CODE;
            _XEventArgs.Sender = "UID02212D";

            UID02212DE aUID02212DE = _UID02212DM.UserDefine(_XEventArgs, _UID02212DV.Entity);

            if (aUID02212DE.Exceptions.Count == 0)
            {
                _UID02212DV.Entity = aUID02212DE;
                _UID02212DV.ZZVIEW_STATUS_CODE = _UID02212DV.ZZEventStatus;
                _UID02212DV.ZZVIEW_STAGEU_CODE = _UID02212DV.ZZEventStage;

                Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);
            }

            _UID02212DV.Exceptions = aUID02212DE.Exceptions;
        }

        /// <summary>
        /// The model must receive Trans and ZZLiveBlock before Initialize, and all of this happens
        /// before base.Process().
        /// </summary>
        public override void Process()
        {
            try
            {

			// DbName is assigned in OnInit, so OnInit has to run before Process. Writeable is set
			// before the context is shared with the model.
			Trans = new StreamContext(this.DbName);
			Trans.Writeable = true;

			// Set to Transaction
			_UID02212DM.Trans = this.Trans;
			_UID02212DM.ZZLiveBlock = _UID02212DV.ZZLiveBlock;
			_UID02212DM.Initialize();


			base.Process();

			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "Process");
            }
            catch (LogisticException ule)
            {
                // A LogisticException is shown to the user as it is. If rollback itself fails,
                // that error is only traced and is not rethrown.
                _UID02212DV.Exceptions.Add(ule);
                Dot.StreamObject.ZZTrace.Error(ZFILE_NAME, ule);
                try
                {
                    Trans.RollBack();
                }
                catch (Exception e)
                { 
                    Dot.StreamObject.ZZTrace.Error(ZFILE_NAME, e);
                }
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped as a LogisticException with sender "UID02212D",
                // the exception type name and its message, so the view gets one kind of error.
                // Rollback failures on this path are ignored.
                _UID02212DV.Exceptions.Add(new LogisticException("UID02212D", ex.GetType().Name, ex.Message));
                Dot.StreamObject.ZZTrace.Error(ZFILE_NAME, ex);

                try
                {
                    Trans.RollBack();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // Close runs after commit, rollback or failure alike, so the context is released
                // on every path through the try block.
                Trans.Close();

                Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "Finally");
            }
        }

        /// <summary>
        /// The view must read the HttpContext first, because DbName, ZZEventArgs, the view status
        /// and the logon id are all copied from it afterwards. setValue runs last.
        /// </summary>
        public override void OnInit(HttpContext objHttpContext)
        {
            _UID02212DV.OnInit(objHttpContext);
            DbName = _UID02212DV.DbName;
            ZZEventArgs = _UID02212DV.ZZEventArgs;
            ZZVIEW_STATUS_CODE = _UID02212DV.ZZVIEW_STATUS_CODE;
			_UID02212DM.ZZLOGON_ID = _UID02212DV.ZZLOGON_ID;

			_UID02212DV.setValue();
        }

        /// <summary>
        /// getValue runs before the view renders.
        /// </summary>
        public override void Render(HtmlTextWriter objTextWriter)
        {
            _UID02212DV.getValue();
            _UID02212DV.Render(objTextWriter);
        }
    }

    /// <summary>
    /// The entity passed between the view and the model. Mapped properties name PNACDTM columns,
    /// and the *_NAME01 companions are mapped to table "VARIABLE".
    /// </summary>
    public class UID02212DE : EntityObject
    {
        /// <summary>
        /// Every string field starts as "" rather than null, so a new entity has empty values
        /// instead of nulls.
        /// </summary>
        private string _PN_NET_CODE = "";
        private string _PN_NET_NAME01 = "";
        private string _PN_A_CODE = "";
        private string _PN_A_NAME01 = "";
        private string _PN_P_CODE = "";
        private string _PN_P_NAME01 = "";
        private string _PN_T_CODE = "";
        private string _PN_T_NAME01 = "";
        private string _PN_A_CLASS = "";
        private string _PN_A_DIR = "";
        private string _PN_A_IF_DATA = "";

        /// <summary>
        /// Each entity has its own list. The handlers treat Count == 0 as success and copy the list
        /// to the view.
        /// </summary>
        public List<LogisticException> Exceptions = new List<LogisticException>();
        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_NET_CODE")]
        public string PN_NET_CODE
        {
            get
            {
                return _PN_NET_CODE;
            }
            set
            {
                _PN_NET_CODE = value;
            }
        }

        /// <summary>
        /// Mapped to "VARIABLE" rather than PNACDTM, as with PN_P_NAME01 and PN_T_NAME01.
        /// </summary>
        [AttributeMapping(TableName = "VARIABLE", ColumnName = "PN_NET_NAME01")]
        public string PN_NET_NAME01
        {
            get
            {
                return _PN_NET_NAME01;
            }
            set
            {
                _PN_NET_NAME01 = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_A_CODE")]
        public string PN_A_CODE
        {
            get
            {
                return _PN_A_CODE;
            }
            set
            {
                _PN_A_CODE = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_A_NAME01")]
        public string PN_A_NAME01
        {
            get
            {
                return _PN_A_NAME01;
            }
            set
            {
                _PN_A_NAME01 = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_P_CODE")]
        public string PN_P_CODE
        {
            get
            {
                return _PN_P_CODE;
            }
            set
            {
                _PN_P_CODE = value;
            }
        }

        [AttributeMapping(TableName = "VARIABLE", ColumnName = "PN_P_NAME01")]
        public string PN_P_NAME01
        {
            get
            {
                return _PN_P_NAME01;
            }
            set
            {
                _PN_P_NAME01 = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_T_CODE")]
        public string PN_T_CODE
        {
            get
            {
                return _PN_T_CODE;
            }
            set
            {
                _PN_T_CODE = value;
            }
        }

        [AttributeMapping(TableName = "VARIABLE", ColumnName = "PN_T_NAME01")]
        public string PN_T_NAME01
        {
            get
            {
                return _PN_T_NAME01;
            }
            set
            {
                _PN_T_NAME01 = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_A_CLASS")]
        public string PN_A_CLASS
        {
            get
            {
                return _PN_A_CLASS;
            }
            set
            {
                _PN_A_CLASS = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_A_DIR")]
        public string PN_A_DIR
        {
            get
            {
                return _PN_A_DIR;
            }
            set
            {
                _PN_A_DIR = value;
            }
        }

        [AttributeMapping(TableName = "PNACDTM", ColumnName = "PN_A_IF_DATA")]
        public string PN_A_IF_DATA
        {
            get
            {
                return _PN_A_IF_DATA;
            }
            set
            {
                _PN_A_IF_DATA = value;
            }
        }

        #region Instances...
        private string _DATA_ATVT_CODE = "" ;
        /// <summary>
        /// Starts as "Unproven". OnRetrieve accepts an entity only when the model has changed this
        /// to "Verified".
        /// </summary>
        private string _DATA_STATUS_CODE      = "Unproven";
        private string _ATVT_CODE = "";

        private string _P_DATA = "";
        /// <summary>
        /// Each entity gets its own Wxf instance unless the setter replaces it.
        /// </summary>
        private Wxf    _Wxf = new Wxf();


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

        public string DATA_ATVT_CODE
        {
            get
            {
                return _DATA_ATVT_CODE;
            }
            set
            {
                _DATA_ATVT_CODE = value;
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

        public string P_DATA
        {
            get
            {
                return _P_DATA;
            }
            set
            {
                _P_DATA = value;
            }
        }

        public Wxf Wxf
        {
            get
            {
                return _Wxf;
            }
            set
            {
                _Wxf = value;
            }
        }
        #endregion

        /// <summary>
        /// Builds the record key from PN_NET_CODE and PN_A_CODE. Each "NAME=value" pair is
        /// Base64-encoded separately and the two are joined with '|', so values that contain '|' or
        /// '=' cannot break the split done in the PICKUP branch.
        /// </summary>
        public string PK_DATA
        {
            get
            {
            return  ZZGeneral.Base64Encoder("PN_NET_CODE=" + PN_NET_CODE) + "|" + 
                    ZZGeneral.Base64Encoder("PN_A_CODE=" + PN_A_CODE) ;
            }
        }

        /// <summary>
        /// The six USECURITY_CODE strings default to "" and USECURITY_RIGHT defaults to 50. Nothing
        /// in this class reads them.
        /// </summary>
        private string _USECURITY_CODE1 = "";
        public string USECURITY_CODE1
        {
            get
            {
                return _USECURITY_CODE1;
            }
            set
            {
                _USECURITY_CODE1 = value;
            }
        }
        private string _USECURITY_CODE2 = "";
        public string USECURITY_CODE2
        {
            get
            {
                return _USECURITY_CODE2;
            }
            set
            {
                _USECURITY_CODE2 = value;
            }
        }
        private string _USECURITY_CODE3 = "";
        public string USECURITY_CODE3
        {
            get
            {
                return _USECURITY_CODE3;
            }
            set
            {
                _USECURITY_CODE3 = value;
            }
        }
        private string _USECURITY_CODE4 = "";
        public string USECURITY_CODE4
        {
            get
            {
                return _USECURITY_CODE4;
            }
            set
            {
                _USECURITY_CODE4 = value;
            }
        }
        private string _USECURITY_CODE5 = "";
        public string USECURITY_CODE5
        {
            get
            {
                return _USECURITY_CODE5;
            }
            set
            {
                _USECURITY_CODE5 = value;
            }
        }
        private string _USECURITY_CODE6 = "";
        public string USECURITY_CODE6
        {
            get
            {
                return _USECURITY_CODE6;
            }
            set
            {
                _USECURITY_CODE6 = value;
            }
        }
        private int _USECURITY_RIGHT = 50;
        public int USECURITY_RIGHT
        {
            get
            {
                return _USECURITY_RIGHT;
            }
            set
            {
                _USECURITY_RIGHT = value;
            }
        }
        /// <summary>
        /// The add and change date and user fields are plain strings defaulting to "". No date
        /// parsing or formatting happens here.
        /// </summary>
        private string _UZADD_DATE = "";
        public string UZADD_DATE
        {
            get
            {
                return _UZADD_DATE;
            }
            set
            {
                _UZADD_DATE = value;
            }
        }
        private string _UZADD_USER = "";
        public string UZADD_USER
        {
            get
            {
                return _UZADD_USER;
            }
            set
            {
                _UZADD_USER = value;
            }
        }
        private string _UZCHG_DATE = "";
        public string UZCHG_DATE
        {
            get
            {
                return _UZCHG_DATE;
            }
            set
            {
                _UZCHG_DATE = value;
            }
        }
        private string _UZCHG_USER = "";
        public string UZCHG_USER
        {
            get
            {
                return _UZCHG_USER;
            }
            set
            {
                _UZCHG_USER = value;
            }
        }
    }
}
