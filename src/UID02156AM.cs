/*
 * Manages records of the ZNTABLEM entity, which are keyed by table name, role code and logon id
 * and carry security, access, update and delete codes plus a where clause. It can verify and
 * default an entity, run a stored query into a Wxf grid, move from one record to the next, and
 * add, update or delete a record. Initialize must run after the inherited ZZLiveBlock, Trans and
 * ZZLOGON_ID are set, because it copies them into the helper objects. Every public operation takes
 * a UID02156AE and returns that same object. Problems are added to its Exceptions list and the
 * method returns early instead of throwing. The fields objRetrieveEntity, objCondition and
 * objEntityContainer are scratch state that each query overwrites.
 */
using System;
using System.Data;
using System.Collections.Generic; 
using System.IO.Compression;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Util; 
using Ixlelin.Framework.Business;
using Ixlelin.Entity;
using Dot.StreamObject.Text.Schema;

namespace Ixlelin.UserPanel
{
    /// <summary>
    /// ZZLiveBlock, Trans and ZZLOGON_ID are used here without being declared, so they come from
    /// BLogic. Trans performs every retrieve, save and delete.
    /// </summary>
    public class UID02156AM : BLogic 
    {
        /// <summary>
        /// This is the tag written with every debug trace line in Retrieves.
        /// </summary>
        private const string ZFILE_NAME = "UID02156AM";   
        private const string IXLELIN_EDITION = "MIN";

        /// <summary>
        /// Supplies the fallback values used in Default. The constructor gives it its screen code,
        /// and Initialize gives it the live block, transaction and logon id.
        /// </summary>
        private ZZDefault                   objDefault          = new ZZDefault();
        /// <summary>
        /// Adds row-level restrictions to query conditions. Its TABLE_NAME is changed before most
        /// uses. Retrieves and Delete do not set it, so they apply whatever table name it holds at
        /// that moment, and Verify may have changed that value.
        /// </summary>
        private ZZDataPermission            _DataPermission     = new ZZDataPermission();
        /// <summary>
        /// Checks whether the logon id may perform an action, such as ACCESS, ADDNEW, UPDATE or
        /// DELETE, on screen UID02156A. Every public operation except Verify, Default and
        /// UserDefine starts with this check.
        /// </summary>
        private ZZDocsPermission            _DocsPermission     = new ZZDocsPermission();
        /// <summary>
        /// Reads the ZZOrderByAsc setting, which decides the sort direction for record navigation
        /// in Retrieves.
        /// </summary>
        private ZZSetting                   _Setting            = new ZZSetting();

        /// <summary>
        /// Scratch query object. Verify, Update and Delete replace it on each lookup. Retrieves
        /// declares a local variable of the same name instead.
        /// </summary>
        private Dot.StreamObject.CriteriaRetrieve                   objRetrieveEntity;
        /// <summary>
        /// Holds the result list of the most recent lookup in Verify; only its first element is
        /// ever read.
        /// </summary>
        private List<Dot.StreamObject.EntityObject>                 objEntityContainer;
        /// <summary>
        /// Holds the condition that is being built for the current query. Retrieves also assigns
        /// this field, so its value never outlives a single call.
        /// </summary>
        private Dot.StreamObject.Condition                          objCondition;

        /// <summary>
        /// Turns stored DateTime values into strings for the UZADD_DATE and UZCHG_DATE display
        /// fields.
        /// </summary>
        Ixlelin.Framework.Util.XConvert _Convert = new Ixlelin.Framework.Util.XConvert();
        
        public UID02156AM()
        {
            // The screen code is set on the defaults provider at construction, before Initialize
            // runs, so it is already present when defaults are looked up.
            objDefault.UID_CODE = "UID02156A";
        }

        /// <summary>
        /// Must be called once per instance, after the base-class context is set and before any
        /// other method. Otherwise the helpers have no transaction to work with.
        /// </summary>
        public void Initialize()
        {
            objDefault.ZZLiveBlock = ZZLiveBlock;
            objDefault.Trans = Trans;
            objDefault.ZZLOGON_ID = ZZLOGON_ID;

            _Convert.ZZLiveBlock = ZZLiveBlock;
            _Convert.Trans = Trans;

            _DataPermission.ZZLiveBlock = ZZLiveBlock;
            _DataPermission.Trans = Trans;
            // The data-access rights are computed here for ZNTABLEM. AddNew computes them again,
            // because Verify changes TABLE_NAME in between.
            _DataPermission.TABLE_NAME = "ZNTABLEM";
            _DataPermission.ZZLOGON_ID = ZZLOGON_ID;
            _DataPermission.DataAccessRight();

            _DocsPermission.ZZLiveBlock = ZZLiveBlock;
            _DocsPermission.Trans = Trans;

            // _Setting receives only the logon id and the transaction; it gets no live block.
            _Setting.ZZLOGON_ID = ZZLOGON_ID;
            _Setting.Trans = Trans;
        }

