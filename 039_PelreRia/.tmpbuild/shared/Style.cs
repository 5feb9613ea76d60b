// Stand-in for Infragistics.WebUI.Shared.Style / StyleHelper / BorderDetails / Padding / Margin of the
// classic web controls: a System.Web style with css extras (cursor, background image, per-side
// borders, padding, margin, custom rules) written into the css it produces. Called members only.
namespace Infragistics.WebUI.Shared
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>The four sides of a box, each a Unit (css padding / margin).</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Rectangle
	{
		private Unit left = Unit.Empty, top = Unit.Empty, right = Unit.Empty, bottom = Unit.Empty;
		public Unit Left { get { return left; } set { left = value; } }
		public Unit Top { get { return top; } set { top = value; } }
		public Unit Right { get { return right; } set { right = value; } }
		public Unit Bottom { get { return bottom; } set { bottom = value; } }
		public bool IsEmpty() { return left.IsEmpty && top.IsEmpty && right.IsEmpty && bottom.IsEmpty; }
		public void Reset() { left = top = right = bottom = Unit.Empty; }
		internal void CopyFrom(Rectangle s) { if (s == null) return; left = s.left; top = s.top; right = s.right; bottom = s.bottom; }
		internal void MergeWith(Rectangle s)
		{
			if (s == null) return;
			if (left.IsEmpty) left = s.left; if (top.IsEmpty) top = s.top;
			if (right.IsEmpty) right = s.right; if (bottom.IsEmpty) bottom = s.bottom;
		}
		internal void Write(StringBuilder sb, string name)
		{
			if (!top.IsEmpty) sb.Append(name).Append("-top:").Append(top.ToString(CultureInfo.InvariantCulture)).Append(';');
			if (!right.IsEmpty) sb.Append(name).Append("-right:").Append(right.ToString(CultureInfo.InvariantCulture)).Append(';');
			if (!bottom.IsEmpty) sb.Append(name).Append("-bottom:").Append(bottom.ToString(CultureInfo.InvariantCulture)).Append(';');
			if (!left.IsEmpty) sb.Append(name).Append("-left:").Append(left.ToString(CultureInfo.InvariantCulture)).Append(';');
		}
		public override string ToString() { return string.Empty; }
	}

	public class Padding : Rectangle { }
	public class Margin : Rectangle { }

	/// <summary>Border colour, style and width per side.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class BorderDetails
	{
		private Color colorLeft = Color.Empty, colorTop = Color.Empty, colorRight = Color.Empty, colorBottom = Color.Empty;
		private BorderStyle styleLeft, styleTop, styleRight, styleBottom;
		private Unit widthLeft = Unit.Empty, widthTop = Unit.Empty, widthRight = Unit.Empty, widthBottom = Unit.Empty;

		public Color ColorLeft { get { return colorLeft; } set { colorLeft = value; } }
		public Color ColorTop { get { return colorTop; } set { colorTop = value; } }
		public Color ColorRight { get { return colorRight; } set { colorRight = value; } }
		public Color ColorBottom { get { return colorBottom; } set { colorBottom = value; } }
		public BorderStyle StyleLeft { get { return styleLeft; } set { styleLeft = value; } }
		public BorderStyle StyleTop { get { return styleTop; } set { styleTop = value; } }
		public BorderStyle StyleRight { get { return styleRight; } set { styleRight = value; } }
		public BorderStyle StyleBottom { get { return styleBottom; } set { styleBottom = value; } }
		public Unit WidthLeft { get { return widthLeft; } set { widthLeft = value; } }
		public Unit WidthTop { get { return widthTop; } set { widthTop = value; } }
		public Unit WidthRight { get { return widthRight; } set { widthRight = value; } }
		public Unit WidthBottom { get { return widthBottom; } set { widthBottom = value; } }

		public bool IsEmpty()
		{
			{
				return colorLeft.IsEmpty && colorTop.IsEmpty && colorRight.IsEmpty && colorBottom.IsEmpty
					&& styleLeft == BorderStyle.NotSet && styleTop == BorderStyle.NotSet && styleRight == BorderStyle.NotSet && styleBottom == BorderStyle.NotSet
					&& widthLeft.IsEmpty && widthTop.IsEmpty && widthRight.IsEmpty && widthBottom.IsEmpty;
			}
		}

		public void Reset()
		{
			colorLeft = colorTop = colorRight = colorBottom = Color.Empty;
			styleLeft = styleTop = styleRight = styleBottom = BorderStyle.NotSet;
			widthLeft = widthTop = widthRight = widthBottom = Unit.Empty;
		}

		internal void CopyFrom(BorderDetails b)
		{
			if (b == null) return;
			colorLeft = b.colorLeft; colorTop = b.colorTop; colorRight = b.colorRight; colorBottom = b.colorBottom;
			styleLeft = b.styleLeft; styleTop = b.styleTop; styleRight = b.styleRight; styleBottom = b.styleBottom;
			widthLeft = b.widthLeft; widthTop = b.widthTop; widthRight = b.widthRight; widthBottom = b.widthBottom;
		}

		internal void MergeWith(BorderDetails b)
		{
			if (b == null) return;
			if (colorLeft.IsEmpty) colorLeft = b.colorLeft; if (colorTop.IsEmpty) colorTop = b.colorTop;
			if (colorRight.IsEmpty) colorRight = b.colorRight; if (colorBottom.IsEmpty) colorBottom = b.colorBottom;
			if (styleLeft == BorderStyle.NotSet) styleLeft = b.styleLeft; if (styleTop == BorderStyle.NotSet) styleTop = b.styleTop;
			if (styleRight == BorderStyle.NotSet) styleRight = b.styleRight; if (styleBottom == BorderStyle.NotSet) styleBottom = b.styleBottom;
			if (widthLeft.IsEmpty) widthLeft = b.widthLeft; if (widthTop.IsEmpty) widthTop = b.widthTop;
			if (widthRight.IsEmpty) widthRight = b.widthRight; if (widthBottom.IsEmpty) widthBottom = b.widthBottom;
		}

		private static void Side(StringBuilder sb, string side, Color c, BorderStyle s, Unit w)
		{
			if (!c.IsEmpty) sb.Append("border-").Append(side).Append("-color:").Append(ColorTranslator.ToHtml(c)).Append(';');
			if (s != BorderStyle.NotSet) sb.Append("border-").Append(side).Append("-style:").Append(s.ToString().ToLowerInvariant()).Append(';');
			if (!w.IsEmpty) sb.Append("border-").Append(side).Append("-width:").Append(w.ToString(CultureInfo.InvariantCulture)).Append(';');
		}

		internal void Write(StringBuilder sb)
		{
			Side(sb, "left", colorLeft, styleLeft, widthLeft);
			Side(sb, "top", colorTop, styleTop, widthTop);
			Side(sb, "right", colorRight, styleRight, widthRight);
			Side(sb, "bottom", colorBottom, styleBottom, widthBottom);
		}

		public override string ToString() { return string.Empty; }
	}

	/// <summary>A System.Web style with the css extras of the web controls.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Style : System.Web.UI.WebControls.Style
	{
		private Cursors cursor = Cursors.NotSet;
		private string backgroundImage = string.Empty;
		private string customRules = string.Empty;
		private string internalRules = string.Empty;
		private Padding padding;
		private Margin margin;
		private BorderDetails borderDetails;
		private HorizontalAlign horizontalAlign = HorizontalAlign.NotSet;
		private VerticalAlign verticalAlign = VerticalAlign.NotSet;
		private Style backup;

		public Style() { }

		public Style(StateBag bag) : base(bag) { }

		/// <summary>A style that starts tracking its view state at once when trackViewState is true.</summary>
		public Style(bool trackViewState) : base()
		{
			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}

		private object designerOwner;
		private string designerProperty;

		/// <summary>The component and property a designer is told about when this style changes.</summary>
		public void SetDesignerOwner(object owner, string propertyName)
		{
			designerOwner = owner;
			designerProperty = propertyName;
		}

		/// <summary>Takes the values of s that this style does not set (designMode only matters to a designer).</summary>
		public void Merge(System.Web.UI.WebControls.Style s, bool designMode)
		{
			if (s != null)
				MergeWith(s);
		}

		/// <summary>Resets the style; notifies the designer owner when notify is true.</summary>
		public void Reset(bool notify)
		{
			Reset();
			if (notify && designerOwner != null)
				UpdateDesigner(designerOwner, designerProperty);
		}

		/// <summary>True when the style is set to something (the flag only matters to a designer).</summary>
		public static bool HasData(System.Web.UI.WebControls.Style style, bool checkDesigner)
		{
			return HasData(style);
		}

		public Cursors Cursor { get { return cursor; } set { cursor = value; } }

		[DefaultValue("")]
		public string BackgroundImage { get { return backgroundImage; } set { backgroundImage = value == null ? string.Empty : value; } }

		[DefaultValue("")]
		public string CustomRules { get { return customRules; } set { customRules = value == null ? string.Empty : value; } }

		/// <summary>Rules the control itself adds (not persisted).</summary>
		[Browsable(false)]
		public string InternalRules { get { return internalRules; } set { internalRules = value == null ? string.Empty : value; } }

		public Padding Padding { get { if (padding == null) padding = new Padding(); return padding; } }

		public Margin Margin { get { if (margin == null) margin = new Margin(); return margin; } }

		public BorderDetails BorderDetails { get { if (borderDetails == null) borderDetails = new BorderDetails(); return borderDetails; } }

		public bool HasBorderDetails { get { return borderDetails != null && !borderDetails.IsEmpty(); } }

		public HorizontalAlign HorizontalAlign { get { return horizontalAlign; } set { horizontalAlign = value; } }

		public VerticalAlign VerticalAlign { get { return verticalAlign; } set { verticalAlign = value; } }

		public HorizontalAlign TextAlign { get { return horizontalAlign; } set { horizontalAlign = value; } }

		/// <summary>True when nothing of the style is set.</summary>
		public new bool IsEmpty()
		{
			{
				return base.IsEmpty && cursor == Cursors.NotSet && backgroundImage.Length == 0 && customRules.Length == 0
					&& internalRules.Length == 0 && (padding == null || padding.IsEmpty()) && (margin == null || margin.IsEmpty())
					&& (borderDetails == null || borderDetails.IsEmpty()) && horizontalAlign == HorizontalAlign.NotSet
					&& verticalAlign == VerticalAlign.NotSet;
			}
		}

		public bool IsFontEmpty
		{
			get { return Font.Names.Length == 0 && Font.Size.IsEmpty && !Font.Bold && !Font.Italic && !Font.Underline && !Font.Strikeout && !Font.Overline; }
		}

		public override void CopyFrom(System.Web.UI.WebControls.Style s)
		{
			base.CopyFrom(s);
			Style st = s as Style;
			if (st == null || st.IsEmpty())
				return;
			if (st.cursor != Cursors.NotSet) cursor = st.cursor;
			if (st.backgroundImage.Length > 0) backgroundImage = st.backgroundImage;
			if (st.customRules.Length > 0) customRules = st.customRules;
			if (st.internalRules.Length > 0) internalRules = st.internalRules;
			if (st.horizontalAlign != HorizontalAlign.NotSet) horizontalAlign = st.horizontalAlign;
			if (st.verticalAlign != VerticalAlign.NotSet) verticalAlign = st.verticalAlign;
			if (st.padding != null) Padding.CopyFrom(st.padding);
			if (st.margin != null) Margin.CopyFrom(st.margin);
			if (st.borderDetails != null) BorderDetails.CopyFrom(st.borderDetails);
		}

		public override void MergeWith(System.Web.UI.WebControls.Style s)
		{
			base.MergeWith(s);
			Style st = s as Style;
			if (st == null || st.IsEmpty())
				return;
			if (cursor == Cursors.NotSet) cursor = st.cursor;
			if (backgroundImage.Length == 0) backgroundImage = st.backgroundImage;
			if (customRules.Length == 0) customRules = st.customRules;
			if (horizontalAlign == HorizontalAlign.NotSet) horizontalAlign = st.horizontalAlign;
			if (verticalAlign == VerticalAlign.NotSet) verticalAlign = st.verticalAlign;
			if (st.padding != null) Padding.MergeWith(st.padding);
			if (st.margin != null) Margin.MergeWith(st.margin);
			if (st.borderDetails != null) BorderDetails.MergeWith(st.borderDetails);
		}

		public override void Reset()
		{
			base.Reset();
			cursor = Cursors.NotSet;
			backgroundImage = customRules = internalRules = string.Empty;
			horizontalAlign = HorizontalAlign.NotSet;
			verticalAlign = VerticalAlign.NotSet;
			padding = null; margin = null; borderDetails = null;
		}

		/// <summary>Keeps a copy that Rollback restores.</summary>
		public void CreateBackup()
		{
			backup = new Style();
			backup.CopyFrom(this);
		}

		public void Commit()
		{
			backup = null;
		}

		public void Rollback()
		{
			if (backup == null)
				return;
			Reset();
			CopyFrom(backup);
			backup = null;
		}

		protected override void FillStyleAttributes(CssStyleCollection attributes, IUrlResolutionService urlResolver)
		{
			base.FillStyleAttributes(attributes, urlResolver);
			if (cursor != Cursors.NotSet)
				attributes["cursor"] = CursorName(cursor);
			if (backgroundImage.Length > 0)
				attributes["background-image"] = "url(" + backgroundImage + ")";
			if (horizontalAlign != HorizontalAlign.NotSet)
				attributes["text-align"] = horizontalAlign.ToString().ToLowerInvariant();
			if (verticalAlign != VerticalAlign.NotSet)
				attributes["vertical-align"] = verticalAlign.ToString().ToLowerInvariant();
			StringBuilder sb = new StringBuilder();
			if (padding != null) padding.Write(sb, "padding");
			if (margin != null) margin.Write(sb, "margin");
			if (borderDetails != null) borderDetails.Write(sb);
			sb.Append(customRules);
			sb.Append(internalRules);
			foreach (string rule in sb.ToString().Split(';'))
			{
				int colon = rule.IndexOf(':');
				if (colon > 0)
					attributes[rule.Substring(0, colon).Trim()] = rule.Substring(colon + 1).Trim();
			}
		}

		/// <summary>The css text of the style (no class name).</summary>
		public string ToCssString()
		{
			CssStyleCollection css = GetStyleAttributes(null);
			return css.Value == null ? string.Empty : css.Value;
		}

		internal static string CursorName(Cursors c)
		{
			switch (c)
			{
				case Cursors.Hand: return "pointer";
				case Cursors.EResize: return "e-resize";
				case Cursors.NEResize: return "ne-resize";
				case Cursors.NWResize: return "nw-resize";
				case Cursors.NResize: return "n-resize";
				case Cursors.SEResize: return "se-resize";
				case Cursors.SWResize: return "sw-resize";
				case Cursors.SResize: return "s-resize";
				case Cursors.WResize: return "w-resize";
			}
			return c.ToString().ToLowerInvariant();
		}

		/// <summary>True when the style is set to something.</summary>
		public static bool HasData(System.Web.UI.WebControls.Style style)
		{
			if (style == null)
				return false;
			Style st = style as Style;
			if (st == null)
			{
				st = new Style();
				st.CopyFrom(style);
			}
			return !st.IsEmpty();
		}

		/// <summary>True when the style may hold data (it exists and was set or tracked).</summary>
		public static bool IsDataPossible(System.Web.UI.WebControls.Style style)
		{
			return HasData(style);
		}

		/// <summary>Tells a designer that a property of the control changed; nothing to do at run time.</summary>
		public static void UpdateDesigner(object component, string propertyName)
		{
			if (component == null)
				return;
			IComponent c = component as IComponent;
			if (c == null || c.Site == null || !c.Site.DesignMode)
				return;
			System.ComponentModel.Design.IComponentChangeService svc =
				c.Site.GetService(typeof(System.ComponentModel.Design.IComponentChangeService)) as System.ComponentModel.Design.IComponentChangeService;
			if (svc != null)
				svc.OnComponentChanged(component, TypeDescriptor.GetProperties(component)[propertyName], null, null);
		}
	}

}

