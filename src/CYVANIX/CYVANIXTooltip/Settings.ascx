<%@ Control Language="C#" AutoEventWireup="false" Inherits="CYVANIX.CYVANIXTooltip.Settings" %>
<%@ Register TagPrefix="dnn" TagName="Label" Src="~/controls/LabelControl.ascx" %>
<%@ Register TagPrefix="dnn" Namespace="DotNetNuke.Web.UI.WebControls" Assembly="DotNetNuke.Web" %>
<div class="dnnForm">
	<div class="dnnFormItem">
		<dnn:Label ID="plAutoTooltipify" runat="server" Text="Auto Tooltipify" />
		<asp:CheckBox ID="chkAutoTooltipify" runat="server" />
	</div>
	<div class="dnnFormItem">
		<dnn:Label ID="plEnableShadow" runat="server" Text="Enable Shadow" />
		<asp:CheckBox ID="chkEnableShadow" runat="server" />
	</div>
	<div class="dnnFormItem">
		<dnn:Label ID="plRelativeTo" runat="server" Text="Relative To" />
		<dnn:DnnComboBox ID="ddlRelativeTo" runat="server" />
	</div>
	<div class="dnnFormItem">
		<dnn:Label ID="plHideEvent" runat="server" Text="Hide Event" />
		<dnn:DnnComboBox ID="ddlHideEvent" runat="server" />
	</div>
	<div class="dnnFormItem">
		<dnn:Label ID="plClientIDs" runat="server" Text="Target Client IDs (comma separated)" />
		<asp:TextBox ID="txtClientIDs" runat="server" />
	</div>
</div>