        #region                verify
        /// <summary>
        /// Verify Header
        /// </summary>
        public UID02156AE Verify(UID02156AE _Entity)
        {
            // TABLE_NAME, ROLE_CODE and LOGON_ID must be non-null here, because Trim is called on
            // them before the null-or-empty checks. UID_CODE is not trimmed.
            _Entity.TABLE_NAME = _Entity.TABLE_NAME.Trim();
            _Entity.ROLE_CODE = _Entity.ROLE_CODE.Trim();
            _Entity.LOGON_ID = _Entity.LOGON_ID.Trim();
            // The missing-field checks do not stop early, so a caller sees every missing field in
            // one pass. For example, an entity with an empty ROLE_CODE and an empty LOGON_ID gets
            // two DataMiss exceptions.
            if (Util.IsNullOrEmpty(_Entity.TABLE_NAME))
                _Entity.Exceptions.Add(new LogisticException("TABLE_NAME", "DataMiss"));
            
            if (Util.IsNullOrEmpty(_Entity.UID_CODE))
                _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataMiss"));

            if (Util.IsNullOrEmpty(_Entity.ROLE_CODE))
                _Entity.Exceptions.Add(new LogisticException("ROLE_CODE", "DataMiss"));

            if (Util.IsNullOrEmpty(_Entity.LOGON_ID))
                _Entity.Exceptions.Add(new LogisticException("LOGON_ID", "DataMiss"));

            // A code is looked up only when it is present, so an empty code produces a single
            // DataMiss and no extra DataNotFd.
            if (!Util.IsNullOrEmpty(_Entity.UID_CODE))
            {
                // Top = 1 is set because only the first match is read. The data permission then
                // narrows the condition to the rows this user may see in ZUPRGHDM. As a result, a
                // code that exists but is outside the user's rights is also reported as DataNotFd.
                objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZUPRGHDMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("UID_CODE", _Entity.UID_CODE);
                _DataPermission.TABLE_NAME = "ZUPRGHDM";
                _DataPermission.AccessCondition(objCondition);

                // An empty result adds DataNotFd with the searched code as its third argument, so
                // the message can name the value that failed.
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataNotFd", _Entity.UID_CODE));
                }
                else
                {
                    ZUPRGHDMEntity objEntity = (ZUPRGHDMEntity)objEntityContainer[0];
                    // An unverified entity is treated as not found. On success the stored code is
                    // copied back, so the entity carries the value as held in the table.
                    if (objEntity.Verified)
                    {
                        _Entity.UID_CODE = objEntity.UID_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataNotFd", _Entity.UID_CODE));
                    }
                }
            }

            // Same lookup pattern for the role code against ZNROLETM. It leaves
            // _DataPermission.TABLE_NAME set to ZNROLETM if this is the last lookup that runs.
            if (!Util.IsNullOrEmpty(_Entity.ROLE_CODE))
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(ZNROLETMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ROLE_CODE", _Entity.ROLE_CODE);
                _DataPermission.TABLE_NAME = "ZNROLETM";
                _DataPermission.AccessCondition(objCondition);

                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ROLE_CODE", "DataNotFd", _Entity.ROLE_CODE));
                }
                else
                {
                    ZNROLETMEntity objEntity = (ZNROLETMEntity)objEntityContainer[0];
                    if (objEntity.Verified)
                    {
                        _Entity.ROLE_CODE = objEntity.ROLE_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ROLE_CODE", "DataNotFd", _Entity.ROLE_CODE));
                    }
                }
            }

