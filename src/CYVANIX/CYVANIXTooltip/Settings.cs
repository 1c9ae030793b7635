/*
 * Module settings editor. On the first request only, LoadSettings fills two checkboxes, a text box
 * and two combo boxes from a CYVANIXTooltipSettings built straight from the module's stored
 * settings. UpdateSettings reads the controls back, turns the combo values into enums and calls
 * SaveSettings, which writes every key and then replaces the cached copy that the display control
 * reads. Client IDs move between the text box and the settings as comma-joined text, using the
 * CYVANIXTooltipBase helpers. AddJavaScript runs on every LoadSettings call. It registers a script
 * include and a startup script that link the client-ID box to the auto-tooltipify checkbox.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Xml.XPath;
using DotNetNuke;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Services.Localization;
using Telerik.Web.UI;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace CYVANIX.CYVANIXTooltip {
	public abstract class Settings : DotNetNuke.Entities.Modules.ModuleSettingsBase
	{
		
		#region Control Declarations

		private DotNetNuke.UI.UserControls.LabelControl _plAutoTooltipify;
		private System.Web.UI.WebControls.CheckBox _chkAutoTooltipify;
		private DotNetNuke.UI.UserControls.LabelControl _plEnableShadow;
		private System.Web.UI.WebControls.CheckBox _chkEnableShadow;
		private DotNetNuke.UI.UserControls.LabelControl _plRelativeTo;
		private DotNetNuke.Web.UI.WebControls.DnnComboBox _ddlRelativeTo;
		private DotNetNuke.UI.UserControls.LabelControl _plHideEvent;
		private DotNetNuke.Web.UI.WebControls.DnnComboBox _ddlHideEvent;
		private DotNetNuke.UI.UserControls.LabelControl _plClientIDs;
		private System.Web.UI.WebControls.TextBox _txtClientIDs;
		private System.Object designerPlaceholderDeclaration;
		/// <summary>
		/// Helper functions for this module
		/// </summary>
		private CYVANIXTooltipBase CYVANIXBase;



		///<summary> plAutoTooltipify DotNetNuke.UI.UserControls.LabelControl</summary>
		protected virtual DotNetNuke.UI.UserControls.LabelControl plAutoTooltipify {
			get {
				return _plAutoTooltipify;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_plAutoTooltipify = value;
			}
		}
		
		///<summary> chkAutoTooltipify System.Web.UI.WebControls.CheckBox</summary>
		protected virtual System.Web.UI.WebControls.CheckBox chkAutoTooltipify {
			get {
				return _chkAutoTooltipify;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_chkAutoTooltipify = value;
			}
		}
		
		///<summary> plEnableShadow DotNetNuke.UI.UserControls.LabelControl</summary>
		protected virtual DotNetNuke.UI.UserControls.LabelControl plEnableShadow {
			get {
				return _plEnableShadow;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_plEnableShadow = value;
			}
		}
		
		///<summary> chkEnableShadow System.Web.UI.WebControls.CheckBox</summary>
		protected virtual System.Web.UI.WebControls.CheckBox chkEnableShadow {
			get {
				return _chkEnableShadow;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_chkEnableShadow = value;
			}
		}
		
		///<summary> plRelativeTo DotNetNuke.UI.UserControls.LabelControl</summary>
		protected virtual DotNetNuke.UI.UserControls.LabelControl plRelativeTo {
			get {
				return _plRelativeTo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_plRelativeTo = value;
			}
		}
		
		///<summary> ddlRelativeTo DotNetNuke.Web.UI.WebControls.DnnComboBox</summary>
		protected virtual DotNetNuke.Web.UI.WebControls.DnnComboBox ddlRelativeTo {
			get {
				return _ddlRelativeTo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ddlRelativeTo = value;
			}
		}
		
		///<summary> plHideEvent DotNetNuke.UI.UserControls.LabelControl</summary>
		protected virtual DotNetNuke.UI.UserControls.LabelControl plHideEvent {
			get {
				return _plHideEvent;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_plHideEvent = value;
			}
		}
		
		///<summary> ddlHideEvent DotNetNuke.Web.UI.WebControls.DnnComboBox</summary>
		protected virtual DotNetNuke.Web.UI.WebControls.DnnComboBox ddlHideEvent {
			get {
				return _ddlHideEvent;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ddlHideEvent = value;
			}
		}
		
		///<summary> plClientIDs DotNetNuke.UI.UserControls.LabelControl</summary>
		protected virtual DotNetNuke.UI.UserControls.LabelControl plClientIDs {
			get {
				return _plClientIDs;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_plClientIDs = value;
			}
		}
		
		///<summary> txtClientIDs System.Web.UI.WebControls.TextBox</summary>
		protected virtual System.Web.UI.WebControls.TextBox txtClientIDs {
			get {
				return _txtClientIDs;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_txtClientIDs = value;
			}
		}

		#endregion


		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
		}
		

		public Settings() : base()
		{
		Init += Page_Init;
			// Only StringToArray and ArrayToString are used from this instance, and neither
			// touches module state, so a bare instance is enough.
			CYVANIXBase = new CYVANIXTooltipBase();
		}

		private void Page_Init(System.Object sender, System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}
		

     /// <summary>
     /// Load Settings
     /// </summary>
		public override void LoadSettings()
		{
			// The controls are filled only on the first request, so on a postback the values the
			// user posted are still there for UpdateSettings and are not reset to the stored ones.
			if (!Page.IsPostBack)
			{
				// The parameterized constructor reads the module settings directly and skips the
				// cache. Keys that were never saved keep their defaults: Mouse, Default and both
				// flags false.
				CYVANIXTooltipSettings theSettings = new CYVANIXTooltipSettings(this.ModuleId);
				
				// ArrayToString joins with commas, so ["a","b"] shows as "a,b" and a null list
				// shows as an empty box.
				txtClientIDs.Text = CYVANIXBase.ArrayToString(theSettings.CYVANIXTooltipClientIDs);
				chkAutoTooltipify.Checked = theSettings.AutoTooltipify;
				chkEnableShadow.Checked = theSettings.EnableShadow;
				// items for combo boxes
				this.ddlRelativeTo.Items.Clear();
				// Each item's value is the enum's integer as text, in the same format SaveSettings
				// stores, so the stored number can be found by FindItemByValue.
				this.ddlRelativeTo.Items.Add(new RadComboBoxItem(DotNetNuke.Services.Localization.Localization.GetString("BrowserWindow", LocalResourceFile), ((int)ToolTipRelativeDisplay.BrowserWindow).ToString()));
				this.ddlRelativeTo.Items.Add(new RadComboBoxItem(DotNetNuke.Services.Localization.Localization.GetString("Element", LocalResourceFile), ((int)ToolTipRelativeDisplay.Element).ToString()));
				this.ddlRelativeTo.Items.Add(new RadComboBoxItem(DotNetNuke.Services.Localization.Localization.GetString("Mouse", LocalResourceFile), ((int)ToolTipRelativeDisplay.Mouse).ToString()));
				// The stored RelativeTo is turned into the same integer text to pick the matching
				// item. A never-saved module matches the Mouse item.
				this.ddlRelativeTo.FindItemByValue(((int)theSettings.RelativeTo).ToString()).Selected = true;
				
				this.ddlHideEvent.Items.Clear();
				// The four listed HideEvent values are the only ones the form can select; any other
				// stored number has no item to match.
				this.ddlHideEvent.Items.Add(new RadComboBoxItem(DotNetNuke.Services.Localization.Localization.GetString("Default", LocalResourceFile), ((int)ToolTipHideEvent.Default).ToString()));
				this.ddlHideEvent.Items.Add(new RadComboBoxItem(DotNetNuke.Services.Localization.Localization.GetString("LeaveTargetAndToolTip", LocalResourceFile), ((int)ToolTipHideEvent.LeaveTargetAndToolTip).ToString()));
				this.ddlHideEvent.Items.Add(new RadComboBoxItem(DotNetNuke.Services.Localization.Localization.GetString("LeaveToolTip", LocalResourceFile), ((int)ToolTipHideEvent.LeaveToolTip).ToString()));
				this.ddlHideEvent.Items.Add(new RadComboBoxItem(DotNetNuke.Services.Localization.Localization.GetString("ManualClose", LocalResourceFile), ((int)ToolTipHideEvent.ManualClose).ToString()));
				// The stored HideEvent is selected the same way as RelativeTo.
				this.ddlHideEvent.FindItemByValue(((int)theSettings.HideEvent).ToString()).Selected = true;
			}
			// add extra javascript
			this.AddJavaScript();
		}

    /// <summary>
    /// Update Settings
    /// </summary>
		public override void UpdateSettings()
		{
			// The current stored values are loaded first, then every field is overwritten from the
			// form, so all five keys are written together.
			CYVANIXTooltipSettings theSettings = new CYVANIXTooltipSettings(this.ModuleId);
			// Splitting the text on commas turns "a,b" into two IDs. An empty box gives a single
			// empty ID, and spaces after commas stay part of the ID.
			try
			{
				// store settings for the style box
				theSettings.CYVANIXTooltipClientIDs = CYVANIXBase.StringToArray(txtClientIDs.Text);
				theSettings.AutoTooltipify = chkAutoTooltipify.Checked;
				theSettings.EnableShadow = chkEnableShadow.Checked;
				// SelectedValue is the integer text set in LoadSettings. Conversions.ToInteger
				// parses it, and the cast turns it back into the enum.
				theSettings.RelativeTo = (ToolTipRelativeDisplay)Conversions.ToInteger(this.ddlRelativeTo.SelectedValue);
				theSettings.HideEvent = (ToolTipHideEvent)Conversions.ToInteger(this.ddlHideEvent.SelectedValue);
				// SaveSettings writes to the database first and then replaces the cache entry, so
				// the display control's next Settings read sees the new values.
				theSettings.SaveSettings(this.ModuleId);
			}
			catch (Exception exc) //Module failed to load
			{
				// A failure while converting or saving goes to the module exception handler
				// instead of escaping UpdateSettings.
				Exceptions.ProcessModuleLoadException(this, exc);
			}
		}

		private void AddJavaScript()
		{

			//Add a reference to the script in the page.
			string ExtValJsVariableName = "ExtValidationScriptFile";
			string ExtValInclude;
			string SettingsScript;
			string ScriptKey;
			// csType is only the type half of the registration key. Whether a block is already
			// registered depends on the key string together with this type.
			Type csType = System.Reflection.MethodBase.GetCurrentMethod().GetType();
			// ResolveUrl turns the app-relative path into a URL that is valid for the current
			// request.
			ExtValInclude = "<script src=\"" + ResolveUrl("~/DesktopModules/CYVANIXTooltip/Scripts/CYVANIXScript.js") + "\" type=\"text/javascript\"></script>";
			// Because the key is checked first, the include is emitted only once per page, even if
			// AddJavaScript runs more than once.
			if (!Page.ClientScript.IsClientScriptBlockRegistered(ExtValJsVariableName))
			{
				Page.ClientScript.RegisterClientScriptBlock(csType, ExtValJsVariableName, ExtValInclude);
			}

			SettingsScript = "";
			SettingsScript += "<script type=\"text/javascript\">";
			SettingsScript += "CYVANIXTooltipSettingsStartupScript = function() {";
			string OnClickScript;
			// The same call is run once by the startup function and again by the checkbox's
			// onclick. disableControl gets the checkbox ID, true and the text box ID, so the text
			// box follows the checkbox on load and after every click.
			OnClickScript = "disableControl('" + this.chkAutoTooltipify.ClientID + "',true, '" + this.txtClientIDs.ClientID + "');";
			SettingsScript += OnClickScript;
			// InputAttributes puts onclick on the inner input element rather than on the wrapper
			// the CheckBox renders around it.
			this.chkAutoTooltipify.InputAttributes.Add("onclick", OnClickScript);
			SettingsScript += "};";
			SettingsScript += "CYVANIXTooltipSettingsStartupScript();";
			// A partial postback replaces markup without a full page load, so the AJAX endRequest
			// event runs the startup function again. The handler is a function declaration, which
			// is hoisted, so it can be used here before the line that defines it.
			SettingsScript += "Sys.WebForms.PageRequestManager.getInstance().add_endRequest(CYVANIXTooltipEndRequestHandler);";
			SettingsScript += "function CYVANIXTooltipEndRequestHandler(sender, args) { CYVANIXTooltipSettingsStartupScript(); }";
			SettingsScript += "</script>";

			// register this script
			ScriptKey = "CYVANIXTooltipSettingsStartupScript";
			csType = System.Reflection.MethodBase.GetCurrentMethod().GetType();
			// As with the include, the startup block is registered only once per page for this
			// key.
			if (!Page.ClientScript.IsStartupScriptRegistered(ScriptKey))
			{
				Page.ClientScript.RegisterStartupScript(csType, ScriptKey, SettingsScript);
			}
		}
	}
}
