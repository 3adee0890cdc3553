/*
 * Builds and drives one data-entry panel for a ZNTABLEM record: table name, UID code, role and
 * logon ID as key fields, then security, access, update and delete codes, numeric from/to ranges,
 * a where-clause memo and a data-access checkbox. OnInit must run first in each request. It reads
 * the request status, opens the shared StreamContext, creates the tab panels, lookup selector,
 * form controls, customer-defined fields and the paged list panel, and registers them all with one
 * Window. setValue copies control text into the UID02156AE entity, and getValue copies the entity
 * back into the controls and panel variables. Render then builds the toolbar, applies any lookup
 * filter to the list and writes the window.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.Business;

namespace Ixlelin.UserPanel
{
    ///<summary>
    /// <pre>
    /// UID02156AV
    ///     UID02156AV.cs     =>Panel  產生站台描述檔
    /// <pre>
    /// </summary>
    public class UID02156AV
    {
        //-----------------------------------------
        #region Field
        //-----------------------------------------
        //-----------------------------------------------
        // 預設UID
        // RewriteID 功能程式重編號時，必須同時修改這個 string
        //-----------------------------------------------
        private const string ZFILE_NAME = "UID02156AV";
        /// <summary>
        /// Edition tag that OnInit hands to the list panel's ZZMUKI_EDITION before that panel
        /// initialises.
        /// </summary>
        private const string IXLELIN_EDITION = "MIN";

        //<--
        //  Show / Hide Control
        //-->
        private XForm				                    oXForm ;
        /// <summary>
        /// Shared StreamContext, null until OnInit creates it from DbName. The same instance is
        /// handed to the converter, permission checker, tab builder, window, lookup, depends, CDF
        /// reader, toolbars and list panel, so everything in one request uses one context.
        /// </summary>
        private StreamContext                           Trans;
        /// <summary>
        /// Starts as an empty WebPanels, but OnInit swaps in the panels built by dbTab. Values that
        /// getValue or Render write under "UID02156A" only reach the window if OnInit ran before
        /// them.
        /// </summary>
        private WebPanels 		                        objWebPanels=new WebPanels();
        private XEventArgs                              objXEventArgs=new XEventArgs();
        /// <summary>
        /// Answers the permission check in OnInit that decides whether the audit and security
        /// caption controls are attached to the form; it is given Trans first.
        /// </summary>
        private ZZDocsPermission                        _DocsPermission=new ZZDocsPermission();

       //<--
        // Process Status Data
        //-->
        private XStatus                                    _STATUS_DATA=new XStatus();        
	    /// <summary>
	    /// Holds the search text; Render combines its Text with _WebOption.Text to build the list
	    /// filter, and the ZZLookup property reads and writes that same Text.
	    /// </summary>
	    private WebLookup 			                    _WebLookup=new WebLookup(); 
	    /// <summary>
	    /// Column selector for the quick lookup. OnInit fills it with "ZNTABLEM.column" keys, and
	    /// its Text tells Render which column or columns the search text applies to.
	    /// </summary>
	    private WebOption 			                    _WebOption=new WebOption(); 	                            
        /// <summary>
        /// Top-level container: OnInit adds the panels, lookup, form and list panel to it, Render
        /// adds the toolbar and status, and its Render produces the HTML.
        /// </summary>
        private Window                                  oWindow = new Window();        
        /// <summary>
        /// Placeholder replaced in Render by the buttons dbToolbar produces; that set is what the
        /// window shows.
        /// </summary>
        private WebBTNS                                 objWebBTNS=new WebBTNS();         
        /// <summary>
        /// Paged list of records driven by the "QID02156A" SQL code, 15 rows per page; Render sets
        /// its filter and pointer before calling Process.
        /// </summary>
        private WebCellsPanel                           _WebCellsPanel = new WebCellsPanel();                       
        /// <summary>
        /// Display-only captions for the stored security codes, rights, stage and add/change audit
        /// data. getValue fills their text and Render fills the stage, but OnInit names them and
        /// attaches them to the form only when the SECURITY_CODE permission check passes.
        /// </summary>
        private WebCaption                              objZNTABLEM_USECURITY_CODE1 = new WebCaption(); 
        private WebCaption                              objZNTABLEM_USECURITY_CODE2 = new WebCaption(); 
        private WebCaption                              objZNTABLEM_USECURITY_CODE3 = new WebCaption(); 
        private WebCaption                              objZNTABLEM_USECURITY_CODE4 = new WebCaption(); 
        private WebCaption                              objZNTABLEM_USECURITY_CODE5 = new WebCaption(); 
        private WebCaption                              objZNTABLEM_USECURITY_CODE6 = new WebCaption(); 
        private WebCaption                              objZNTABLEM_UZADD_DATE = new WebCaption(); 
        private WebCaption                              objZNTABLEM_UZADD_USER = new WebCaption(); 
        private WebCaption                              objZNTABLEM_UZCHG_DATE = new WebCaption(); 
        private WebCaption                              objZNTABLEM_UZCHG_USER = new WebCaption(); 
        private WebCaption                              objZNTABLEM_USECURITY_RIGHT = new WebCaption(); 
        private WebCaption                              objZNTABLEM_USTAGE_CODE = new WebCaption(); 
        /// <summary>
        /// Hidden box placed on the form with status HIDDEN; OnInit gives it Index 102002 so it
        /// falls between the first two field indexes.
        /// </summary>
        private WebHideBox                              objDATA_VFS_UXDIR_CODE = new WebHideBox(); 
        /// <summary>
        /// Caption whose text OnInit fixes to "UID02156A"; unlike the audit captions it is attached
        /// regardless of permission.
        /// </summary>
        private WebCaption                              objZNTABLEM_XUID_CODE = new WebCaption();         
        /// <summary>
        /// Controls OnInit creates for customer-defined fields, one per CDF entry, in the order
        /// ZZCDF returns them; each is also added to oXForm.
        /// </summary>
        private System.Collections.Generic.List<AComponent>    _ZZCDFElect = new System.Collections.Generic.List<AComponent>();
        /// <summary>
        /// Public list that the window receives in Render; a caller who adds entries must do so
        /// before Render runs.
        /// </summary>
        public System.Collections.Generic.List<LogisticException> Exceptions = new System.Collections.Generic.List<LogisticException>();
        private string 			                        _ATVT_CODE="";
        /// <summary>
        /// Program code used as the key for captions, tabs, depends, CDF settings, permission
        /// checks and toolbars; OnInit sets it again to the same value before using it.
        /// </summary>
        private string 			                        UID_CODE="UID02156A"; 
        private string 			                        _DbName="";
        /// <summary>
        /// Starts as "NONE" and is exposed through the DATA_STATUS_CODE property; the toolbars in
        /// Render take the entity's own DATA_STATUS_CODE, not this field.
        /// </summary>
        private string 			                        _DATA_STATUS_CODE="NONE";
        private string                                  _LOGON_LANG="";
        private string                                  _ZZLiveBlock="";
        private string 			                        _ZZEventOpts="";
        private string 			                        _ZZVIEW_STATUS_CODE="";
        private string                                  _ZZVIEW_STAGEU_CODE="";
	    private string 			                        _ZZEventStatus="";
	    private string 	 		                        _ZZEventStage="";
	    private string 	 		                        _ZZEventArgs="";	
	    private string 	 		                        _ZZLOGON_ID="";	
        /// <summary>
        /// Converter for every text, number and boolean copy between the controls and the entity;
        /// OnInit gives it the live block and Trans.
        /// </summary>
        private XConvert                                _Convert=new XConvert();        
        /// <summary>
        /// Replaced by a new instance in OnInit, which sets DbName and loads captions before any
        /// Caption call there.
        /// </summary>
        private ZZCaptions                              _Captions=new ZZCaptions();
        /// <summary>
        /// The record being edited: setValue fills it from the controls and getValue reads it back.
        /// Its DATA_STATUS_CODE and PK_DATA feed the toolbars and list pointer in Render, and the
        /// Entity property can swap it out.
        /// </summary>
        private UID02156AE                              _UID02156AEntity=new UID02156AE();   
        
        /// <summary>
        /// Input boxes for the record's columns. OnInit gives each a "Txt_ZNTABLEM_" name, length,
        /// caption and layout, and setValue and getValue map each to the entity property with the
        /// same suffix.
        /// </summary>
        private WebTextBox                              objZNTABLEM_TABLE_NAME=new WebTextBox(); 
        private WebTextBox                              objVARIABLE_TABLE_NAME01=new WebTextBox(); 
        /// <summary>
        /// UID_CODE, ROLE_CODE and LOGON_ID each pair a text box with a WebBrowser. OnInit attaches
        /// the browser to the box and gives both the same UGET_CODE.
        /// </summary>
        private WebTextBox                              objZNTABLEM_UID_CODE=new WebTextBox(); private WebBrowser objZNTABLEM_UID_CODEBrw=new WebBrowser(); 
        private WebTextBox                              objZNTABLEM_ROLE_CODE=new WebTextBox(); private WebBrowser objZNTABLEM_ROLE_CODEBrw=new WebBrowser(); 
        private WebTextBox                              objZNTABLEM_LOGON_ID=new WebTextBox(); private WebBrowser objZNTABLEM_LOGON_IDBrw=new WebBrowser(); 
        private WebTextBox                              objZNTABLEM_SECURITY_CODE1=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_SECURITY_CODE2=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_SECURITY_CODE3=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_SECURITY_CODE4=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_SECURITY_CODE5=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_SECURITY_CODE6=new WebTextBox(); 
        /// <summary>
        /// Digit boxes go through _Convert.ToInt in setValue and _Convert.ToString in getValue,
        /// unlike the plain text boxes, which stay strings both ways.
        /// </summary>
        private WebDigitBox                             objZNTABLEM_SECURITY_RIGHT=new WebDigitBox(); 
        private WebTextBox                              objZNTABLEM_ACCESS_CODE1=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_ACCESS_CODE2=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_ACCESS_CODE3=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_ACCESS_CODE4=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_ACCESS_CODE5=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_ACCESS_CODE6=new WebTextBox(); 
        private WebDigitBox                             objZNTABLEM_ACCESS_FM=new WebDigitBox(); 
        private WebDigitBox                             objZNTABLEM_ACCESS_TO=new WebDigitBox(); 
        /// <summary>
        /// Memo box for WHERE_CLAUSE; OnInit gives it COLSPAN 4 so it takes a whole row.
        /// </summary>
        private WebMemoBox                              objZNTABLEM_WHERE_CLAUSE=new WebMemoBox(); 
        private WebTextBox                              objZNTABLEM_UPDATE_CODE1=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_UPDATE_CODE2=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_UPDATE_CODE3=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_UPDATE_CODE4=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_UPDATE_CODE5=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_UPDATE_CODE6=new WebTextBox(); 
        private WebDigitBox                             objZNTABLEM_UPDATE_FM=new WebDigitBox(); 
        private WebDigitBox                             objZNTABLEM_UPDATE_TO=new WebDigitBox(); 
        private WebTextBox                              objZNTABLEM_DELETE_CODE1=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_DELETE_CODE2=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_DELETE_CODE3=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_DELETE_CODE4=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_DELETE_CODE5=new WebTextBox(); 
        private WebTextBox                              objZNTABLEM_DELETE_CODE6=new WebTextBox(); 
        private WebDigitBox                             objZNTABLEM_DELETE_FM=new WebDigitBox(); 
        private WebDigitBox                             objZNTABLEM_DELETE_TO=new WebDigitBox(); 
 
		/// <summary>
		/// Checkbox whose Text setValue turns into a boolean with _Convert.ToBoolean and getValue
		/// turns back into text.
		/// </summary>
		private WebCheckBox 						objZNTABLEM_DATA_ACCESS=new WebCheckBox();
        #endregion

        //-------------------------------------------------------------
        #region SetValue : Get form value collection and set to object
        //-------------------------------------------------------------
        public void setValue()
        {
            //--------------------------------------
            // Set entity value and Retrieve value...
            //--------------------------------------             
		    _UID02156AEntity.TABLE_NAME=_Convert.ToString(objZNTABLEM_TABLE_NAME.Text);
            // On a first request ("IsPostBack" empty), a non-empty "lnk_ZNTABLEM_TABLE_NAME"
            // request value overrides the box text, so a link can preselect the table. Example:
            // first load with the box empty and the link value "ABC" gives TABLE_NAME "ABC". On a
            // postback the box text stands.
            if (_STATUS_DATA["IsPostBack"] == "")
                {
                    if (ZZGeneral.XRequest("lnk_ZNTABLEM_TABLE_NAME") != "")
                    {
		                _UID02156AEntity.TABLE_NAME=ZZGeneral.XRequest("lnk_ZNTABLEM_TABLE_NAME");
                    }
                }
                
		    // TABLE_NAME01 and UID_CODE have no request override; they always come from their
		    // boxes.
		    _UID02156AEntity.TABLE_NAME01=_Convert.ToString(objVARIABLE_TABLE_NAME01.Text);
		    _UID02156AEntity.UID_CODE=_Convert.ToString(objZNTABLEM_UID_CODE.Text);
		    _UID02156AEntity.ROLE_CODE=_Convert.ToString(objZNTABLEM_ROLE_CODE.Text);
            // Same first-request override as for TABLE_NAME, this time from
            // "lnk_ZNTABLEM_ROLE_CODE".
            if (_STATUS_DATA["IsPostBack"] == "")
                {
                    if (ZZGeneral.XRequest("lnk_ZNTABLEM_ROLE_CODE") != "")
                    {
		                _UID02156AEntity.ROLE_CODE=ZZGeneral.XRequest("lnk_ZNTABLEM_ROLE_CODE");
                    }
                }
                
		    // LOGON_ID follows the same rule: box text first, then a non-empty
		    // "lnk_ZNTABLEM_LOGON_ID" replaces it on a first request only.
		    _UID02156AEntity.LOGON_ID=_Convert.ToString(objZNTABLEM_LOGON_ID.Text);
            if (_STATUS_DATA["IsPostBack"] == "")
                {
                    if (ZZGeneral.XRequest("lnk_ZNTABLEM_LOGON_ID") != "")
                    {
		                _UID02156AEntity.LOGON_ID=ZZGeneral.XRequest("lnk_ZNTABLEM_LOGON_ID");
                    }
                }
                
		    // The six SECURITY_CODE boxes map one-to-one, in order, onto SECURITY_CODE1 to
		    // SECURITY_CODE6.
		    _UID02156AEntity.SECURITY_CODE1=_Convert.ToString(objZNTABLEM_SECURITY_CODE1.Text);
		    _UID02156AEntity.SECURITY_CODE2=_Convert.ToString(objZNTABLEM_SECURITY_CODE2.Text);
		    _UID02156AEntity.SECURITY_CODE3=_Convert.ToString(objZNTABLEM_SECURITY_CODE3.Text);
		    _UID02156AEntity.SECURITY_CODE4=_Convert.ToString(objZNTABLEM_SECURITY_CODE4.Text);
		    _UID02156AEntity.SECURITY_CODE5=_Convert.ToString(objZNTABLEM_SECURITY_CODE5.Text);
		    _UID02156AEntity.SECURITY_CODE6=_Convert.ToString(objZNTABLEM_SECURITY_CODE6.Text);
		    // SECURITY_RIGHT is numeric and goes through ToInt; what it returns for blank or
		    // non-numeric text is up to XConvert.
		    _UID02156AEntity.SECURITY_RIGHT=_Convert.ToInt(objZNTABLEM_SECURITY_RIGHT.Text);
		    // ACCESS, UPDATE and DELETE each follow the same layout: six code strings, then an
		    // integer FM and TO pair converted with ToInt.
		    _UID02156AEntity.ACCESS_CODE1=_Convert.ToString(objZNTABLEM_ACCESS_CODE1.Text);
		    _UID02156AEntity.ACCESS_CODE2=_Convert.ToString(objZNTABLEM_ACCESS_CODE2.Text);
		    _UID02156AEntity.ACCESS_CODE3=_Convert.ToString(objZNTABLEM_ACCESS_CODE3.Text);
		    _UID02156AEntity.ACCESS_CODE4=_Convert.ToString(objZNTABLEM_ACCESS_CODE4.Text);
		    _UID02156AEntity.ACCESS_CODE5=_Convert.ToString(objZNTABLEM_ACCESS_CODE5.Text);
		    _UID02156AEntity.ACCESS_CODE6=_Convert.ToString(objZNTABLEM_ACCESS_CODE6.Text);
		    _UID02156AEntity.ACCESS_FM=_Convert.ToInt(objZNTABLEM_ACCESS_FM.Text);
		    _UID02156AEntity.ACCESS_TO=_Convert.ToInt(objZNTABLEM_ACCESS_TO.Text);
		    // The where-clause text is copied as entered; nothing here checks or reformats it.
		    _UID02156AEntity.WHERE_CLAUSE=_Convert.ToString(objZNTABLEM_WHERE_CLAUSE.Text);
		    _UID02156AEntity.UPDATE_CODE1=_Convert.ToString(objZNTABLEM_UPDATE_CODE1.Text);
		    _UID02156AEntity.UPDATE_CODE2=_Convert.ToString(objZNTABLEM_UPDATE_CODE2.Text);
		    _UID02156AEntity.UPDATE_CODE3=_Convert.ToString(objZNTABLEM_UPDATE_CODE3.Text);
		    _UID02156AEntity.UPDATE_CODE4=_Convert.ToString(objZNTABLEM_UPDATE_CODE4.Text);
		    _UID02156AEntity.UPDATE_CODE5=_Convert.ToString(objZNTABLEM_UPDATE_CODE5.Text);
		    _UID02156AEntity.UPDATE_CODE6=_Convert.ToString(objZNTABLEM_UPDATE_CODE6.Text);
		    _UID02156AEntity.UPDATE_FM=_Convert.ToInt(objZNTABLEM_UPDATE_FM.Text);
		    _UID02156AEntity.UPDATE_TO=_Convert.ToInt(objZNTABLEM_UPDATE_TO.Text);
		    _UID02156AEntity.DELETE_CODE1=_Convert.ToString(objZNTABLEM_DELETE_CODE1.Text);
		    _UID02156AEntity.DELETE_CODE2=_Convert.ToString(objZNTABLEM_DELETE_CODE2.Text);
		    _UID02156AEntity.DELETE_CODE3=_Convert.ToString(objZNTABLEM_DELETE_CODE3.Text);
		    _UID02156AEntity.DELETE_CODE4=_Convert.ToString(objZNTABLEM_DELETE_CODE4.Text);
		    _UID02156AEntity.DELETE_CODE5=_Convert.ToString(objZNTABLEM_DELETE_CODE5.Text);
		    _UID02156AEntity.DELETE_CODE6=_Convert.ToString(objZNTABLEM_DELETE_CODE6.Text);
		    _UID02156AEntity.DELETE_FM=_Convert.ToInt(objZNTABLEM_DELETE_FM.Text);
		    _UID02156AEntity.DELETE_TO=_Convert.ToInt(objZNTABLEM_DELETE_TO.Text);

		    // DATA_ACCESS is the only boolean; the checkbox Text is converted with ToBoolean.
		    _UID02156AEntity.DATA_ACCESS=_Convert.ToBoolean(objZNTABLEM_DATA_ACCESS.Text);
         }		// End of setValue         
        #endregion
        //-------------------------------------------------------------
        #region getValue : Get object value and assign to eXO(Entity)
        //-------------------------------------------------------------
        public void getValue()
        {	
		    // Publishes the three key values as panel variables under "UID02156A" so the tabs can
		    // use them. This writes into the panels OnInit installed, so getValue belongs after
		    // OnInit.
		    objWebPanels["UID02156A","XTABLE_NAME"]=_Convert.ToString(_UID02156AEntity.TABLE_NAME);           
		    objWebPanels["UID02156A","XROLE_CODE"]=_Convert.ToString(_UID02156AEntity.ROLE_CODE);           
		    objWebPanels["UID02156A","XLOGON_ID"]=_Convert.ToString(_UID02156AEntity.LOGON_ID);           

		    // The reverse of setValue: every editable control gets its entity property back as
		    // text, numbers and booleans included.
		    objZNTABLEM_TABLE_NAME.Text=_Convert.ToString(_UID02156AEntity.TABLE_NAME);
		    objVARIABLE_TABLE_NAME01.Text=_Convert.ToString(_UID02156AEntity.TABLE_NAME01);
		    objZNTABLEM_UID_CODE.Text=_Convert.ToString(_UID02156AEntity.UID_CODE);
		    objZNTABLEM_ROLE_CODE.Text=_Convert.ToString(_UID02156AEntity.ROLE_CODE);
		    objZNTABLEM_LOGON_ID.Text=_Convert.ToString(_UID02156AEntity.LOGON_ID);
		    objZNTABLEM_SECURITY_CODE1.Text=_Convert.ToString(_UID02156AEntity.SECURITY_CODE1);
		    objZNTABLEM_SECURITY_CODE2.Text=_Convert.ToString(_UID02156AEntity.SECURITY_CODE2);
		    objZNTABLEM_SECURITY_CODE3.Text=_Convert.ToString(_UID02156AEntity.SECURITY_CODE3);
		    objZNTABLEM_SECURITY_CODE4.Text=_Convert.ToString(_UID02156AEntity.SECURITY_CODE4);
		    objZNTABLEM_SECURITY_CODE5.Text=_Convert.ToString(_UID02156AEntity.SECURITY_CODE5);
		    objZNTABLEM_SECURITY_CODE6.Text=_Convert.ToString(_UID02156AEntity.SECURITY_CODE6);
		    objZNTABLEM_SECURITY_RIGHT.Text=_Convert.ToString(_UID02156AEntity.SECURITY_RIGHT);
		    objZNTABLEM_ACCESS_CODE1.Text=_Convert.ToString(_UID02156AEntity.ACCESS_CODE1);
		    objZNTABLEM_ACCESS_CODE2.Text=_Convert.ToString(_UID02156AEntity.ACCESS_CODE2);
		    objZNTABLEM_ACCESS_CODE3.Text=_Convert.ToString(_UID02156AEntity.ACCESS_CODE3);
		    objZNTABLEM_ACCESS_CODE4.Text=_Convert.ToString(_UID02156AEntity.ACCESS_CODE4);
		    objZNTABLEM_ACCESS_CODE5.Text=_Convert.ToString(_UID02156AEntity.ACCESS_CODE5);
		    objZNTABLEM_ACCESS_CODE6.Text=_Convert.ToString(_UID02156AEntity.ACCESS_CODE6);
		    objZNTABLEM_ACCESS_FM.Text=_Convert.ToString(_UID02156AEntity.ACCESS_FM);
		    objZNTABLEM_ACCESS_TO.Text=_Convert.ToString(_UID02156AEntity.ACCESS_TO);
		    objZNTABLEM_WHERE_CLAUSE.Text=_Convert.ToString(_UID02156AEntity.WHERE_CLAUSE);
		    objZNTABLEM_UPDATE_CODE1.Text=_Convert.ToString(_UID02156AEntity.UPDATE_CODE1);
		    objZNTABLEM_UPDATE_CODE2.Text=_Convert.ToString(_UID02156AEntity.UPDATE_CODE2);
		    objZNTABLEM_UPDATE_CODE3.Text=_Convert.ToString(_UID02156AEntity.UPDATE_CODE3);
		    objZNTABLEM_UPDATE_CODE4.Text=_Convert.ToString(_UID02156AEntity.UPDATE_CODE4);
		    objZNTABLEM_UPDATE_CODE5.Text=_Convert.ToString(_UID02156AEntity.UPDATE_CODE5);
		    objZNTABLEM_UPDATE_CODE6.Text=_Convert.ToString(_UID02156AEntity.UPDATE_CODE6);
		    objZNTABLEM_UPDATE_FM.Text=_Convert.ToString(_UID02156AEntity.UPDATE_FM);
		    objZNTABLEM_UPDATE_TO.Text=_Convert.ToString(_UID02156AEntity.UPDATE_TO);
		    objZNTABLEM_DELETE_CODE1.Text=_Convert.ToString(_UID02156AEntity.DELETE_CODE1);
		    objZNTABLEM_DELETE_CODE2.Text=_Convert.ToString(_UID02156AEntity.DELETE_CODE2);
		    objZNTABLEM_DELETE_CODE3.Text=_Convert.ToString(_UID02156AEntity.DELETE_CODE3);
		    objZNTABLEM_DELETE_CODE4.Text=_Convert.ToString(_UID02156AEntity.DELETE_CODE4);
		    objZNTABLEM_DELETE_CODE5.Text=_Convert.ToString(_UID02156AEntity.DELETE_CODE5);
		    objZNTABLEM_DELETE_CODE6.Text=_Convert.ToString(_UID02156AEntity.DELETE_CODE6);
		    objZNTABLEM_DELETE_FM.Text=_Convert.ToString(_UID02156AEntity.DELETE_FM);
		    objZNTABLEM_DELETE_TO.Text=_Convert.ToString(_UID02156AEntity.DELETE_TO);

		    objZNTABLEM_DATA_ACCESS.Text=_Convert.ToString(_UID02156AEntity.DATA_ACCESS);
 
            // The audit captions are filled straight from the entity without _Convert, and
            // setValue reads none of them back, so they only go from entity to screen.
            objZNTABLEM_USECURITY_CODE1 .Text =_UID02156AEntity.USECURITY_CODE1;  
            objZNTABLEM_USECURITY_CODE2 .Text =_UID02156AEntity.USECURITY_CODE2;  
            objZNTABLEM_USECURITY_CODE3 .Text =_UID02156AEntity.USECURITY_CODE3;  
            objZNTABLEM_USECURITY_CODE4 .Text =_UID02156AEntity.USECURITY_CODE4;  
            objZNTABLEM_USECURITY_CODE5 .Text =_UID02156AEntity.USECURITY_CODE5;  
            objZNTABLEM_USECURITY_CODE6 .Text =_UID02156AEntity.USECURITY_CODE6;  
            // USECURITY_RIGHT is not a string, so it is turned into text with ToString here.
            objZNTABLEM_USECURITY_RIGHT .Text =_UID02156AEntity.USECURITY_RIGHT.ToString();  
            objZNTABLEM_UZADD_DATE .Text =_UID02156AEntity.UZADD_DATE;  
            objZNTABLEM_UZADD_USER .Text =_UID02156AEntity.UZADD_USER;  
            objZNTABLEM_UZCHG_DATE .Text =_UID02156AEntity.UZCHG_DATE;  
            objZNTABLEM_UZCHG_USER .Text =_UID02156AEntity.UZCHG_USER;  
    }		// End of getValue		
		#endregion
        #region OnInit
		/// <summary>
		/// Builds the whole panel for one request and must run before setValue, getValue and
		/// Render. The order inside matters: status, then Trans, then captions, then controls, then
		/// window initialisation last.
		/// </summary>
		public void OnInit(HttpContext objHttpContext)
		{
            // Set before any helper below copies it.
            UID_CODE = "UID02156A";

            // DbName has to be known before Trans is created at the StreamContext line and before
            // it is copied to the live manager, captions, lookup, form and list panel.
            this.DbName = ZZGeneral.DbName();
            
            //----------------------------------------
            // Retrieve URL parameters to _STATUS_DATA
            //----------------------------------------            
            _STATUS_DATA.OnInit(objHttpContext);
            
            //-----------------------------------------------------------------------
            // Retrieve LiveBlock to ZZEventOpts Form parameters to _STATUS_DATA                     
            //-----------------------------------------------------------------------
            _STATUS_DATA["ZZXUID_CODE"]=UID_CODE;
            // Registers "QID02156A" as the SQL code in the status; the list panel later uses the
            // same value as its USQL_CODE.
            _STATUS_DATA["ZZUSQL_CODE"]="QID02156A";
		    // Copies event, language and view values out of the status into this object's
		    // properties; LOGON_LANG may still be replaced from the live block a few steps below.
		    ZZEventOpts       =_STATUS_DATA["ZZEventOpts"];
            ZZLiveBlock       =_STATUS_DATA["ZZLiveBlock"]; 
		    LOGON_LANG  	  =_STATUS_DATA["LOGON_LANG"];
		    ZZEventStatus     =_STATUS_DATA["ZZEventStatus"];
		    ZZEventStage      =_STATUS_DATA["ZZEventStage"];
		    ZZEventArgs       =_STATUS_DATA["ZZEventArgs"];
            ZZVIEW_STATUS_CODE=_STATUS_DATA["ZZVIEW_STATUS_CODE"];				    
		    ZZVIEW_STAGEU_CODE=_STATUS_DATA["ZZVIEW_STAGEU_CODE"];				                    
            // The single context for this request; every helper set up afterwards receives this
            // instance.
            Trans             =new StreamContext(DbName);    
            ZZTrace.Debug(ZFILE_NAME,"...123456...---"+ZZLiveBlock);                        
            // The live manager is a shared instance; it gets DbName before the entry keyed by
            // ZZLiveBlock is read.
            XLiveManagement objXoLiveManager=XLiveManagement.getInstance();
            objXoLiveManager.DbName=DbName;
            // The logon ID comes from the live-block entry, not the request, and is what the
            // SECURITY_CODE permission check uses later.
            ZZLOGON_ID        =objXoLiveManager[ZZLiveBlock].getValue("LOGON_ID"); 
            // The language falls back to the live-block value only when the request status gave an
            // empty LOGON_LANG.
            if (LOGON_LANG=="") LOGON_LANG=objXoLiveManager[ZZLiveBlock].getValue("LOGON_LANG");
            // The converter gets the live block and Trans before the first conversion in setValue
            // or getValue.
            _Convert.ZZLiveBlock=ZZLiveBlock;                                    
            _Convert.Trans=Trans;
            // A fresh caption set bound to DbName; LoadCaption runs a few lines below, so every
            // Caption call in OnInit comes after the load.
            _Captions=new ZZCaptions();
            _Captions.DbName=DbName;
            _DocsPermission.Trans=Trans;
            //-------------------------------
            // Init WebTab Create Tab Panels
            //-------------------------------            
		    dbTab objdbTab=new dbTab();	
            // dbTab needs UID_CODE and Trans before Create. Its Panels then replace objWebPanels,
            // which is why getValue and Render write to the right panels only after this.
            objdbTab.UID_CODE =UID_CODE;
            objdbTab.Trans =Trans;
            objdbTab.Create(); 	   	    
            objWebPanels=objdbTab.Panels; 	    

            //---------------
            // Add Panel
            //---------------            
            oWindow.AddPanels(objWebPanels);
            // The window gets the context, live block and language after the panels are added.
            oWindow.Trans=Trans;
            oWindow.ZZLiveBlock=ZZLiveBlock;
            oWindow.LOGON_LANG=LOGON_LANG;
            
	        //<--
	        //  Read Setting
	        //-->    		            
            ZZSetting objZZSetting=new ZZSetting();
            // Settings reader sharing Trans; it is queried once for ZZLOOKUP_ANY_COLUMN with "YES"
            // as the default.
            objZZSetting.Trans=Trans;

            //--------------------------
            // Show Fields caption on Lookup
            //--------------------------		            
            _Captions.LoadCaption();

            //---------------
            // Create WebOption
            //---------------            
            _WebOption.Name="Txt_Quick_Field"; 
            // The selector starts with VIEW for both codes; the any-column branch below may change
            // STATUS_CODE and VIEW_STAGEU_CODE to HIDDEN.
            _WebOption.STATUS_CODE="VIEW";
            _WebOption.VIEW_STATUS_CODE="VIEW";

            //---------------------------------------------------------------------
            // Read system setting for ZZLOOKUP_ANY_COLUMN  : YES:NO:BYLOGON_ID 
            //---------------------------------------------------------------------            
            bool isLookupAnyColumn=objZZSetting.getBoolean("ZZLOOKUP_ANY_COLUMN","YES");
	        // When any-column lookup is on, the pseudo entry "ZZLOOKUP_ANY_COLUMN" is added before
	        // the real columns and the selector's STATUS_CODE and VIEW_STAGEU_CODE become HIDDEN.
	        // Render treats that entry as "search every listed column".
	        if (isLookupAnyColumn)  // show field selector and lookup any column                                  	
	        {
	            
                _WebOption.Add("ZZLOOKUP_ANY_COLUMN",_Captions.Caption(UID_CODE,"lbl_ZZLOOKUP_ANY_COLUMN")); 
                _WebOption.STATUS_CODE="HIDDEN";
                _WebOption.VIEW_STAGEU_CODE="HIDDEN";	            
	        }		            	        		            
		    // Column keys use the "ZNTABLEM.column" form. The text and memo columns are offered,
		    // but not the digit fields or the checkbox. This list of 29 keys matches the
		    // strApplicable list in Render, so a column added here should be added there too.
		    // UID_CODE's caption comes from "lbl_UID0_CODE".
		    _WebOption.Add("ZNTABLEM.TABLE_NAME",_Captions.Caption(UID_CODE,"lbl_TABLE_NAME"));
		    _WebOption.Add("ZNTABLEM.UID_CODE",_Captions.Caption(UID_CODE,"lbl_UID0_CODE"));
		    _WebOption.Add("ZNTABLEM.ROLE_CODE",_Captions.Caption(UID_CODE,"lbl_ROLE_CODE"));
		    _WebOption.Add("ZNTABLEM.LOGON_ID",_Captions.Caption(UID_CODE,"lbl_LOGON_ID"));
		    _WebOption.Add("ZNTABLEM.SECURITY_CODE1",_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE1"));
		    _WebOption.Add("ZNTABLEM.SECURITY_CODE2",_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE2"));
		    _WebOption.Add("ZNTABLEM.SECURITY_CODE3",_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE3"));
		    _WebOption.Add("ZNTABLEM.SECURITY_CODE4",_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE4"));
		    _WebOption.Add("ZNTABLEM.SECURITY_CODE5",_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE5"));
		    _WebOption.Add("ZNTABLEM.SECURITY_CODE6",_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE6"));
		    _WebOption.Add("ZNTABLEM.ACCESS_CODE1",_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE1"));
		    _WebOption.Add("ZNTABLEM.ACCESS_CODE2",_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE2"));
		    _WebOption.Add("ZNTABLEM.ACCESS_CODE3",_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE3"));
		    _WebOption.Add("ZNTABLEM.ACCESS_CODE4",_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE4"));
		    _WebOption.Add("ZNTABLEM.ACCESS_CODE5",_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE5"));
		    _WebOption.Add("ZNTABLEM.ACCESS_CODE6",_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE6"));
		    _WebOption.Add("ZNTABLEM.WHERE_CLAUSE",_Captions.Caption(UID_CODE,"lbl_WHERE_CLAUSE"));
		    _WebOption.Add("ZNTABLEM.UPDATE_CODE1",_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE1"));
		    _WebOption.Add("ZNTABLEM.UPDATE_CODE2",_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE2"));
		    _WebOption.Add("ZNTABLEM.UPDATE_CODE3",_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE3"));
		    _WebOption.Add("ZNTABLEM.UPDATE_CODE4",_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE4"));
		    _WebOption.Add("ZNTABLEM.UPDATE_CODE5",_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE5"));
		    _WebOption.Add("ZNTABLEM.UPDATE_CODE6",_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE6"));
		    _WebOption.Add("ZNTABLEM.DELETE_CODE1",_Captions.Caption(UID_CODE,"lbl_DELETE_CODE1"));
		    _WebOption.Add("ZNTABLEM.DELETE_CODE2",_Captions.Caption(UID_CODE,"lbl_DELETE_CODE2"));
		    _WebOption.Add("ZNTABLEM.DELETE_CODE3",_Captions.Caption(UID_CODE,"lbl_DELETE_CODE3"));
		    _WebOption.Add("ZNTABLEM.DELETE_CODE4",_Captions.Caption(UID_CODE,"lbl_DELETE_CODE4"));
		    _WebOption.Add("ZNTABLEM.DELETE_CODE5",_Captions.Caption(UID_CODE,"lbl_DELETE_CODE5"));
		    _WebOption.Add("ZNTABLEM.DELETE_CODE6",_Captions.Caption(UID_CODE,"lbl_DELETE_CODE6"));

		    //--------------------------------            
            // 執行web lookup 需要有此物件
            //--------------------------------            
            _WebLookup.UGET_CODE="QDD02156A";           
            // The lookup shares Trans and DbName and is bound to _WebOption, so the window shows
            // the search box and the column selector together.
            _WebLookup.Trans=Trans;
            _WebLookup.DbName=DbName;
            _WebLookup.XWebOption=_WebOption;
            oWindow.AddLookUp(_WebLookup);

            //<--
            //  Create Option 
            //-->
	        XOption objOption=new XOption();            
	        objOption.UID_CODE=UID_CODE;    
            objOption.Trans=Trans;

            //<--
            //  Create Form Depends 
            //-->
	        XDepend objXDepend=new XDepend();            
	        // Form depends for this UID; Process runs after all controls exist, and its result
	        // goes to the form just before the form joins the window.
	        objXDepend.UID_CODE=UID_CODE;    
            objXDepend.Trans=Trans;

            //------------------------
            // Add CDF 
            // 取得CDF 欄位設定
            //------------------------            	        
		    ZZCDF objZZCDF=new ZZCDF();
		    // CDF reader for this UID; its Process runs after the fixed fields are placed, so
		    // customer fields are added after them.
		    objZZCDF.UID_CODE=UID_CODE;
            objZZCDF.Trans=Trans;
            
            //--------------
            // Create WebForm 
            //--------------	                   
		    oXForm=new XForm();
            // The form every control below joins through AddObject, or through AuthObject for the
            // audit captions.
            oXForm.UID_CODE=UID_CODE;
            oXForm.DbName=DbName;

		    //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_TABLE_NAME.Name="Txt_ZNTABLEM_TABLE_NAME";   			
			// The blur script is cleared here and set again after AddObject. TABLE_NAME takes
			// status "ADDNEW" and is compulsory, as are UID_CODE, ROLE_CODE and LOGON_ID.
			objZNTABLEM_TABLE_NAME.OnBlurEvents="";
			// Field widths: 10 for table name, 40 for TABLE_NAME01, 12 for UID and logon codes, 8
			// for role and security codes, 32 for access, update and delete codes, 10 for digit
			// boxes and 60 for the memo.
			objZNTABLEM_TABLE_NAME.Length=10;
			objZNTABLEM_TABLE_NAME.Height=0;
			objZNTABLEM_TABLE_NAME.Decimal_Point=0;
            objZNTABLEM_TABLE_NAME.STATUS_CODE="ADDNEW";
            objZNTABLEM_TABLE_NAME.Compulsory=true;
			objZNTABLEM_TABLE_NAME.Caption=_Captions.Caption(UID_CODE,"lbl_TABLE_NAME");			
            objZNTABLEM_TABLE_NAME.COLSPAN=1;
            objZNTABLEM_TABLE_NAME.ROWSPAN=1;
            // Index rises by 1000 per fixed field in the order they are added, from 102000 here to
            // 139000 for DATA_ACCESS.
            objZNTABLEM_TABLE_NAME.Index=102000;
            // NEW_LINE true begins a row; the TABLE_NAME01 box that follows, with COLSPAN 3, fills
            // the rest of it.
            objZNTABLEM_TABLE_NAME.NEW_LINE=true;
            objZNTABLEM_TABLE_NAME.NEW_CELL=true;
            objZNTABLEM_TABLE_NAME.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_TABLE_NAME); 			
            
			// Set after AddObject: leaving the box calls RefreshData with code 'BXD20176A' in
			// 'VIEW' mode. TABLE_NAME has no WebBrowser, unlike the next three key fields.
			objZNTABLEM_TABLE_NAME.OnBlurEvents="RefreshData('BXD20176A','VIEW','Txt_ZNTABLEM_TABLE_NAME');";            

		    //.WebTextBox 
			//--------------------------------			
			objVARIABLE_TABLE_NAME01.Name="Txt_VARIABLE_TABLE_NAME01";   			
			// TABLE_NAME01 is the only fixed field with an empty STATUS_CODE and no blur script.
			objVARIABLE_TABLE_NAME01.OnBlurEvents="";
			objVARIABLE_TABLE_NAME01.Length=40;
			objVARIABLE_TABLE_NAME01.Height=0;
			objVARIABLE_TABLE_NAME01.Decimal_Point=0;
            objVARIABLE_TABLE_NAME01.STATUS_CODE="";
            objVARIABLE_TABLE_NAME01.Compulsory=false;
			objVARIABLE_TABLE_NAME01.Caption=_Captions.Caption(UID_CODE,"lbl_TABLE_NAME01");			
            // COLSPAN 3 next to TABLE_NAME's single cell gives that row four cells.
            objVARIABLE_TABLE_NAME01.COLSPAN=3;
            objVARIABLE_TABLE_NAME01.ROWSPAN=1;
            objVARIABLE_TABLE_NAME01.Index=103000;
            objVARIABLE_TABLE_NAME01.NEW_LINE=false;
            objVARIABLE_TABLE_NAME01.NEW_CELL=true;
            objVARIABLE_TABLE_NAME01.LINE_REVEAL=false;
            oXForm.AddObject(objVARIABLE_TABLE_NAME01); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_UID_CODE.Name="Txt_ZNTABLEM_UID_CODE";   			
			// UID_CODE opens the second row, with ROLE_CODE and LOGON_ID beside it (their NEW_LINE
			// is false).
			objZNTABLEM_UID_CODE.OnBlurEvents="";
			objZNTABLEM_UID_CODE.Length=12;
			objZNTABLEM_UID_CODE.Height=0;
			objZNTABLEM_UID_CODE.Decimal_Point=0;
            objZNTABLEM_UID_CODE.STATUS_CODE="ADDNEW";
            objZNTABLEM_UID_CODE.Compulsory=true;
			objZNTABLEM_UID_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_UID0_CODE");			
            objZNTABLEM_UID_CODE.COLSPAN=1;
            objZNTABLEM_UID_CODE.ROWSPAN=1;
            objZNTABLEM_UID_CODE.Index=104000;
            objZNTABLEM_UID_CODE.NEW_LINE=true;
            objZNTABLEM_UID_CODE.NEW_CELL=true;
            objZNTABLEM_UID_CODE.LINE_REVEAL=false;
		    oXForm.AddObject(objZNTABLEM_UID_CODE); 
            //.WebBrowser 
            //--------------------------------			
            objZNTABLEM_UID_CODE.Browser=objZNTABLEM_UID_CODEBrw;
            objZNTABLEM_UID_CODEBrw.UGET_CODE="UID_CODE";
    		objZNTABLEM_UID_CODEBrw.Data_Viewer="";
			// ACTIVE_FIELD names the source column "ZUPRGHDM.UID_CODE"; the role and logon
			// browsers point at ZNROLETM and ZNUSERTM in the same way.
			objZNTABLEM_UID_CODEBrw.ACTIVE_FIELD="ZUPRGHDM.UID_CODE";
			            
			// 'XREF' mode here, unlike the 'VIEW' used for TABLE_NAME.
			objZNTABLEM_UID_CODE.OnBlurEvents="RefreshData('UID_CODE','XREF','Txt_ZNTABLEM_UID_CODE');";            
			objZNTABLEM_UID_CODE.UGET_CODE="UID_CODE";
            

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_ROLE_CODE.Name="Txt_ZNTABLEM_ROLE_CODE";   			
			// ROLE_CODE: an eight-character compulsory key with its own browser.
			objZNTABLEM_ROLE_CODE.OnBlurEvents="";
			objZNTABLEM_ROLE_CODE.Length=8;
			objZNTABLEM_ROLE_CODE.Height=0;
			objZNTABLEM_ROLE_CODE.Decimal_Point=0;
            objZNTABLEM_ROLE_CODE.STATUS_CODE="ADDNEW";
            objZNTABLEM_ROLE_CODE.Compulsory=true;
			objZNTABLEM_ROLE_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_ROLE_CODE");			
            objZNTABLEM_ROLE_CODE.COLSPAN=1;
            objZNTABLEM_ROLE_CODE.ROWSPAN=1;
            objZNTABLEM_ROLE_CODE.Index=105000;
            objZNTABLEM_ROLE_CODE.NEW_LINE=false;
            objZNTABLEM_ROLE_CODE.NEW_CELL=true;
            objZNTABLEM_ROLE_CODE.LINE_REVEAL=false;
		    oXForm.AddObject(objZNTABLEM_ROLE_CODE); 
            //.WebBrowser 
            //--------------------------------			
            objZNTABLEM_ROLE_CODE.Browser=objZNTABLEM_ROLE_CODEBrw;
            // "BXD20016A" is repeated as browser code, box code and RefreshData argument; changing
            // one means changing all three.
            objZNTABLEM_ROLE_CODEBrw.UGET_CODE="BXD20016A";
    		objZNTABLEM_ROLE_CODEBrw.Data_Viewer="";
			objZNTABLEM_ROLE_CODEBrw.ACTIVE_FIELD="ZNROLETM.ROLE_CODE";
			            
			objZNTABLEM_ROLE_CODE.OnBlurEvents="RefreshData('BXD20016A','XREF','Txt_ZNTABLEM_ROLE_CODE');";            
			objZNTABLEM_ROLE_CODE.UGET_CODE="BXD20016A";
            

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_LOGON_ID.Name="Txt_ZNTABLEM_LOGON_ID";   			
			// LOGON_ID: a twelve-character compulsory key, the last of the three-key row.
			objZNTABLEM_LOGON_ID.OnBlurEvents="";
			objZNTABLEM_LOGON_ID.Length=12;
			objZNTABLEM_LOGON_ID.Height=0;
			objZNTABLEM_LOGON_ID.Decimal_Point=0;
            objZNTABLEM_LOGON_ID.STATUS_CODE="ADDNEW";
            objZNTABLEM_LOGON_ID.Compulsory=true;
			objZNTABLEM_LOGON_ID.Caption=_Captions.Caption(UID_CODE,"lbl_LOGON_ID");			
            objZNTABLEM_LOGON_ID.COLSPAN=1;
            objZNTABLEM_LOGON_ID.ROWSPAN=1;
            objZNTABLEM_LOGON_ID.Index=106000;
            objZNTABLEM_LOGON_ID.NEW_LINE=false;
            objZNTABLEM_LOGON_ID.NEW_CELL=true;
            objZNTABLEM_LOGON_ID.LINE_REVEAL=false;
		    oXForm.AddObject(objZNTABLEM_LOGON_ID); 
            //.WebBrowser 
            //--------------------------------			
            objZNTABLEM_LOGON_ID.Browser=objZNTABLEM_LOGON_IDBrw;
            // The logon field uses "BXD20018A" for its browser, box and blur script in the same
            // way.
            objZNTABLEM_LOGON_IDBrw.UGET_CODE="BXD20018A";
    		objZNTABLEM_LOGON_IDBrw.Data_Viewer="";
			objZNTABLEM_LOGON_IDBrw.ACTIVE_FIELD="ZNUSERTM.LOGON_ID";
			            
			objZNTABLEM_LOGON_ID.OnBlurEvents="RefreshData('BXD20018A','XREF','Txt_ZNTABLEM_LOGON_ID');";            
			objZNTABLEM_LOGON_ID.UGET_CODE="BXD20018A";
            

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_SECURITY_CODE1.Name="Txt_ZNTABLEM_SECURITY_CODE1";   			
			// Security codes take "ADDNEW,UPDATE" and are optional, unlike the ADDNEW-only keys.
			objZNTABLEM_SECURITY_CODE1.OnBlurEvents="";
			objZNTABLEM_SECURITY_CODE1.Length=8;
			objZNTABLEM_SECURITY_CODE1.Height=0;
			objZNTABLEM_SECURITY_CODE1.Decimal_Point=0;
            objZNTABLEM_SECURITY_CODE1.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_SECURITY_CODE1.Compulsory=false;
			objZNTABLEM_SECURITY_CODE1.Caption=_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE1");			
            objZNTABLEM_SECURITY_CODE1.COLSPAN=1;
            objZNTABLEM_SECURITY_CODE1.ROWSPAN=1;
            objZNTABLEM_SECURITY_CODE1.Index=107000;
            // NEW_LINE true on codes 1 and 4 of each six-code group gives two rows of three.
            objZNTABLEM_SECURITY_CODE1.NEW_LINE=true;
            objZNTABLEM_SECURITY_CODE1.NEW_CELL=true;
            // LINE_REVEAL is true only on the first field of each group: SECURITY_CODE1,
            // ACCESS_CODE1, UPDATE_CODE1, DELETE_CODE1 and DATA_ACCESS.
            objZNTABLEM_SECURITY_CODE1.LINE_REVEAL=true;
            oXForm.AddObject(objZNTABLEM_SECURITY_CODE1); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_SECURITY_CODE2.Name="Txt_ZNTABLEM_SECURITY_CODE2";   			
			// SECURITY_CODE2 and 3 continue the first row of the group.
			objZNTABLEM_SECURITY_CODE2.OnBlurEvents="";
			objZNTABLEM_SECURITY_CODE2.Length=8;
			objZNTABLEM_SECURITY_CODE2.Height=0;
			objZNTABLEM_SECURITY_CODE2.Decimal_Point=0;
            objZNTABLEM_SECURITY_CODE2.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_SECURITY_CODE2.Compulsory=false;
			objZNTABLEM_SECURITY_CODE2.Caption=_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE2");			
            objZNTABLEM_SECURITY_CODE2.COLSPAN=1;
            objZNTABLEM_SECURITY_CODE2.ROWSPAN=1;
            objZNTABLEM_SECURITY_CODE2.Index=108000;
            objZNTABLEM_SECURITY_CODE2.NEW_LINE=false;
            objZNTABLEM_SECURITY_CODE2.NEW_CELL=true;
            objZNTABLEM_SECURITY_CODE2.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_SECURITY_CODE2); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_SECURITY_CODE3.Name="Txt_ZNTABLEM_SECURITY_CODE3";   			
			// Third code of the first security row.
			objZNTABLEM_SECURITY_CODE3.OnBlurEvents="";
			objZNTABLEM_SECURITY_CODE3.Length=8;
			objZNTABLEM_SECURITY_CODE3.Height=0;
			objZNTABLEM_SECURITY_CODE3.Decimal_Point=0;
            objZNTABLEM_SECURITY_CODE3.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_SECURITY_CODE3.Compulsory=false;
			objZNTABLEM_SECURITY_CODE3.Caption=_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE3");			
            objZNTABLEM_SECURITY_CODE3.COLSPAN=1;
            objZNTABLEM_SECURITY_CODE3.ROWSPAN=1;
            objZNTABLEM_SECURITY_CODE3.Index=109000;
            objZNTABLEM_SECURITY_CODE3.NEW_LINE=false;
            objZNTABLEM_SECURITY_CODE3.NEW_CELL=true;
            objZNTABLEM_SECURITY_CODE3.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_SECURITY_CODE3); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_SECURITY_CODE4.Name="Txt_ZNTABLEM_SECURITY_CODE4";   			
			// SECURITY_CODE4 begins the second row of three (NEW_LINE true).
			objZNTABLEM_SECURITY_CODE4.OnBlurEvents="";
			objZNTABLEM_SECURITY_CODE4.Length=8;
			objZNTABLEM_SECURITY_CODE4.Height=0;
			objZNTABLEM_SECURITY_CODE4.Decimal_Point=0;
            objZNTABLEM_SECURITY_CODE4.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_SECURITY_CODE4.Compulsory=false;
			objZNTABLEM_SECURITY_CODE4.Caption=_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE4");			
            objZNTABLEM_SECURITY_CODE4.COLSPAN=1;
            objZNTABLEM_SECURITY_CODE4.ROWSPAN=1;
            objZNTABLEM_SECURITY_CODE4.Index=110000;
            objZNTABLEM_SECURITY_CODE4.NEW_LINE=true;
            objZNTABLEM_SECURITY_CODE4.NEW_CELL=true;
            objZNTABLEM_SECURITY_CODE4.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_SECURITY_CODE4); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_SECURITY_CODE5.Name="Txt_ZNTABLEM_SECURITY_CODE5";   			
			// SECURITY_CODE5 continues that row.
			objZNTABLEM_SECURITY_CODE5.OnBlurEvents="";
			objZNTABLEM_SECURITY_CODE5.Length=8;
			objZNTABLEM_SECURITY_CODE5.Height=0;
			objZNTABLEM_SECURITY_CODE5.Decimal_Point=0;
            objZNTABLEM_SECURITY_CODE5.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_SECURITY_CODE5.Compulsory=false;
			objZNTABLEM_SECURITY_CODE5.Caption=_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE5");			
            objZNTABLEM_SECURITY_CODE5.COLSPAN=1;
            objZNTABLEM_SECURITY_CODE5.ROWSPAN=1;
            objZNTABLEM_SECURITY_CODE5.Index=111000;
            objZNTABLEM_SECURITY_CODE5.NEW_LINE=false;
            objZNTABLEM_SECURITY_CODE5.NEW_CELL=true;
            objZNTABLEM_SECURITY_CODE5.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_SECURITY_CODE5); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_SECURITY_CODE6.Name="Txt_ZNTABLEM_SECURITY_CODE6";   			
			// SECURITY_CODE6 closes the security group.
			objZNTABLEM_SECURITY_CODE6.OnBlurEvents="";
			objZNTABLEM_SECURITY_CODE6.Length=8;
			objZNTABLEM_SECURITY_CODE6.Height=0;
			objZNTABLEM_SECURITY_CODE6.Decimal_Point=0;
            objZNTABLEM_SECURITY_CODE6.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_SECURITY_CODE6.Compulsory=false;
			objZNTABLEM_SECURITY_CODE6.Caption=_Captions.Caption(UID_CODE,"lbl_SECURITY_CODE6");			
            objZNTABLEM_SECURITY_CODE6.COLSPAN=1;
            objZNTABLEM_SECURITY_CODE6.ROWSPAN=1;
            objZNTABLEM_SECURITY_CODE6.Index=112000;
            objZNTABLEM_SECURITY_CODE6.NEW_LINE=false;
            objZNTABLEM_SECURITY_CODE6.NEW_CELL=true;
            objZNTABLEM_SECURITY_CODE6.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_SECURITY_CODE6); 			

            //.WebDigitBox 
			//--------------------------------			
			objZNTABLEM_SECURITY_RIGHT.Name="Txt_ZNTABLEM_SECURITY_RIGHT";   			
			// SECURITY_RIGHT sits alone on its row as a ten-digit integer with no decimals.
			objZNTABLEM_SECURITY_RIGHT.OnBlurEvents="";
			objZNTABLEM_SECURITY_RIGHT.Length=10;
			objZNTABLEM_SECURITY_RIGHT.Height=0;
			objZNTABLEM_SECURITY_RIGHT.Decimal_Point=0;
            objZNTABLEM_SECURITY_RIGHT.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_SECURITY_RIGHT.Compulsory=false;
			objZNTABLEM_SECURITY_RIGHT.Caption=_Captions.Caption(UID_CODE,"lbl_SECURITY_RIGHT");			
            objZNTABLEM_SECURITY_RIGHT.COLSPAN=1;
            objZNTABLEM_SECURITY_RIGHT.ROWSPAN=1;
            objZNTABLEM_SECURITY_RIGHT.Index=113000;
            objZNTABLEM_SECURITY_RIGHT.NEW_LINE=true;
            objZNTABLEM_SECURITY_RIGHT.NEW_CELL=true;
            objZNTABLEM_SECURITY_RIGHT.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_SECURITY_RIGHT); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_ACCESS_CODE1.Name="Txt_ZNTABLEM_ACCESS_CODE1";   			
			// Access codes repeat the security layout with 32-character boxes.
			objZNTABLEM_ACCESS_CODE1.OnBlurEvents="";
			objZNTABLEM_ACCESS_CODE1.Length=32;
			objZNTABLEM_ACCESS_CODE1.Height=0;
			objZNTABLEM_ACCESS_CODE1.Decimal_Point=0;
            objZNTABLEM_ACCESS_CODE1.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_ACCESS_CODE1.Compulsory=false;
			objZNTABLEM_ACCESS_CODE1.Caption=_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE1");			
            objZNTABLEM_ACCESS_CODE1.COLSPAN=1;
            objZNTABLEM_ACCESS_CODE1.ROWSPAN=1;
            objZNTABLEM_ACCESS_CODE1.Index=114000;
            objZNTABLEM_ACCESS_CODE1.NEW_LINE=true;
            objZNTABLEM_ACCESS_CODE1.NEW_CELL=true;
            objZNTABLEM_ACCESS_CODE1.LINE_REVEAL=true;
            oXForm.AddObject(objZNTABLEM_ACCESS_CODE1); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_ACCESS_CODE2.Name="Txt_ZNTABLEM_ACCESS_CODE2";   			
			// ACCESS_CODE2 is the second cell of the first access row.
			objZNTABLEM_ACCESS_CODE2.OnBlurEvents="";
			objZNTABLEM_ACCESS_CODE2.Length=32;
			objZNTABLEM_ACCESS_CODE2.Height=0;
			objZNTABLEM_ACCESS_CODE2.Decimal_Point=0;
            objZNTABLEM_ACCESS_CODE2.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_ACCESS_CODE2.Compulsory=false;
			objZNTABLEM_ACCESS_CODE2.Caption=_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE2");			
            objZNTABLEM_ACCESS_CODE2.COLSPAN=1;
            objZNTABLEM_ACCESS_CODE2.ROWSPAN=1;
            objZNTABLEM_ACCESS_CODE2.Index=115000;
            objZNTABLEM_ACCESS_CODE2.NEW_LINE=false;
            objZNTABLEM_ACCESS_CODE2.NEW_CELL=true;
            objZNTABLEM_ACCESS_CODE2.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_ACCESS_CODE2); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_ACCESS_CODE3.Name="Txt_ZNTABLEM_ACCESS_CODE3";   			
			// ACCESS_CODE3 closes that row.
			objZNTABLEM_ACCESS_CODE3.OnBlurEvents="";
			objZNTABLEM_ACCESS_CODE3.Length=32;
			objZNTABLEM_ACCESS_CODE3.Height=0;
			objZNTABLEM_ACCESS_CODE3.Decimal_Point=0;
            objZNTABLEM_ACCESS_CODE3.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_ACCESS_CODE3.Compulsory=false;
			objZNTABLEM_ACCESS_CODE3.Caption=_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE3");			
            objZNTABLEM_ACCESS_CODE3.COLSPAN=1;
            objZNTABLEM_ACCESS_CODE3.ROWSPAN=1;
            objZNTABLEM_ACCESS_CODE3.Index=116000;
            objZNTABLEM_ACCESS_CODE3.NEW_LINE=false;
            objZNTABLEM_ACCESS_CODE3.NEW_CELL=true;
            objZNTABLEM_ACCESS_CODE3.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_ACCESS_CODE3); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_ACCESS_CODE4.Name="Txt_ZNTABLEM_ACCESS_CODE4";   			
			// ACCESS_CODE4 begins the second access row.
			objZNTABLEM_ACCESS_CODE4.OnBlurEvents="";
			objZNTABLEM_ACCESS_CODE4.Length=32;
			objZNTABLEM_ACCESS_CODE4.Height=0;
			objZNTABLEM_ACCESS_CODE4.Decimal_Point=0;
            objZNTABLEM_ACCESS_CODE4.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_ACCESS_CODE4.Compulsory=false;
			objZNTABLEM_ACCESS_CODE4.Caption=_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE4");			
            objZNTABLEM_ACCESS_CODE4.COLSPAN=1;
            objZNTABLEM_ACCESS_CODE4.ROWSPAN=1;
            objZNTABLEM_ACCESS_CODE4.Index=117000;
            objZNTABLEM_ACCESS_CODE4.NEW_LINE=true;
            objZNTABLEM_ACCESS_CODE4.NEW_CELL=true;
            objZNTABLEM_ACCESS_CODE4.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_ACCESS_CODE4); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_ACCESS_CODE5.Name="Txt_ZNTABLEM_ACCESS_CODE5";   			
			// ACCESS_CODE5 continues it.
			objZNTABLEM_ACCESS_CODE5.OnBlurEvents="";
			objZNTABLEM_ACCESS_CODE5.Length=32;
			objZNTABLEM_ACCESS_CODE5.Height=0;
			objZNTABLEM_ACCESS_CODE5.Decimal_Point=0;
            objZNTABLEM_ACCESS_CODE5.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_ACCESS_CODE5.Compulsory=false;
			objZNTABLEM_ACCESS_CODE5.Caption=_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE5");			
            objZNTABLEM_ACCESS_CODE5.COLSPAN=1;
            objZNTABLEM_ACCESS_CODE5.ROWSPAN=1;
            objZNTABLEM_ACCESS_CODE5.Index=118000;
            objZNTABLEM_ACCESS_CODE5.NEW_LINE=false;
            objZNTABLEM_ACCESS_CODE5.NEW_CELL=true;
            objZNTABLEM_ACCESS_CODE5.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_ACCESS_CODE5); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_ACCESS_CODE6.Name="Txt_ZNTABLEM_ACCESS_CODE6";   			
			// ACCESS_CODE6 is the last access code.
			objZNTABLEM_ACCESS_CODE6.OnBlurEvents="";
			objZNTABLEM_ACCESS_CODE6.Length=32;
			objZNTABLEM_ACCESS_CODE6.Height=0;
			objZNTABLEM_ACCESS_CODE6.Decimal_Point=0;
            objZNTABLEM_ACCESS_CODE6.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_ACCESS_CODE6.Compulsory=false;
			objZNTABLEM_ACCESS_CODE6.Caption=_Captions.Caption(UID_CODE,"lbl_ACCESS_CODE6");			
            objZNTABLEM_ACCESS_CODE6.COLSPAN=1;
            objZNTABLEM_ACCESS_CODE6.ROWSPAN=1;
            objZNTABLEM_ACCESS_CODE6.Index=119000;
            objZNTABLEM_ACCESS_CODE6.NEW_LINE=false;
            objZNTABLEM_ACCESS_CODE6.NEW_CELL=true;
            objZNTABLEM_ACCESS_CODE6.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_ACCESS_CODE6); 			

            //.WebDigitBox 
			//--------------------------------			
			objZNTABLEM_ACCESS_FM.Name="Txt_ZNTABLEM_ACCESS_FM";   			
			// ACCESS_FM and ACCESS_TO share one row as a pair of integers; the same FM/TO pattern
			// follows the update and delete codes.
			objZNTABLEM_ACCESS_FM.OnBlurEvents="";
			objZNTABLEM_ACCESS_FM.Length=10;
			objZNTABLEM_ACCESS_FM.Height=0;
			objZNTABLEM_ACCESS_FM.Decimal_Point=0;
            objZNTABLEM_ACCESS_FM.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_ACCESS_FM.Compulsory=false;
			objZNTABLEM_ACCESS_FM.Caption=_Captions.Caption(UID_CODE,"lbl_ACCESS_FM");			
            objZNTABLEM_ACCESS_FM.COLSPAN=1;
            objZNTABLEM_ACCESS_FM.ROWSPAN=1;
            objZNTABLEM_ACCESS_FM.Index=120000;
            objZNTABLEM_ACCESS_FM.NEW_LINE=true;
            objZNTABLEM_ACCESS_FM.NEW_CELL=true;
            objZNTABLEM_ACCESS_FM.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_ACCESS_FM); 			

            //.WebDigitBox 
			//--------------------------------			
			objZNTABLEM_ACCESS_TO.Name="Txt_ZNTABLEM_ACCESS_TO";   			
			// ACCESS_TO is the second half of the pair.
			objZNTABLEM_ACCESS_TO.OnBlurEvents="";
			objZNTABLEM_ACCESS_TO.Length=10;
			objZNTABLEM_ACCESS_TO.Height=0;
			objZNTABLEM_ACCESS_TO.Decimal_Point=0;
            objZNTABLEM_ACCESS_TO.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_ACCESS_TO.Compulsory=false;
			objZNTABLEM_ACCESS_TO.Caption=_Captions.Caption(UID_CODE,"lbl_ACCESS_TO");			
            objZNTABLEM_ACCESS_TO.COLSPAN=1;
            objZNTABLEM_ACCESS_TO.ROWSPAN=1;
            objZNTABLEM_ACCESS_TO.Index=121000;
            objZNTABLEM_ACCESS_TO.NEW_LINE=false;
            objZNTABLEM_ACCESS_TO.NEW_CELL=true;
            objZNTABLEM_ACCESS_TO.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_ACCESS_TO); 			

            //.WebMemoBox 
			//--------------------------------			
			objZNTABLEM_WHERE_CLAUSE.Name="Txt_ZNTABLEM_WHERE_CLAUSE";   			
			// The memo takes all four cells of its row (COLSPAN 4) at width 60.
			objZNTABLEM_WHERE_CLAUSE.OnBlurEvents="";
			objZNTABLEM_WHERE_CLAUSE.Length=60;
			objZNTABLEM_WHERE_CLAUSE.Height=0;
			objZNTABLEM_WHERE_CLAUSE.Decimal_Point=0;
            objZNTABLEM_WHERE_CLAUSE.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_WHERE_CLAUSE.Compulsory=false;
			objZNTABLEM_WHERE_CLAUSE.Caption=_Captions.Caption(UID_CODE,"lbl_WHERE_CLAUSE");			
            objZNTABLEM_WHERE_CLAUSE.COLSPAN=4;
            objZNTABLEM_WHERE_CLAUSE.ROWSPAN=1;
            objZNTABLEM_WHERE_CLAUSE.Index=122000;
            objZNTABLEM_WHERE_CLAUSE.NEW_LINE=true;
            objZNTABLEM_WHERE_CLAUSE.NEW_CELL=true;
            objZNTABLEM_WHERE_CLAUSE.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_WHERE_CLAUSE); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_UPDATE_CODE1.Name="Txt_ZNTABLEM_UPDATE_CODE1";   			
			// Update codes follow the same six-code, two-row pattern, with LINE_REVEAL on the
			// first.
			objZNTABLEM_UPDATE_CODE1.OnBlurEvents="";
			objZNTABLEM_UPDATE_CODE1.Length=32;
			objZNTABLEM_UPDATE_CODE1.Height=0;
			objZNTABLEM_UPDATE_CODE1.Decimal_Point=0;
            objZNTABLEM_UPDATE_CODE1.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_UPDATE_CODE1.Compulsory=false;
			objZNTABLEM_UPDATE_CODE1.Caption=_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE1");			
            objZNTABLEM_UPDATE_CODE1.COLSPAN=1;
            objZNTABLEM_UPDATE_CODE1.ROWSPAN=1;
            objZNTABLEM_UPDATE_CODE1.Index=123000;
            objZNTABLEM_UPDATE_CODE1.NEW_LINE=true;
            objZNTABLEM_UPDATE_CODE1.NEW_CELL=true;
            objZNTABLEM_UPDATE_CODE1.LINE_REVEAL=true;
            oXForm.AddObject(objZNTABLEM_UPDATE_CODE1); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_UPDATE_CODE2.Name="Txt_ZNTABLEM_UPDATE_CODE2";   			
			// UPDATE_CODE2, first row.
			objZNTABLEM_UPDATE_CODE2.OnBlurEvents="";
			objZNTABLEM_UPDATE_CODE2.Length=32;
			objZNTABLEM_UPDATE_CODE2.Height=0;
			objZNTABLEM_UPDATE_CODE2.Decimal_Point=0;
            objZNTABLEM_UPDATE_CODE2.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_UPDATE_CODE2.Compulsory=false;
			objZNTABLEM_UPDATE_CODE2.Caption=_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE2");			
            objZNTABLEM_UPDATE_CODE2.COLSPAN=1;
            objZNTABLEM_UPDATE_CODE2.ROWSPAN=1;
            objZNTABLEM_UPDATE_CODE2.Index=124000;
            objZNTABLEM_UPDATE_CODE2.NEW_LINE=false;
            objZNTABLEM_UPDATE_CODE2.NEW_CELL=true;
            objZNTABLEM_UPDATE_CODE2.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_UPDATE_CODE2); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_UPDATE_CODE3.Name="Txt_ZNTABLEM_UPDATE_CODE3";   			
			// UPDATE_CODE3 closes the first update row.
			objZNTABLEM_UPDATE_CODE3.OnBlurEvents="";
			objZNTABLEM_UPDATE_CODE3.Length=32;
			objZNTABLEM_UPDATE_CODE3.Height=0;
			objZNTABLEM_UPDATE_CODE3.Decimal_Point=0;
            objZNTABLEM_UPDATE_CODE3.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_UPDATE_CODE3.Compulsory=false;
			objZNTABLEM_UPDATE_CODE3.Caption=_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE3");			
            objZNTABLEM_UPDATE_CODE3.COLSPAN=1;
            objZNTABLEM_UPDATE_CODE3.ROWSPAN=1;
            objZNTABLEM_UPDATE_CODE3.Index=125000;
            objZNTABLEM_UPDATE_CODE3.NEW_LINE=false;
            objZNTABLEM_UPDATE_CODE3.NEW_CELL=true;
            objZNTABLEM_UPDATE_CODE3.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_UPDATE_CODE3); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_UPDATE_CODE4.Name="Txt_ZNTABLEM_UPDATE_CODE4";   			
			// UPDATE_CODE4 begins the second update row.
			objZNTABLEM_UPDATE_CODE4.OnBlurEvents="";
			objZNTABLEM_UPDATE_CODE4.Length=32;
			objZNTABLEM_UPDATE_CODE4.Height=0;
			objZNTABLEM_UPDATE_CODE4.Decimal_Point=0;
            objZNTABLEM_UPDATE_CODE4.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_UPDATE_CODE4.Compulsory=false;
			objZNTABLEM_UPDATE_CODE4.Caption=_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE4");			
            objZNTABLEM_UPDATE_CODE4.COLSPAN=1;
            objZNTABLEM_UPDATE_CODE4.ROWSPAN=1;
            objZNTABLEM_UPDATE_CODE4.Index=126000;
            objZNTABLEM_UPDATE_CODE4.NEW_LINE=true;
            objZNTABLEM_UPDATE_CODE4.NEW_CELL=true;
            objZNTABLEM_UPDATE_CODE4.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_UPDATE_CODE4); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_UPDATE_CODE5.Name="Txt_ZNTABLEM_UPDATE_CODE5";   			
			// UPDATE_CODE5, second row.
			objZNTABLEM_UPDATE_CODE5.OnBlurEvents="";
			objZNTABLEM_UPDATE_CODE5.Length=32;
			objZNTABLEM_UPDATE_CODE5.Height=0;
			objZNTABLEM_UPDATE_CODE5.Decimal_Point=0;
            objZNTABLEM_UPDATE_CODE5.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_UPDATE_CODE5.Compulsory=false;
			objZNTABLEM_UPDATE_CODE5.Caption=_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE5");			
            objZNTABLEM_UPDATE_CODE5.COLSPAN=1;
            objZNTABLEM_UPDATE_CODE5.ROWSPAN=1;
            objZNTABLEM_UPDATE_CODE5.Index=127000;
            objZNTABLEM_UPDATE_CODE5.NEW_LINE=false;
            objZNTABLEM_UPDATE_CODE5.NEW_CELL=true;
            objZNTABLEM_UPDATE_CODE5.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_UPDATE_CODE5); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_UPDATE_CODE6.Name="Txt_ZNTABLEM_UPDATE_CODE6";   			
			// UPDATE_CODE6, last update code.
			objZNTABLEM_UPDATE_CODE6.OnBlurEvents="";
			objZNTABLEM_UPDATE_CODE6.Length=32;
			objZNTABLEM_UPDATE_CODE6.Height=0;
			objZNTABLEM_UPDATE_CODE6.Decimal_Point=0;
            objZNTABLEM_UPDATE_CODE6.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_UPDATE_CODE6.Compulsory=false;
			objZNTABLEM_UPDATE_CODE6.Caption=_Captions.Caption(UID_CODE,"lbl_UPDATE_CODE6");			
            objZNTABLEM_UPDATE_CODE6.COLSPAN=1;
            objZNTABLEM_UPDATE_CODE6.ROWSPAN=1;
            objZNTABLEM_UPDATE_CODE6.Index=128000;
            objZNTABLEM_UPDATE_CODE6.NEW_LINE=false;
            objZNTABLEM_UPDATE_CODE6.NEW_CELL=true;
            objZNTABLEM_UPDATE_CODE6.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_UPDATE_CODE6); 			

            //.WebDigitBox 
			//--------------------------------			
			objZNTABLEM_UPDATE_FM.Name="Txt_ZNTABLEM_UPDATE_FM";   			
			// UPDATE_FM and UPDATE_TO form one integer row.
			objZNTABLEM_UPDATE_FM.OnBlurEvents="";
			objZNTABLEM_UPDATE_FM.Length=10;
			objZNTABLEM_UPDATE_FM.Height=0;
			objZNTABLEM_UPDATE_FM.Decimal_Point=0;
            objZNTABLEM_UPDATE_FM.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_UPDATE_FM.Compulsory=false;
			objZNTABLEM_UPDATE_FM.Caption=_Captions.Caption(UID_CODE,"lbl_UPDATE_FM");			
            objZNTABLEM_UPDATE_FM.COLSPAN=1;
            objZNTABLEM_UPDATE_FM.ROWSPAN=1;
            objZNTABLEM_UPDATE_FM.Index=129000;
            objZNTABLEM_UPDATE_FM.NEW_LINE=true;
            objZNTABLEM_UPDATE_FM.NEW_CELL=true;
            objZNTABLEM_UPDATE_FM.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_UPDATE_FM); 			

            //.WebDigitBox 
			//--------------------------------			
			objZNTABLEM_UPDATE_TO.Name="Txt_ZNTABLEM_UPDATE_TO";   			
			// Second half of the update range.
			objZNTABLEM_UPDATE_TO.OnBlurEvents="";
			objZNTABLEM_UPDATE_TO.Length=10;
			objZNTABLEM_UPDATE_TO.Height=0;
			objZNTABLEM_UPDATE_TO.Decimal_Point=0;
            objZNTABLEM_UPDATE_TO.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_UPDATE_TO.Compulsory=false;
			objZNTABLEM_UPDATE_TO.Caption=_Captions.Caption(UID_CODE,"lbl_UPDATE_TO");			
            objZNTABLEM_UPDATE_TO.COLSPAN=1;
            objZNTABLEM_UPDATE_TO.ROWSPAN=1;
            objZNTABLEM_UPDATE_TO.Index=130000;
            objZNTABLEM_UPDATE_TO.NEW_LINE=false;
            objZNTABLEM_UPDATE_TO.NEW_CELL=true;
            objZNTABLEM_UPDATE_TO.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_UPDATE_TO); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_DELETE_CODE1.Name="Txt_ZNTABLEM_DELETE_CODE1";   			
			// Delete codes repeat the pattern once more, starting a new row with LINE_REVEAL.
			objZNTABLEM_DELETE_CODE1.OnBlurEvents="";
			objZNTABLEM_DELETE_CODE1.Length=32;
			objZNTABLEM_DELETE_CODE1.Height=0;
			objZNTABLEM_DELETE_CODE1.Decimal_Point=0;
            objZNTABLEM_DELETE_CODE1.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_DELETE_CODE1.Compulsory=false;
			objZNTABLEM_DELETE_CODE1.Caption=_Captions.Caption(UID_CODE,"lbl_DELETE_CODE1");			
            objZNTABLEM_DELETE_CODE1.COLSPAN=1;
            objZNTABLEM_DELETE_CODE1.ROWSPAN=1;
            objZNTABLEM_DELETE_CODE1.Index=131000;
            objZNTABLEM_DELETE_CODE1.NEW_LINE=true;
            objZNTABLEM_DELETE_CODE1.NEW_CELL=true;
            objZNTABLEM_DELETE_CODE1.LINE_REVEAL=true;
            oXForm.AddObject(objZNTABLEM_DELETE_CODE1); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_DELETE_CODE2.Name="Txt_ZNTABLEM_DELETE_CODE2";   			
			// DELETE_CODE2, first row.
			objZNTABLEM_DELETE_CODE2.OnBlurEvents="";
			objZNTABLEM_DELETE_CODE2.Length=32;
			objZNTABLEM_DELETE_CODE2.Height=0;
			objZNTABLEM_DELETE_CODE2.Decimal_Point=0;
            objZNTABLEM_DELETE_CODE2.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_DELETE_CODE2.Compulsory=false;
			objZNTABLEM_DELETE_CODE2.Caption=_Captions.Caption(UID_CODE,"lbl_DELETE_CODE2");			
            objZNTABLEM_DELETE_CODE2.COLSPAN=1;
            objZNTABLEM_DELETE_CODE2.ROWSPAN=1;
            objZNTABLEM_DELETE_CODE2.Index=132000;
            objZNTABLEM_DELETE_CODE2.NEW_LINE=false;
            objZNTABLEM_DELETE_CODE2.NEW_CELL=true;
            objZNTABLEM_DELETE_CODE2.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_DELETE_CODE2); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_DELETE_CODE3.Name="Txt_ZNTABLEM_DELETE_CODE3";   			
			// DELETE_CODE3 closes the first delete row.
			objZNTABLEM_DELETE_CODE3.OnBlurEvents="";
			objZNTABLEM_DELETE_CODE3.Length=32;
			objZNTABLEM_DELETE_CODE3.Height=0;
			objZNTABLEM_DELETE_CODE3.Decimal_Point=0;
            objZNTABLEM_DELETE_CODE3.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_DELETE_CODE3.Compulsory=false;
			objZNTABLEM_DELETE_CODE3.Caption=_Captions.Caption(UID_CODE,"lbl_DELETE_CODE3");			
            objZNTABLEM_DELETE_CODE3.COLSPAN=1;
            objZNTABLEM_DELETE_CODE3.ROWSPAN=1;
            objZNTABLEM_DELETE_CODE3.Index=133000;
            objZNTABLEM_DELETE_CODE3.NEW_LINE=false;
            objZNTABLEM_DELETE_CODE3.NEW_CELL=true;
            objZNTABLEM_DELETE_CODE3.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_DELETE_CODE3); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_DELETE_CODE4.Name="Txt_ZNTABLEM_DELETE_CODE4";   			
			// DELETE_CODE4 begins the second delete row.
			objZNTABLEM_DELETE_CODE4.OnBlurEvents="";
			objZNTABLEM_DELETE_CODE4.Length=32;
			objZNTABLEM_DELETE_CODE4.Height=0;
			objZNTABLEM_DELETE_CODE4.Decimal_Point=0;
            objZNTABLEM_DELETE_CODE4.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_DELETE_CODE4.Compulsory=false;
			objZNTABLEM_DELETE_CODE4.Caption=_Captions.Caption(UID_CODE,"lbl_DELETE_CODE4");			
            objZNTABLEM_DELETE_CODE4.COLSPAN=1;
            objZNTABLEM_DELETE_CODE4.ROWSPAN=1;
            objZNTABLEM_DELETE_CODE4.Index=134000;
            objZNTABLEM_DELETE_CODE4.NEW_LINE=true;
            objZNTABLEM_DELETE_CODE4.NEW_CELL=true;
            objZNTABLEM_DELETE_CODE4.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_DELETE_CODE4); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_DELETE_CODE5.Name="Txt_ZNTABLEM_DELETE_CODE5";   			
			// DELETE_CODE5, second row.
			objZNTABLEM_DELETE_CODE5.OnBlurEvents="";
			objZNTABLEM_DELETE_CODE5.Length=32;
			objZNTABLEM_DELETE_CODE5.Height=0;
			objZNTABLEM_DELETE_CODE5.Decimal_Point=0;
            objZNTABLEM_DELETE_CODE5.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_DELETE_CODE5.Compulsory=false;
			objZNTABLEM_DELETE_CODE5.Caption=_Captions.Caption(UID_CODE,"lbl_DELETE_CODE5");			
            objZNTABLEM_DELETE_CODE5.COLSPAN=1;
            objZNTABLEM_DELETE_CODE5.ROWSPAN=1;
            objZNTABLEM_DELETE_CODE5.Index=135000;
            objZNTABLEM_DELETE_CODE5.NEW_LINE=false;
            objZNTABLEM_DELETE_CODE5.NEW_CELL=true;
            objZNTABLEM_DELETE_CODE5.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_DELETE_CODE5); 			

            //.WebTextBox 
			//--------------------------------			
			objZNTABLEM_DELETE_CODE6.Name="Txt_ZNTABLEM_DELETE_CODE6";   			
			// DELETE_CODE6, last delete code.
			objZNTABLEM_DELETE_CODE6.OnBlurEvents="";
			objZNTABLEM_DELETE_CODE6.Length=32;
			objZNTABLEM_DELETE_CODE6.Height=0;
			objZNTABLEM_DELETE_CODE6.Decimal_Point=0;
            objZNTABLEM_DELETE_CODE6.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_DELETE_CODE6.Compulsory=false;
			objZNTABLEM_DELETE_CODE6.Caption=_Captions.Caption(UID_CODE,"lbl_DELETE_CODE6");			
            objZNTABLEM_DELETE_CODE6.COLSPAN=1;
            objZNTABLEM_DELETE_CODE6.ROWSPAN=1;
            objZNTABLEM_DELETE_CODE6.Index=136000;
            objZNTABLEM_DELETE_CODE6.NEW_LINE=false;
            objZNTABLEM_DELETE_CODE6.NEW_CELL=true;
            objZNTABLEM_DELETE_CODE6.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_DELETE_CODE6); 			

            //.WebDigitBox 
			//--------------------------------			
			objZNTABLEM_DELETE_FM.Name="Txt_ZNTABLEM_DELETE_FM";   			
			// DELETE_FM and DELETE_TO form the last integer row.
			objZNTABLEM_DELETE_FM.OnBlurEvents="";
			objZNTABLEM_DELETE_FM.Length=10;
			objZNTABLEM_DELETE_FM.Height=0;
			objZNTABLEM_DELETE_FM.Decimal_Point=0;
            objZNTABLEM_DELETE_FM.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_DELETE_FM.Compulsory=false;
			objZNTABLEM_DELETE_FM.Caption=_Captions.Caption(UID_CODE,"lbl_DELETE_FM");			
            objZNTABLEM_DELETE_FM.COLSPAN=1;
            objZNTABLEM_DELETE_FM.ROWSPAN=1;
            objZNTABLEM_DELETE_FM.Index=137000;
            objZNTABLEM_DELETE_FM.NEW_LINE=true;
            objZNTABLEM_DELETE_FM.NEW_CELL=true;
            objZNTABLEM_DELETE_FM.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_DELETE_FM); 			

            //.WebDigitBox 
			//--------------------------------			
			objZNTABLEM_DELETE_TO.Name="Txt_ZNTABLEM_DELETE_TO";   			
			// Second half of the delete range; Index 138000.
			objZNTABLEM_DELETE_TO.OnBlurEvents="";
			objZNTABLEM_DELETE_TO.Length=10;
			objZNTABLEM_DELETE_TO.Height=0;
			objZNTABLEM_DELETE_TO.Decimal_Point=0;
            objZNTABLEM_DELETE_TO.STATUS_CODE="ADDNEW,UPDATE";
            objZNTABLEM_DELETE_TO.Compulsory=false;
			objZNTABLEM_DELETE_TO.Caption=_Captions.Caption(UID_CODE,"lbl_DELETE_TO");			
            objZNTABLEM_DELETE_TO.COLSPAN=1;
            objZNTABLEM_DELETE_TO.ROWSPAN=1;
            objZNTABLEM_DELETE_TO.Index=138000;
            objZNTABLEM_DELETE_TO.NEW_LINE=false;
            objZNTABLEM_DELETE_TO.NEW_CELL=true;
            objZNTABLEM_DELETE_TO.LINE_REVEAL=false;
            oXForm.AddObject(objZNTABLEM_DELETE_TO); 			

	    //-------------------------------			
	    //.WebCheckBox 
	    //-------------------------------			
		objZNTABLEM_DATA_ACCESS.Name="Txt_ZNTABLEM_DATA_ACCESS";   			
		// The checkbox has Length 0 and sits alone on the last fixed row at Index 139000.
		objZNTABLEM_DATA_ACCESS.OnBlurEvents="";
		objZNTABLEM_DATA_ACCESS.Length=0;
		objZNTABLEM_DATA_ACCESS.Height=0;
		objZNTABLEM_DATA_ACCESS.Decimal_Point=0;
        objZNTABLEM_DATA_ACCESS.STATUS_CODE="ADDNEW,UPDATE";
        objZNTABLEM_DATA_ACCESS.Compulsory=false;
		objZNTABLEM_DATA_ACCESS.Caption=_Captions.Caption(UID_CODE,"lbl_DATA_ACCESS");			
        objZNTABLEM_DATA_ACCESS.COLSPAN=1;
        objZNTABLEM_DATA_ACCESS.ROWSPAN=1;
        objZNTABLEM_DATA_ACCESS.Index=139000;
        objZNTABLEM_DATA_ACCESS.NEW_LINE=true;
        objZNTABLEM_DATA_ACCESS.NEW_CELL=true;
        objZNTABLEM_DATA_ACCESS.LINE_REVEAL=true;
        oXForm.AddObject(objZNTABLEM_DATA_ACCESS); 			

            //------------------------
            // Customer Defined Fields
            //------------------------            
            objZZCDF.Process();            
            // One control per CDF entry; its type comes from CDF_TP_CODE: "D" gives a date box,
            // "L" a checkbox, "N" a float box, and any other value, empty included, a text box.
            AComponent objComponent;
            foreach (VContexts objCDFContext in objZZCDF.ZZCDFS)
            {
                //--------------------------
                // Setting WebControlBox
                //--------------------------                
                if (objCDFContext.getValue("CDF_TP_CODE")=="D")
                {
                    objComponent=new WebDateBox();
                }
                else if (objCDFContext.getValue("CDF_TP_CODE")=="L")
                {
                    objComponent=new WebCheckBox();
                }
                else if (objCDFContext.getValue("CDF_TP_CODE")=="N")
                {
                    objComponent=new WebFloatBox();
                }
                else
                {
                    objComponent=new WebTextBox();
                }
                
                // The name adds the CDF_CODE to "Txt_CDF_", so a code "A1" gives "Txt_CDF_A1"; two
                // entries with the same code would produce two controls with the same name.
                objComponent.Name="Txt_CDF_"+objCDFContext.getValue("CDF_CODE");                
                // Length, decimals and status come from the CDF entry. Height is 1 here, against 0
                // for the fixed fields.
                objComponent.Length=objCDFContext.getInteger("CDF_LENGTH");
                objComponent.Height=1;
                objComponent.Decimal_Point=objCDFContext.getInteger("DECIMAL_POINT");
                objComponent.STATUS_CODE=objCDFContext.getValue("STATUS_CODE");
                // Compulsory is the inverse of COLUMN_NULLABLE, so a non-nullable column becomes a
                // required field.
                objComponent.Compulsory=!objCDFContext.getBoolean("COLUMN_NULLABLE");
                
                //------------
                // Caption
                //----------- 
                if (objCDFContext.getValue("LABEL_ID")!="")
                {
                    // A LABEL_ID is looked up in the loaded captions; without one the entry's
                    // CDF_NAME01 is shown as entered.
                    objComponent.Caption=_Captions.Caption(UID_CODE,objCDFContext.getValue("LABEL_ID"));
                }
                else
                {
                    objComponent.Caption=objCDFContext.getValue("CDF_NAME01");
                }
                                                                
                objComponent.COLSPAN=1;
                objComponent.ROWSPAN=1;
                // Unlike the fixed fields, Index comes from the entry's ORDINAL, and NEW_LINE true
                // puts each customer field on its own row.
                objComponent.Index=objCDFContext.getInteger("ORDINAL");
                objComponent.NEW_LINE=true;
                objComponent.NEW_CELL=true;
                objComponent.LINE_REVEAL=false;
                _ZZCDFElect.Add(objComponent);
                oXForm.AddObject(objComponent);
            }			
		   
		    //---------------------
		    // Authenticity Object
		    //---------------------	
            if (_DocsPermission.AccessRight(UID_CODE,ZZLOGON_ID,"SECURITY_CODE"))
            {
            // Runs only when AccessRight allows "SECURITY_CODE" for this UID and the logon ID read
            // from the live block. The captions are then named and attached through AuthObject,
            // two per row, because NEW_LINE is true on every other one. When the check fails they
            // are never attached, though getValue still sets their text.
            objZNTABLEM_USECURITY_CODE1 .NEW_LINE=true; objZNTABLEM_USECURITY_CODE1 .Name="Txt_ZNTABLEM_USECURITY_CODE1"; objZNTABLEM_USECURITY_CODE1 .Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE1");             oXForm.AuthObject(objZNTABLEM_USECURITY_CODE1 ); 
            objZNTABLEM_USECURITY_CODE2 .Name="Txt_ZNTABLEM_USECURITY_CODE2"; objZNTABLEM_USECURITY_CODE2 .Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE2");             oXForm.AuthObject(objZNTABLEM_USECURITY_CODE2 ); 
            objZNTABLEM_USECURITY_CODE3 .NEW_LINE=true; objZNTABLEM_USECURITY_CODE3 .Name="Txt_ZNTABLEM_USECURITY_CODE3"; objZNTABLEM_USECURITY_CODE3 .Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE3");             oXForm.AuthObject(objZNTABLEM_USECURITY_CODE3 ); 
            objZNTABLEM_USECURITY_CODE4 .Name="Txt_ZNTABLEM_USECURITY_CODE4"; objZNTABLEM_USECURITY_CODE4 .Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE4");             oXForm.AuthObject(objZNTABLEM_USECURITY_CODE4 ); 
            objZNTABLEM_USECURITY_CODE5 .NEW_LINE=true; objZNTABLEM_USECURITY_CODE5 .Name="Txt_ZNTABLEM_USECURITY_CODE5"; objZNTABLEM_USECURITY_CODE5 .Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE5");             oXForm.AuthObject(objZNTABLEM_USECURITY_CODE5 ); 
            objZNTABLEM_USECURITY_CODE6 .Name="Txt_ZNTABLEM_USECURITY_CODE6"; objZNTABLEM_USECURITY_CODE6 .Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE6");             oXForm.AuthObject(objZNTABLEM_USECURITY_CODE6 ); 
            objZNTABLEM_USECURITY_RIGHT .NEW_LINE=true; objZNTABLEM_USECURITY_RIGHT .Name="Txt_ZNTABLEM_USECURITY_RIGHT"; objZNTABLEM_USECURITY_RIGHT .Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_RIGHT");             oXForm.AuthObject(objZNTABLEM_USECURITY_RIGHT ); 
            objZNTABLEM_USTAGE_CODE .NEW_LINE=false; objZNTABLEM_USTAGE_CODE .Name="Txt_ZNTABLEM_USTAGE_CODE"; objZNTABLEM_USTAGE_CODE .Caption =_Captions.Caption(UID_CODE,"lbl_USTAGE_CODE");             oXForm.AuthObject(objZNTABLEM_USTAGE_CODE ); 
            objZNTABLEM_UZADD_DATE .NEW_LINE=true; objZNTABLEM_UZADD_DATE .Name="Txt_ZNTABLEM_UZADD_DATE"; objZNTABLEM_UZADD_DATE .Caption =_Captions.Caption(UID_CODE,"lbl_UZADD_DATE");             oXForm.AuthObject(objZNTABLEM_UZADD_DATE ); 
            objZNTABLEM_UZADD_USER .Name="Txt_ZNTABLEM_UZADD_USER"; objZNTABLEM_UZADD_USER .Caption =_Captions.Caption(UID_CODE,"lbl_UZADD_USER");             oXForm.AuthObject(objZNTABLEM_UZADD_USER ); 
            objZNTABLEM_UZCHG_DATE .NEW_LINE=true; objZNTABLEM_UZCHG_DATE .Name="Txt_ZNTABLEM_UZCHG_DATE"; objZNTABLEM_UZCHG_DATE .Caption =_Captions.Caption(UID_CODE,"lbl_UZCHG_DATE");             oXForm.AuthObject(objZNTABLEM_UZCHG_DATE ); 
            objZNTABLEM_UZCHG_USER .Name="Txt_ZNTABLEM_UZCHG_USER"; objZNTABLEM_UZCHG_USER .Caption =_Captions.Caption(UID_CODE,"lbl_UZCHG_USER");             oXForm.AuthObject(objZNTABLEM_UZCHG_USER ); 
                }
		    //-------------------------------------------------
		    // VFS NEW_LINE, Product Code or PREFIX => UNIT_CODE
		    //-------------------------------------------------																
		    
		    objDATA_VFS_UXDIR_CODE.Name="Txt_DATA_VFS_UXDIR_CODE";                                            
            // The hidden box is added in every case, with the caption "lbl_UXDIR_CODE".
            objDATA_VFS_UXDIR_CODE .Caption =_Captions.Caption(UID_CODE,"lbl_UXDIR_CODE");
            objDATA_VFS_UXDIR_CODE.NEW_CELL=true;            
            objDATA_VFS_UXDIR_CODE.NEW_LINE=true;          
            objDATA_VFS_UXDIR_CODE.Index=102002;        
            objDATA_VFS_UXDIR_CODE.STATUS_CODE="HIDDEN";
            oXForm.AddObject(objDATA_VFS_UXDIR_CODE);
          
            //--------------------------
            // 填入產品系統代碼
            //--------------------------													            

            objZNTABLEM_XUID_CODE.NEW_LINE=true;	
            // The product UID caption shows the fixed text "UID02156A" and is attached through
            // AuthObject outside the permission check.
            objZNTABLEM_XUID_CODE.Name="Txt_ZNTABLEM_XUID_CODE";	
            objZNTABLEM_XUID_CODE.Caption =_Captions.Caption(UID_CODE,"lbl_XUID_CODE");
            objZNTABLEM_XUID_CODE.Text="UID02156A";
            oXForm.AuthObject(objZNTABLEM_XUID_CODE);
            
            //===============================
            // 控制欄位捷徑
            //=============================== 
	        _Captions.Caption(UID_CODE,"lbl_XUID_CODE");

            //--------------------------
            // Read User form depends
            //--------------------------            
            objXDepend.Process();
            // Depends are added once every control, customer fields included, is on the form.
            oXForm.AddXDepend(objXDepend.Depends); 
		
		    //---------------
		    // Add WebForm 
		    //---------------            
            oWindow.AddWebForm(oXForm);
                        
            //---------------
            // Add WebList
            //--------------- 
            //<!-- 
            //    WebCells object 主要為了LookUp而設計的，當LookUp記錄非常大時， 
            //    設計給客戶數頁或有條件找出範圍，以節省執行學習效能的負荷，
            //    若沒有選定USQL_CODE 則表示沒有WebCells 表格清單 
            //--> 
            _WebCellsPanel.ZZMUKI_EDITION=IXLELIN_EDITION; 
            // The list panel shares UID_CODE and the "QID02156A" SQL code, starts in VIEW status
            // and shows 15 rows per page; its own OnInit runs after these settings.
            _WebCellsPanel.Name="Wxf";    	             
		    _WebCellsPanel.UID_CODE=UID_CODE; 
		    _WebCellsPanel.USQL_CODE="QID02156A"; 
            _WebCellsPanel.STATUS_CODE="VIEW";		    
		    _WebCellsPanel.IsRender=true; 
            _WebCellsPanel.DbName=DbName;
            _WebCellsPanel.PageSize=15;     
            _WebCellsPanel.OnInit(objHttpContext);
            _WebCellsPanel.WxfLook_Up=true;
            //====================================
            // 當USQL_CODE裡頭的SQL means USQL.COMMAND_TEXT is not null
            // Add to WebList
            //====================================            
            if (_WebCellsPanel.USQL_CODE!="")   
            {		        
		        // The list joins the window only when USQL_CODE is non-empty; Render checks the
		        // same condition before adding a filter.
		        oWindow.AddWxfPanel(_WebCellsPanel);
            }
                        
             // The window's OnInit runs last, after the panels, lookup, form and list have been
             // added.
             oWindow.DbName=DbName;
            //--------------
            // FORM RIGHT?
            //--------------
            oWindow.OnInit(objHttpContext);
		 
        }   //End of OnInit
        #endregion
        #region Render
        /// <summary>
        /// Writes the panel for the current request and must follow OnInit and any getValue call.
        /// Button sets and view codes depend on the entity's DATA_STATUS_CODE and the status read
        /// in OnInit.
        /// </summary>
        public void Render(System.Web.UI.HtmlTextWriter objTextWriter)
		{ 
            // Passes the list panel's view status and the stage code to the tab panels under
            // "UID02156A".
            objWebPanels.setValue("UID02156A","view_status",_WebCellsPanel.VIEW_STATUS);
            objWebPanels["UID02156A","stage"]=ZZVIEW_STAGEU_CODE;
            
            //--------------
            // Create BTNS         
            //--------------
            dbToolbar objdbToolbar=new dbToolbar();            
            // The "BASIC;" toolbar uses the entity's data status. Its XWebBTNS replaces objWebBTNS
            // and is the button set added to the window below.
            objdbToolbar.BTNS_CODE="BASIC;";
            objdbToolbar.UID_CODE=UID_CODE;
            objdbToolbar.Trans=Trans;           
            objdbToolbar.DATA_STATUS_CODE=_UID02156AEntity.DATA_STATUS_CODE;
            objdbToolbar.Process();
            objWebBTNS=objdbToolbar.XWebBTNS;
            
            ZZBTNS objZZBTNS=new ZZBTNS();                                                                                    
            // Builds the "FUNS" class buttons for "UID02156A_FUNS;Basic_VFS" with the same UID,
            // context and entity status.
            objZZBTNS.BTNS_CODE="UID02156A_FUNS;Basic_VFS";
            objZZBTNS.UID_CODE=UID_CODE;
            objZZBTNS.BTN_CLASS_CODE="FUNS";
            objZZBTNS.Trans=Trans;           
            objZZBTNS.DATA_STATUS_CODE=_UID02156AEntity.DATA_STATUS_CODE;
            objZZBTNS.Process();
            if (objZZBTNS.BTNS != null )
            {
            }
     
            ZZBTNS objXFUNSBTNS=new ZZBTNS();                                                                                
            // Builds the "PRINT" class buttons, which also take the view stage code.
            objXFUNSBTNS.BTNS_CODE="ADVANCE;UID02156A";
            objXFUNSBTNS.UID_CODE=UID_CODE;
            objXFUNSBTNS.BTN_CLASS_CODE="PRINT";
            objXFUNSBTNS.VIEW_STAGEU_CODE=ZZVIEW_STAGEU_CODE; 
            objXFUNSBTNS.Trans=Trans;           
            objXFUNSBTNS.DATA_STATUS_CODE=_UID02156AEntity.DATA_STATUS_CODE;
            objXFUNSBTNS.Process();
            if (objXFUNSBTNS.BTNS != null )
            {
            }

            // Adds objWebBTNS, now the dbToolbar buttons, to the window.
            oWindow.AddToolBar(objWebBTNS);

            // The stage caption shows the current view stage from the status.
            objZNTABLEM_USTAGE_CODE .Text =ZZVIEW_STAGEU_CODE;
            
            //---------------------------
            // Setting Search Page
            //--------------------------- 
            _STATUS_DATA["ZZVIEW_STATUS_CODE"]=ZZVIEW_STATUS_CODE;
            // The view codes go back into the status and onto the window so the next request sees
            // them.
            _STATUS_DATA["ZZVIEW_STAGEU_CODE"]=ZZVIEW_STAGEU_CODE;
            oWindow.VIEW_STATUS_CODE=ZZVIEW_STATUS_CODE;
            oWindow.VIEW_STAGEU_CODE=ZZVIEW_STAGEU_CODE;                         

            _WebCellsPanel.Trans=Trans;
            _WebCellsPanel.VIEW_STATUS_CODE=ZZVIEW_STATUS_CODE;
            _WebCellsPanel.VIEW_STAGEU_CODE=ZZVIEW_STAGEU_CODE; 
            _WebCellsPanel.ZZEventArgs=ZZEventArgs;      
            // The list is given the entity's PK_DATA as its pointer value.
            _WebCellsPanel.Pointer_Value=_UID02156AEntity.PK_DATA;
            if (_WebCellsPanel.USQL_CODE!="")
            {                
               // A filter is added only when both the column selector and the search text are
               // non-empty; otherwise the list is processed unfiltered.
               if(_WebOption.Text!="" && _WebLookup.Text!="")
               {
                    // Builds the list used for an any-column search. Each key is prefixed with
                    // ";", so the result starts with a separator:
                    // ";ZNTABLEM.TABLE_NAME;ZNTABLEM.UID_CODE;…;ZNTABLEM.DELETE_CODE6", 29 keys in
                    // all.
                    string strApplicable="";
                    strApplicable+=";"+"ZNTABLEM.TABLE_NAME"; 
                    strApplicable+=";"+"ZNTABLEM.UID_CODE"; 
                    strApplicable+=";"+"ZNTABLEM.ROLE_CODE"; 
                    strApplicable+=";"+"ZNTABLEM.LOGON_ID"; 
                    strApplicable+=";"+"ZNTABLEM.SECURITY_CODE1"; 
                    strApplicable+=";"+"ZNTABLEM.SECURITY_CODE2"; 
                    strApplicable+=";"+"ZNTABLEM.SECURITY_CODE3"; 
                    strApplicable+=";"+"ZNTABLEM.SECURITY_CODE4"; 
                    strApplicable+=";"+"ZNTABLEM.SECURITY_CODE5"; 
                    strApplicable+=";"+"ZNTABLEM.SECURITY_CODE6"; 
                    strApplicable+=";"+"ZNTABLEM.ACCESS_CODE1"; 
                    strApplicable+=";"+"ZNTABLEM.ACCESS_CODE2"; 
                    strApplicable+=";"+"ZNTABLEM.ACCESS_CODE3"; 
                    strApplicable+=";"+"ZNTABLEM.ACCESS_CODE4"; 
                    strApplicable+=";"+"ZNTABLEM.ACCESS_CODE5"; 
                    strApplicable+=";"+"ZNTABLEM.ACCESS_CODE6"; 
                    strApplicable+=";"+"ZNTABLEM.WHERE_CLAUSE"; 
                    strApplicable+=";"+"ZNTABLEM.UPDATE_CODE1"; 
                    strApplicable+=";"+"ZNTABLEM.UPDATE_CODE2"; 
                    strApplicable+=";"+"ZNTABLEM.UPDATE_CODE3"; 
                    strApplicable+=";"+"ZNTABLEM.UPDATE_CODE4"; 
                    strApplicable+=";"+"ZNTABLEM.UPDATE_CODE5"; 
                    strApplicable+=";"+"ZNTABLEM.UPDATE_CODE6"; 
                    strApplicable+=";"+"ZNTABLEM.DELETE_CODE1"; 
                    strApplicable+=";"+"ZNTABLEM.DELETE_CODE2"; 
                    strApplicable+=";"+"ZNTABLEM.DELETE_CODE3"; 
                    strApplicable+=";"+"ZNTABLEM.DELETE_CODE4"; 
                    strApplicable+=";"+"ZNTABLEM.DELETE_CODE5"; 
                    strApplicable+=";"+"ZNTABLEM.DELETE_CODE6"; 
                    ZZTrace.Error(ZFILE_NAME,"lookup_xxxxxx"+_WebOption.Text);
                    // Text containing ";" is already a column list and is passed on under the
                    // ZZLOOKUP_ANY_COLUMN tag. Example: ";ZNTABLEM.ROLE_CODE;ZNTABLEM.LOGON_ID"
                    // with search "ADM" searches both columns.
                    if (_WebOption.Text.IndexOf(";")>=0)
                    {
                        _WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN",_WebOption.Text,_WebLookup.Text);
                    }
                    else if (_WebOption.Text=="ZZLOOKUP_ANY_COLUMN")
                    {
                        // Selecting the pseudo entry searches every key in strApplicable with the
                        // same text.
                        _WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN",strApplicable,_WebLookup.Text);
                    }
                    else
                    {                    
                       // Any other value is taken as one column with an empty tag. Example:
                       // "ZNTABLEM.ROLE_CODE" and "ADM" give AddXWhereClause("",
                       // "ZNTABLEM.ROLE_CODE", "ADM").
                       _WebCellsPanel.AddXWhereClause("",_WebOption.Text,_WebLookup.Text);
                    }                      
               }	                                  
            }
            // Runs after the pointer, view codes and filter are set, so the fetched page reflects
            // them.
            _WebCellsPanel.Process();                        
            
            // The window gets the status store, UID, an empty template, the shared context and the
            // exception list, then renders everything.
            oWindow.WindowsStatus=_STATUS_DATA;		    		            
            oWindow.UID_CODE=UID_CODE;
            oWindow.Template="";            
            oWindow.Trans=Trans;     
            oWindow.Exceptions=Exceptions;
	        oWindow.Render(objTextWriter);
		}	//End of Render
        #endregion
        #region Property
		//-------------
		//Entity
		//-------------										
		public UID02156AE Entity
		{
			// Swapping the entity changes what setValue fills, what getValue shows and which
			// DATA_STATUS_CODE and PK_DATA Render uses.
			get  {return _UID02156AEntity;}
			set  {_UID02156AEntity=value;}
		}	

		//-------------
		//ZZLookup
		//-------------										
		public string ZZLookup
		{
			// Passes straight through to the lookup's Text; set it before Render for the search to
			// filter the list.
			get  {return _WebLookup.Text;}
			set  {_WebLookup.Text=value;}
		}	

		//-------------
		//WebOption
		//-------------										
		public string ZZWebOption
		{
			// Passes straight through to the column selector's Text, which Render reads as a
			// column key, a ";" list or "ZZLOOKUP_ANY_COLUMN".
			get  {return _WebOption.Text;}
			set  {_WebOption.Text=value;}
		}	
		
		//-------------
		//ZZPanels
		//-------------										
		public WebPanels ZZPanels
		{
			// Read or replace the tab panels; OnInit overwrites this with dbTab's panels, so a
			// value set before OnInit does not last.
			get  {return objWebPanels;}
			set  {objWebPanels=value;}
		}	

		//-------------
		//ZZWxfPanel
		//-------------										
		public WebCellsPanel ZZWxfPanel
		{
			// Read-only access to the list panel OnInit set up.
			get  {return _WebCellsPanel;}
		}	

		//-------------
		//DbName
		//-------------										
		public string DbName
		{
			// OnInit sets this from ZZGeneral.DbName() and uses it immediately, so a value
			// assigned before OnInit is replaced and one assigned after it does not reach the
			// helpers already created.
			get  {return _DbName;}
			set  {_DbName=value;}
		}
		//-------------
		//_ZZLiveBlock
		//-------------										
		public string ZZLiveBlock
		{
			// Key into the live manager; OnInit sets it from the status "ZZLiveBlock" and passes
			// it to the converter and window.
			get  {return _ZZLiveBlock;}
			set  {_ZZLiveBlock=value;}
		}		
		//-------------
		//ZZLOGON_ID
		//-------------										
		public string ZZLOGON_ID
		{
			// Set by OnInit from the live block; it is the logon passed to the SECURITY_CODE
			// permission check.
			get  {return _ZZLOGON_ID;}
			set  {_ZZLOGON_ID=value;}
		}		
				
		//-------------
		//ZZEventOpts
		//-------------										
		public string ZZEventOpts
		{
			// Set by OnInit from the status "ZZEventOpts".
			get  {return _ZZEventOpts;}
			set  {_ZZEventOpts=value;}
		}		

		//-------------
		//ZZVIEW_STATUS_CODE
		//-------------										
		public string ZZVIEW_STATUS_CODE
		{
			// Set in OnInit from the status and written back to the status, window and list panel
			// in Render.
			get  {return _ZZVIEW_STATUS_CODE;}
			set  {_ZZVIEW_STATUS_CODE=value;}
		}	
		//-------------
		//ZZVIEW_STAGEU_CODE
		//-------------										
		public string ZZVIEW_STAGEU_CODE
		{
			// Like ZZVIEW_STATUS_CODE, and it is also published to the panels and shown in the
			// stage caption during Render.
			get  {return _ZZVIEW_STAGEU_CODE;}
			set  {_ZZVIEW_STAGEU_CODE=value;}
		}					
		//-------------
		//ZZEventStatus
		//-------------										
		public string ZZEventStatus
		{
			// Set by OnInit from the status "ZZEventStatus".
			get  {return _ZZEventStatus;}
			set  {_ZZEventStatus=value;}
		}	
		//-------------
		//ZZEventStage
		//-------------										
		public string ZZEventStage
		{
			// Set by OnInit from the status "ZZEventStage".
			get  {return _ZZEventStage;}
			set  {_ZZEventStage=value;}
		}	
		//-------------
		//ZZEventArgs
		//-------------										
		public string ZZEventArgs
		{
			// Set by OnInit from the status and passed to the list panel in Render.
			get  {return _ZZEventArgs;}
			set  {_ZZEventArgs=value;}
		}	
		//-------------
		//LOGON_LANG
		//-------------										
		public string LOGON_LANG
		{
			// Taken from the status in OnInit, or from the live block when that is empty, then
			// given to the window.
			get  {return _LOGON_LANG;}
			set  {_LOGON_LANG=value;}
		}
		//-------------
		//ATVT_CODE
		//-------------										
		public string ATVT_CODE
		{
			get  {return _ATVT_CODE;}
			set  {_ATVT_CODE=value;}
		}	

		//-------------
		//DATA_STATUS_CODE
		//-------------										
		public string DATA_STATUS_CODE
		{
			// Holds this object's own status code, which starts as "NONE"; it is separate from the
			// entity's DATA_STATUS_CODE that the toolbars use.
			get  {return _DATA_STATUS_CODE;}
			set  {_DATA_STATUS_CODE=value;}
		}		
        #endregion        
    }    
}
