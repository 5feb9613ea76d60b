using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.ListControls;
using Infragistics.Web.UI.Framework;



namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
    /// Represents the content container of a <see cref="LayoutGroup"/> element which can have a scrolling feature.
	/// </summary>
	/// <remarks>
	///		<para class="body"><b>LayoutPane</b> is a content container similar to a scrollable <b>&lt;div;</b> element except that it does not render any object properties directly.</para>
	///		<para class="body">There can only be 0 or 1 <b>LayoutPane</b> element contained within a <see cref="LayoutGroup"/> element.</para>
	/// </remarks>
    [
	    PersistChildren(false),
	    ToolboxItem(false),
	    PersistenceMode(PersistenceMode.InnerProperty)
    ]
	public class LayoutPane : CollectionControlObject
	{
		#region Members

		/// <summary>
		/// This is a string id, so EnableRelativeLayout is stored by name and does not need a
		/// numbered slot counted in PropCount.
		/// </summary>
		private const string EnableRelativeLayoutID = "RL";

		#endregion // Members

		#region Properties

		#region Public Properties

		#region ScrollLeft
		/// <summary>
		/// Gets and sets the horizontal scroll position for the scrollable area of the content container.
		/// </summary>
		/// <remarks>
		///		<para class="body">The property value will be rendered to the relvant <b>style=</b> property within the <b>&lt;div;</b> element.</para>
		///	</remarks>
		///	<seealso cref="ScrollTop"/>
		///	<seealso cref="ScrollBars"/>
		///	<seealso cref="ScrollBounds"/>
		/// <seealso cref="UltraWebListbar.ScrollBars"/>
		/// <seealso cref="UltraWebListbar.Panes"/> 
		[LocalizedDescription("LD_LayoutPane_P_ScrollLeft")]	
		[NotifyParentProperty(true)] 	
		[DefaultValue(0)] 		
		public int ScrollLeft
		{
			get 
			{
				// Slots 1 to 3 hold ScrollLeft, ScrollTop and ScrollBars, and slot 0 holds the
				// flags, so PropCount is 4.
				return this.GetValue((int)LayoutPaneProps.ScrollLeft, 0);
			}
			
			set 
			{ 
				this.SetValue((int)LayoutPaneProps.ScrollLeft, value); 
			}
		}
		#endregion // ScrollLeft

		#region ScrollTop
		/// <summary>
		/// Gets and sets the vertical scroll position for the scrollable area of the content container.
		/// </summary>
		/// <remarks>
		///		<para class="body">The property value will be rendered to the relvant <b>style=</b> property within the <b>&lt;div;</b> element.</para>
		/// </remarks>
		/// <seealso cref="ScrollLeft"/>
		/// <seealso cref="ScrollBars"/>
		/// <seealso cref="ScrollBounds"/>
		/// <seealso cref="UltraWebListbar.ScrollBars"/>
		/// <seealso cref="UltraWebListbar.Panes"/> 
		[NotifyParentProperty(true)] 	
		[DefaultValue(0)] 
		[LocalizedDescription("LD_LayoutPane_P_ScrollTop")]	
		public int ScrollTop
		{
			get 
			{
				return this.GetValue((int)LayoutPaneProps.ScrollTop, 0);
			}
			set 
			{ 
				this.SetValue((int)LayoutPaneProps.ScrollTop, value); 
			}
		}
		#endregion // ScrollTop

		#region ScrollBars
		/// <summary>
		/// Gets and sets the visibility of the scrollbars within the scrollable area of the content container.
		/// </summary>
		/// <remarks>
		///		<para class="body">The property value will be rendered to the relvant <b>style=</b> property within the <b>&lt;div;</b> element.</para>
		/// </remarks>
		/// <seealso cref="ScrollLeft"/>
		/// <seealso cref="ScrollTop"/>
		/// <seealso cref="ScrollBounds"/>
		/// <seealso cref="UltraWebListbar.ScrollBars"/>
		/// <seealso cref="UltraWebListbar.Panes"/> 
		[NotifyParentProperty(true)] 	
		[DefaultValue(ContentOverflow.Auto)] 
		[LocalizedDescription("LD_LayoutPane_P_ScrollBars")]	
		public ContentOverflow ScrollBars
		{
			get 
			{
				// The default is Auto, so the pane scrolls when nothing has been set.
				return (ContentOverflow)this.GetValue((int)LayoutPaneProps.ScrollBars, ContentOverflow.Auto);
			}
			set 
			{ 
				this.SetValue((int)LayoutPaneProps.ScrollBars,value); 
			}
		}
		#endregion // ScrollBars

		#region EnableRelativeLayout
		/// <summary>
		/// Gets and sets whether the content container is rendered with relative positioning.
		/// </summary>
		/// <remarks>
		///		<para class="body">When true, <b>position:relative</b> is rendered to the <b>style=</b> property within the <b>&lt;div;</b> element.</para>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_LayoutPane_P_EnableRelativeLayout")]
		[DefaultValue(false)]
		public bool EnableRelativeLayout
		{
			get
			{
				// This uses the bool overload, so no cast is needed.
				return this.GetValue(EnableRelativeLayoutID, false);
			}
			set
			{
				this.SetValue(EnableRelativeLayoutID, value);
			}
		}
		#endregion // EnableRelativeLayout

		#endregion // Public Properties

		#region Protected Properties
		
		#region PropCount
		/// <summary>
		/// Used internally to communicate the propety value count used by the Low level prop value methods.
		/// </summary>
		protected override int PropCount { get { return (int)LayoutPaneProps.Count; } }
		#endregion // PropCount

		#endregion // Protected Properties

		#endregion // Properties

		#region Base Class Overrides

		#region Properties

		#region Visible
		/// <summary>
		/// Gets and sets the value indicating whether this instance is visible.
		/// </summary>
		/// <value>
		/// true if the this instance is visible; otherwise, false.
		/// </value>
		[NotifyParentProperty(true)]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}

			set
			{
				base.Visible = value;
			}
		}
		#endregion //Visible
		
		#region ToolTip
		/// <summary>
		/// Gets and sets the value indicating the tool tip that displays when the mouse pauses over this instance.
		/// </summary>
		/// <value>
		/// A value indicating the tool tip that displays when the mouse pauses over this instance.
		/// </value>
		[NotifyParentProperty(true)]
		public override string ToolTip
		{
			get
			{
				return base.ToolTip;
			}

			set
			{
				base.ToolTip = value;
			}
		}
		#endregion //ToolTip
		
		#region CssClass
		/// <summary>
		/// Gets and sets the value indicating the the cascading style sheet (CSS) class name used for this instance.
		/// </summary>
		/// <value>
		/// A string that contains the rendered name of the cascading stylesheet class that this instance is associated with. 
		/// The default is <see cref="F:System.String.Empty"></see>.
		/// </value>
		/// <returns>
		/// A string that contains the rendered name of the cascading stylesheet class that this instance is associated with. 
		/// The default is <see cref="F:System.String.Empty"></see>.
		/// </returns>
		[NotifyParentProperty(true)]
		public override string CssClass
		{
			get
			{
				return base.CssClass;
			}

			set
			{
				base.CssClass = value;
			}
		}
		#endregion //CssClass		
		
		#region BackColor
		/// <summary>
		/// Gets and sets the value indicating the background color of this instance.
		/// </summary>
		/// <value>
		/// A <see cref="T:System.Drawing.Color"></see> representing the background color of a control.
		/// </value>
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]	
		[NotifyParentProperty(true)]
		public override System.Drawing.Color BackColor
		{
			get
			{
				return base.BackColor;
			}

			set
			{
				base.BackColor = value;
			}
		}
		#endregion //BackColor

		#region ForeColor
		/// <summary>
		/// Gets and sets the value indicating the foreground color of this instance.
		/// </summary>
		/// <value>
		/// A <see cref="T:System.Drawing.Color"></see> that represents the foreground color of a control.
		/// </value>
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]	
		[NotifyParentProperty(true)]
		public override System.Drawing.Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}

			set
			{
				base.ForeColor = value;
			}
		}
		#endregion //ForeColor

		#region BorderColor
		/// <summary>
		/// Gets and sets the value indicating the border color of this instance.
		/// </summary>
		/// <value>
		/// A <see cref="T:System.Drawing.Color"></see> that represents the border color of a control.
		/// </value>
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]	
		[NotifyParentProperty(true)]
		public override System.Drawing.Color BorderColor
		{
			get
			{
				return base.BorderColor;
			}

			set
			{
				base.BorderColor = value;
			}
		}
		#endregion //BorderColor
		
		#region BorderStyle
		/// <summary>
		/// Gets and sets the value indicating the border style of this instance.
		/// </summary>
		/// <value>
		/// One of the <see cref="T:System.Web.UI.WebControls.BorderStyle"></see> values.
		/// </value>
		[NotifyParentProperty(true)]
		public override BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}

			set
			{
				base.BorderStyle = value;
			}
		}
		#endregion //BorderStyle

		#region BorderWidth
		/// <summary>
		/// Gets and sets the value indicating the border width of this instance.
		/// </summary>
		/// <value>
		/// The border width of a control.
		/// </value>
		[NotifyParentProperty(true)]
		public override Unit BorderWidth
		{
			get
			{
				return base.BorderWidth;
			}

			set
			{
				base.BorderWidth = value;
			}
		}
		#endregion //BorderWidth

		#region Width
		/// <summary>
		/// Gets and sets the value indicating the width of this instance.
		/// </summary>
		/// <value>
		/// A <see cref="T:System.Web.UI.WebControls.Unit"></see> that represents the width of the control. The default value is <see cref="F:System.Web.UI.WebControls.Unit.Empty"></see>.
		/// </value>
		/// <returns>
		/// A <see cref="T:System.Web.UI.WebControls.Unit"></see> that represents the width of the control. The default value is <see cref="F:System.Web.UI.WebControls.Unit.Empty"></see>.
		/// </returns>
		[NotifyParentProperty(true)]
		public override Unit Width
		{
			get
			{
				return base.Width;
			}

			set
			{
				base.Width = value;
			}
		}
		#endregion //Width

		#region Height
		/// <summary>
		/// Gets and sets the value indicating the height of this instance.
		/// </summary>
		/// <value>
		/// A System.Web.UI.WebControls.Unit that represents the height of this instance.
		/// </value>
		[NotifyParentProperty(true)]
		public override Unit Height
		{
			get
			{
				return base.Height;
			}

			set
			{
				base.Height = value;
			}
		}
		#endregion //Height

		#region TagKey
		/// <summary>
		/// Gets the value specifying the HTML 4.0 tag that will correspond to the <see cref="T:System.Web.UI.WebControls.WebControl"></see> when rendered.
		/// </summary>
		/// <value>
		/// One of the <see cref="T:System.Web.UI.WebControls.WebControl"></see> values.
		/// </value>
		/// <returns>
		/// One of the <see cref="T:System.Web.UI.WebControls.WebControl"></see> values.
		/// </returns>
		/// <remarks>
		///		<para class="note">
		///		<b>Note:</b> this method may change in the future. Use with caution.
		///		</para>
		///		<para class="navigation">
		///			<span class="navtitle">
		///					See also:
		///			</span>
		///			<span class="nav">
		///					<a><ref type="method" doc="MSDN2">HtmlTextWriter.WriteBeginTag</ref></a>
		///			</span>
		///			<span class="nav">
		///					<a href="web_controls_LayoutPane_TagKey.htm">LayoutPane.TagKey</a>
		///			</span>
		///		</para>
		/// </remarks>	
		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				return HtmlTextWriterTag.Div;
			}
		}
		#endregion //TagKey
		
		#endregion //Properties		
		
		#region Methods

		#region AddAttributesToRender

		/// <summary>
		/// Adds the attributes of this Web server control to the output stream for rendering on the client.
		/// </summary>
		/// <param name="writer">An <see cref="T:System.Web.UI.HtmlTextWriter"></see> that represents the output stream to render HTML content on the client.</param>
		/// <remarks>
		///		<para class="note">
		///		<b>Note:</b> this method may change in the future. Use with caution.
		///		</para>
		///		<para class="navigation">
		///			<span class="navtitle">
		///					See also:
		///			</span>
		///			<span class="nav">
		///					<a><ref type="member" doc="MSDN2">WebControl.AddAttributesToRender</ref></a>
		///			</span>
		///			<span class="nav">
		///					<a href="web_controls_LayoutPane_AddAttributesToRender.htm">LayoutPane.AddAttributesToRender</a>
		///			</span>
		///		</para>
		/// </remarks>	
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// A hidden pane still renders, but with display:none, so its markup stays in the page.
			if (this.Visible == false)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			}

			// Design mode forces Hidden, so the pane never scrolls on the design surface.
			ContentOverflow scrollBars = this.DesignMode ? ContentOverflow.Hidden : this.ScrollBars;

			// Add the styles that implement the chosen 'overflow' attribute.  This attribute controls
			// whether or not the pane will scroll.

			if (scrollBars != ContentOverflow.Visible)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, scrollBars.ToString());
			}

			if (this.EnableRelativeLayout)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "relative");
			}

			// Base attributes come last, after the styles that this pane adds.
			base.AddAttributesToRender(writer);
		}	
		#endregion //AddAttributesToRender
		
		#endregion // Methods

		#endregion //Base Class Overrides
	}
}
