<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Employee.EmployeeMainDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeeMainDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblEmpId" runat="server" /></div>
<div><asp:Label ID="lblEmpIdText" runat="server" /></div>
<div><asp:FileUpload ID="fulPicture" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnPictureSend" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnPictureClear" runat="server" /></div>
<div><img id="imgPicture" runat="server" src="" alt="" /></div>
<div><asp:Label ID="lblSurname" runat="server" /></div>
<div><asp:TextBox ID="txtSurname" runat="server" /></div>
<div><asp:Label ID="lblFirstname" runat="server" /></div>
<div><asp:TextBox ID="txtFirstname" runat="server" /></div>
<div><asp:Label ID="lblMiddleNames" runat="server" /></div>
<div><asp:TextBox ID="txtMiddleNames" runat="server" /></div>
<div><asp:Label ID="lblInitials" runat="server" /></div>
<div><asp:TextBox ID="txtInitials" runat="server" /></div>
<div><asp:Label ID="lblKnownAs" runat="server" /></div>
<div><asp:TextBox ID="txtKnownAs" runat="server" /></div>
<div><asp:Label ID="lblTitle" runat="server" /></div>
<div><asp:DropDownList ID="ddlTitle" runat="server" /></div>
<div><asp:Label ID="lblSex" runat="server" /></div>
<div><asp:RadioButtonList ID="rblSex" runat="server" /></div>
<table id="tblDetailedInformation" runat="server"><tr><td>
<div><asp:Label ID="lblDateemploy" runat="server" /></div>
<div><asp:Label ID="lblNIno" runat="server" /></div>
<div><asp:TextBox ID="txtNIno" runat="server" /></div>
<div><asp:Label ID="lblDob" runat="server" /></div>
<div><igsch:WebDateChooser ID="calDob" runat="server" /></div>
<div><asp:Label ID="lblAge" runat="server" /></div>
<div><igsch:WebDateChooser ID="calDateemploy" runat="server" /></div>
<div><asp:Label ID="lblNationality" runat="server" /></div>
<div><asp:DropDownList ID="ddlNationality" runat="server" /></div>
<div><asp:Label ID="lblEthnic" runat="server" /></div>
<div><asp:DropDownList ID="ddlEthnic" runat="server" /></div>
<div><asp:Label ID="lblReligion" runat="server" /></div>
<div><asp:DropDownList ID="ddlReligion" runat="server" /></div>
<div><asp:Label ID="lblStatus" runat="server" /></div>
<div><asp:DropDownList ID="ddlStatus" runat="server" /></div>
<div><asp:Label ID="lblDisabled" runat="server" /></div>
<div><asp:CheckBox ID="chkDisabled" runat="server" /></div>
<div><asp:Label ID="lblPassportNumber" runat="server" /></div>
<div><asp:TextBox ID="txtPassportNumber" runat="server" /></div>
<div><asp:Label ID="lblVisaNumber" runat="server" /></div>
<div><asp:TextBox ID="txtVisaNumber" runat="server" /></div>
</td></tr></table>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
