<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.MainMenu.MainMenu" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title id="pageTitle" runat="server"></title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<div><ignav:UltraWebMenu ID="webMenu" runat="server" /></div>
<div><asp:Label ID="lblEmployee" runat="server" /></div>
<div><igtbar:UltraWebToolbar ID="webToolbar" runat="server" /></div>
<div><asp:Label ID="lblVersion" runat="server" /></div>
<div><iframe id="MainFrame" name="MainFrame" runat="server" frameborder="0" width="100%" height="600"></iframe></div>
</form>
</body>
</html>
