<%@ Control Language="C#" AutoEventWireup="true" Inherits="PelreRia.UserControls.HalfRadialGauge" %>
<iggauge:UltraGauge ID="UltraGauge1" runat="server" Width="250px" Height="150px">
    <Gauges>
        <iggaugeprop:RadialGauge>
            <Scales>
                <iggaugeprop:RadialGaugeScale StartAngle="180" EndAngle="360">
                    <Axes>
                        <iggaugeprop:NumericAxis StartValue="0" EndValue="25" />
                    </Axes>
                    <Markers>
                        <iggaugeprop:RadialGaugeMarker Value="0" />
                    </Markers>
                    <Ranges>
                        <iggaugeprop:RadialGaugeRange StartValue="0" EndValue="0" InnerExtent="50"><BrushElements><iggaugeprop:SolidFillBrushElement Color="Green" /></BrushElements></iggaugeprop:RadialGaugeRange>
                        <iggaugeprop:RadialGaugeRange StartValue="0" EndValue="0" InnerExtent="50"><BrushElements><iggaugeprop:SolidFillBrushElement Color="Orange" /></BrushElements></iggaugeprop:RadialGaugeRange>
                        <iggaugeprop:RadialGaugeRange StartValue="0" EndValue="25" InnerExtent="50"><BrushElements><iggaugeprop:SolidFillBrushElement Color="Red" /></BrushElements></iggaugeprop:RadialGaugeRange>
                    </Ranges>
                </iggaugeprop:RadialGaugeScale>
            </Scales>
        </iggaugeprop:RadialGauge>
    </Gauges>
</iggauge:UltraGauge>
