<%@ Control Language="C#" Inherits="DotNetNuke.UI.UserControls.LabelControl" %>
<label class="dnnLabel"><%= HttpUtility.HtmlEncode(Text) %></label>
