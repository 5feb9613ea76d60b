<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.IProfile.IProfileDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmIProfileDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblProfileType" runat="server" /></div>
<div><asp:DropDownList ID="ddlProfileType" runat="server" /></div>
<div><asp:Label ID="lblAllowPersonalUpdate" runat="server" /></div>
<div><asp:CheckBox ID="chkAllowPersonalUpdate" runat="server" /></div>
<div><asp:Label ID="lblAllowEmergencyUpdate" runat="server" /></div>
<div><asp:CheckBox ID="chkAllowEmergencyUpdate" runat="server" /></div>
<div><asp:Label ID="lblAllowContactsUpdate" runat="server" /></div>
<div><asp:CheckBox ID="chkAllowContactsUpdate" runat="server" /></div>
<div><asp:Label ID="lblAllowAbsencesUpdate" runat="server" /></div>
<div><asp:CheckBox ID="chkAllowAbsencesUpdate" runat="server" /></div>
<div><asp:Label ID="lblAllowHolidaysUpdate" runat="server" /></div>
<div><asp:CheckBox ID="chkAllowHolidaysUpdate" runat="server" /></div>
<div><asp:Label ID="lblAllowRequest" runat="server" /></div>
<div><asp:CheckBox ID="chkAllowRequest" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnDelete" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnCancel" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
