<%@ Page Language="C#" %>
<%@ Import Namespace="System.Xml" %>
<%@ Import Namespace="DotNetNuke.Entities.Modules" %>
<script runat="server">
	// The host's part: place the module with ID ?mid= on the page, its view, or with ?ctl=Settings its
	// settings control, found in the module's manifest as DNN learns it when it installs the module.
	PortalModuleBase module;

	protected override void OnInit(EventArgs e)
	{
		base.OnInit(e);
		XmlDocument manifest = new XmlDocument();
		manifest.Load(Server.MapPath("~/DesktopModules/CYVANIXTooltip/CYVANIXTooltip.dnn"));
		string src = manifest.SelectSingleNode("//moduleControl[controlKey='" + Request.QueryString["ctl"] + "']/controlSrc").InnerText;
		module = (PortalModuleBase)LoadControl("~/" + src);
		module.ModuleId = int.Parse(Request.QueryString["mid"]);
		pane.Controls.Add(module);
		update.Visible = module is ModuleSettingsBase;
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		if (update.Visible)
		{
			((ModuleSettingsBase)module).LoadSettings();
		}
	}

	void Update_Click(object sender, EventArgs e)
	{
		((ModuleSettingsBase)module).UpdateSettings();
	}
</script>
<!DOCTYPE html>
<html>
<head><title>CYVANIXTooltip</title></head>
<body>
	<form runat="server">
		<asp:ScriptManager runat="server" />
		<asp:PlaceHolder ID="pane" runat="server" />
		<asp:Button ID="update" runat="server" Text="Update" OnClick="Update_Click" />
	</form>
</body>
</html>
