<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmployeeAbsence.EmployeeAbsenceDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeeAbsenceDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblAbsreason" runat="server" /></div>
<div><asp:DropDownList ID="ddlAbsreason" runat="server" /></div>
<div><asp:Label ID="lblDatefrom" runat="server" /></div>
<div><igsch:WebDateChooser ID="calDateFrom" runat="server" /></div>
<div><asp:Label ID="lblDateto" runat="server" /></div>
<div><igsch:WebDateChooser ID="calDateTo" runat="server" /></div>
<div><asp:Label ID="lblNoofdays" runat="server" /></div>
<div><igtxt:WebNumericEdit ID="txtNoofdays" runat="server" /></div>
<div><asp:Image ID="imgExpandCollapse" runat="server" /></div>
<div><asp:Label ID="lblMessage" runat="server" /></div>
<div id="divAttendanceDays" style="display:none">
<asp:Repeater ID="repAttendanceDays" runat="server" OnItemDataBound="repAttendanceDays_ItemDataBound">
<HeaderTemplate><table></HeaderTemplate>
<ItemTemplate><tr><td><%# DataBinder.Eval(Container.DataItem, "Date", "{0:ddd dd/MM/yyyy}") %></td><td><igtxt:WebNumericEdit ID="txtDailyTaken" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Duration") %>' /></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
</div>
<div><asp:Label ID="lblComments" runat="server" /></div>
<div><asp:TextBox ID="txtComments" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnDelete" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnCancel" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
