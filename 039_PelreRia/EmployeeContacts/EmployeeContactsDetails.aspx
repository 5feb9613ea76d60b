<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmployeeContacts.EmployeeContactsDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeeContactsDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblMainContact" runat="server" /></div>
<div><asp:CheckBox ID="chkMainContact" runat="server" /></div>
<div><asp:Label ID="lblContactType" runat="server" /></div>
<div><asp:DropDownList ID="ddlContactType" runat="server" /></div>
<div><asp:Label ID="lblAddress1" runat="server" /></div>
<div><asp:TextBox ID="txtAddress1" runat="server" /></div>
<div><asp:Label ID="lblAddress2" runat="server" /></div>
<div><asp:TextBox ID="txtAddress2" runat="server" /></div>
<div><asp:Label ID="lblAddress3" runat="server" /></div>
<div><asp:TextBox ID="txtAddress3" runat="server" /></div>
<div><asp:Label ID="lblAddress4" runat="server" /></div>
<div><asp:TextBox ID="txtAddress4" runat="server" /></div>
<div><asp:Label ID="lblPostcode" runat="server" /></div>
<div><asp:TextBox ID="txtPostcode" runat="server" /></div>
<div><asp:Label ID="lblTelephone" runat="server" /></div>
<div><asp:TextBox ID="txtTelephone" runat="server" /></div>
<div><asp:Label ID="lblMobilePhone" runat="server" /></div>
<div><asp:TextBox ID="txtMobilePhone" runat="server" /></div>
<div><asp:Label ID="lblEmail" runat="server" /></div>
<div><asp:TextBox ID="txtEmail" runat="server" /></div>
<div><asp:Label ID="lblEffectiveDate" runat="server" /></div>
<div><igsch:WebDateChooser ID="calEffectiveDate" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnDelete" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnCancel" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
