<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.RequestGroups.RequestGroupDetails" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblRequestGroupName" runat="server" /></div>
<div><asp:TextBox ID="txtRequestGroupName" runat="server" /></div>
<div><asp:Label ID="lblRequestGroupEmail" runat="server" /></div>
<div><asp:TextBox ID="txtRequestGroupEmail" runat="server" /></div>
<div><asp:Label ID="lblRequestAuthoriser" runat="server" /></div>
<div><asp:DropDownList ID="ddlAuthoriser" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnDelete" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnCancel" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
