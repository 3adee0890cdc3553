// ZUPRGHDMEntity: one row of ZUPRGHDM, the programs; Verify reads it by its key UID_CODE.
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    public class ZUPRGHDMEntity : EntityObject
    {
        [AttributeMapping(TableName = "ZUPRGHDM", ColumnName = "UID_CODE")]
        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value; }
        }
        private string _UID_CODE = "";
    }
}
