<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.HolidaysPlanner.HolidaysPlannerSelections" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<div><asp:Label ID="lblLocation" runat="server" /></div>
<div><asp:DropDownList ID="ddlLocation" runat="server" /></div>
<div><asp:Label ID="lblDepartment" runat="server" /></div>
<div><asp:DropDownList ID="ddlDepartment" runat="server" /></div>
<div><asp:Label ID="lblStartDate" runat="server" /></div>
<div><igsch:WebDateChooser ID="calStartDate" runat="server" /></div>
<div><asp:Label ID="lblEndDate" runat="server" /></div>
<div><igsch:WebDateChooser ID="calEndDate" runat="server" /></div>
<div><asp:CheckBox ID="chkShowHolidays" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="chkShowHolidays_CheckedChanged" /></div>
<div><asp:CheckBox ID="chkShowAbsences" runat="server" AutoPostBack="true" OnCheckedChanged="chkShowAbsences_CheckedChanged" /></div>
<div><asp:CheckBox ID="chkShowCourses" runat="server" AutoPostBack="true" OnCheckedChanged="chkShowCourses_CheckedChanged" /></div>
</form>
</body>
</html>
