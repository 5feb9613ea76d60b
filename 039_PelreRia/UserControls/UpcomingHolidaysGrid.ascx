<%@ Control Language="C#" AutoEventWireup="true" Inherits="PelreRia.UserControls.UpcomingHolidaysGrid" %>
<div><asp:Label ID="lblNoUpcomingHolidays" runat="server" /></div>
<asp:Repeater ID="holidayGrid" runat="server" OnItemCreated="holidayGrid_ItemCreated">
<HeaderTemplate><table><tr><td></td><td>Start</td><td>End</td><td>Days</td><td>Comment</td><td id="AuthorizerHeader" runat="server">Authorizer</td></tr></HeaderTemplate>
<ItemTemplate><tr><td><asp:Image ID="ImageStatus" runat="server" /></td><td><%# DataBinder.Eval(Container.DataItem, "StartDate", "{0:d}") %></td><td><%# DataBinder.Eval(Container.DataItem, "EndDate", "{0:d}") %></td><td><%# DataBinder.Eval(Container.DataItem, "Days") %></td><td><%# DataBinder.Eval(Container.DataItem, "Comment") %></td><td id="AuthorizerColumn" runat="server"><%# DataBinder.Eval(Container.DataItem, "Authorizer") %></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
