// Reads a stored query (USQL: COMMAND_TEXT, ORDER_TEXT) and hands it to a ZZQLite builder.
using System.Collections.Generic;
using System.Globalization;
using Dot.StreamObject;

namespace Ixlelin.Framework
{
    /// <summary>
    /// Trans and Restrict must be set before Process. Restrict is copied into the builder when
    /// Process runs, so a later change to it does not reach oZZQLite.
    /// </summary>
    public class ZZSQLStatement
    {
        #region Properties
        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value ?? ""; }
        }
        private string _UID_CODE = "";

        public string ZZLiveBlock
        {
            get { return _ZZLiveBlock; }
            set { _ZZLiveBlock = value ?? ""; }
        }
        private string _ZZLiveBlock = "";

        /// <summary>Most rows the query returns (0 = all).</summary>
        public int Restrict
        {
            get { return _Restrict; }
            set { _Restrict = value; }
        }
        private int _Restrict = 0;

        public ZZQLite oZZQLite
        {
            get { return _oZZQLite; }
        }
        private ZZQLite _oZZQLite;
        #endregion

        /// <summary>Loads query usqlCode; an unknown code throws LogisticException(code, "DataNotFd").</summary>
        public void Process(string usqlCode)
        {
            List<Dictionary<string, object>> objRows = Trans.Select(
                "SELECT COMMAND_TEXT, ORDER_TEXT FROM USQL WHERE USQL_CODE = @p0", usqlCode ?? "");
            // On an unknown code the exception comes before _oZZQLite is replaced, so a builder
            // from an earlier call stays in place.
            if (objRows.Count == 0) throw new LogisticException(usqlCode ?? "", "DataNotFd");
            ZZQLite objZZQLite = new ZZQLite();
            objZZQLite.Trans = Trans;
            objZZQLite.Restrict = Restrict;
            // Setting COMMAND_TEXT parses the select list and records the FROM table. AddDataRule
            // below takes its TABLE_NAME from that table, so this must happen first.
            objZZQLite.COMMAND_TEXT = System.Convert.ToString(objRows[0]["COMMAND_TEXT"], CultureInfo.InvariantCulture);
            objZZQLite.ORDER_TEXT = System.Convert.ToString(objRows[0]["ORDER_TEXT"], CultureInfo.InvariantCulture);
            _oZZQLite = objZZQLite;
            // Without a live block no data rule is added, and the query returns whatever
            // COMMAND_TEXT selects.
            if (ZZLiveBlock == "") return;
            // The rows follow the data rule of the live block's user on the query's table.
            List<Dictionary<string, object>> objLive = Trans.Select(
                "SELECT LOGON_ID FROM ZZLIVEBLOCK WHERE LIVE_BLOCK = @p0", ZZLiveBlock);
            ZZDataPermission objPermission = new ZZDataPermission();
            objPermission.Trans = Trans;
            objPermission.ZZLiveBlock = ZZLiveBlock;
            // A block missing from ZZLIVEBLOCK passes "" as the logon id, so the rule lookup runs
            // for that empty id.
            objPermission.ZZLOGON_ID = objLive.Count == 0 ? "" : System.Convert.ToString(objLive[0]["LOGON_ID"], CultureInfo.InvariantCulture);
            // The rule's values go onto Trans as fresh @zqN parameters, and the condition is
            // stored as one clause that Make later ANDs into WHERE.
            objZZQLite.AddDataRule(objPermission);
        }
    }
}
