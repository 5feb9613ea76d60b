<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmployeeSearch.EmployeeSearchCriteria" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeeSearchCriteria" runat="server">
<div><asp:Label ID="lblEmpId" runat="server" /></div>
<div><igtxt:WebNumericEdit ID="txtEmpId" runat="server" /></div>
<div><asp:Label ID="lblSurname" runat="server" /></div>
<div><asp:TextBox ID="txtSurname" runat="server" /></div>
<div><asp:Label ID="lblFirstname" runat="server" /></div>
<div><asp:TextBox ID="txtFirstname" runat="server" /></div>
<div><asp:Label ID="lblLocation" runat="server" /></div>
<div><asp:DropDownList ID="ddlLocation" runat="server" /></div>
<div><asp:Label ID="lblDepartment" runat="server" /></div>
<div><asp:DropDownList ID="ddlDepartment" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSearch" runat="server" /></div>
</form>
</body>
</html>
