#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

using Infragistics.WebUI.Shared;

#endregion

namespace Infragistics.WebUI.WebHtmlEditor
{
	// Style is the ASP.NET style (as the doc comments say; the shared library's Style derives from it).
	using Style = System.Web.UI.WebControls.Style;

	/// <summary>
	/// Class that contains style information for buttons.
	/// </summary>
	public class ButtonStyle : BaseStyle
	{
		/// <summary>
		/// Constructor. Allows derived classes to pass a custom state bag.
		/// </summary>
		internal ButtonStyle( StateBag bag ) : base( bag )
		{
		}

		/// <summary>
		/// Constructor. Allows derived classes to explicitly specify that the ViewState should be tracked.
		/// </summary>
		/// <param name="trackViewState">Whether the view state should be tracked.</param>
		internal ButtonStyle( bool trackViewState ) : base( trackViewState )
		{
		}

		/// <summary>
		/// Returns or sets the border color of the button during when the mouse hovers over the button.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_MouseOverBorderColor") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(typeof(Color), "") ]
		public Color MouseOverBorderColor
		{
			get
			{
				object color = ViewState["MouseOverBorderColor"];
				// A value of another type under this key is treated as unset, so the getter never
				// throws on a mismatched entry and returns Color.Empty instead.
				return (color is Color ) ? (Color)color : Color.Empty;
			}
			set
			{
				// Storing a value, even Color.Empty, puts the key in the state bag, and CopyFrom
				// and Reset then treat it as set.
				ViewState["MouseOverBorderColor"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the background color of the button during when the mouse hovers over the button.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_MouseOverBackColor") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(typeof(Color), "") ]
		public Color MouseOverBackColor
		{
			get
			{
				object color = ViewState["MouseOverBackColor"];
				return (color is Color ) ? (Color)color : Color.Empty;
			}
			set
			{
				ViewState["MouseOverBackColor"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the border style of the button during when the mouse hovers over the button.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_MouseOverBorderStyle") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(BorderStyle.NotSet) ]
		public BorderStyle MouseOverBorderStyle
		{
			get
			{
				object style = ViewState["MouseOverBorderStyle"];
				// BorderStyle.NotSet is the fallback when the key is missing, matching the
				// DefaultValue attribute so the designer does not persist it.
				return (style is BorderStyle ) ? (BorderStyle)style : BorderStyle.NotSet;
			}
			set
			{
				ViewState["MouseOverBorderStyle"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the cursor to be used by the mouse while over the button.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_Cursor") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(Cursors.Default ) ]
		public Cursors Cursor
		{
			get
			{
				object value = ViewState["Cursor"];
				// Cursors.Default is the fallback, and CursorToString turns it into an empty
				// string, so no cursor rule is written by default.
				return (value is Cursors ) ? (Cursors)value : Cursors.Default;
			}
			set
			{
				ViewState["Cursor"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the border color of the button when the mouse is pressed down on the button.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_MouseDownBorderColor") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(typeof(Color), "") ]
		public Color MouseDownBorderColor
		{
			get
			{
				object color = ViewState["MouseDownBorderColor"];
				return (color is Color ) ? (Color)color : Color.Empty;
			}
			set
			{
				ViewState["MouseDownBorderColor"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the background color of the button when the mouse is pressed down on the button.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_MouseDownBackColor") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(typeof(Color), "") ]
		public Color MouseDownBackColor
		{
			get
			{
				object color = ViewState["MouseDownBackColor"];
				return (color is Color ) ? (Color)color : Color.Empty;
			}
			set
			{
				ViewState["MouseDownBackColor"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the border style of the button when the mouse is pressed down on the button.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_MouseDownBorderStyle") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(BorderStyle.NotSet) ]
		public BorderStyle MouseDownBorderStyle
		{
			get
			{
				object style = ViewState["MouseDownBorderStyle"];
				return (style is BorderStyle ) ? (BorderStyle)style : BorderStyle.NotSet;
			}
			set
			{
				ViewState["MouseDownBorderStyle"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the border color of the button when the mouse is released over the button.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_MouseUpBorderColor") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(typeof(Color), "") ]
		public Color MouseUpBorderColor
		{
			get
			{
				object color = ViewState["MouseUpBorderColor"];
				return (color is Color ) ? (Color)color : Color.Empty;
			}
			set
			{
				ViewState["MouseUpBorderColor"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the background color of the button when the mouse is released over the button.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_MouseUpBackColor") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(typeof(Color), "") ]
		public Color MouseUpBackColor
		{
			get
			{
				object color = ViewState["MouseUpBackColor"];
				return (color is Color ) ? (Color)color : Color.Empty;
			}
			set
			{
				ViewState["MouseUpBackColor"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the border style of the button when the mouse is released over the button.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_MouseUpBorderStyle") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(BorderStyle.NotSet) ]

		public BorderStyle MouseUpBorderStyle
		{
			get
			{
				object style = ViewState["MouseUpBorderStyle"];
				return (style is BorderStyle ) ? (BorderStyle)style : BorderStyle.NotSet;
			}
			set
			{
				ViewState["MouseUpBorderStyle"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the forced height of a button's image.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_ImageHeight") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(0) ]
		public int ImageHeight
		{
			get
			{
				object value = ViewState["ImageHeight"];
				// Zero means no forced height; IsEmpty treats zero as the default state.
				return (value is int ) ? (int)value : 0;
			}
			set
			{
				ViewState["ImageHeight"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the forced width of a button's image.
		/// </summary>
		[ LocalizedDescription("LD_ButtonStyle_P_ImageWidth") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue(0) ]
		public int ImageWidth
		{
			get
			{
				object value = ViewState["ImageWidth"];
				// Zero means no forced width, matching the DefaultValue attribute and the check in
				// IsEmpty.
				return (value is int ) ? (int)value : 0;
			}
			set
			{
				ViewState["ImageWidth"] = value;
			}
		}

		#region IStateManager

		/// <summary>
		/// Sets the values of this object to those of the given <see cref="System.Web.UI.WebControls.Style"/> object.
		/// </summary>
		/// <param name="s">The <see cref="System.Web.UI.WebControls.Style"/> object whe source of the values to apply to this object.</param>
		public override void CopyFrom(Style s)
		{
			// The base copy runs only for a non-null source; the type test below is also false for
			// null, so a null argument changes nothing.
			if(s != null)
				base.CopyFrom(s);

			// Only a ButtonStyle source carries the button keys; any other Style only passes its
			// base values on.
			if(s is ButtonStyle)
			{
				ButtonStyle buttonStyle = (ButtonStyle)s;

				// We cannot verify whether this value is set versus being default by
				// doing a direct compare, so we need to see if this value
				// is even in the state bag and set the value accordingly.
				if(buttonStyle.ViewState["MouseOverBorderColor"] != null)
					this.MouseOverBorderColor = buttonStyle.MouseOverBorderColor;

				// Each key is copied only when present, so a value this object already holds
				// survives when the source left that key unset.
				if(buttonStyle.ViewState["MouseOverBackColor"] != null)
					this.MouseOverBackColor = buttonStyle.MouseOverBackColor;

				if(buttonStyle.ViewState["MouseOverBorderStyle"] != null)
					this.MouseOverBorderStyle = buttonStyle.MouseOverBorderStyle;

				if(buttonStyle.ViewState["Cursor"] != null)
					this.Cursor = buttonStyle.Cursor;

				if(buttonStyle.ViewState["MouseDownBorderColor"] != null)
					this.MouseDownBorderColor = buttonStyle.MouseDownBorderColor;

				if(buttonStyle.ViewState["MouseDownBackColor"] != null)
					this.MouseDownBackColor = buttonStyle.MouseDownBackColor;

				if(buttonStyle.ViewState["MouseDownBorderStyle"] != null)
					this.MouseDownBorderStyle = buttonStyle.MouseDownBorderStyle;

				if(buttonStyle.ViewState["MouseUpBorderColor"] != null)
					this.MouseUpBorderColor = buttonStyle.MouseUpBorderColor;

				if(buttonStyle.ViewState["MouseUpBackColor"] != null)
					this.MouseUpBackColor = buttonStyle.MouseUpBackColor;

				if(buttonStyle.ViewState["MouseUpBorderStyle"] != null)
					this.MouseUpBorderStyle = buttonStyle.MouseUpBorderStyle;

				if(buttonStyle.ViewState["ImageHeight"] != null)
					this.ImageHeight = buttonStyle.ImageHeight;

				if(buttonStyle.ViewState["ImageWidth"] != null)
					this.ImageWidth = buttonStyle.ImageWidth;
			}
		}
		#endregion // IStateManager

		/// <summary>
		/// Resets this object to its initial state.
		/// </summary>
		public override void Reset()
		{
			// The base reset runs first, and then only the button keys are removed, so keys that
			// are present become unset again.
			base.Reset();

			// Only values that are present in the state bag are removed.
			if(ViewState["MouseOverBorderColor"] != null)
				ViewState.Remove("MouseOverBorderColor");

			if(ViewState["MouseOverBackColor"] != null)
				ViewState.Remove("MouseOverBackColor");

			if(ViewState["MouseOverBorderStyle"] != null)
				ViewState.Remove("MouseOverBorderStyle");

			if(ViewState["Cursor"] != null)
				ViewState.Remove("Cursor");

			if(ViewState["MouseDownBorderColor"] != null)
				ViewState.Remove("MouseDownBorderColor");

			if(ViewState["MouseDownBackColor"] != null)
				ViewState.Remove("MouseDownBackColor");

			if(ViewState["MouseDownBorderStyle"] != null)
				ViewState.Remove("MouseDownBorderStyle");

			if(ViewState["MouseUpBorderColor"] != null)
				ViewState.Remove("MouseUpBorderColor");

			if(ViewState["MouseUpBackColor"] != null)
				ViewState.Remove("MouseUpBackColor");

			if(ViewState["MouseUpBorderStyle"] != null)
				ViewState.Remove("MouseUpBorderStyle");

			if(ViewState["ImageHeight"] != null)
				ViewState.Remove("ImageHeight");

			if(ViewState["ImageWidth"] != null)
				ViewState.Remove("ImageWidth");
		}

		/// <summary>
		/// Resets the values for this object.
		/// </summary>
		public override void Clear()
		{
			// Assigning the defaults leaves the keys in the state bag holding default values,
			// unlike Reset, which removes them; CopyFrom will still copy these keys.
			this.MouseDownBackColor = Color.Empty;
			this.MouseDownBorderColor = Color.Empty;
			this.MouseDownBorderStyle = BorderStyle.NotSet;

			this.MouseOverBackColor = Color.Empty;
			this.MouseOverBorderColor = Color.Empty;
			this.MouseOverBorderStyle = BorderStyle.NotSet;

			this.Cursor = Cursors.Default;

			this.MouseUpBackColor = Color.Empty;
			this.MouseUpBorderColor = Color.Empty;
			this.MouseUpBorderStyle = BorderStyle.NotSet;

			this.ImageHeight = 0;
			this.ImageWidth = 0;

			// The button values are set before the base values are cleared.
			base.Clear();
		}

		/// <summary>
		/// Converts the given <see cref="Cursors"/> member to a string
		/// that can be used in a style sheet.
		/// </summary>
		/// <param name="type">The <see cref="Cursors"/> member to convert.</param>
		/// <returns>The value as a string.</returns>
		internal static string CursorToString(Cursors type)
		{
			// Hand maps to the CSS keyword "pointer"; every other member except Default is written
			// as its enum name.
			if(type == Cursors.Hand)
				return "pointer";

			// An empty result means no cursor should be written to the style sheet.
			if(type == Cursors.Default)
				return String.Empty;

			return type.ToString();
		}

		/// <summary>
		/// Gets whether this style is in it's default state.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// A non-empty base style makes the whole style non-empty without reading the
				// button values.
				if(base.IsEmpty == false)
					return false;

				// Only the values returned by the getters are compared, so a key stored with its
				// default value still counts as empty.
				if(this.MouseDownBackColor.IsEmpty 
					&& this.MouseDownBorderColor.IsEmpty 
					&& this.MouseDownBorderStyle == BorderStyle.NotSet 
					&& this.MouseOverBackColor.IsEmpty 
					&& this.MouseOverBorderColor.IsEmpty 
					&& this.MouseOverBorderStyle == BorderStyle.NotSet 
					&& this.MouseUpBackColor.IsEmpty 
					&& this.MouseUpBorderColor.IsEmpty 
					&& this.MouseUpBorderStyle == BorderStyle.NotSet 
					&& this.ImageHeight == 0 
					&& this.ImageWidth == 0 
					&& this.Cursor == Cursors.Default)
					return true;

				return false;
			}
		}
	}
}
