<%@ Page Language="C#" AutoEventWireup="false" CodeFile="~/src/HolidaysPlanner/HolidaysPlannerMonth.aspx.cs" Inherits="PelreRia.HolidaysPlanner.HolidaysPlannerMonth" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<table>
<tr><td><asp:Label ID="lblLocation" runat="server" /></td><td><asp:DropDownList ID="ddlLocation" runat="server" /></td>
<td><asp:Label ID="lblDepartment" runat="server" /></td><td><asp:DropDownList ID="ddlDepartment" runat="server" /></td>
<td><asp:CheckBox ID="chkShowHolsInDepartment" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDate" runat="server" /></td><td><igsch:WebDateChooser ID="calDate" runat="server" /></td>
<td colspan="3"><asp:CheckBox ID="chkShowHolidays" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="chkShowHolidays_CheckedChanged" />
<asp:CheckBox ID="chkShowAbsences" runat="server" AutoPostBack="true" OnCheckedChanged="chkShowAbsences_CheckedChanged" />
<asp:CheckBox ID="chkShowCourses" runat="server" AutoPostBack="true" OnCheckedChanged="chkShowCourses_CheckedChanged" /></td></tr>
</table>
<table width="100%"><tr><td><asp:LinkButton ID="DecMonth" runat="server" /></td><td align="center"><asp:Label ID="lblMonth" runat="server" CssClass="TitleLabelControl" /></td><td align="right"><asp:LinkButton ID="IncMonth" runat="server" /></td></tr></table>
<mc:Calendar ID="Calendar" runat="server" CssClass="CalendarBase" />
</form>
</body>
</html>
