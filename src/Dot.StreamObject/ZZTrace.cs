// ZZTrace: plain-text logging. Debug lines go to <log dir>/<file>.log while IXLELIN_DEBUG_LOG is
// set; errors always go to <log dir>/error.log. The log dir is the AppDomain's "DataDirectory"
// (App_Data under ASP.NET), else the base directory. Logging never throws.
using System;
using System.Globalization;
using System.IO;

namespace Dot.StreamObject
{
    public static class ZZTrace
    {
        public static bool IXLELIN_DEBUG_LOG = false;
        private static readonly object objLock = new object();

        public static void Debug(string file, string text)
        {
            if (IXLELIN_DEBUG_LOG) Append(file, text);
        }

        public static void Error(string file, Exception e)
        {
            Append("error", (file ?? "") + ": " + (e == null ? "" : e.ToString()));
        }

        public static void Error(string file, string text)
        {
            Append("error", (file ?? "") + ": " + text);
        }

        private static void Append(string file, string text)
        {
            try
            {
                string strDir = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
                if (string.IsNullOrEmpty(strDir)) strDir = AppDomain.CurrentDomain.BaseDirectory;
                Directory.CreateDirectory(strDir);
                string strName = string.IsNullOrEmpty(file) ? "trace" : file;
                foreach (char c in Path.GetInvalidFileNameChars()) strName = strName.Replace(c, '_');
                string strLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                    + " " + text + Environment.NewLine;
                lock (objLock)
                {
                    File.AppendAllText(Path.Combine(strDir, strName + ".log"), strLine);
                }
            }
            catch (Exception)
            {
                // a log that cannot be written must not break the request
            }
        }
    }
}
