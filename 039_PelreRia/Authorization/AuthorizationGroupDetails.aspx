<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Authorization.AuthorizationGroupDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmAuthorizationGroupDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblName" runat="server" /></div>
<div><asp:TextBox ID="txtName" runat="server" /></div>
<div><asp:Label ID="lblEmployee" runat="server" /></div>
<div><asp:DropDownList ID="ddlEmployees" runat="server" /></div>
<div><asp:Label ID="lblEmail" runat="server" /></div>
<div><asp:TextBox ID="txtEmail" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnDelete" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnCancel" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
