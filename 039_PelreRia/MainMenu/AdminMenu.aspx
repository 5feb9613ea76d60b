<%@ Page Language="C#" AutoEventWireup="true" Inherits="PelreRia.MainMenu.AdminMenu" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<table id="AdminMenuTable" runat="server"><tr><td>
<div><asp:Image ID="RequestGroups" runat="server" /></div>
<div><asp:Image ID="DeleteHolRequests" runat="server" /></div>
<div><asp:Image ID="EmailSettings" runat="server" /></div>
<div><asp:Image ID="EmailTemplates" runat="server" /></div>
<div><asp:Image ID="UserMaintenance" runat="server" /></div>
<div><asp:Image ID="UserProfileMaintenance" runat="server" /></div>
</td></tr></table>
</form>
</body>
</html>
