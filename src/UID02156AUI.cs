/*
 * Handles one screen's request by standing between a view object and a model object. OnInit loads
 * request state through the view, Process opens a writable stream context on the database named
 * there and gives it to the model before the base dispatch, and Render writes through the view.
 * The handlers pass the view's entity to the model and copy the result and exceptions back. The
 * default, update, add and delete handlers commit only when no exceptions come back, retrievals
 * keep an entity only when it is "Verified", and lookup settings are saved in the view's panel
 * store for a later tab switch.
 */
using System;

using System.Web;
using System.Web.UI;
using Ixlelin.Framework;
using Ixlelin.Framework.Session;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
using Dot.StreamObject;
using Ixlelin.Framework.UI;

namespace  Ixlelin.UserPanel
{
    public class UID02156AUI : BaseAction
    {
        /// <summary>
        /// Tag passed to every ZZTrace call in this class.
        /// </summary>
        private const string ZFILE_NAME = "UID02156AC";
	private const string IXLELIN_EDITION = "MIN";
        /// <summary>
        /// One instance lives as long as this action object. Values that one handler puts in it,
        /// such as the lookup Data entries, stay for later calls on the same object; OnUserDef
        /// fills the most fields.
        /// </summary>
        private Ixlelin.Framework.Business.XEventArgs _XEventArgs = new XEventArgs();        
        private UID02156AM _UID02156AM = new UID02156AM();
        private WebCellsPanel oWebWxfPanel;
        private UID02156AV _UID02156AV = new UID02156AV();
        #region UID02156AUI Constructor
        public UID02156AUI()
        {
            // Keeps the view's panel so that the ACTIVETAB retrieval can set its VIEW_STATUS
            // directly.
            oWebWxfPanel = _UID02156AV.ZZWxfPanel;
        }
        #endregion
        #region User Define Action Event Handling
        /// <summary>
        /// Prepares the entity and event arguments for cDefined_Code, asks the model to retrieve,
        /// then publishes the result. Codes other than LOOKUP, PICKUP and ACTIVETAB skip the
        /// preparation and send the view's current entity unchanged; one example is the NEXT code
        /// that OnDelete passes.
        /// </summary>
        public override void OnRetrieve(string cDefined_Code)
        {
            _XEventArgs.UDEF_CODE = cDefined_Code;       
            UID02156AE Entity = _UID02156AV.Entity;
            string optlist;
            Spliter splr;
            if (cDefined_Code == "LOOKUP")
            {
                if (_UID02156AV.ZZWebOption != "")
                {
                    if (_UID02156AV.ZZWebOption == "ZZLOOKUP_ANY_COLUMN")
                    {
                        // Builds a ';'-prefixed list of the searchable columns, so the text starts
                        // with a separator: ";ZNTABLEM.TABLE_NAME;ZNTABLEM.UID_CODE;...".
                        // Splitting it on ';' gives an empty first item.
                        optlist = "";
                        optlist += ";ZNTABLEM.TABLE_NAME";
                        optlist += ";ZNTABLEM.UID_CODE";
                        optlist += ";ZNTABLEM.ROLE_CODE";
                        optlist += ";ZNTABLEM.LOGON_ID";                  
                        optlist += ";ZNTABLEM.SECURITY_CODE1";
                        optlist += ";ZNTABLEM.SECURITY_CODE2";
                        optlist += ";ZNTABLEM.SECURITY_CODE3";
                        optlist += ";ZNTABLEM.SECURITY_CODE4";
                        optlist += ";ZNTABLEM.SECURITY_CODE5";
                        optlist += ";ZNTABLEM.SECURITY_CODE6";
                        optlist += ";ZNTABLEM.ACCESS_CODE1";
                        optlist += ";ZNTABLEM.ACCESS_CODE2";
                        optlist += ";ZNTABLEM.ACCESS_CODE3";
                        optlist += ";ZNTABLEM.ACCESS_CODE4";
                        optlist += ";ZNTABLEM.ACCESS_CODE5";
                        optlist += ";ZNTABLEM.ACCESS_CODE6";
                        optlist += ";ZNTABLEM.WHERE_CLAUSE";
                        optlist += ";ZNTABLEM.UPDATE_CODE1";
                        optlist += ";ZNTABLEM.UPDATE_CODE2";
                        optlist += ";ZNTABLEM.UPDATE_CODE3";
                        optlist += ";ZNTABLEM.UPDATE_CODE4";
                        optlist += ";ZNTABLEM.UPDATE_CODE5";
                        optlist += ";ZNTABLEM.UPDATE_CODE6";
                        optlist += ";ZNTABLEM.DELETE_CODE1";
                        optlist += ";ZNTABLEM.DELETE_CODE2";
                        optlist += ";ZNTABLEM.DELETE_CODE3";
                        optlist += ";ZNTABLEM.DELETE_CODE4";
                        optlist += ";ZNTABLEM.DELETE_CODE5";
                        optlist += ";ZNTABLEM.DELETE_CODE6";
                        _XEventArgs.Data["LOOKUP_DATA"] = _UID02156AV.ZZLookup;
                        _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = optlist;
                        // Saving the lookup text and column choice in the panel store lets the
                        // ACTIVETAB branch put them back into the view later.
                        _UID02156AV.ZZPanels["UID02156A", "lookup"] = _UID02156AV.ZZLookup;
                        _UID02156AV.ZZPanels["UID02156A", "column"] = "ZZLOOKUP_ANY_COLUMN";
                    }
                    else
                    {
                        _XEventArgs.Data["LOOKUP_DATA"] = _UID02156AV.ZZLookup;
                        _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = _UID02156AV.ZZWebOption;
                        _UID02156AV.ZZPanels["UID02156A", "lookup"] = _UID02156AV.ZZLookup;
                        _UID02156AV.ZZPanels["UID02156A", "column"] = _UID02156AV.ZZWebOption;
                    }
                }
                else
                {
                    // With no option chosen, the model searches TABLE_NAME. The panel store keeps
                    // the empty option, so a restore through ACTIVETAB leads back to this same
                    // default.
                    _XEventArgs.Data["LOOKUP_DATA"] = _UID02156AV.ZZLookup;
                    _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = "TABLE_NAME";
                    _UID02156AV.ZZPanels["UID02156A", "lookup"] = _UID02156AV.ZZLookup;
                    _UID02156AV.ZZPanels["UID02156A", "column"] = _UID02156AV.ZZWebOption;
                }
            }
            else if (cDefined_Code == "PICKUP")
            {
                // Reads the key from the event options in the layout that PK_DATA produces: '|'
                // between parts, '=' between name and value, with Base64 decoding on. Only
                // TABLE_NAME, ROLE_CODE and LOGON_ID are copied into the entity.
                splr = new Spliter(_UID02156AV.ZZEventOpts); 
                splr.Separator = '|';
                splr.Separatorb = '=';
                splr.DecodeBase64 = true;
                splr.Split();
                Entity.TABLE_NAME = splr["TABLE_NAME"];
                Entity.ROLE_CODE = splr["ROLE_CODE"];
                Entity.LOGON_ID = splr["LOGON_ID"];
            }
            else if (cDefined_Code == "ACTIVETAB")
            {
                // Restores the lookup, column, stage, view status and the three key fields from
                // the panel store under "UID02156A", so the retrieval below runs with the state
                // saved for this panel.
                _UID02156AV.ZZLookup = _UID02156AV.ZZPanels["UID02156A", "lookup"];
                _UID02156AV.ZZWebOption = _UID02156AV.ZZPanels["UID02156A", "column"];
                _UID02156AV.ZZEventStage = _UID02156AV.ZZPanels["UID02156A", "stage"];
                oWebWxfPanel.VIEW_STATUS = _UID02156AV.ZZPanels.getVContexts("UID02156A","view_status");
                Entity.TABLE_NAME = _UID02156AV.ZZPanels["UID02156A", "XTABLE_NAME"];
                Entity.ROLE_CODE = _UID02156AV.ZZPanels["UID02156A", "XROLE_CODE"];
                Entity.LOGON_ID = _UID02156AV.ZZPanels["UID02156A", "XLOGON_ID"];
            }

            
            ZZTrace.Debug(ZFILE_NAME,"...123456...DATA_STATUS_CODE1 ");
            // The status and exceptions on the returned entity decide what follows; the trace
            // calls below only log them.
            UID02156AE RetrievedEntity = _UID02156AM.Retrieves(_XEventArgs, Entity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + RetrievedEntity.DATA_STATUS_CODE);
            foreach (LogisticException e in RetrievedEntity.Exceptions)
            {   ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + e.Name + " - " + e.Logistic + " - " + e.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + RetrievedEntity.Exceptions.Count);

            ZZTrace.Debug(ZFILE_NAME, RetrievedEntity.TABLE_NAME);
            ZZTrace.Debug(ZFILE_NAME, RetrievedEntity.ROLE_CODE);
            ZZTrace.Debug(ZFILE_NAME, RetrievedEntity.LOGON_ID);            
            // Both branches apply the same rule. The view takes the retrieved entity, and copies
            // event status and stage into its view status and stage, only when the status is
            // "Verified". Otherwise the view keeps its previous entity.
            if (cDefined_Code == "LOOKUP")
            {
                if (RetrievedEntity.DATA_STATUS_CODE == "Verified")
                {
                    _UID02156AV.Entity = RetrievedEntity;						
                    _UID02156AV.ZZVIEW_STATUS_CODE = _UID02156AV.ZZEventStatus;
                    _UID02156AV.ZZVIEW_STAGEU_CODE = _UID02156AV.ZZEventStage;
                }
            }
            else            
            {
                if (RetrievedEntity.DATA_STATUS_CODE == "Verified")
                {
                    _UID02156AV.Entity = RetrievedEntity;
                    _UID02156AV.ZZVIEW_STATUS_CODE = _UID02156AV.ZZEventStatus;
                    _UID02156AV.ZZVIEW_STAGEU_CODE = _UID02156AV.ZZEventStage;
                }
            }
            // Runs whatever the status, so errors from a failed retrieval still reach the view.
            _UID02156AV.Exceptions = RetrievedEntity.Exceptions;
        }

