<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmployeeTraining.EmployeeTrainingDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeeAbsenceDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblTitleDate" runat="server" /></div>
<div><asp:Label ID="lblDate" runat="server" /></div>
<div><asp:Label ID="lblTitleCourse" runat="server" /></div>
<div><asp:Label ID="lblCourse" runat="server" /></div>
<div><asp:Label ID="lblTitleDuration" runat="server" /></div>
<div><asp:Label ID="lblDuration" runat="server" /></div>
<div><asp:Label ID="lblTitleInternalExternal" runat="server" /></div>
<div><asp:Label ID="lblInternalExternal" runat="server" /></div>
<div><asp:Label ID="lblTitleCPDHours" runat="server" /></div>
<div><asp:Label ID="lblCPDHours" runat="server" /></div>
<div><asp:Label ID="lblTitleStatus" runat="server" /></div>
<div><asp:Label ID="lblStatus" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
