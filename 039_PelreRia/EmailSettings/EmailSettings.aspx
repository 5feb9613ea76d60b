<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmailSettings.EmailSettings" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmailSettings" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblSMTPServer" runat="server" /></div>
<div><asp:TextBox ID="txtSMTPServer" runat="server" /></div>
<div><asp:Label ID="lblSMTPServerNote" runat="server" /></div>
<div><asp:Label ID="lblSMTPUsername" runat="server" /></div>
<div><asp:TextBox ID="txtSMTPUsername" runat="server" /></div>
<div><asp:Label ID="lblSMTPPassword" runat="server" /></div>
<div><igtxt:WebTextEdit ID="txtSMTPPassword" runat="server" /></div>
<div><asp:Label ID="lblSMTPPort" runat="server" /></div>
<div><asp:TextBox ID="txtSMTPPort" runat="server" /></div>
<div><asp:Label ID="lblSMTPPortNote" runat="server" /></div>
<div><asp:Label ID="lblTestInstruction" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnSave" runat="server" /></div>
<div><asp:Label ID="lblFrom" runat="server" /></div>
<div><asp:TextBox ID="txtFrom" runat="server" /></div>
<div><asp:Label ID="lblTo" runat="server" /></div>
<div><asp:TextBox ID="txtTo" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnTest" runat="server" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
