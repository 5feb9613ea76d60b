<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmailTemplates.EmailTemplatesDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="form1" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblEmailTemplateName" runat="server" /></div>
<div><asp:TextBox ID="txtEmailTemplateName" runat="server" /></div>
<div><asp:Label ID="lblSubject" runat="server" /></div>
<div><asp:TextBox ID="txtSubjectText" runat="server" /></div>
<div><asp:Label ID="lblBody" runat="server" /></div>
<div><asp:TextBox ID="txtBodyText" runat="server" /></div>
<div><asp:Label ID="lblPlaceholderBody" runat="server" /></div>
<div><asp:Label ID="lblDetailText" runat="server" /></div>
<div><asp:CheckBox ID="chkShowChangedDetails" runat="server" /></div>
<div><asp:Label ID="lblPlaceholderDetails" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnCancel" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
