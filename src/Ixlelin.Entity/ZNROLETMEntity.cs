// ZNROLETMEntity: one row of ZNROLETM, the roles; Verify reads it by its key ROLE_CODE.
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    public class ZNROLETMEntity : EntityObject
    {
        [AttributeMapping(TableName = "ZNROLETM", ColumnName = "ROLE_CODE")]
        public string ROLE_CODE
        {
            get { return _ROLE_CODE; }
            set { _ROLE_CODE = value; }
        }
        private string _ROLE_CODE = "";
    }
}
