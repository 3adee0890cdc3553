// Base of a screen action: Process sends the posted event (ZZEventArgs "action[;code]") to its handler.
using System.Web;
using System.Web.UI;
using Dot.StreamObject;

namespace Ixlelin.Framework.Session
{
    public abstract class BaseAction
    {
        #region Properties
        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        public string DbName
        {
            get { return _DbName; }
            set { _DbName = value ?? ""; }
        }
        private string _DbName = "";

        /// <summary>The posted event: the action, optionally followed by ';' and a defined code.</summary>
        public string ZZEventArgs
        {
            get { return _ZZEventArgs; }
            set { _ZZEventArgs = value ?? ""; }
        }
        private string _ZZEventArgs = "";

        public string ZZVIEW_STATUS_CODE
        {
            get { return _ZZVIEW_STATUS_CODE; }
            set { _ZZVIEW_STATUS_CODE = value ?? ""; }
        }
        private string _ZZVIEW_STATUS_CODE = "";
        #endregion

        #region Dispatch
        /// <summary>
        /// "" (first load), FIRST, PREV, NEXT, LAST, CANCEL, LOOKUP, PICKUP, ACTIVETAB, EDIT -> OnRetrieve(action);
        /// ADDNEW -> OnDefault; SAVE -> OnAddNew (view ADDNEW) or OnUpdate (view UPDATE); DELETE -> OnDelete;
        /// any other action -> OnUserDef(action, defined).
        /// </summary>
        public virtual void Process()
        {
            // Only the first ';' splits. "SAVE;X" gives intAt 4, action "SAVE" and defined "X",
            // while "USR;a;b" gives defined "a;b"; without a ';' the defined code is "".
            int intAt = _ZZEventArgs.IndexOf(';');
            // Only the action is trimmed, so "X; 7" yields action "X" and defined " 7" with its
            // leading space. Matching below is case-sensitive, so "save" falls through to
            // OnUserDef.
            string strAction = (intAt < 0 ? _ZZEventArgs : _ZZEventArgs.Substring(0, intAt)).Trim();
            string strDefined = intAt < 0 ? "" : _ZZEventArgs.Substring(intAt + 1);
            switch (strAction)
            {
                // These actions reach OnRetrieve with the action itself as the argument. Any
                // defined code after ';' is dropped here, as it is for ADDNEW, SAVE and DELETE.
                case "": case "FIRST": case "PREV": case "NEXT": case "LAST":
                case "CANCEL": case "LOOKUP": case "PICKUP": case "ACTIVETAB": case "EDIT":
                    OnRetrieve(strAction);
                    break;
                case "ADDNEW":
                    OnDefault();
                    break;
                case "SAVE":
                    // The view status must equal "ADDNEW" or "UPDATE" exactly. Any other value,
                    // including "" or lowercase, calls no handler and is only logged, and only
                    // while debug logging is on.
                    if (_ZZVIEW_STATUS_CODE == "ADDNEW")
                        OnAddNew();
                    else if (_ZZVIEW_STATUS_CODE == "UPDATE")
                        OnUpdate();
                    else
                        ZZTrace.Debug("BaseAction", "SAVE ignored in view status '" + _ZZVIEW_STATUS_CODE + "'");
                    break;
                case "DELETE":
                    OnDelete();
                    break;
                // Any action not listed above goes here with its defined code, so a misspelt
                // standard action reaches OnUserDef instead of its own handler.
                default:
                    OnUserDef(strAction, strDefined);
                    break;
            }
        }
        #endregion

        #region Screen interface (the screen overrides each)
        /// <summary>
        /// Process calls only OnRetrieve, OnDefault, OnAddNew, OnUpdate, OnDelete and OnUserDef;
        /// OnInit and Render are left to the caller.
        /// </summary>
        public abstract void OnInit(HttpContext objHttpContext);

        public abstract void Render(HtmlTextWriter objTextWriter);

        public abstract void OnRetrieve(string cDefined_Code);

        public abstract void OnDefault();

        public abstract void OnAddNew();

        public abstract void OnUpdate();

        public abstract void OnDelete();

        public abstract void OnUserDef(string cAction_Code, string cDefined_Code);
        #endregion
    }
}
