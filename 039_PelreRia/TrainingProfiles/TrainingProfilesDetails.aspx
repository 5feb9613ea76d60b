<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.TrainingProfiles.TrainingProfilesDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<body class="Body">
<form id="frmEmployeeAbsenceDetails" runat="server">
<uc:TitleLabel ID="titleLabel" runat="server" />
<div><asp:Label ID="lblTitleProfile" runat="server" /></div>
<div><asp:Label ID="lblProfile" runat="server" /></div>
<div><asp:Label ID="lblTitleStandardProfile" runat="server" /></div>
<div><asp:Label ID="lblStandardProfile" runat="server" /></div>
<asp:Repeater ID="repTrainingNeeds" runat="server">
<HeaderTemplate><table></HeaderTemplate>
<ItemTemplate><tr><td><%# DataBinder.Eval(Container.DataItem, "CourseID") %></td><td><%# DataBinder.Eval(Container.DataItem, "Status") %></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
<div><cc:MsgBox ID="MsgBox" runat="server" /></div>
</form>
</body>
</html>
