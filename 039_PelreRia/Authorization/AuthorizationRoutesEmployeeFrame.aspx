<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.Authorization.AuthorizationRoutesEmployeeFrame" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Frameset//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd">
<html>
<head id="Head1" runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<frameset rows="60,*,*,*" frameborder="0" border="0">
<frame name="AuthorizationRoutesEmployeeLocation" src="AuthorizationRoutesEmployeeLocation.aspx" frameborder="0" />
<frame name="AuthorizationRoutesEmployeeTable" src="../Common/Dummy.aspx" frameborder="0" />
<frame name="AuthorizationRoutesEmployeeRequestTypeTable" src="../Common/Dummy.aspx" frameborder="0" />
<frame name="AuthorizationRoutesEmployeeAdministration" src="../Common/Dummy.aspx" frameborder="0" />
</frameset>
</html>
