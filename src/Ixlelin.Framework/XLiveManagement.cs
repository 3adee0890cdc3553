// The live blocks (stand-in for sign-in): ZZLIVEBLOCK gives a block's LOGON_ID and LOGON_LANG.
using System.Collections.Generic;
using System.Globalization;
using Dot.StreamObject;

namespace Ixlelin.Framework
{
    /// <summary>
    /// A single shared instance, so DbName set by one caller is the database every caller's lookups
    /// use. The indexer opens a fresh StreamContext on DbName for each read and disposes it before
    /// returning. Nothing is cached, so a change to ZZLIVEBLOCK shows on the next read.
    /// </summary>
    public class XLiveManagement
    {
        private static readonly object objLock = new object();
        private static XLiveManagement objInstance;

        private XLiveManagement()
        {
        }

        public static XLiveManagement getInstance()
        {
            // The lock makes two threads that arrive before the first instance exists get the same
            // object instead of each creating one.
            lock (objLock)
            {
                if (objInstance == null) objInstance = new XLiveManagement();
                return objInstance;
            }
        }

        public string DbName
        {
            get { return _DbName; }
            set { _DbName = value ?? ""; }
        }
        private string _DbName = "";

        /// <summary>LOGON_ID and LOGON_LANG of the block; an empty VContexts for an unknown block.</summary>
        public VContexts this[string liveBlock]
        {
            get
            {
                VContexts objContexts = new VContexts();
                // A null or empty block returns the empty VContexts without opening a connection.
                if (string.IsNullOrEmpty(liveBlock)) return objContexts;
                using (StreamContext objTrans = new StreamContext(DbName))
                {
                    List<Dictionary<string, object>> objRows = objTrans.Select(
                        "SELECT LOGON_ID, LOGON_LANG FROM ZZLIVEBLOCK WHERE LIVE_BLOCK = @p0", liveBlock);
                    // Only the first row is used if the block appears more than once; with no row
                    // both keys stay unset.
                    if (objRows.Count > 0)
                    {
                        objContexts.setValue("LOGON_ID", System.Convert.ToString(objRows[0]["LOGON_ID"], CultureInfo.InvariantCulture));
                        objContexts.setValue("LOGON_LANG", System.Convert.ToString(objRows[0]["LOGON_LANG"], CultureInfo.InvariantCulture));
                    }
                }
                return objContexts;
            }
        }
    }
}
