<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmployeeTraining.EmployeeTrainingDetailsNotLicenced" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeeAbsenceDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblTitleDate" runat="server" /></div>
<div><asp:Label ID="lblDate" runat="server" /></div>
<div><asp:Label ID="lblTitleEndDate" runat="server" /></div>
<div><asp:Label ID="lblEndDate" runat="server" /></div>
<div><asp:Label ID="lblTitleCourse" runat="server" /></div>
<div><asp:Label ID="lblCourse" runat="server" /></div>
<div><asp:Label ID="lblTitleDuration" runat="server" /></div>
<div><asp:Label ID="lblDuration" runat="server" /></div>
<div><asp:Label ID="lblTitleInternalExternal" runat="server" /></div>
<div><asp:Label ID="lblInternalExternal" runat="server" /></div>
<div><asp:Label ID="lblTitleCost" runat="server" /></div>
<div><asp:Label ID="lblCost" runat="server" /></div>
<div><asp:Label ID="lblTitleExpenses" runat="server" /></div>
<div><asp:Label ID="lblExpenses" runat="server" /></div>
<div><asp:Label ID="lblTitleCPDHours" runat="server" /></div>
<div><asp:Label ID="lblCPDHours" runat="server" /></div>
<div><asp:Label ID="lblTitleExpiryDate" runat="server" /></div>
<div><asp:Label ID="lblExpiryDate" runat="server" /></div>
<div><asp:Label ID="lblTitleNotes" runat="server" /></div>
<div><asp:Label ID="lblNotes" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
