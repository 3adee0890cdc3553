// String checks used by the business rules (Util.IsNullOrEmpty).
namespace Ixlelin.Framework.Util
{
    public class Util
    {
        /// <summary>True for null, "" or whitespace only.</summary>
        public static bool IsNullOrEmpty(string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }
    }
}
