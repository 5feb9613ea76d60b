<%@ Control Language="C#" AutoEventWireup="true" Inherits="PelreRia.UserControls.HalfRadialGauge" %>
<iggauge:UltraGauge ID="UltraGauge1" runat="server" Width="250px" Height="150px">
    <Gauges>
        <iggaugeprop:RadialGauge>
            <Scales>
                <iggaugeprop:RadialGaugeScale>
                    <Axes>
                        <iggaugeprop:NumericAxis StartValue="0" EndValue="25" />
                    </Axes>
                    <Markers>
                        <iggaugeprop:RadialGaugeMarker Value="0" />
                    </Markers>
                    <Ranges>
                        <iggaugeprop:RadialGaugeRange StartValue="0" EndValue="0" />
                        <iggaugeprop:RadialGaugeRange StartValue="0" EndValue="0" />
                        <iggaugeprop:RadialGaugeRange StartValue="0" EndValue="25" />
                    </Ranges>
                </iggaugeprop:RadialGaugeScale>
            </Scales>
        </iggaugeprop:RadialGauge>
    </Gauges>
</iggauge:UltraGauge>
