<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmployeeQualifications.EmployeeQualificationsDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeeAbsenceDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblTitleQualification" runat="server" /></div>
<div><asp:Label ID="lblQualification" runat="server" /></div>
<div><asp:Label ID="lblTitleSubject" runat="server" /></div>
<div><asp:Label ID="lblSubject" runat="server" /></div>
<div><asp:Label ID="lblTitleDatePassed" runat="server" /></div>
<div><asp:Label ID="lblDatePassed" runat="server" /></div>
<div><asp:Label ID="lblTitleGrade" runat="server" /></div>
<div><asp:Label ID="lblGrade" runat="server" /></div>
<div><asp:Label ID="lblTitleEstablishment" runat="server" /></div>
<div><asp:Label ID="lblEstablishment" runat="server" /></div>
<div><asp:Label ID="lblTitleExpiryDate" runat="server" /></div>
<div><asp:Label ID="lblExpiryDate" runat="server" /></div>
<div><asp:Label ID="lblTitleNotes" runat="server" /></div>
<div><asp:Label ID="lblNotes" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
