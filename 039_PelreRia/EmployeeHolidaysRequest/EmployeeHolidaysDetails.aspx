<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmployeeHolidays.EmployeeHolidaysDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeeAbsenceDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblYoearNo" runat="server" /></div>
<div><asp:DropDownList ID="ddlHolidayYears" runat="server" /></div>
<div><asp:Label ID="lblStartDate" runat="server" /></div>
<div><igsch:WebDateChooser ID="calStartDate" runat="server" /></div>
<div><asp:Label ID="lblEndDate" runat="server" /></div>
<div><igsch:WebDateChooser ID="calEndDate" runat="server" /></div>
<div><asp:Label ID="lblTaken" runat="server" /></div>
<div><igtxt:WebNumericEdit ID="txtTaken" runat="server" /></div>
<div><asp:Image ID="imgExpandCollapse" runat="server" /></div>
<div><asp:Label ID="lblMessage" runat="server" /></div>
<asp:Repeater ID="repAttendanceDays" runat="server" OnItemDataBound="repAttendanceDays_ItemDataBound">
<HeaderTemplate><table></HeaderTemplate>
<ItemTemplate><tr><td><%# DataBinder.Eval(Container.DataItem, "Date", "{0:ddd dd/MM/yyyy}") %></td><td><igtxt:WebNumericEdit ID="txtDailyTaken" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Duration") %>' /></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
<div><asp:Label ID="lblEntitlementExceed" runat="server" /></div>
<div><asp:Label ID="lblNar" runat="server" /></div>
<div><asp:TextBox ID="txtHolidayNote" runat="server" /></div>
<div><asp:Label ID="lblRequestGroup" runat="server" /></div>
<div><asp:Label ID="lblStatus" runat="server" /></div>
<div><asp:DropDownList ID="ddlRequestStatus" runat="server" /></div>
<div><asp:Label ID="lblAuthorizationGroup" runat="server" /></div>
<div><asp:TextBox ID="txtRequestGroup" runat="server" /></div>
<div><asp:Label ID="lblManager" runat="server" /></div>
<div><asp:TextBox ID="txtManager" runat="server" /></div>
<div><asp:Label ID="lblNote" runat="server" /></div>
<div><asp:TextBox ID="txtManagerNote" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnDelete" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnCancel" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
