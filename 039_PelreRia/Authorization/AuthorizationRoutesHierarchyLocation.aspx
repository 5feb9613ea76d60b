<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Authorization.AuthorizationRoutesHierarchyLocation" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<div><atlas:ScriptManager ID="ScriptManager1" runat="server" /></div>
<table><tr><td id="Progress" runat="server"></td></tr></table>
<atlas:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
<div><asp:Label ID="lblLocation" runat="server" /></div>
<div><asp:DropDownList ID="ddlLocation" runat="server" /></div>
<div><asp:Label ID="lblDepartment" runat="server" /></div>
<div><asp:DropDownList ID="ddlDepartment" runat="server" /></div>
</ContentTemplate></atlas:UpdatePanel>
</form>
</body>
</html>
