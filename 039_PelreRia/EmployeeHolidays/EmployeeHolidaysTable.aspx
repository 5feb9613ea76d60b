<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmployeeHolidays.EmployeeHolidaysTable" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblNoHolidayYearsSetup" runat="server" /></div>
<table id="tblMain" runat="server"><tr><td>
<div><asp:Label ID="lblSelectedYear" runat="server" /></div>
<div><asp:DropDownList ID="ddlSelectYear" runat="server" /></div>
<div><igtbl:UltraWebGrid ID="webGrid" runat="server" /></div>
<div><asp:Label ID="lblUserMessage" runat="server" /></div>
<div><asp:Label ID="lblEntitlement" runat="server" /></div>
<div><asp:Label ID="txtEntitlement" runat="server" /></div>
<div><asp:Label ID="lblCarried" runat="server" /></div>
<div><asp:Label ID="txtCarried" runat="server" /></div>
<div><asp:Label ID="lblTaken" runat="server" /></div>
<div><asp:Label ID="txtTaken" runat="server" /></div>
<div><asp:Label ID="lblRemaining" runat="server" /></div>
<div><asp:Label ID="txtRemaining" runat="server" /></div>
<div><asp:Label ID="lblWaiting" runat="server" /></div>
<div><asp:Label ID="txtWaiting" runat="server" /></div>
</td></tr></table>
<div><igtxt:WebImageButton ID="btnAddNew" runat="server" /></div>
</form>
</body>
</html>
