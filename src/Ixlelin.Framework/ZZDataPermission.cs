// Data permission: the user's ZNTABLEM rule for a table restricts which rows are read, updated and deleted.
using System.Collections.Generic;
using System.Globalization;
using Dot.StreamObject;

namespace Ixlelin.Framework
{
    public class ZZDataPermission
    {
        #region Properties
        public string ZZLiveBlock
        {
            get { return _ZZLiveBlock; }
            set { _ZZLiveBlock = value ?? ""; }
        }
        private string _ZZLiveBlock = "";

        public string TABLE_NAME
        {
            get { return _TABLE_NAME; }
            set { _TABLE_NAME = value ?? ""; }
        }
        private string _TABLE_NAME = "";

        public string ZZLOGON_ID
        {
            get { return _ZZLOGON_ID; }
            set { _ZZLOGON_ID = value ?? ""; }
        }
        private string _ZZLOGON_ID = "";

        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        /// <summary>The user's rule for TABLE_NAME (every ZNTABLEM column); empty when there is none.</summary>
        public VContexts ACCESS_AUTH
        {
            get { return _ACCESS_AUTH; }
            set { _ACCESS_AUTH = value ?? new VContexts(); }
        }
        private VContexts _ACCESS_AUTH = new VContexts();
        #endregion

        #region Rights
        /// <summary>Loads ACCESS_AUTH for TABLE_NAME; true when the rule has DATA_ACCESS set.</summary>
        public bool DataAccessRight()
        {
            LoadRule();
            return _ACCESS_AUTH.getBoolean("DATA_ACCESS");
        }

        public void AccessCondition(Condition c)
        {
            Restrict(c, "ACCESS");
        }

        public void UpdateCondition(Condition c)
        {
            Restrict(c, "UPDATE");
        }

        public void DeleteCondition(Condition c)
        {
            Restrict(c, "DELETE");
        }

        /// <summary>The row with TABLE_NAME, the user's LOGON_ID and the ROLE_CODE that ZNUSERTM gives the user.</summary>
        private void LoadRule()
        {
            VContexts objRule = new VContexts();
            List<Dictionary<string, object>> objRows = Trans.Select(
                "SELECT * FROM ZNTABLEM WHERE TABLE_NAME = @p0 AND LOGON_ID = @p1 AND ROLE_CODE = (SELECT ROLE_CODE FROM ZNUSERTM WHERE LOGON_ID = @p1)", TABLE_NAME, ZZLOGON_ID);
            if (objRows.Count > 0)
            {
                foreach (KeyValuePair<string, object> objPair in objRows[0])
                    objRule.setValue(objPair.Key, System.Convert.ToString(objPair.Value, CultureInfo.InvariantCulture));
            }
            _ACCESS_AUTH = objRule;
        }

        /// <summary>
        /// With a rule that has DATA_ACCESS: prefix_CODEn against ZSECURITY_CODEn, prefix_FM..prefix_TO
        /// against ZSECURITY_RIGHT, and WHERE_CLAUSE. Without one the condition stays as it is.
        /// </summary>
        private void Restrict(Condition c, string prefix)
        {
            LoadRule();
            if (c == null || !_ACCESS_AUTH.getBoolean("DATA_ACCESS")) return;
            for (int n = 1; n <= 6; n++)
            {
                string strCode = _ACCESS_AUTH.getValue(prefix + "_CODE" + n);
                if (strCode.Trim() != "") c.Equals("ZSECURITY_CODE" + n, strCode);
            }
            int intFm = _ACCESS_AUTH.getInteger(prefix + "_FM");
            int intTo = _ACCESS_AUTH.getInteger(prefix + "_TO");
            if (intFm != 0 || intTo != 0)
            {
                c.GreaterThan("ZSECURITY_RIGHT", (long)intFm - 1);
                if (intTo != 0) c.LessThan("ZSECURITY_RIGHT", (long)intTo + 1);
            }
            string strWhere = _ACCESS_AUTH.getValue("WHERE_CLAUSE");
            if (strWhere.Trim() != "") c.Where(strWhere);
        }
        #endregion
    }
}
