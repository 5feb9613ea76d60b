<%@ Page Language="C#" AutoEventWireup="false" CodeFile="~/src/HolidaysPlanner/HolidaysPlannerMonth.aspx.cs" Inherits="HolidaysPlannerMonth" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<div><mc:Calendar ID="Calendar" runat="server" /></div>
<div><igsch:WebDateChooser ID="calDate" runat="server" /></div>
<div><asp:DropDownList ID="ddlDepartment" runat="server" /></div>
<div><asp:DropDownList ID="ddlLocation" runat="server" /></div>
<div><asp:Label ID="lblLocation" runat="server" /></div>
<div><asp:Label ID="lblDepartment" runat="server" /></div>
<div><asp:Label ID="lblMonth" runat="server" /></div>
<div><asp:Label ID="lblDate" runat="server" /></div>
<div><asp:CheckBox ID="chkShowAbsences" runat="server" AutoPostBack="true" OnCheckedChanged="chkShowAbsences_CheckedChanged" /></div>
<div><asp:CheckBox ID="chkShowCourses" runat="server" AutoPostBack="true" OnCheckedChanged="chkShowCourses_CheckedChanged" /></div>
<div><asp:CheckBox ID="chkShowHolidays" runat="server" AutoPostBack="true" OnCheckedChanged="chkShowHolidays_CheckedChanged" /></div>
<div><asp:CheckBox ID="chkShowHolsInDepartment" runat="server" /></div>
<div><asp:LinkButton ID="IncMonth" runat="server" /></div>
<div><asp:LinkButton ID="DecMonth" runat="server" /></div>
</body>
</html>
