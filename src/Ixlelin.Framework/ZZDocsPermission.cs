// Program rights (ACCESS, ADDNEW, UPDATE, DELETE, SECURITY_CODE) from ZZRIGHT: no row, no right.
using Dot.StreamObject;

namespace Ixlelin.Framework
{
    public class ZZDocsPermission
    {
        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        public string ZZLiveBlock
        {
            get { return _ZZLiveBlock; }
            set { _ZZLiveBlock = value ?? ""; }
        }
        private string _ZZLiveBlock = "";

        /// <summary>True when ZZRIGHT holds the right for the program and logon id.</summary>
        public bool AccessRight(string uid, string logonId, string right)
        {
            return Trans.Select("SELECT RIGHT_CODE FROM ZZRIGHT WHERE UID_CODE = @p0 AND LOGON_ID = @p1 AND RIGHT_CODE = @p2",
                uid ?? "", logonId ?? "", right ?? "").Count > 0;
        }
    }
}
