/*
 * Turns a slider value into a string, giving an empty string when the value reads as NaN under the
 * owning slider's value type.
 */
using System;
using System.ComponentModel;
using System.Globalization;


namespace Infragistics.Web.UI.EditorControls
{
	internal class ValueStringConverter : StringConverter
	{
		public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
		{
			if ( destinationType == typeof( string ) )
			{
				// Double is used when the context is null or does not hold a WebSlider.
				Infragistics.Web.UI.EditorControls.SliderValueType valueType = SliderValueType.Double;

				if ( context != null )
				{
					Infragistics.Web.UI.EditorControls.WebSlider ws = context.Instance as WebSlider;

					if ( ws != null )
						valueType = ws.ValueType;
				}

				if ( double.IsNaN( WebSlider.ObjectToDouble( value, valueType, false ) ) )
					return string.Empty;
			}

			// Non-string targets and non-NaN values take the StringConverter default.
			return base.ConvertTo( context, culture, value, destinationType );
		}
	}
}
