using System;

namespace Calrinix.Forms.Controls
{
    public class CalrinixLinearGauge : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.UltraGauge.Resources.LinearGauge linearGauge = new Infragistics.UltraGauge.Resources.LinearGauge();
            Infragistics.UltraGauge.Resources.MultiStopLinearGradientBrushElement multiStopLinearGradientBrushElement = new Infragistics.UltraGauge.Resources.MultiStopLinearGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop2 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop3 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.LinearGaugeRange linearGaugeRange = new Infragistics.UltraGauge.Resources.LinearGaugeRange();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale2 = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.LinearGaugeBarMarker linearGaugeBarMarker = new Infragistics.UltraGauge.Resources.LinearGaugeBarMarker();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement2 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.LinearGaugeRange linearGaugeRange2 = new Infragistics.UltraGauge.Resources.LinearGaugeRange();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement2 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.StrokeElement strokeElement = new Infragistics.UltraGauge.Resources.StrokeElement();
            Infragistics.UltraGauge.Resources.StrokeElement strokeElement2 = new Infragistics.UltraGauge.Resources.StrokeElement();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale3 = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis2 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale4 = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis3 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement3 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale5 = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis4 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement4 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement5 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale6 = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis5 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement6 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.StrokeElement strokeElement3 = new Infragistics.UltraGauge.Resources.StrokeElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement7 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            this.ultraGauge1 = new Infragistics.Win.UltraWinGauge.UltraGauge();
            this.SuspendLayout();
            // 
            // ultraGauge1
            // 
            this.ultraGauge1.BackColor = System.Drawing.Color.Transparent;
            multiStopLinearGradientBrushElement.Angle = 90F;
            colorStop.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            colorStop2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            colorStop2.Stop = 0.6791444F;
            colorStop3.Color = System.Drawing.Color.White;
            colorStop3.Stop = 1F;
            multiStopLinearGradientBrushElement.ColorStops.Add(colorStop);
            multiStopLinearGradientBrushElement.ColorStops.Add(colorStop2);
            multiStopLinearGradientBrushElement.ColorStops.Add(colorStop3);
            linearGauge.BrushElements.Add(multiStopLinearGradientBrushElement);
            linearGauge.CornerExtent = 10D;
            linearGauge.Margin = new Infragistics.UltraGauge.Resources.Margin(2D, 10D, 2D, 10D, Infragistics.UltraGauge.Resources.Measure.Pixels);
            simpleGradientBrushElement.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            simpleGradientBrushElement.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            linearGaugeScale.BrushElements.Add(simpleGradientBrushElement);
            linearGaugeScale.EndExtent = 98D;
            solidFillBrushElement.Color = System.Drawing.Color.White;
            linearGaugeRange.BrushElements.Add(solidFillBrushElement);
            linearGaugeRange.EndValue = 100;
            linearGaugeRange.OuterExtent = 80D;
            linearGaugeRange.StartValue = 0;
            linearGaugeScale.Ranges.Add(linearGaugeRange);
            linearGaugeScale.StartExtent = 2D;
            numericAxis.EndValue = 100D;
            numericAxis.TickmarkInterval = 5D;
            linearGaugeScale2.Axes.Add(numericAxis);
            linearGaugeScale2.EndExtent = 90D;
            linearGaugeScale2.MajorTickmarks.EndExtent = 63D;
            linearGaugeScale2.MajorTickmarks.StartExtent = 54D;
            linearGaugeScale2.MajorTickmarks.StrokeElement.Color = System.Drawing.Color.Gray;
            simpleGradientBrushElement2.EndColor = System.Drawing.Color.Red;
            simpleGradientBrushElement2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            linearGaugeBarMarker.BrushElements.Add(simpleGradientBrushElement2);
            linearGaugeBarMarker.InnerExtent = 50D;
            linearGaugeBarMarker.OuterExtent = 70D;
            linearGaugeBarMarker.Precision = 0;
            linearGaugeBarMarker.SegmentSpan = 99D;
            linearGaugeBarMarker.Value = 50;
            linearGaugeScale2.Markers.Add(linearGaugeBarMarker);
            solidFillBrushElement2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            linearGaugeRange2.BrushElements.Add(solidFillBrushElement2);
            linearGaugeRange2.EndValue = 100;
            linearGaugeRange2.InnerExtent = 50D;
            linearGaugeRange2.OuterExtent = 70D;
            linearGaugeRange2.StartValue = 0;
            strokeElement.Color = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            linearGaugeRange2.StrokeElement = strokeElement;
            linearGaugeScale2.Ranges.Add(linearGaugeRange2);
            linearGaugeScale2.StartExtent = 10D;
            strokeElement2.Color = System.Drawing.Color.Transparent;
            linearGaugeScale2.StrokeElement = strokeElement2;
            numericAxis2.EndValue = 60D;
            numericAxis2.TickmarkInterval = 10D;
            linearGaugeScale3.Axes.Add(numericAxis2);
            linearGaugeScale3.EndExtent = 90D;
            linearGaugeScale3.MajorTickmarks.EndExtent = 68D;
            linearGaugeScale3.MajorTickmarks.StartExtent = 52D;
            linearGaugeScale3.MajorTickmarks.StrokeElement.Color = System.Drawing.Color.DarkGray;
            linearGaugeScale3.MajorTickmarks.StrokeElement.Thickness = 2D;
            linearGaugeScale3.StartExtent = 10D;
            numericAxis3.EndValue = 60D;
            numericAxis3.TickmarkInterval = 25D;
            linearGaugeScale4.Axes.Add(numericAxis3);
            linearGaugeScale4.EndExtent = 90D;
            solidFillBrushElement3.Color = System.Drawing.Color.Gray;
            linearGaugeScale4.MajorTickmarks.BrushElements.Add(solidFillBrushElement3);
            linearGaugeScale4.MajorTickmarks.EndExtent = 76D;
            linearGaugeScale4.MajorTickmarks.StartExtent = 45D;
            linearGaugeScale4.MajorTickmarks.StrokeElement.Color = System.Drawing.Color.Gray;
            linearGaugeScale4.MajorTickmarks.StrokeElement.Thickness = 2D;
            linearGaugeScale4.StartExtent = 10D;
            numericAxis4.EndValue = 60D;
            numericAxis4.TickmarkInterval = 25D;
            linearGaugeScale5.Axes.Add(numericAxis4);
            linearGaugeScale5.EndExtent = 90D;
            solidFillBrushElement4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            solidFillBrushElement4.RelativeBounds = new System.Drawing.Rectangle(0, 0, 80, 0);
            solidFillBrushElement4.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            linearGaugeScale5.Labels.BrushElements.Add(solidFillBrushElement4);
            linearGaugeScale5.Labels.Extent = 24D;
            linearGaugeScale5.Labels.Font = new System.Drawing.Font("Franklin Gothic Medium", 13F);
            linearGaugeScale5.Labels.Shadow.BrushElements.Add(solidFillBrushElement5);
            linearGaugeScale5.Labels.Shadow.Depth = 2;
            linearGaugeScale5.Labels.ZPosition = Infragistics.UltraGauge.Resources.LinearTickmarkZPosition.Behind;
            linearGaugeScale5.MajorTickmarks.EndExtent = 50D;
            linearGaugeScale5.MajorTickmarks.EndWidth = 2;
            linearGaugeScale5.MajorTickmarks.StartExtent = 59D;
            linearGaugeScale5.MajorTickmarks.StartWidth = 2;
            linearGaugeScale5.MajorTickmarks.StrokeElement.Color = System.Drawing.Color.Transparent;
            linearGaugeScale5.MajorTickmarks.StrokeElement.Thickness = 3D;
            linearGaugeScale5.MinorTickmarks.EndExtent = 75D;
            linearGaugeScale5.MinorTickmarks.Frequency = 0.2D;
            linearGaugeScale5.MinorTickmarks.StartExtent = 65D;
            linearGaugeScale5.MinorTickmarks.StrokeElement.Color = System.Drawing.Color.Transparent;
            linearGaugeScale5.StartExtent = 9D;
            numericAxis5.EndValue = 60D;
            numericAxis5.TickmarkInterval = 60D;
            linearGaugeScale6.Axes.Add(numericAxis5);
            linearGaugeScale6.EndExtent = 90D;
            solidFillBrushElement6.Color = System.Drawing.Color.Black;
            linearGaugeScale6.Labels.BrushElements.Add(solidFillBrushElement6);
            linearGaugeScale6.Labels.Extent = 24D;
            linearGaugeScale6.Labels.Font = new System.Drawing.Font("Franklin Gothic Medium", 13F);
            linearGaugeScale6.Labels.PostInitial = 60D;
            linearGaugeScale6.MajorTickmarks.EndExtent = 59D;
            linearGaugeScale6.MajorTickmarks.EndWidth = 0;
            linearGaugeScale6.MajorTickmarks.StartExtent = 59D;
            linearGaugeScale6.MajorTickmarks.StartWidth = 0;
            linearGaugeScale6.MajorTickmarks.StrokeElement.Color = System.Drawing.Color.Black;
            linearGaugeScale6.MajorTickmarks.StrokeElement.Thickness = 0D;
            linearGaugeScale6.MinorTickmarks.EndExtent = 65D;
            linearGaugeScale6.MinorTickmarks.Frequency = 0.2D;
            linearGaugeScale6.MinorTickmarks.StartExtent = 65D;
            linearGaugeScale6.StartExtent = 9D;
            linearGauge.Scales.Add(linearGaugeScale);
            linearGauge.Scales.Add(linearGaugeScale2);
            linearGauge.Scales.Add(linearGaugeScale3);
            linearGauge.Scales.Add(linearGaugeScale4);
            linearGauge.Scales.Add(linearGaugeScale5);
            linearGauge.Scales.Add(linearGaugeScale6);
            solidFillBrushElement7.Color = System.Drawing.Color.Silver;
            strokeElement3.BrushElements.Add(solidFillBrushElement7);
            linearGauge.StrokeElement = strokeElement3;
            this.ultraGauge1.Gauges.Add(linearGauge);
            this.ultraGauge1.Location = new System.Drawing.Point(-2, -10);
            this.ultraGauge1.Name = "ultraGauge1";
            this.ultraGauge1.Size = new System.Drawing.Size(559, 93);
            this.ultraGauge1.TabIndex = 43;
            // 
            // CalrinixLinearGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraGauge1);
            this.Name = "CalrinixLinearGauge";
            this.Size = new System.Drawing.Size(564, 93);
            this.Resize += new System.EventHandler(this.CalrinixLinearGauge_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.UltraWinGauge.UltraGauge ultraGauge1;

        private bool _showCostOnGauge;
        private int _minValue;


        public int MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        public bool ThrowExceptionOnMaxValueExceeded;
        

        private int _maxValue;

        public int MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                Infragistics.UltraGauge.Resources.LinearGauge l = (Infragistics.UltraGauge.Resources.LinearGauge)this.ultraGauge1.Gauges[0];
                l.Scales[1].Axis.SetEndValue(value);
                l.Scales[2].Axis.SetEndValue(value);
                l.Scales[3].Axis.SetEndValue(value);
                l.Scales[4].Axis.SetEndValue(value);
                ((Infragistics.UltraGauge.Resources.GaugeRange)l.Scales[1].Ranges[0]).EndValue = value;

                if (ShowMaxValue)
                {
                    l.Scales[5].Visible = true;
                    l.Scales[5].Axis.SetEndValue(value);
                    l.Scales[5].Axis.SetTickmarkInterval(value);
                    l.Scales[5].Labels.PostInitial = value;
                }
                else
                {
                    l.Scales[5].Visible = false;
                }
            }
        }

      

        private bool _showMaxValue;

        public bool ShowMaxValue
        {
            get { return _showMaxValue; }
            set { _showMaxValue = value; }
        }

        public bool ShowCostOnGauge
        {
            get { return _showCostOnGauge; }
            set { _showCostOnGauge = value; }
        }

        private string _costToShow = "£[unknown]";

        public string CostToShow
        {
            get { return _costToShow; }
            set
            {
                _costToShow = value;
                if (ShowCostOnGauge)
                {
                    SetNeedlePosition(this.Value);
                }
            }
        }
      
        private int _value;

        public int Value
        {
            get { return _value; }
            set
            {
                _value = value;
                if (this.ultraGauge1 != null)
                {
                    if (this.Value > this.MaxValue && ThrowExceptionOnMaxValueExceeded)
                    {
                        throw new InvalidOperationException("Gauge value exceeded the maximum permitted value");  
                    }
                    if (this.Value > this.MaxValue)
                    {
                        SetNeedlePosition(MaxValue);
                    }
                    else{
                        SetNeedlePosition(value);
                    }
                }
            }
        }
        
        private void SetNeedlePosition(int NeedleValue)
        {
            Infragistics.UltraGauge.Resources.LinearGauge l = (Infragistics.UltraGauge.Resources.LinearGauge)this.ultraGauge1.Gauges[0];
            Infragistics.UltraGauge.Resources.LinearGaugeScaleCollection scales = l.Scales;
            Infragistics.UltraGauge.Resources.LinearGaugeScale primaryScale = scales[1];
            ((Infragistics.UltraGauge.Resources.GaugeMarker)(primaryScale.Markers[0] as Infragistics.UltraGauge.Resources.LinearGaugeBarMarker)).Value = NeedleValue;
            
            Infragistics.UltraGauge.Resources.BoxAnnotation boxAnn = new Infragistics.UltraGauge.Resources.BoxAnnotation();
            
            // Annotation will be 18 pixels tall by 130 pixels wide and its top-left point will be 170 pixels from the left and 10 pixels from the top
            boxAnn.Bounds = new System.Drawing.Rectangle(170, 10, 130, 18);
            boxAnn.BoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Pixels;

            // Make annotation background transparent
            Infragistics.UltraGauge.Resources.SolidFillBrushElement backgroundBE = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            backgroundBE.Color = System.Drawing.Color.Transparent;
            boxAnn.BrushElement = backgroundBE;

            // Set annotation label color to black
            Infragistics.UltraGauge.Resources.SolidFillBrushElement foregroundBE = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            foregroundBE.Color = System.Drawing.Color.Black;
            boxAnn.Label.BrushElement = foregroundBE;
            boxAnn.Label.Font = new System.Drawing.Font("ms sans serif", 8f);

            if (ShowCostOnGauge)
            {
                boxAnn.Label.FormatString = string.Format("{0} employees absent. Cost: {1}", NeedleValue, CostToShow);
            }
            else
            {
                boxAnn.Label.FormatString = string.Format("{0} employees absent", NeedleValue);
            }

            this.ultraGauge1.Annotations.Clear();
            this.ultraGauge1.Annotations.Add(boxAnn);
        }

        /// <summary>
        /// Create a new linear gauge and automatically set MinValue to zero and MaxValue to 84
        /// </summary>
        public CalrinixLinearGauge()
        {
            InitializeComponent();                    
            MaxValue = 84;
            MinValue = 0;
        }

        private void CalrinixLinearGauge_Resize(object sender, EventArgs e)
        {
            this.ultraGauge1.Size = new System.Drawing.Size(this.Size.Width + 3, this.Size.Height + 19);
        }
    }
}
