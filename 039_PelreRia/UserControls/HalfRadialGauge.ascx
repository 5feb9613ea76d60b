<%@ Control Language="C#" AutoEventWireup="true" Inherits="PelreRia.UserControls.HalfRadialGauge" %>
<div><iggauge:UltraGauge ID="UltraGauge1" runat="server" /></div>
