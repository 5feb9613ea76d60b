<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Employee.EmployeeMainFrame" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><iglbar:UltraWebListbar ID="listBar" runat="server" /></div>
<div><iframe id="EmployeeMain" name="EmployeeMain" runat="server" frameborder="0" width="100%" height="600"></iframe></div>
</form>
</body>
</html>
