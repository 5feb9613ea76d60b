<%@ Page Language="C#" AutoEventWireup="false" Inherits="PelreRia.EmployeeSearch.EmployeeFrame" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Frameset//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd">
<html>
<head id="Head1" runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Self Service</title><link href="~/Styles.css" rel="stylesheet" type="text/css" /></head>
<frameset rows="70,*" frameborder="0" border="0">
<frame name="EmployeeMenu" src="EmployeeMenu.aspx" frameborder="0" />
<frame name="EmployeeMain" src="EmployeeSearchFrame.aspx" frameborder="0" />
</frameset>
</html>
