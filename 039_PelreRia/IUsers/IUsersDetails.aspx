<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.IUsers.IUsersDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmIUsersDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblProfile" runat="server" /></div>
<div><asp:DropDownList ID="ddlProfile" runat="server" /></div>
<div><asp:Label ID="lblEmployee" runat="server" /></div>
<div><asp:DropDownList ID="ddlEmployees" runat="server" /></div>
<div><asp:Label ID="lblUsername" runat="server" /></div>
<div><igtxt:WebTextEdit ID="txtUsername" runat="server" /></div>
<div><asp:Label ID="lblPassword" runat="server" /></div>
<div><igtxt:WebTextEdit ID="txtPassword" runat="server" /></div>
<div><asp:Label ID="lblConfirmPassword" runat="server" /></div>
<div><igtxt:WebTextEdit ID="txtConfirmPassword" runat="server" /></div>
<div><asp:Label ID="lblExpires" runat="server" /></div>
<div><igtxt:WebNumericEdit ID="txtExpires" runat="server" /></div>
<div><asp:Label ID="lblCreateDate" runat="server" /></div>
<div><igsch:WebDateChooser ID="calCreateDate" runat="server" /></div>
<div><asp:Label ID="lblSecurityLevel" runat="server" /></div>
<div><igtxt:WebNumericEdit ID="txtSecurityLevel" runat="server" /></div>
<div><asp:Label ID="lblAccountDisabled" runat="server" /></div>
<div><asp:CheckBox ID="chkAccountDisabled" runat="server" /></div>
<div><asp:Label ID="lblRequestGroup" runat="server" /></div>
<div><asp:DropDownList ID="ddlRequestGroup" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnDelete" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnCancel" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
