<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.IUsers.IUsersTable" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="Form1" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><igtbl:UltraWebGrid ID="webGrid" runat="server" /></div>
<div><asp:Label ID="lblUserMessage" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnAddNew" runat="server" /></div>
</form>
</body>
</html>
