<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Employee.EmployeeDocuments" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblDocumentGroup" runat="server" /></div>
<div><asp:DropDownList ID="ddlDocumentGroup" runat="server" /></div>
<div><igtbl:UltraWebGrid ID="webGrid" runat="server" /></div>
<div><asp:Label ID="lblUserMessage" runat="server" /></div>
</form>
</body>
</html>
