<%@ Page Language="C#" AutoEventWireup="true" Inherits="PelreRia.MainMenu.AdminMenu" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<table id="AdminMenuTable" runat="server" cellpadding="10">
<tr>
<td align="center"><a href="../RequestGroups/RequestGroupsFrame.aspx"><asp:Image ID="RequestGroups" runat="server" /><br />Request groups</a></td>
<td align="center"><a href="../EmployeeHolidaysRequest/DeleteRequests.aspx"><asp:Image ID="DeleteHolRequests" runat="server" /><br />Delete requests</a></td>
<td align="center"><a href="../EmailSettings/EmailSettings.aspx"><asp:Image ID="EmailSettings" runat="server" /><br />Email settings</a></td>
</tr>
<tr>
<td align="center"><a href="../EmailTemplates/EmailTemplatesFrame.aspx"><asp:Image ID="EmailTemplates" runat="server" /><br />Email templates</a></td>
<td align="center"><a href="../IUsers/IUsersFrame.aspx"><asp:Image ID="UserMaintenance" runat="server" /><br />Users</a></td>
<td align="center"><a href="../IProfile/IProfileFrame.aspx"><asp:Image ID="UserProfileMaintenance" runat="server" /><br />Profiles</a></td>
</tr>
</table>
</form>
</body>
</html>