        /// <summary>
        /// OnDefault, OnUpdate and OnAddNew follow one pattern: the model works on the view's
        /// entity, and only an empty exception list leads to Trans.Commit() and to the view taking
        /// the returned entity. When exceptions come back, nothing is committed here and only the
        /// exceptions are shown.
        /// </summary>
        public override void OnDefault()
        {
            UID02156AE Entity = _UID02156AM.Default(_UID02156AV.Entity);
            if (Entity.Exceptions.Count == 0)
            {
                Trans.Commit();				
                _UID02156AV.Entity = Entity;
                _UID02156AV.ZZVIEW_STATUS_CODE = _UID02156AV.ZZEventStatus;
                _UID02156AV.ZZVIEW_STAGEU_CODE = _UID02156AV.ZZEventStage;
            }            
            _UID02156AV.Exceptions = Entity.Exceptions;
        }

    
        public override void OnUpdate()
        {
            UID02156AE Entity = _UID02156AM.Update(_UID02156AV.Entity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + Entity.DATA_STATUS_CODE);
            foreach (LogisticException e in Entity.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + e.Name + " - " + e.Logistic + " - " + e.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + Entity.Exceptions.Count);

            if (Entity.Exceptions.Count == 0)
            {
                Trans.Commit();				
                _UID02156AV.Entity = Entity;
                _UID02156AV.ZZVIEW_STATUS_CODE = _UID02156AV.ZZEventStatus;
                _UID02156AV.ZZVIEW_STAGEU_CODE = _UID02156AV.ZZEventStage;
            }
            _UID02156AV.Exceptions = Entity.Exceptions;
        }


