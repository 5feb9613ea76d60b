<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmployeeEmergencyContacts.EmployeeEmergencyContacts" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<uc:TitleLabel ID="titleEmergencyContacts" runat="server" />
<div><asp:Label ID="lblNokname" runat="server" /></div>
<div><asp:TextBox ID="txtnok1name" runat="server" /></div>
<div><asp:DropDownList ID="ddlNok1rel" runat="server" /></div>
<div><asp:TextBox ID="txtnok2name" runat="server" /></div>
<div><asp:DropDownList ID="ddlNok2rel" runat="server" /></div>
<div><asp:Label ID="lblNokaddress1" runat="server" /></div>
<div><asp:TextBox ID="txtNok1address1" runat="server" /></div>
<div><asp:TextBox ID="txtNok2address1" runat="server" /></div>
<div><asp:Label ID="lblNokaddress2" runat="server" /></div>
<div><asp:TextBox ID="txtNok1address2" runat="server" /></div>
<div><asp:TextBox ID="txtNok2address2" runat="server" /></div>
<div><asp:Label ID="lblNokaddress3" runat="server" /></div>
<div><asp:TextBox ID="txtNok1address3" runat="server" /></div>
<div><asp:TextBox ID="txtNok2address3" runat="server" /></div>
<div><asp:Label ID="lblNokaddress4" runat="server" /></div>
<div><asp:TextBox ID="txtNok1address4" runat="server" /></div>
<div><asp:TextBox ID="txtNok2address4" runat="server" /></div>
<div><asp:Label ID="lblNokpost" runat="server" /></div>
<div><asp:TextBox ID="txtNok1post" runat="server" /></div>
<div><asp:TextBox ID="txtNok2post" runat="server" /></div>
<div><asp:Label ID="lblNokhomeph" runat="server" /></div>
<div><asp:TextBox ID="txtNok1homeph" runat="server" /></div>
<div><asp:TextBox ID="txtNok2homeph" runat="server" /></div>
<div><asp:Label ID="lblNokworkph" runat="server" /></div>
<div><asp:TextBox ID="txtNok1workph" runat="server" /></div>
<div><asp:TextBox ID="txtNok2workph" runat="server" /></div>
<div><asp:Label ID="lblNokmobileph" runat="server" /></div>
<div><asp:TextBox ID="txtNok1mobileph" runat="server" /></div>
<div><asp:TextBox ID="txtNok2mobileph" runat="server" /></div>
<table id="tblMedicalDetails" runat="server"><tr><td>
<uc:TitleLabel ID="titleMedicalDetails" runat="server" />
<div><asp:Label ID="lblDoctorsName" runat="server" /></div>
<div><asp:TextBox ID="txtDoctorsName" runat="server" /></div>
<div><asp:Label ID="lblSurgeryTelephone" runat="server" /></div>
<div><asp:TextBox ID="txtSurgeryTelephone" runat="server" /></div>
<div><asp:Label ID="lblSurgeryAddress1" runat="server" /></div>
<div><asp:TextBox ID="txtSurgeryAddress1" runat="server" /></div>
<div><asp:Label ID="lblSurgeryTelephone2" runat="server" /></div>
<div><asp:TextBox ID="txtSurgeryTelephone2" runat="server" /></div>
<div><asp:Label ID="lblSurgeryAddress2" runat="server" /></div>
<div><asp:TextBox ID="txtSurgeryAddress2" runat="server" /></div>
<div><asp:Label ID="lblMedicalNotes" runat="server" /></div>
<div><asp:TextBox ID="txtMedicalNotes" runat="server" /></div>
<div><asp:Label ID="lblSurgeryAddress3" runat="server" /></div>
<div><asp:TextBox ID="txtSurgeryAddress3" runat="server" /></div>
<div><asp:Label ID="lblSurgeryAddress4" runat="server" /></div>
<div><asp:TextBox ID="txtSurgeryAddress4" runat="server" /></div>
<div><asp:Label ID="lblSurgeryPostcode" runat="server" /></div>
<div><asp:TextBox ID="txtSurgeryPostcode" runat="server" /></div>
</td></tr></table>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
