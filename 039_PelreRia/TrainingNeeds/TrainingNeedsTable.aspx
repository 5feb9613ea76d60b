<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.TrainingNeeds.TrainingNeedsTable" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<table><tr id="trSelectCourseStatus" runat="server"><td>
<div><asp:CheckBox ID="chkShowCompleted" runat="server" /></div>
<div><asp:Label ID="lblShowCompleted" runat="server" /></div>
</td></tr></table>
<div><igtbl:UltraWebGrid ID="webGrid" runat="server" /></div>
<div><asp:Label ID="lblUserMessage" runat="server" /></div>
</form>
</body>
</html>