        public override void OnAddNew()
        {
            UID02156AE Entity = _UID02156AM.AddNew(_UID02156AV.Entity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + Entity.DATA_STATUS_CODE);
            foreach (LogisticException e in Entity.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + e.Name + " - " + e.Logistic + " - " + e.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + Entity.Exceptions.Count);

            if (Entity.Exceptions.Count == 0)
            {
                Trans.Commit();				
                _UID02156AV.Entity = Entity;
                _UID02156AV.ZZVIEW_STATUS_CODE = _UID02156AV.ZZEventStatus;
                _UID02156AV.ZZVIEW_STAGEU_CODE = _UID02156AV.ZZEventStage;
            }
            _UID02156AV.Exceptions = Entity.Exceptions;
        }

    
        public override void OnDelete()
        {
            UID02156AE Entity = _UID02156AM.Delete(_UID02156AV.Entity);
            if (Entity.Exceptions.Count == 0)
            {
                Trans.Commit();
                // Runs with the view's entity, which still holds the deleted row's key, and may
                // replace that entity if the result is "Verified". It sets the view's exceptions,
                // but the assignment at the end of this method then replaces them with the
                // delete's own empty list. The status and stage codes are set after it whatever it
                // returned.
                this.OnRetrieve("NEXT");				
                _UID02156AV.ZZVIEW_STATUS_CODE = _UID02156AV.ZZEventStatus;
                _UID02156AV.ZZVIEW_STAGEU_CODE = _UID02156AV.ZZEventStage;
            }
            _UID02156AV.Exceptions = Entity.Exceptions;

        }

