using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebDataInput
{
	/// <summary>
	/// Numeric editor: keeps its value as a double and shows it as text formatted by GetTxt.
	/// </summary>
	[ToolboxData("<{0}:WebNumericEdit runat=server></{0}:WebNumericEdit>")]
	public class WebNumericEdit : WebTextEdit
	{
		internal const string MinimumDecimalsID = "MinDec";
		private const string ValueID = "Value";

		/// <summary>Index just after the integer part (sign included) of the last NumberToString.</summary>
		protected int endOfInteger;

		private SpinButtons spinButtons;

		public WebNumericEdit()
		{
			editType = 1;
		}

		#region Properties
		/// <summary>
		/// The value: a double, or null when the editor is empty and Nullable (0 when not Nullable).
		/// Any number or numeric text can be assigned.
		/// </summary>
		[Bindable(true), DefaultValue(null), TypeConverter(typeof(StringConverter))]
		public object Value
		{
			get
			{
				double d = this.ValueDouble;
				if (double.IsNaN(d))
					return this.Nullable ? null : (object)0d;
				return d;
			}
			set
			{
				this.ValueDouble = this.ToDouble(value);
			}
		}

		/// <summary>The value as a double; NaN when the editor is empty.</summary>
		[Browsable(false)]
		public double ValueDouble
		{
			get
			{
				object o = this.ViewState[ValueID];
				return o is double ? (double)o : double.NaN;
			}
			set
			{
				if (double.IsNaN(value))
					this.ViewState.Remove(ValueID);
				else
					this.ViewState[ValueID] = this.Limit(value);
			}
		}

		/// <summary>The value as the editor shows it.</summary>
		public override string Text
		{
			get { return this.GetTxt(this.Value); }
			set { this.ValueDouble = this.ToDouble(value); }
		}

		[DefaultValue(true)]
		public bool Nullable
		{
			get { object o = this.ViewState["Nullable"]; return o is bool ? (bool)o : true; }
			set { this.ViewState["Nullable"] = value; }
		}

		[DefaultValue(null), TypeConverter(typeof(StringConverter))]
		public object MinValue
		{
			get { object o = this.ViewState["MinValue"]; return o is double ? (object)(double)o : null; }
			set { double d = this.ToDouble(value); if (double.IsNaN(d)) this.ViewState.Remove("MinValue"); else this.ViewState["MinValue"] = d; }
		}

		[DefaultValue(null), TypeConverter(typeof(StringConverter))]
		public object MaxValue
		{
			get { object o = this.ViewState["MaxValue"]; return o is double ? (object)(double)o : null; }
			set { double d = this.ToDouble(value); if (double.IsNaN(d)) this.ViewState.Remove("MaxValue"); else this.ViewState["MaxValue"] = d; }
		}

		/// <summary>Number of decimals shown; -1 shows those the value has.</summary>
		[DefaultValue(-1)]
		public int DecimalPlaces
		{
			get { object o = this.ViewState["DecimalPlaces"]; return o is int ? (int)o : -1; }
			set { this.ViewState["DecimalPlaces"] = value; }
		}

		[LocalizedCategory("LC_Data"), DefaultValue(MinDecimalPlaces.SameAsDecimalPlaces)]
		public virtual MinDecimalPlaces MinDecimalPlaces
		{
			get
			{
				object val = this.ViewState[MinimumDecimalsID];
				return (val is MinDecimalPlaces) ? (MinDecimalPlaces)val : MinDecimalPlaces.SameAsDecimalPlaces;
			}
			set { this.ViewState[MinimumDecimalsID] = value; }
		}

		/// <summary>The number format of the page's culture.</summary>
		[Browsable(false)]
		public NumberFormatInfo NumberFormat
		{
			get { return CultureInfo.CurrentCulture.NumberFormat; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SpinButtons SpinButtons
		{
			get
			{
				if (this.spinButtons == null)
					this.spinButtons = new SpinButtons(this);
				return this.spinButtons;
			}
		}
		#endregion Properties

		#region Formatting
		internal override string GetClientText()
		{
			return this.Text;
		}

		internal override bool SetPostedText(string text)
		{
			double old = this.ValueDouble;
			this.ValueDouble = this.ToDouble(text);
			double now = this.ValueDouble;
			return !(old.Equals(now));
		}

		/// <summary>The text of a value (NullText when there is none).</summary>
		protected virtual string GetTxt(object val)
		{
			StringBuilder sb = this.NumberToString(val, this.DecimalPlaces, this.NumberFormat.NumberDecimalSeparator);
			if (sb == null)
				return this.NullText;
			return sb.ToString();
		}

		protected char GetMinus()
		{
			string minus = this.NumberFormat.NegativeSign;
			return minus != null && minus.Length > 0 ? minus[0] : '-';
		}

		/// <summary>
		/// The digits of a value, with numDecimals decimals (fewer trailing zeros down to MinDecimalPlaces;
		/// all of the value's decimals when numDecimals is negative) and the given separator; sets
		/// endOfInteger. Null when there is no value.
		/// </summary>
		protected StringBuilder NumberToString(object val, int numDecimals, string decimalSeparator)
		{
			double d = this.ToDouble(val);
			if (double.IsNaN(d))
				return null;
			string s;
			if (numDecimals < 0)
				s = d.ToString("0.###############", CultureInfo.InvariantCulture);
			else
			{
				s = d.ToString("F" + numDecimals.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
				MinDecimalPlaces min = this.MinDecimalPlaces;
				if (min != MinDecimalPlaces.SameAsDecimalPlaces && s.IndexOf('.') >= 0)
				{
					int keep = (int)min - 1;
					int dot = s.IndexOf('.');
					while (s.Length - dot - 1 > keep && s[s.Length - 1] == '0')
						s = s.Substring(0, s.Length - 1);
					if (s[s.Length - 1] == '.')
						s = s.Substring(0, s.Length - 1);
				}
			}
			if (s[0] == '-')
				s = this.GetMinus() + s.Substring(1);
			int point = s.IndexOf('.');
			this.endOfInteger = point < 0 ? s.Length : point;
			StringBuilder sb = new StringBuilder(s);
			if (point >= 0)
			{
				sb.Remove(point, 1);
				sb.Insert(point, decimalSeparator);
			}
			return sb;
		}

		/// <summary>A number, or numeric text in the page's culture (or invariant); NaN for none.</summary>
		internal double ToDouble(object val)
		{
			if (val == null || val is DBNull)
				return double.NaN;
			if (val is double)
				return (double)val;
			string s = val as string;
			if (s == null)
				return Convert.ToDouble(val, CultureInfo.InvariantCulture);
			s = s.Trim();
			if (s.Length == 0 || s == this.NullText)
				return double.NaN;
			NumberFormatInfo nfi = this.NumberFormat;
			double d;
			if (double.TryParse(s, NumberStyles.Any, nfi, out d))
				return d;
			if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
				return d;
			return double.NaN;
		}

		private double Limit(double d)
		{
			object min = this.MinValue, max = this.MaxValue;
			if (min != null && d < (double)min)
				d = (double)min;
			if (max != null && d > (double)max)
				d = (double)max;
			return d;
		}
		#endregion Formatting
	}

	/// <summary>The spin buttons of a numeric editor.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SpinButtons
	{
		private WebNumericEdit owner;

		internal SpinButtons(WebNumericEdit owner)
		{
			this.owner = owner;
		}

		[DefaultValue(ButtonDisplay.None), NotifyParentProperty(true)]
		public ButtonDisplay Display
		{
			get { object o = this.owner.GetBag()["SpinDisplay"]; return o is ButtonDisplay ? (ButtonDisplay)o : ButtonDisplay.None; }
			set { this.owner.GetBag()["SpinDisplay"] = value; }
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}

	/// <summary>Where an editor's buttons are shown.</summary>
	public enum ButtonDisplay
	{
		None = 0,
		OnLeft = 1,
		OnRight = 2
	}

	/// <summary>Fewest decimals a numeric editor shows.</summary>
	public enum MinDecimalPlaces
	{
		SameAsDecimalPlaces = 0,
		Zero = 1,
		One = 2,
		Two = 3,
		Three = 4,
		Four = 5,
		Five = 6,
		Six = 7
	}
}
