/*
 * Abstract display control that, on page Load, copies the module's stored tooltip options onto a
 * DnnToolTipManager and, when auto-tooltipify is off, adds each stored client ID as a target. The
 * options come through the inherited Settings property, which fetches them from cache or database
 * for ModuleId on first access. toolTipManager must be assigned before Load, because TTMSetup
 * reads it.
 */
using System;
using DotNetNuke;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Common.Utilities;
using Telerik.Web.UI;
using DotNetNuke.Web.UI.WebControls;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace CYVANIX.CYVANIXTooltip {
	public  abstract class CYVANIXTooltip : CYVANIXTooltipBase
	{
		
		#region Control Declarations

		private DotNetNuke.Web.UI.WebControls.DnnToolTipManager _toolTipManager;
		
		///<summary> toolTipManager DotNetNuke.Web.UI.WebControls.DnnToolTipManager</summary>
		protected virtual DotNetNuke.Web.UI.WebControls.DnnToolTipManager toolTipManager {
			get {
				return _toolTipManager;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_toolTipManager = value;
			}
		}

		#endregion


		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
		}

		private void Page_Init(System.Object sender, System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}

		public CYVANIXTooltip() : base()
		{
		// The handlers are wired here, so TTMSetup runs on every request, postbacks included.
		Init += Page_Init;
			Load += Page_Load;
		}

		private void Page_Load(System.Object sender, System.EventArgs e)
		{
			this.TTMSetup();
		}

		private void TTMSetup()
		{
			this.toolTipManager.HideEvent = this.Settings.HideEvent;
			this.toolTipManager.RelativeTo = this.Settings.RelativeTo;
			this.toolTipManager.EnableShadow = this.Settings.EnableShadow;
			this.toolTipManager.AutoTooltipify = this.Settings.AutoTooltipify;
			// add client target controls
			if (!(this.Settings.AutoTooltipify | (this.Settings.CYVANIXTooltipClientIDs == null)))
			{
				foreach (string TargetID in this.Settings.CYVANIXTooltipClientIDs)
				{
					// The second argument marks TargetID as a client-side element ID, so it is
					// used as written rather than looked up as a server control ID.
					this.toolTipManager.TargetControls.Add(TargetID, true);
				}
			}
		
	   }

	}
}
