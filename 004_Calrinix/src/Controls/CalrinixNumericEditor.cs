/*
 * A numeric editor that clamps any value assigned through its Value property into the base
 * MinValue to MaxValue range before storing it.
 */
using System;
using Infragistics.Win.UltraWinEditors;

namespace Calrinix.Controls
{
    public class CalrinixNumericEditor : UltraNumericEditor
    {
        /// <summary>
        /// Because this hides the base property with new, clamping applies only when Value is set
        /// through this type; for example, with bounds 0 to 10, setting 15 stores 10.
        /// </summary>
        public new object Value
        {
            get { return base.Value; }
            set
            {
                // Converting to double lets bounds and input of different numeric types be
                // compared.
                double minValue = Convert.ToDouble(base.MinValue);
                double maxValue = Convert.ToDouble(base.MaxValue);
                double newValue = Convert.ToDouble(value);

                if(newValue > maxValue)
                {
                    base.Value = base.MaxValue;
                }
                else if (newValue < minValue)
                {
                    base.Value = base.MinValue;
                }
                else
                {
                    base.Value = value;
                }
            }
        }

        public CalrinixNumericEditor() : base()
        {
        }
    }
}
