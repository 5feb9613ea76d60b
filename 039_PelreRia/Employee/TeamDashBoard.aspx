<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Employee.TeamDashboard" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:DropDownList ID="ddlDateRange" runat="server"><asp:ListItem>Today</asp:ListItem><asp:ListItem>This Week</asp:ListItem><asp:ListItem>This Month</asp:ListItem><asp:ListItem>Custom</asp:ListItem></asp:DropDownList></div>
<div><asp:Label ID="lblStartDate" runat="server" /></div>
<div><igsch:WebDateChooser ID="calStartDate" runat="server" /></div>
<div><asp:Label ID="lblEndDate" runat="server" /></div>
<div><igsch:WebDateChooser ID="calEndDate" runat="server" /></div>
<uc:TitleLabel ID="lblHolidaysTitle" runat="server" />
<div><asp:Label ID="lblNoUpcomingHolidays" runat="server" /></div>
<asp:Panel ID="pnlUpcomingHolidays" runat="server">
<asp:Repeater ID="repUpcomingHolidays" runat="server">
<HeaderTemplate><table></HeaderTemplate>
<ItemTemplate><tr><td><%# DataBinder.Eval(Container.DataItem, "Forename") %></td><td><%# DataBinder.Eval(Container.DataItem, "Surname") %></td><td><%# DataBinder.Eval(Container.DataItem, "StartDate", "{0:d}") %></td><td><%# DataBinder.Eval(Container.DataItem, "EndDate", "{0:d}") %></td><td><%# DataBinder.Eval(Container.DataItem, "DurationDays") %></td><td id="reasonid" runat="server"></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
</asp:Panel>
<uc:TitleLabel ID="lblAbsencesTitle" runat="server" />
<div><asp:Label ID="lblNoAbsent" runat="server" /></div>
<asp:Panel ID="pnlAbsent" runat="server">
<asp:Repeater ID="repAbsent" runat="server">
<HeaderTemplate><table></HeaderTemplate>
<ItemTemplate><tr><td><%# DataBinder.Eval(Container.DataItem, "Forename") %></td><td><%# DataBinder.Eval(Container.DataItem, "Surname") %></td><td><%# DataBinder.Eval(Container.DataItem, "StartDate", "{0:d}") %></td><td><%# DataBinder.Eval(Container.DataItem, "EndDate", "{0:d}") %></td><td><%# DataBinder.Eval(Container.DataItem, "DurationDays") %></td><td id="reasonid" runat="server"></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
</asp:Panel>
<uc:TitleLabel ID="lblCoursesTitle" runat="server" />
<div><asp:Label ID="lblNoCourses" runat="server" /></div>
<asp:Panel ID="pnlCourses" runat="server">
<asp:Repeater ID="repCourses" runat="server">
<HeaderTemplate><table></HeaderTemplate>
<ItemTemplate><tr><td><%# DataBinder.Eval(Container.DataItem, "Forename") %></td><td><%# DataBinder.Eval(Container.DataItem, "Surname") %></td><td><%# DataBinder.Eval(Container.DataItem, "StartDate") %></td><td><%# DataBinder.Eval(Container.DataItem, "EndDate") %></td><td><%# DataBinder.Eval(Container.DataItem, "Duration") %></td><td id="CourseID" runat="server"></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
</asp:Panel>
</form>
</body>
</html>
