<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Authorization.AuthorizationRoutesCatchAllAdministration" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmAuthorizationRoutesCatchAllAdministration" runat="server">
<div><atlas:ScriptManager ID="ScriptManager1" runat="server" /></div>
<uc:TitleLabel ID="titleLabel" runat="server" />
<atlas:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div><asp:Label ID="lblRequestType" runat="server" /></div>
<div><asp:DropDownList ID="ddlRequestType" runat="server" /></div>
<div><asp:Label ID="lblAuthorizationGroup" runat="server" /></div>
<div><asp:DropDownList ID="ddlAuthorizationGroup" runat="server" /></div>
<div><asp:Label ID="lblAuthorizedByManager" runat="server" /></div>
<div><asp:CheckBox ID="chkAuthorizedByManager" runat="server" /></div>
</ContentTemplate></atlas:UpdatePanel>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnDelete" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnCancel" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
