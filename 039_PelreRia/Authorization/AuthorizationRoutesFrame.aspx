<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Authorization.AuthorizationRoutesFrame" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Frameset//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd">
<html>
<head id="Head1" runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<frameset rows="50,40,*" frameborder="0" border="0">
<frame name="AuthorizationRoutesTitle" src="AuthorizationRoutesTitle.aspx" frameborder="0" />
<frame name="AuthorizationRoutesMenu" src="AuthorizationRoutesMenu.aspx" frameborder="0" />
<frame name="AuthorizationRoutesMain" src="AuthorizationRoutesEmployeeFrame.aspx" frameborder="0" />
</frameset>
</html>
