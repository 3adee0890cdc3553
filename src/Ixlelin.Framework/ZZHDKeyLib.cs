// Key library of a document header; the screen hands it the transaction.
using Dot.StreamObject;

namespace Ixlelin.Framework
{
    public class ZZHDKeyLib
    {
        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;
    }
}
