<%@ Page Language="C#" AutoEventWireup="true" Inherits="PelreRia.EmployeeChangeRequests.EmployeeChangeRequestsDetails" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeeContactsDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><igtbl:UltraWebGrid ID="webGrid" runat="server" /></div>
<div><asp:Label ID="lblRequestType" runat="server" /></div>
<div><igtxt:WebImageButton ID="btnApprove" runat="server" OnClick="btnApprove_Click" /></div>
<div><igtxt:WebImageButton ID="btnReject" runat="server" OnClick="btnReject_Click" /></div>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
