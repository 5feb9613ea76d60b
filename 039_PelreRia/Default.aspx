<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia._Default" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title id="pageTitle" runat="server"></title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">

</form>
</body>
</html>
