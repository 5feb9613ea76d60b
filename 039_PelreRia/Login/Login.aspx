<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Login.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title id="pageTitle" runat="server"></title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmLogin" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Image ID="imgKeys" runat="server" /></div>
<div><asp:Label ID="lblUserName" runat="server" /></div>
<div><asp:TextBox ID="txtUserName" runat="server" /></div>
<div><asp:Label ID="lblPassword" runat="server" /></div>
<div><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></div>
<table><tr id="trChangePassword" runat="server"><td>
<div><asp:Label ID="lblChangePassword" runat="server" /></div>
<div><asp:CheckBox ID="chkChangePassword" runat="server" /></div>
</td></tr></table>
<div><asp:Label ID="lblPasswordNew" runat="server" /></div>
<div><asp:TextBox ID="txtPasswordNew" runat="server" TextMode="Password" /></div>
<div><asp:Label ID="lblPasswordNewConfirmation" runat="server" /></div>
<div><asp:TextBox ID="txtPasswordNewConfirmation" runat="server" TextMode="Password" /></div>
<div><igtxt:WebImageButton ID="btnLogin" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnQuit" runat="server" /></div>
<asp:Panel ID="pnlUpdate" runat="server">
<div><asp:Label ID="lblUpdateAvailable" runat="server" /></div>
</asp:Panel>
<div><asp:Label ID="lblCopyright" runat="server" /></div>
<div><asp:Label ID="lblBrowser" runat="server" /></div>
<div><asp:LinkButton ID="lnkWeb" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
