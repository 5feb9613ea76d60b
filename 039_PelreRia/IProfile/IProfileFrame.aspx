<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.IProfile.IProfileFrame" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Frameset//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd">
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<frameset rows="50,*,*" frameborder="0" border="0">
<frame name="IProfileTitle" src="IProfileTitle.aspx" frameborder="0" />
<frame name="IProfileTable" src="IProfileTable.aspx" frameborder="0" />
<frame name="IProfileDetails" src="../Common/Dummy.aspx" frameborder="0" />
</frameset>
</html>
