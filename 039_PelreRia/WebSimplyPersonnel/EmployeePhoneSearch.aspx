<%@ Page Language="C#" AutoEventWireup="false" Inherits="WebSimplyPersonnel.EmployeePhoneSearch" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeePhoneSearch" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblFirstName" runat="server" /></div>
<div><asp:TextBox ID="txtFirstName" runat="server" /></div>
<div><asp:Label ID="lblSurname" runat="server" /></div>
<div><asp:TextBox ID="txtSurname" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSearch" runat="server" /></div>
<div><igtbl:UltraWebGrid ID="webGrid" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