            // Same lookup pattern for the logon id against ZNUSERTM. When LOGON_ID is present,
            // this is the last table name left in _DataPermission after Verify returns.
            if (!Util.IsNullOrEmpty(_Entity.LOGON_ID))
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(ZNUSERTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("LOGON_ID", _Entity.LOGON_ID);
                _DataPermission.TABLE_NAME = "ZNUSERTM";
                _DataPermission.AccessCondition(objCondition);

                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("LOGON_ID", "DataNotFd", _Entity.LOGON_ID));
                }
                else
                {
                    ZNUSERTMEntity objEntity = (ZNUSERTMEntity)objEntityContainer[0];
                    if (objEntity.Verified)
                    {
                        _Entity.LOGON_ID = objEntity.LOGON_ID;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("LOGON_ID", "DataNotFd", _Entity.LOGON_ID));
                    }
                }
            }
            // The returned object is the argument itself, changed in place. Callers may ignore the
            // return value, or assign it back as AddNew and Update do.
            return _Entity;
        }

        /// <summary>
        /// Verify List of Header 
        /// </summary>
        public List<UID02156AE> Verify(List<UID02156AE> _Entitys)
        {
            // A new list is built, but it holds the same entity objects, each verified in place.
            // An empty input gives an empty list.
            List<UID02156AE> oRET = new List<UID02156AE>();
            foreach (UID02156AE objEntity in _Entitys)
            {
                oRET.Add(Verify(objEntity));
            }
            return oRET;
        }
        #endregion

        #region                default
        /// <summary>
        /// Default Header
        /// </summary>
        public UID02156AE Default(UID02156AE _Entity)
        {
            // Each field is passed to objDefault.getDefault with its own name and its current
            // value, and the result replaces the field. The defaults provider decides whether an
            // existing value is kept.
            _Entity.TABLE_NAME = objDefault.getDefault("TABLE_NAME", _Entity.TABLE_NAME);
            _Entity.TABLE_NAME01 = objDefault.getDefault("TABLE_NAME01", _Entity.TABLE_NAME01);
            _Entity.UID_CODE = objDefault.getDefault("UID_CODE", _Entity.UID_CODE);
            _Entity.ROLE_CODE = objDefault.getDefault("ROLE_CODE", _Entity.ROLE_CODE);
            _Entity.LOGON_ID = objDefault.getDefault("LOGON_ID", _Entity.LOGON_ID);

            _Entity.SECURITY_CODE1  =   objDefault.getDefault("SECURITY_CODE1",_Entity.SECURITY_CODE1);
            _Entity.SECURITY_CODE2  =   objDefault.getDefault("SECURITY_CODE2",_Entity.SECURITY_CODE2);
            _Entity.SECURITY_CODE3  =   objDefault.getDefault("SECURITY_CODE3",_Entity.SECURITY_CODE3);
            _Entity.SECURITY_CODE4  =   objDefault.getDefault("SECURITY_CODE4",_Entity.SECURITY_CODE4);
            _Entity.SECURITY_CODE5  =   objDefault.getDefault("SECURITY_CODE5",_Entity.SECURITY_CODE5);
            _Entity.SECURITY_CODE6  =   objDefault.getDefault("SECURITY_CODE6",_Entity.SECURITY_CODE6);
            _Entity.SECURITY_RIGHT  =   objDefault.getDefault("SECURITY_RIGHT",_Entity.SECURITY_RIGHT);
            _Entity.ACCESS_CODE1    =   objDefault.getDefault("ACCESS_CODE1",_Entity.ACCESS_CODE1);
            _Entity.ACCESS_CODE2    =   objDefault.getDefault("ACCESS_CODE2",_Entity.ACCESS_CODE2);
            _Entity.ACCESS_CODE3    =   objDefault.getDefault("ACCESS_CODE3",_Entity.ACCESS_CODE3);
            _Entity.ACCESS_CODE4    =   objDefault.getDefault("ACCESS_CODE4",_Entity.ACCESS_CODE4);
            _Entity.ACCESS_CODE5    =   objDefault.getDefault("ACCESS_CODE5",_Entity.ACCESS_CODE5);
            _Entity.ACCESS_CODE6    =   objDefault.getDefault("ACCESS_CODE6",_Entity.ACCESS_CODE6);
            _Entity.ACCESS_FM       =   objDefault.getDefault("ACCESS_FM",_Entity.ACCESS_FM);
            _Entity.ACCESS_TO       =   objDefault.getDefault("ACCESS_TO",_Entity.ACCESS_TO);
            _Entity.WHERE_CLAUSE    =   objDefault.getDefault("WHERE_CLAUSE",_Entity.WHERE_CLAUSE);
            _Entity.UPDATE_CODE1    =   objDefault.getDefault("UPDATE_CODE1",_Entity.UPDATE_CODE1);
            _Entity.UPDATE_CODE2    =   objDefault.getDefault("UPDATE_CODE2",_Entity.UPDATE_CODE2);
            _Entity.UPDATE_CODE3    =   objDefault.getDefault("UPDATE_CODE3",_Entity.UPDATE_CODE3);
            _Entity.UPDATE_CODE4    =   objDefault.getDefault("UPDATE_CODE4",_Entity.UPDATE_CODE4);
            _Entity.UPDATE_CODE5    =   objDefault.getDefault("UPDATE_CODE5",_Entity.UPDATE_CODE5);
            _Entity.UPDATE_CODE6    =   objDefault.getDefault("UPDATE_CODE6",_Entity.UPDATE_CODE6);
            _Entity.UPDATE_FM       =   objDefault.getDefault("UPDATE_FM",_Entity.UPDATE_FM);
            _Entity.UPDATE_TO       =   objDefault.getDefault("UPDATE_TO",_Entity.UPDATE_TO);
            _Entity.DELETE_CODE1    =   objDefault.getDefault("DELETE_CODE1",_Entity.DELETE_CODE1);
            _Entity.DELETE_CODE2    =   objDefault.getDefault("DELETE_CODE2",_Entity.DELETE_CODE2);
            _Entity.DELETE_CODE3    =   objDefault.getDefault("DELETE_CODE3",_Entity.DELETE_CODE3);
            _Entity.DELETE_CODE4    =   objDefault.getDefault("DELETE_CODE4",_Entity.DELETE_CODE4);
            _Entity.DELETE_CODE5    =   objDefault.getDefault("DELETE_CODE5",_Entity.DELETE_CODE5);
            _Entity.DELETE_CODE6    =   objDefault.getDefault("DELETE_CODE6",_Entity.DELETE_CODE6);
            _Entity.DELETE_FM       =   objDefault.getDefault("DELETE_FM",_Entity.DELETE_FM);
            _Entity.DELETE_TO       =   objDefault.getDefault("DELETE_TO",_Entity.DELETE_TO);


            // DATA_ACCESS is defaulted like the other fields. No audit or row-security field is
            // touched here.
            _Entity.DATA_ACCESS = objDefault.getDefault("DATA_ACCESS", _Entity.DATA_ACCESS);
            return _Entity;
        }

        /// <summary>
        /// Default List of Header 
        /// </summary>
        public List<UID02156AE> Default(List<UID02156AE> _Entitys)
        {
            // Each entity is defaulted in place and collected into a new list in the same order.
            List<UID02156AE> oRET = new List<UID02156AE>();
            foreach (UID02156AE objEntity in _Entitys)
            {
                oRET.Add(Default(objEntity));
            }
            return oRET;
        }
        #endregion

        #region                search
        /// <summary>
        /// Retrieve List of Sheet
        /// </summary>
        public UID02156AE Search(XEventArgs objEventArgs, UID02156AE _Entity)
        {

            // Without ACCESS rights the grid is left unset and only a NotAccessRight exception is
            // returned.
            if (!_DocsPermission.AccessRight("UID02156A", ZZLOGON_ID, "ACCESS"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID02156A", "NotAccessRight"));
                return _Entity;
            }

            // Loads the stored statement QID02156A for this screen. Restrict is one more than the
            // requested page size; with Top = 50 the statement is limited to 51 rows, while
            // QueryRows below is given Top = 50.
            ZZSQLStatement objZZSQLStatement = new ZZSQLStatement();
            objZZSQLStatement.Trans = Trans;
            objZZSQLStatement.UID_CODE = "UID02156A";
            objZZSQLStatement.ZZLiveBlock = ZZLiveBlock;
            objZZSQLStatement.Restrict = objEventArgs.Top + 1;
            objZZSQLStatement.Process("QID02156A");

            ZZQLite objZZQLite = objZZSQLStatement.oZZQLite;
            // Three pairs from the event data, T1/V1, T2/V2 and T3/V3, are added as extra where
            // clauses. These must be added before Make, which builds SQLStatement from them.
            objZZQLite.AddXWhereClause("", objEventArgs.Data["T1"], objEventArgs.Data["V1"]);
            objZZQLite.AddXWhereClause("", objEventArgs.Data["T2"], objEventArgs.Data["V2"]);
            objZZQLite.AddXWhereClause("", objEventArgs.Data["T3"], objEventArgs.Data["V3"]);

            objZZQLite.Make();

            // Runs the finished SQL on the current transaction and opens it for forward reading
            // with EOF and MoveNext.
            QueryRows objQueryRows = new QueryRows(Trans);
            objQueryRows.CommandText = objZZQLite.SQLStatement;
            objQueryRows.Top = objEventArgs.Top;
            objQueryRows.Open();

            Wxf objWxf = new Wxf();

            // Every column is declared on the grid, in AttributeMappings order, before any row is
            // added.
            objWxf.XDeclareStart();
            foreach (AttributeMapping objAttribute in objZZQLite.AttributeMappings)
            {
                objWxf.XDeclare(objAttribute);
            }
            objWxf.XDeclareFinal();

            ZZCOLUMN objZZCOLUMN = new ZZCOLUMN();
            objZZCOLUMN.Trans = Trans;
            string strPK_DATA;
            // Each row is read by column position, so the query must return its columns in the
            // same order as AttributeMappings. Otherwise values land under the wrong names.
            while (!objQueryRows.EOF)
            {
                strPK_DATA = "";
                objWxf.AddNew();
                int intColumnOrder  = 0;
                foreach (AttributeMapping objAttribute in objZZQLite.AttributeMappings)
                {
                    object objColumnValue = objQueryRows[intColumnOrder];
                    objWxf[objAttribute.Name] = objColumnValue;

                    // Looks up column metadata for each cell to find out whether the column is
                    // part of the primary key.
                    objZZCOLUMN.getDefault(objAttribute.TableName, objAttribute.ColumnName);
                    if (objZZCOLUMN.PK_COLUMN_BIT)
                    {
                        // Each key column is encoded as Base64 of "column=value", and the pieces
                        // are joined with "|". For example, key columns A=1 and B=2 give
                        // Base64("A=1") + "|" + Base64("B=2"). A row with no key columns gets an
                        // empty PK_DATA.
                        if (strPK_DATA != "") strPK_DATA += "|";
                        strPK_DATA += Ixlelin.Framework.Util.ZZGeneral.Base64Encoder(objAttribute.ColumnName + "=" + objColumnValue);
                    }
                    intColumnOrder++;
                }
                // PK_DATA must be set before Update, which commits the row started by AddNew.
                objWxf.PK_DATA = strPK_DATA;
                objWxf.Update();
                objQueryRows.MoveNext();
            }
            objQueryRows.Close();

            // The filled grid is attached to the entity. No DATA_STATUS_CODE is set on this path.
            _Entity.Wxf = objWxf;
            return _Entity;
        }
        #endregion

        #region                retrieves
        /// <summary>
        /// Retrieve List of Sheet
        /// </summary>
        public UID02156AE Retrieves(XEventArgs objEventArgs, UID02156AE _Entity)
        {

            if (!_DocsPermission.AccessRight("UID02156A", ZZLOGON_ID, "ACCESS"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID02156A", "NotAccessRight"));
                return _Entity;
            }

            // This local variable hides the field of the same name, while objCondition still
            // writes to the field. Top limits the result, but only the first row is used further
            // down.
            CriteriaRetrieve objRetrieveEntity = new CriteriaRetrieve(typeof(ZNTABLEMEntity));
            objRetrieveEntity.Top = objEventArgs.Top;
            objCondition = objRetrieveEntity.NewCondition();
            // When the setting is missing it falls back to YES, meaning ascending order by
            // TABLE_NAME. Every case below derives its direction from this flag.
            bool boolZZOrderByAsc = _Setting.getBoolean("ZZOrderByAsc", "YES");
            switch (objEventArgs.UDEF_CODE)
            {
                case "FIRST":
                    // FIRST sorts in the configured direction and takes the top row.
                    objRetrieveEntity.OrderBy(ZNTABLEMEntity.cTABLE_NAME, boolZZOrderByAsc);
                    break;
                case "LAST":
                    // LAST reverses the configured direction, so the top row is the last record.
                    // In ascending mode it is the greatest TABLE_NAME.
                    objRetrieveEntity.OrderBy(ZNTABLEMEntity.cTABLE_NAME, !boolZZOrderByAsc);
                    break;
                case "NEXT":
                    // NEXT anchors on P_DATA when it is set, and otherwise on the current
                    // TABLE_NAME. In ascending mode with anchor "B", the query asks for TABLE_NAME
                    // > "B" sorted ascending, so the top row is the record right after "B". Only
                    // TABLE_NAME is compared; ROLE_CODE and LOGON_ID play no part in the step.
                    if (_Entity.P_DATA == "")
                    {
                        if (boolZZOrderByAsc)
                        {
                            objCondition.GreaterThan(ZNTABLEMEntity.cTABLE_NAME, _Entity.TABLE_NAME);
                        }
                        else
                        {
                            objCondition.LessThan(ZNTABLEMEntity.cTABLE_NAME, _Entity.TABLE_NAME);
                        }
                    }
                    else
                    {
                        if (boolZZOrderByAsc)
                            objCondition.GreaterThan(ZNTABLEMEntity.cTABLE_NAME, _Entity.P_DATA);
                        else
                            objCondition.LessThan(ZNTABLEMEntity.cTABLE_NAME, _Entity.P_DATA);
                    }
                    objRetrieveEntity.OrderBy(ZNTABLEMEntity.cTABLE_NAME, boolZZOrderByAsc);
                    break;
                case "PREV":
                    // PREV uses the opposite comparison and reverses the sort, so the top row is
                    // the nearest record before the current TABLE_NAME. It always anchors on
                    // TABLE_NAME and never on P_DATA.
                    if (boolZZOrderByAsc)
                    {
                        objCondition.LessThan(ZNTABLEMEntity.cTABLE_NAME, _Entity.TABLE_NAME);
                    }
                    else
                    {
                        objCondition.GreaterThan(ZNTABLEMEntity.cTABLE_NAME, _Entity.TABLE_NAME);
                    }
                    objRetrieveEntity.OrderBy(ZNTABLEMEntity.cTABLE_NAME, !boolZZOrderByAsc);
                    break;
                case "CANCEL":
                    // CANCEL adds no filter, so it returns the first record in the configured
                    // order regardless of the entity's current keys.
                    objRetrieveEntity.OrderBy(ZNTABLEMEntity.cTABLE_NAME, boolZZOrderByAsc);
                    break;
                case "LOOKUP":
                    // The raw lookup column and lookup data are written to the debug trace before
                    // being used.
                    Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_COLUMN_NAME...[" + objEventArgs.Data["LOOKUP_COLUMN_NAME"]);
                    Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_DATA...[" + objEventArgs.Data["LOOKUP_DATA"]);
                    string strLOOKUP_COLUMN_NAME = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
                    string strLOOKUP_DATA        = objEventArgs.Data["LOOKUP_DATA"];
                    // A ";" is appended before splitting. For example, "A;B" becomes "A;B;" and
                    // splits into "A", "B" and an empty last name. Every resulting name is passed
                    // to Expression with the same lookup data.
                    strLOOKUP_COLUMN_NAME += ";";
                    foreach (string strColumnName in strLOOKUP_COLUMN_NAME.Split(';'))
                    {
                        // When the event data holds more than one entry, each expression goes into
                        // its own sub-condition from NewCondition. Otherwise it is added straight
                        // to the main condition.
                        if (objEventArgs.Data.Count > 1)
                        {
                            objCondition.NewCondition().Expression(strColumnName, strLOOKUP_DATA);
                        }
                        else
                            objCondition.Expression(strColumnName, strLOOKUP_DATA);
                    }
                    objRetrieveEntity.OrderBy(ZNTABLEMEntity.cTABLE_NAME, boolZZOrderByAsc);
                    break;
                case "ACTIVETAB":
                    // ACTIVETAB adds an equality filter for each key field that is not the empty
                    // string, and sorts by TABLE_NAME. All three keys filled gives an exact-key
                    // match.
                    if (_Entity.TABLE_NAME != "")
                    {
                        objCondition.Equals(ZNTABLEMEntity.cTABLE_NAME, _Entity.TABLE_NAME);
                    }
                    if (_Entity.ROLE_CODE != "")
                    {
                        objCondition.Equals(ZNTABLEMEntity.cROLE_CODE, _Entity.ROLE_CODE);
                    }
                    if (_Entity.LOGON_ID != "")
                    {
                        objCondition.Equals(ZNTABLEMEntity.cLOGON_ID, _Entity.LOGON_ID);
                    }
                    objRetrieveEntity.OrderBy(ZNTABLEMEntity.cTABLE_NAME, boolZZOrderByAsc);
                    break;
                default:
                    // Any other event code filters the same way as ACTIVETAB. The two differ only
                    // in how an empty result is handled below.
                    if (_Entity.TABLE_NAME != "")
                    {
                        objCondition.Equals(ZNTABLEMEntity.cTABLE_NAME, _Entity.TABLE_NAME);
                    }
                    if (_Entity.ROLE_CODE != "")
                    {
                        objCondition.Equals(ZNTABLEMEntity.cROLE_CODE, _Entity.ROLE_CODE);
                    }
                    if (_Entity.LOGON_ID != "")
                    {
                        objCondition.Equals(ZNTABLEMEntity.cLOGON_ID, _Entity.LOGON_ID);
                    }
                    objRetrieveEntity.OrderBy(ZNTABLEMEntity.cTABLE_NAME, boolZZOrderByAsc);
                    break;
            }
            // Row-level restrictions are added after the event's own conditions, using whatever
            // table name _DataPermission currently holds.
            _DataPermission.AccessCondition(objCondition);
            List<ZNTABLEMEntity> objEntitys = Trans.RetrieveEntitys<ZNTABLEMEntity>(objRetrieveEntity);

            Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...["+ objEntitys.Count);
            // An empty result is mapped by event code. NEXT gives DataEOF, PREV gives DataBOF, and
            // FIRST or LAST gives DataBlank, and each of these returns immediately. LOOKUP and
            // ACTIVETAB return the entity unchanged with no error.
            if (objEntitys.Count == 0 && objEventArgs.UDEF_CODE == "NEXT")
            {
                _Entity.Exceptions.Add(new LogisticException("TABLE_NAME", "DataEOF", "DataEOF"));
                return _Entity;
            }
            else if (objEntitys.Count == 0 && objEventArgs.UDEF_CODE == "PREV")
            {
                _Entity.Exceptions.Add(new LogisticException("TABLE_NAME", "DataBOF", "DataBOF"));
                return _Entity;
            }
            else if (objEntitys.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST"))
            {
                _Entity.Exceptions.Add(new LogisticException("TABLE_NAME", "DataBlank", "DataBlank"));
                return _Entity;
            }
            else if (objEntitys.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP")
            {
            }
            else if (objEntitys.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB")
            {
            }
            else if (objEntitys.Count == 0 )
            {
                // An empty result under any other event adds no error. Only CANCEL also sets
                // DATA_STATUS_CODE to Verified.
                if (objEventArgs.UDEF_CODE == "CANCEL")
                {
                    _Entity.DATA_STATUS_CODE = "Verified";
                }
            }
            else
            {
                // Only the first row is copied into the entity, which is why Top and the sort
                // order decide which record each event lands on.
                ZNTABLEMEntity objEntity = objEntitys[0];
 
                _Entity.TABLE_NAME = objEntity.TABLE_NAME;
                _Entity.UID_CODE = objEntity.UID_CODE;
                _Entity.ROLE_CODE = objEntity.ROLE_CODE;
                _Entity.LOGON_ID = objEntity.LOGON_ID;
                
                
                _Entity.SECURITY_CODE1          = objEntity.SECURITY_CODE1;
                _Entity.SECURITY_CODE2          = objEntity.SECURITY_CODE2;
                _Entity.SECURITY_CODE3          = objEntity.SECURITY_CODE3;
                _Entity.SECURITY_CODE4          = objEntity.SECURITY_CODE4;
                _Entity.SECURITY_CODE5          = objEntity.SECURITY_CODE5;
                _Entity.SECURITY_CODE6          = objEntity.SECURITY_CODE6;
                _Entity.SECURITY_RIGHT          = objEntity.SECURITY_RIGHT;
                _Entity.ACCESS_CODE1            = objEntity.ACCESS_CODE1;
                _Entity.ACCESS_CODE2            = objEntity.ACCESS_CODE2;
                _Entity.ACCESS_CODE3            = objEntity.ACCESS_CODE3;
                _Entity.ACCESS_CODE4            = objEntity.ACCESS_CODE4;
                _Entity.ACCESS_CODE5            = objEntity.ACCESS_CODE5;
                _Entity.ACCESS_CODE6            = objEntity.ACCESS_CODE6;
                _Entity.ACCESS_FM               = objEntity.ACCESS_FM;
                _Entity.ACCESS_TO               = objEntity.ACCESS_TO;
                _Entity.WHERE_CLAUSE            = objEntity.WHERE_CLAUSE;
                _Entity.UPDATE_CODE1            = objEntity.UPDATE_CODE1;
                _Entity.UPDATE_CODE2            = objEntity.UPDATE_CODE2;
                _Entity.UPDATE_CODE3            = objEntity.UPDATE_CODE3;
                _Entity.UPDATE_CODE4            = objEntity.UPDATE_CODE4;
                _Entity.UPDATE_CODE5            = objEntity.UPDATE_CODE5;
                _Entity.UPDATE_CODE6            = objEntity.UPDATE_CODE6;
                _Entity.UPDATE_FM               = objEntity.UPDATE_FM;
                _Entity.UPDATE_TO               = objEntity.UPDATE_TO;
                _Entity.DELETE_CODE1            = objEntity.DELETE_CODE1;
                _Entity.DELETE_CODE2            = objEntity.DELETE_CODE2;
                _Entity.DELETE_CODE3            = objEntity.DELETE_CODE3;
                _Entity.DELETE_CODE4            = objEntity.DELETE_CODE4;
                _Entity.DELETE_CODE5            = objEntity.DELETE_CODE5;
                _Entity.DELETE_CODE6            = objEntity.DELETE_CODE6;
                _Entity.DELETE_FM               = objEntity.DELETE_FM;
                _Entity.DELETE_TO               = objEntity.DELETE_TO;
                _Entity.DATA_ACCESS             = objEntity.DATA_ACCESS;


                // The audit dates are turned into strings by _Convert, while the user fields are
                // copied as they are.
                _Entity.UZADD_DATE   = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
                _Entity.UZADD_USER      = objEntity.ZADD_USER;
                _Entity.UZCHG_DATE   = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
                _Entity.UZCHG_USER      = objEntity.ZCHG_USER;
                
                // The row-security codes stamped when the record was created are shown through the
                // USECURITY fields; ZSECURITY_RIGHT is not copied.
                _Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
                _Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
                _Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
                _Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
                _Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
                _Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;

                // Marks the entity as holding a stored record. AddNew and Update set the same
                // status after saving.
                _Entity.DATA_STATUS_CODE        = "Verified";
            }
            return _Entity;
        }
        #endregion

        #region                addnew
        /// <summary>
        /// AddNew Sheet
        /// </summary>
        public UID02156AE AddNew(UID02156AE _Entity)
        {
            // ADDNEW rights are checked first. Without them the entity is not verified or changed
            // apart from the exception.
            if (!_DocsPermission.AccessRight("UID02156A", ZZLOGON_ID, "ADDNEW"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID02156A", "NotAddnewRight"));
                return _Entity;
            }

            // ATVT_CODE is set before Verify runs, and any exception from Verify stops the add
            // before the database is touched.
            _Entity.ATVT_CODE = "ADDNEW";
            _Entity = Verify(_Entity);
            if (_Entity.Exceptions.Count > 0)
                return _Entity;

            // A probe entity is filled with the three key fields and retrieved. If it comes back
            // Verified, a record with that key already exists and the add fails with DataExist.
            // The same object is then reused for the insert.
            ZNTABLEMEntity objEntity = new ZNTABLEMEntity();

            objEntity.TABLE_NAME = _Entity.TABLE_NAME;
            objEntity.ROLE_CODE = _Entity.ROLE_CODE;
            objEntity.LOGON_ID = _Entity.LOGON_ID;
            Trans.RetrieveEntity(objEntity);
            if (objEntity.Verified)
            {
                _Entity.Exceptions.Add(new LogisticException("TABLE_NAME", "DataExist", _Entity.TABLE_NAME));
                return _Entity;
            }

            // The creation stamp uses the local server clock and the current logon id.
            objEntity.ZADD_DATE = DateTime.Now;
            objEntity.ZADD_USER = ZZLOGON_ID;
 
            // The data-access rights are recomputed for ZNTABLEM because Verify left
            // _DataPermission pointing at another table. Without this, ACCESS_AUTH could reflect
            // the wrong table.
            _DataPermission.TABLE_NAME = "ZNTABLEM";
            _DataPermission.DataAccessRight();
            // The new row is stamped with the creating user's security codes 1 to 6 as strings,
            // and SECURITY_RIGHT as an integer.
            objEntity.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
            objEntity.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
            objEntity.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
            objEntity.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
            objEntity.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
            objEntity.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
            objEntity.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");


            // The audit and row-security values are echoed back to the entity before the save,
            // from the object that will be saved.
            _Entity.UZADD_DATE   = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
            _Entity.UZADD_USER      = objEntity.ZADD_USER;
            _Entity.UZCHG_DATE   = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
            _Entity.UZCHG_USER      = objEntity.ZCHG_USER;
           
            _Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
            _Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
            _Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
            _Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
            _Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
            _Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;
            // The key fields are assigned again, with the same values used for the existence
            // probe, before the editable columns are copied.
            objEntity.TABLE_NAME = _Entity.TABLE_NAME;
            objEntity.UID_CODE = _Entity.UID_CODE;
            objEntity.ROLE_CODE = _Entity.ROLE_CODE;
            objEntity.LOGON_ID = _Entity.LOGON_ID;
            
            
            objEntity.SECURITY_CODE1    = _Entity.SECURITY_CODE1;
            objEntity.SECURITY_CODE2    = _Entity.SECURITY_CODE2;
            objEntity.SECURITY_CODE3    = _Entity.SECURITY_CODE3;
            objEntity.SECURITY_CODE4    = _Entity.SECURITY_CODE4;
            objEntity.SECURITY_CODE5    = _Entity.SECURITY_CODE5;
            objEntity.SECURITY_CODE6    = _Entity.SECURITY_CODE6;
            objEntity.SECURITY_RIGHT    = _Entity.SECURITY_RIGHT;
            objEntity.ACCESS_CODE1      = _Entity.ACCESS_CODE1;
            objEntity.ACCESS_CODE2      = _Entity.ACCESS_CODE2;
            objEntity.ACCESS_CODE3      = _Entity.ACCESS_CODE3;
            objEntity.ACCESS_CODE4      = _Entity.ACCESS_CODE4;
            objEntity.ACCESS_CODE5      = _Entity.ACCESS_CODE5;
            objEntity.ACCESS_CODE6      = _Entity.ACCESS_CODE6;
            objEntity.ACCESS_FM         = _Entity.ACCESS_FM;
            objEntity.ACCESS_TO         = _Entity.ACCESS_TO;
            objEntity.WHERE_CLAUSE      = _Entity.WHERE_CLAUSE;
            objEntity.UPDATE_CODE1      = _Entity.UPDATE_CODE1;
            objEntity.UPDATE_CODE2      = _Entity.UPDATE_CODE2;
            objEntity.UPDATE_CODE3      = _Entity.UPDATE_CODE3;
            objEntity.UPDATE_CODE4      = _Entity.UPDATE_CODE4;
            objEntity.UPDATE_CODE5      = _Entity.UPDATE_CODE5;
            objEntity.UPDATE_CODE6      = _Entity.UPDATE_CODE6;
            objEntity.UPDATE_FM         = _Entity.UPDATE_FM;
            objEntity.UPDATE_TO         = _Entity.UPDATE_TO;
            objEntity.DELETE_CODE1      = _Entity.DELETE_CODE1;
            objEntity.DELETE_CODE2      = _Entity.DELETE_CODE2;
            objEntity.DELETE_CODE3      = _Entity.DELETE_CODE3;
            objEntity.DELETE_CODE4      = _Entity.DELETE_CODE4;
            objEntity.DELETE_CODE5      = _Entity.DELETE_CODE5;
            objEntity.DELETE_CODE6      = _Entity.DELETE_CODE6;
            objEntity.DELETE_FM         = _Entity.DELETE_FM;
            objEntity.DELETE_TO         = _Entity.DELETE_TO;
            objEntity.DATA_ACCESS         = _Entity.DATA_ACCESS;
            // Only after SaveChanges returns is the status set to Verified. If the save throws,
            // the status is left unchanged.
            Trans.SaveChanges(objEntity);

            _Entity.DATA_STATUS_CODE = "Verified";
            return _Entity;
        }
        #endregion

        #region                update
        /// <summary>
        /// Update Sheet
        /// </summary>
        public UID02156AE Update(UID02156AE _Entity)
        {
            // UPDATE rights are required. Without them no field is checked and the record is not
            // read.
            if (!_DocsPermission.AccessRight("UID02156A", ZZLOGON_ID, "UPDATE"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID02156A", "NotUpdateRight"));
                return _Entity;
            }

            _Entity.ATVT_CODE = "UPDATE";
            // Empty key fields are recorded here without returning. Verify then runs, and any
            // exception from either step stops the update before the record is read.
            if (_Entity.TABLE_NAME == "")
            {
                _Entity.Exceptions.Add(new LogisticException("TABLE_NAME", "DataMiss"));
            }
            if (_Entity.ROLE_CODE == "")
            {
                _Entity.Exceptions.Add(new LogisticException("ROLE_CODE", "DataMiss"));
            }
            if (_Entity.LOGON_ID == "")
            {
                _Entity.Exceptions.Add(new LogisticException("LOGON_ID", "DataMiss"));
            }

            _Entity = Verify(_Entity);
            if (_Entity.Exceptions.Count > 0)
                return _Entity;

            // The condition matches the full composite key. UpdateCondition then limits it to rows
            // this user may change in ZNTABLEM.
            objRetrieveEntity = new CriteriaRetrieve(typeof(ZNTABLEMEntity));
            objCondition = objRetrieveEntity.NewCondition();

            objCondition.Equals("TABLE_NAME", _Entity.TABLE_NAME);
            objCondition.Equals("ROLE_CODE", _Entity.ROLE_CODE);
            objCondition.Equals("LOGON_ID", _Entity.LOGON_ID);
            _DataPermission.TABLE_NAME = "ZNTABLEM";
            _DataPermission.UpdateCondition(objCondition);

            // A null result, or one that is not Verified, means the key is absent or outside the
            // user's update rights. Both cases add DataNotFd without a value argument.
            EntityObject objResult = Trans.RetrieveEntity(objRetrieveEntity);
            if (objResult != null)
            {
                ZNTABLEMEntity objEntity = (ZNTABLEMEntity)objResult;
                if (objEntity.Verified)
                {
                    // Only the change stamp is updated. ZADD_DATE, ZADD_USER and the ZSECURITY
                    // codes keep the values stamped when the record was added.
                    objEntity.ZCHG_DATE = DateTime.Now;
                    objEntity.ZCHG_USER = ZZLOGON_ID;

                    // The key fields are written back with the values they were matched on, so the
                    // key itself does not change.
                    objEntity.TABLE_NAME = _Entity.TABLE_NAME;
                    objEntity.UID_CODE = _Entity.UID_CODE;
                    objEntity.ROLE_CODE = _Entity.ROLE_CODE;
                    objEntity.LOGON_ID = _Entity.LOGON_ID;
                    
                    objEntity.SECURITY_CODE1    = _Entity.SECURITY_CODE1;
                    objEntity.SECURITY_CODE2    = _Entity.SECURITY_CODE2;
                    objEntity.SECURITY_CODE3    = _Entity.SECURITY_CODE3;
                    objEntity.SECURITY_CODE4    = _Entity.SECURITY_CODE4;
                    objEntity.SECURITY_CODE5    = _Entity.SECURITY_CODE5;
                    objEntity.SECURITY_CODE6    = _Entity.SECURITY_CODE6;
                    objEntity.SECURITY_RIGHT    = _Entity.SECURITY_RIGHT;
                    objEntity.ACCESS_CODE1      = _Entity.ACCESS_CODE1;
                    objEntity.ACCESS_CODE2      = _Entity.ACCESS_CODE2;
                    objEntity.ACCESS_CODE3      = _Entity.ACCESS_CODE3;
                    objEntity.ACCESS_CODE4      = _Entity.ACCESS_CODE4;
                    objEntity.ACCESS_CODE5      = _Entity.ACCESS_CODE5;
                    objEntity.ACCESS_CODE6      = _Entity.ACCESS_CODE6;
                    objEntity.ACCESS_FM         = _Entity.ACCESS_FM;
                    objEntity.ACCESS_TO         = _Entity.ACCESS_TO;
                    objEntity.WHERE_CLAUSE      = _Entity.WHERE_CLAUSE;
                    objEntity.UPDATE_CODE1      = _Entity.UPDATE_CODE1;
                    objEntity.UPDATE_CODE2      = _Entity.UPDATE_CODE2;
                    objEntity.UPDATE_CODE3      = _Entity.UPDATE_CODE3;
                    objEntity.UPDATE_CODE4      = _Entity.UPDATE_CODE4;
                    objEntity.UPDATE_CODE5      = _Entity.UPDATE_CODE5;
                    objEntity.UPDATE_CODE6      = _Entity.UPDATE_CODE6;
                    objEntity.UPDATE_FM         = _Entity.UPDATE_FM;
                    objEntity.UPDATE_TO         = _Entity.UPDATE_TO;
                    objEntity.DELETE_CODE1      = _Entity.DELETE_CODE1;
                    objEntity.DELETE_CODE2      = _Entity.DELETE_CODE2;
                    objEntity.DELETE_CODE3      = _Entity.DELETE_CODE3;
                    objEntity.DELETE_CODE4      = _Entity.DELETE_CODE4;
                    objEntity.DELETE_CODE5      = _Entity.DELETE_CODE5;
                    objEntity.DELETE_CODE6      = _Entity.DELETE_CODE6;
                    objEntity.DELETE_FM         = _Entity.DELETE_FM;
                    objEntity.DELETE_TO         = _Entity.DELETE_TO;
                    objEntity.DATA_ACCESS       = _Entity.DATA_ACCESS;
                    Trans.SaveChanges(objEntity);


                    // The audit and security fields are echoed from the saved object, so the
                    // caller sees the new change date and user.
                    _Entity.UZADD_DATE   = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
                    _Entity.UZADD_USER      = objEntity.ZADD_USER;
                    _Entity.UZCHG_DATE   = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
                    _Entity.UZCHG_USER      = objEntity.ZCHG_USER;

                    _Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
                    _Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
                    _Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
                    _Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
                    _Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
                    _Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;
                    _Entity.DATA_STATUS_CODE = "Verified";
                }
                else
                {
                    _Entity.Exceptions.Add(new LogisticException("TABLE_NAME", "DataNotFd"));
                }
            }
            else
            {
                _Entity.Exceptions.Add(new LogisticException("TABLE_NAME", "DataNotFd"));
            }
            return _Entity;
        }
        #endregion

        #region                delete
        /// <summary>
        /// Delete Sheet
        /// </summary>
        public UID02156AE Delete(UID02156AE _Entity)
        {
            // DELETE rights are required before any field is checked.
            if (!_DocsPermission.AccessRight("UID02156A", ZZLOGON_ID, "DELETE"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID02156A", "NotDeleteRight"));
                return _Entity;
            }

            _Entity.ATVT_CODE = "DELETE";
            // Unlike Update, each missing key field returns at once, so at most one DataMiss is
            // reported. Verify is not called on this path.
            if (_Entity.TABLE_NAME == "")
            {
                _Entity.Exceptions.Add(new LogisticException("TABLE_NAME", "DataMiss"));
                return _Entity;
            }
            if (_Entity.ROLE_CODE == "")
            {
                _Entity.Exceptions.Add(new LogisticException("ROLE_CODE", "DataMiss"));
                return _Entity;
            }
            if (_Entity.LOGON_ID == "")
            {
                _Entity.Exceptions.Add(new LogisticException("LOGON_ID", "DataMiss"));
                return _Entity;
            }

            objRetrieveEntity = new CriteriaRetrieve(typeof(ZNTABLEMEntity));
            objCondition = objRetrieveEntity.NewCondition();

            // The delete matches the full composite key. DeleteCondition adds the user's delete
            // restrictions using the table name _DataPermission currently holds.
            objCondition.Equals("TABLE_NAME", _Entity.TABLE_NAME);
            objCondition.Equals("ROLE_CODE", _Entity.ROLE_CODE);
            objCondition.Equals("LOGON_ID", _Entity.LOGON_ID);
            _DataPermission.DeleteCondition(objCondition);
            

            // Only a retrieved, Verified entity is deleted. A success returns with no exception
            // and leaves DATA_STATUS_CODE unchanged.
            EntityObject objEntity = Trans.RetrieveEntity(objRetrieveEntity);
            if (objEntity != null)
            {
                if (objEntity.Verified)
                {
                    Trans.DeleteEntity(objEntity);
                }
                else
                {
                    _Entity.Exceptions.Add(new LogisticException("TABLE_NAME", "DataNotFd"));
                    return _Entity;
                }
            }
            else
            {
                // A null result, such as a key that does not exist or is excluded by the delete
                // restrictions, adds DataNotFd and then returns.
                _Entity.Exceptions.Add(new LogisticException("TABLE_NAME", "DataNotFd"));
            }
            return _Entity;
        }
        #endregion

        #region                user_define
        /// <summary>
        /// User_Define
        /// </summary>
        public UID02156AE UserDefine(XEventArgs objEventArgs, UID02156AE _Entity)
        {
            return _Entity;
        }
        #endregion
    }
}
