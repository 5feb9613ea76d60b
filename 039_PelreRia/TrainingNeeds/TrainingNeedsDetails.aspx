<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.TrainingNeeds.TrainingNeedsDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeeAbsenceDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblTitleTrainingNeed" runat="server" /></div>
<div><asp:Label ID="lblTrainingNeed" runat="server" /></div>
<div><asp:Label ID="lblTitleCourseCode" runat="server" /></div>
<div><asp:Label ID="lblCourseCode" runat="server" /></div>
<div><asp:Label ID="lblTitleTargetDate" runat="server" /></div>
<div><asp:Label ID="lblTargetDate" runat="server" /></div>
<div><asp:Label ID="lblTitleStatus" runat="server" /></div>
<div><asp:Label ID="lblStatus" runat="server" /></div>
<div><asp:Label ID="lblTitleNarrative" runat="server" /></div>
<div><asp:Label ID="lblNarrative" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
