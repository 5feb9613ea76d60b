<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Employee.EmployeeDashboard" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<table><tr><td id="tdGauge" runat="server"><uc:HalfRadialGauge ID="HalfRadialGauge1" runat="server" /></td></tr></table>
<table id="underGaugeTable" runat="server"><tr><td>
<div><asp:Label ID="lblHolidaysEntitled" runat="server" /></div>
<div><img id="imgRed" runat="server" src="~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&amp;Res=Light Red Round 16 n p.png" alt="" /></div>
<div><asp:Label ID="lblHolidaysTaken" runat="server" /></div>
<div><img id="imgOrange" runat="server" src="~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&amp;Res=Light Orange Round 16 n p.png" alt="" /></div>
<div><asp:Label ID="lblHolidaysAllocated" runat="server" /></div>
<div><img id="imgGreen" runat="server" src="~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&amp;Res=Light Green Round 16 n p.png" alt="" /></div>
<div><asp:Label ID="lblRemaining" runat="server" /></div>
</td></tr></table>
<uc:TitleLabel ID="upcomingHolidaysLabel" runat="server" />
<div><asp:Label ID="lblNoUpcomingHolidays" runat="server" /></div>
<asp:Panel ID="pnlUpcomingHolidays" runat="server">
<uc:UpcomingHolidaysGrid ID="HolidayGrid" runat="server" />
</asp:Panel>
<div><img id="dashPhoto" runat="server" src="" alt="" /></div>
<div><asp:Image ID="imgRequestHoliday" runat="server" /></div>
<a id="tdImgEmergencyContacts" runat="server" href="#"><div><asp:Image ID="imgChangeEmergencyContacts" runat="server" /></div></a>
<a id="tdlblEmergencyContacts" runat="server" href="#"><div><asp:Label ID="lblChangeEmergencyContacts" runat="server" /></div></a>
<div><asp:Label ID="lblChangeEmergencyContactsDesc" runat="server" /></div>
<a id="tdImgChangeContactDetails" runat="server" href="#"><div><asp:Image ID="imgChangeContactDetails" runat="server" /></div></a>
<a id="tdlblChangeContactDetails" runat="server" href="#"><div><asp:Label ID="lblChangeContactDetails" runat="server" /></div></a>
<div><asp:Label ID="lblChangeContactDetailsDesc" runat="server" /></div>
<a id="tdImgChangePersonalDetails" runat="server" href="#"><div><asp:Image ID="imgChangePersonalDetails" runat="server" /></div></a>
<a id="tdlblChangePersonalDetails" runat="server" href="#"><div><asp:Label ID="lblChangePersonalDetails" runat="server" /></div></a>
<div><asp:Label ID="lblChangePersonalDetailsDesc" runat="server" /></div>
</form>
</body>
</html>
