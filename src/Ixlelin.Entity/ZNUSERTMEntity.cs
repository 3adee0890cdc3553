// ZNUSERTMEntity: one row of ZNUSERTM, the users; Verify reads it by its key LOGON_ID.
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    public class ZNUSERTMEntity : EntityObject
    {
        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "LOGON_ID")]
        public string LOGON_ID
        {
            get { return _LOGON_ID; }
            set { _LOGON_ID = value; }
        }
        private string _LOGON_ID = "";
    }
}
