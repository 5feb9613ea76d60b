<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Sys.HolidayYearDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmHolidayYearDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblHolidayYearProfile" runat="server" /></div>
<div><asp:DropDownList ID="ddlHolidayYearProfile" runat="server" /></div>
<div><asp:Label ID="lblYearNo" runat="server" /></div>
<div><asp:TextBox ID="txtYearNo" runat="server" /></div>
<div><asp:Label ID="lblStartDate" runat="server" /></div>
<div><igsch:WebDateChooser ID="calStartDate" runat="server" /></div>
<div><asp:Label ID="lblEndDate" runat="server" /></div>
<div><igsch:WebDateChooser ID="calEndDate" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnDelete" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnCancel" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
