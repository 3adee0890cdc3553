// Base of a screen's business rules: the transaction and the signed-in user.
using Dot.StreamObject;

namespace Ixlelin.Framework
{
    /// <summary>
    /// BLogic holds state only. Trans starts null and nothing here creates it, so it must be set
    /// before business code reads it.
    /// </summary>
    public class BLogic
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
            // Null is coalesced to "", so ZZLiveBlock and ZZLOGON_ID never read as null.
            set { _ZZLiveBlock = value ?? ""; }
        }
        private string _ZZLiveBlock = "";

        public string ZZLOGON_ID
        {
            get { return _ZZLOGON_ID; }
            set { _ZZLOGON_ID = value ?? ""; }
        }
        private string _ZZLOGON_ID = "";
    }
}
