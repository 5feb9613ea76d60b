<%@ Page Language="C#" AutoEventWireup="true" Inherits="PelreRia.Employee.EmployeeDocumentViewer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">

</body>
</html>