        /// <summary>
        /// Passes the action code, defined code, current view status and sender name to the model
        /// through the shared event arguments. Unlike the other handlers, it does not call
        /// Trans.Commit() even when no exceptions come back.
        /// </summary>
        public override void OnUserDef(string cAction_Code, string cDefined_Code)
	    {
            _XEventArgs.UDEF_CODE = cDefined_Code;
            _XEventArgs.Events = cAction_Code;
            _XEventArgs.STATUS_CODE = _UID02156AV.ZZVIEW_STATUS_CODE;
            _XEventArgs.Sender = "UID02156A";
            UID02156AE Entity = _UID02156AM.UserDefine(_XEventArgs, _UID02156AV.Entity);    
            if (Entity.Exceptions.Count == 0)
            {
                _UID02156AV.Entity = Entity;
                _UID02156AV.ZZVIEW_STATUS_CODE = _UID02156AV.ZZEventStatus;
                _UID02156AV.ZZVIEW_STAGEU_CODE = _UID02156AV.ZZEventStage;
                ZZTrace.Debug(ZFILE_NAME,cAction_Code + "," + cDefined_Code);
            }

            _UID02156AV.Exceptions = Entity.Exceptions;
         }
        #endregion

        #region base class interface
        /// <summary>
        /// Depends on OnInit having run first, because DbName is read from the view there. The
        /// context is made writable and given to the model, together with the view's live block,
        /// before the model is initialized and base.Process() runs, so any handler reached from it
        /// can commit on Trans.
        /// </summary>
        public override void Process()
        {
            try
            {
                Trans = new StreamContext(DbName);
                Trans.Writeable = true;
                _UID02156AM.Trans = Trans;
                _UID02156AM.ZZLiveBlock = _UID02156AV.ZZLiveBlock;
                _UID02156AM.Initialize();
                base.Process();
                ZZTrace.Debug(ZFILE_NAME, "Process");
            }
            catch (LogisticException le)
            {
                // A LogisticException goes to the view as it is. The rollback sits in its own try,
                // so a failing rollback is logged without replacing the error already recorded.
                _UID02156AV.Exceptions.Add(le);
                ZZTrace.Error(ZFILE_NAME, le);
                try
                {
                    Trans.RollBack();
                }
                catch (Exception e)
                {
                    ZZTrace.Error(ZFILE_NAME, e);
                }
            }
            catch (Exception e)
            {
                // Any other exception is wrapped in a LogisticException that carries the sender
                // name and message before it goes to the view. A rollback failure in this branch
                // is ignored.
                _UID02156AV.Exceptions.Add(new LogisticException("UID02156A", e.Message));
                ZZTrace.Error(ZFILE_NAME, e);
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
                // Runs on success and on failure. If the StreamContext constructor threw, Trans
                // was not assigned and there is nothing to close.
                if (Trans != null) Trans.Close();
                ZZTrace.Debug(ZFILE_NAME, "Finally");
            }
        }

        public override void OnInit(HttpContext objHttpContext)
        {    
            // Lets the view read the request first. It then copies the database name, event
            // arguments and view status into the base action and the logon id into the model, and
            // only after that calls setValue.
            _UID02156AV.OnInit(objHttpContext);
            DbName = _UID02156AV.DbName;
            ZZEventArgs = _UID02156AV.ZZEventArgs;
            ZZVIEW_STATUS_CODE = _UID02156AV.ZZVIEW_STATUS_CODE;
            _UID02156AM.ZZLOGON_ID = _UID02156AV.ZZLOGON_ID; 
           _UID02156AV.setValue();
        }

        public override void Render(HtmlTextWriter objTextWriter)
        {
            // Calls the view's getValue before its Render on the same writer.
            _UID02156AV.getValue();
            _UID02156AV.Render(objTextWriter);
        }
        #endregion
    }
}
