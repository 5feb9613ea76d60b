<%@ Page Language="C#" AutoEventWireup="true" Inherits="PelreRia.Employee.EmployeeDocumentViewer" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">

</body>
</html>
