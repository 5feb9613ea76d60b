<%@ Control Language="C#" AutoEventWireup="false" Inherits="PelreRia.TitleLabel" %>
<table class="TitleLabelControl" width="100%"><tr id="TableRow" runat="server"><td><asp:Image ID="img" runat="server" /></td><td><asp:Label ID="lbl" runat="server" CssClass="TitleLabelControl" /></td><td align="right"><asp:Label ID="lblTip" runat="server" /></td></tr></table>
