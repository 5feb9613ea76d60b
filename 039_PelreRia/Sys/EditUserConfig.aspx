<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Sys.EditUserConfig" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEditUserConfig" runat="server">

</form>
</body>
</html>
