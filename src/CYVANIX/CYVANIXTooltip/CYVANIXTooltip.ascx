<%@ Control Language="C#" AutoEventWireup="false" Inherits="CYVANIX.CYVANIXTooltip.CYVANIXTooltip" %>
<%@ Register TagPrefix="dnn" Namespace="DotNetNuke.Web.UI.WebControls" Assembly="DotNetNuke.Web" %>
<dnn:DnnToolTipManager ID="toolTipManager" runat="server" />
