<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmployeeHolidaysRequest.EmployeeHolidaysRequestTitle" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
</form>
</body>
</html>