namespace Infragistics.WebUI
{
	using System;
	using System.Drawing;
	using System.Globalization;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>Reads and writes values with defaults in a StateBag.</summary>
	public sealed class StyleHelper
	{
		private StyleHelper() { }

		public static string GetProp(StateBag bag, string key, string def)
		{
			object o = bag[key];
			return o is string ? (string)o : def;
		}

		public static bool GetProp(StateBag bag, string key, bool def)
		{
			object o = bag[key];
			return o is bool ? (bool)o : def;
		}

		public static int GetProp(StateBag bag, string key, int def)
		{
			object o = bag[key];
			return o is int ? (int)o : def;
		}

		public static Color GetProp(StateBag bag, string key, Color def)
		{
			object o = bag[key];
			return o is Color ? (Color)o : def;
		}

		public static Unit GetProp(StateBag bag, string key, Unit def)
		{
			object o = bag[key];
			return o is Unit ? (Unit)o : def;
		}

		public static object GetProp(StateBag bag, string key, object def)
		{
			object o = bag[key];
			return o == null ? def : o;
		}

		/// <summary>Stores the value, or removes the entry when the value is the default.</summary>
		public static void SetProp(StateBag bag, string key, object value, object def)
		{
			if (value == null || value.Equals(def))
				bag.Remove(key);
			else
				bag[key] = value;
		}

		public static void SetProp(StateBag bag, string key, string value, string def)
		{
			SetProp(bag, key, (object)value, (object)def);
		}

		/// <summary>A value in a form the page's script can read (invariant culture; booleans lower case).</summary>
		public static string String(object value)
		{
			if (value == null)
				return string.Empty;
			if (value is bool)
				return (bool)value ? "true" : "false";
			if (value is Color)
				return ((Color)value).IsEmpty ? string.Empty : ColorTranslator.ToHtml((Color)value);
			if (value is Unit)
				return ((Unit)value).ToString(CultureInfo.InvariantCulture);
			IFormattable f = value as IFormattable;
			return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
		}

		/// <summary>The text, or an empty string for null.</summary>
		public static string String0(string value)
		{
			return value == null ? string.Empty : value;
		}

		/// <summary>Clears every font setting of the style.</summary>
		public static void ResetFont(System.Web.UI.WebControls.Style style)
		{
			if (style == null)
				return;
			FontInfo f = style.Font;
			f.Names = new string[0];
			f.Size = FontUnit.Empty;
			f.Bold = false;
			f.Italic = false;
			f.Underline = false;
			f.Strikeout = false;
			f.Overline = false;
		}
	}
}
