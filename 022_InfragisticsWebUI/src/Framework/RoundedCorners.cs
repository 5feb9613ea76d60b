/*
 * Stores the settings for a rounded-corner frame made of background images and renders that frame
 * as HTML. The settings are the image URLs, an enable flag and the edge size in pixels, each kept
 * through the base class's keyed GetValue/SetValue. Render chooses each image, using an explicit
 * URL when one is set and otherwise the value given to SetDefaultImages. It then draws a full
 * frame, a bar or a half bar according to RenderingType and LeftOrTopHalf. Every layout is one
 * absolutely positioned outer div holding empty absolute divs, each showing part of an image
 * through its background position.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Globalization;

namespace Infragistics.Web.UI.Framework
{
	public enum RoundedCornersType
	{
		Full,
		Horizontal,
		Vertical
	}
	public class RoundedCorners : ObjectBase
	{
		#region declarations

		/// <summary>
		/// The fallbacks returned while nothing has been stored under a key; IsEmpty and the
		/// DefaultValue attributes compare against these values.
		/// </summary>
		private const bool DefaultEnabled = false;
		private const int DefaultEdgesSize = 15;


		/// <summary>
		/// Keys under which the base class stores each property; each property needs its own
		/// distinct key.
		/// </summary>
		private const string CornersImageUrlID = "A";
		private const string LeftRightEdgesImageUrlID = "B";
		private const string TopBottomEdgesImageUrlID = "C";
		private const string FillImageUrlID = "D";
		private const string EnabledID = "E";
		private const string EdgesSizeID = "F";

		/// <summary>
		/// Fallback image URLs that GetRenderImage uses when the matching URL property is empty;
		/// they are null until SetDefaultImages runs.
		/// </summary>
		private string _defaultCorners, _defaultLeftRightEdges, _defaultTopBottomEdges, _defaultFill;
		
		#endregion declarations


		#region Constructor

		internal RoundedCorners(bool trackViewState) : base(trackViewState) { }

		#endregion Constructor



		#region Properties

		
		[
		LocalizedDescription("LD_RoundedCorners_P_CornersImageUrl"),
		NotifyParentProperty(true),
		DefaultValue("")
		]
		public string CornersImageUrl
		{
			get { return GetValue(CornersImageUrlID, string.Empty); }
			set { SetValue(CornersImageUrlID, value); }
		}
	
		
		[
		LocalizedDescription("LD_RoundedCorners_P_LeftRightEdgesImageUrl"),
		NotifyParentProperty(true),
		DefaultValue("")
		]
		public virtual string LeftRightEdgesImageUrl
		{
			get { return GetValue(LeftRightEdgesImageUrlID, string.Empty); }
			set { SetValue(LeftRightEdgesImageUrlID, value); }
		}
	
		
		[
		LocalizedDescription("LD_RoundedCorners_P_TopBottomEdgesImageUrl"),
		NotifyParentProperty(true),
		DefaultValue("")
		]
		public virtual string TopBottomEdgesImageUrl
		{
			get { return GetValue(TopBottomEdgesImageUrlID, string.Empty); }
			set { SetValue(TopBottomEdgesImageUrlID, value); }
		}
	
		
		[
		LocalizedDescription("LD_RoundedCorners_P_FillImageUrl"),
		NotifyParentProperty(true),
		DefaultValue("")
		]
		public string FillImageUrl
		{
			get { return GetValue(FillImageUrlID, string.Empty); }
			set { SetValue(FillImageUrlID, value); }
		}
	
		
		[
		LocalizedDescription("LD_RoundedCorners_P_Enabled"),
		NotifyParentProperty(true),
		DefaultValue(DefaultEnabled),
		]
		public virtual bool Enabled
		{
			get { return GetValue(EnabledID, DefaultEnabled); }
			set { SetValue(EnabledID, value); }
		}
	
		
		[
		LocalizedDescription("LD_RoundedCorners_P_EdgesSize"),
		NotifyParentProperty(true),
		DefaultValue(DefaultEdgesSize),
		]
		public int EdgesSize
		{
			get { return GetValue(EdgesSizeID, DefaultEdgesSize); }
			set { SetValue(EdgesSizeID, value); }
		}

		#endregion Properties

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual RoundedCornersType RenderingType { get { return RoundedCornersType.Full; } }


		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DefaultableBoolean LeftOrTopHalf { get { return DefaultableBoolean.NotSet; } }

		
		#region Methods

		public void SetDefaultImages(string corners, string leftRightEdges, string topBottomEdges, string fill) 
		{
			_defaultCorners = corners;
			_defaultLeftRightEdges = leftRightEdges; _defaultTopBottomEdges = topBottomEdges; _defaultFill = fill;
		}
		


		public override bool IsEmpty
		{
			// Reports empty when the base class says no data is possible, or when every property
			// still has its default: four empty URLs, disabled, and an edge size of 15.
			get
			{
				return (!IsDataPossible) ? true :
					(CornersImageUrl.Length == 0 &&
					FillImageUrl.Length == 0 &&
					LeftRightEdgesImageUrl.Length == 0 &&
					TopBottomEdgesImageUrl.Length == 0 &&
					!Enabled &&
					EdgesSize == DefaultEdgesSize);
			}
		}


	
		/// <summary>
		/// Returns an empty string when nothing is set; otherwise returns the localized "has data"
		/// text, with a literal fallback when that lookup gives nothing.
		/// </summary>
		public override string ToString()
		{
			if (IsEmpty)
				return string.Empty;

			string text = SR.GetString("LD_HasData");
			return (text != null && text.Length != 0) ? text : "(Has Data)";
		}
			
			

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual string GetRenderImage(RoundedCornersImageID location)
		{
			// A non-empty explicit URL wins over the stored default; Corner, like any other id not
			// listed, takes the corners image.
			switch (location)
			{
				case RoundedCornersImageID.LeftRight:
					return (LeftRightEdgesImageUrl.Length == 0)? _defaultLeftRightEdges : LeftRightEdgesImageUrl;
				case RoundedCornersImageID.TopBottom:
					return (TopBottomEdgesImageUrl.Length == 0)? _defaultTopBottomEdges : TopBottomEdgesImageUrl;
				case RoundedCornersImageID.Center:
					return (FillImageUrl.Length == 0)? _defaultFill : FillImageUrl;
				default:
					return (CornersImageUrl.Length == 0)? _defaultCorners : CornersImageUrl;
			}
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Render(HtmlTextWriter writer)
		{
			// Writes nothing at all while disabled, so no outer div is opened either.
			if (!Enabled) return;

			string corners = GetRenderImage(RoundedCornersImageID.Corner), 
				   leftRight = GetRenderImage(RoundedCornersImageID.LeftRight), 
				   topBottom = GetRenderImage(RoundedCornersImageID.TopBottom),
				   fill;

			RoundedCornersType rct = RenderingType;

			if (rct == RoundedCornersType.Full)
			{
				fill = GetRenderImage(RoundedCornersImageID.Center);
				RenderFull(writer, corners, leftRight, topBottom, fill, EdgesSize);
			}
			else
			{
				// A bar reuses one edge image as its strip: a vertical bar uses the left/right
				// image and a horizontal bar uses the top/bottom image.
				fill = (rct == RoundedCornersType.Vertical) ? leftRight : topBottom;
				if (LeftOrTopHalf == DefaultableBoolean.NotSet)
					RenderBar(writer, rct == RoundedCornersType.Vertical, corners, fill, EdgesSize);
				else
					RenderHalfBar(writer, rct == RoundedCornersType.Vertical, corners, fill, EdgesSize, LeftOrTopHalf == DefaultableBoolean.True);
			}
			
		}

	


		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void RenderHalfBar(HtmlTextWriter writer, bool vert, string corners, string fill, int edge, bool leftOrTop)
		{
			string percHalf = "50%", percHalfRev = "49.97%", percFull = "100%";
			
			// AddStyleAttribute collects styles for the next RenderBeginTag, so these apply to the
			// outer div that RenderAbsDiv opens. A 1px font and line height stop text metrics from
			// stretching the empty divs.
			writer.AddStyleAttribute("font-size", "1px");
			writer.AddStyleAttribute("line-height", "1px");

			RenderAbsDiv(writer, percFull, percFull);

			string e = string.Format(CultureInfo.InvariantCulture, "{0}px", edge),
				n = string.Format(CultureInfo.InvariantCulture, "-{0}", e), 
				back, posBummer = "top right", posStomach = "bottom left", posType = (leftOrTop) ? ((vert) ? posStomach : posBummer) : ((vert) ? posBummer : posStomach);
			
			corners = string.Format(CultureInfo.InvariantCulture, "url({0})", corners);

			back = (leftOrTop) ? corners : string.Format(CultureInfo.InvariantCulture, "{0} {1}", corners, posType);
			RenderDiv(writer, percHalf, percFull, back, vert, null, null, null);
			back = string.Format(CultureInfo.InvariantCulture, "{0} {1}", corners, (leftOrTop) ? posType : "bottom right");
			// Offsetting the second half by 49.97% instead of 50% makes it overlap its neighbour
			// slightly rather than meeting it exactly.
			RenderDiv(writer, percHalf, percFull, back, vert, percHalfRev, null, null);

			fill = string.Format(CultureInfo.InvariantCulture, "url({0})", fill);
			back = (leftOrTop) ? fill : string.Format(CultureInfo.InvariantCulture, "{0} {1}", fill, posType);
			// The two strip pieces are pushed in by the edge size at both ends. With edge 15 on a
			// 200px span, the first covers 15 to 115 and the second, at 50% with a -15px margin,
			// covers 85 to 185.
			RenderDiv(writer, percHalf, percFull, back, vert, e, null, null);
			RenderDiv(writer, percHalf, percFull, back, vert, percHalf, null, n);
			
			// Closes the outer div opened by RenderAbsDiv.
			writer.RenderEndTag();
			
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void RenderBar(HtmlTextWriter writer, bool vert, string corners, string fill, int edge)
		{
			// A bar is a full frame with no centre fill and only one kind of strip; a null
			// top/bottom argument makes RenderFull lay the strips vertically.
			RenderFull(writer, corners, (vert) ? null : fill, (vert) ? fill : null, null, edge);
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void RenderFull(HtmlTextWriter writer, string corners, string fillTopBottom, string fillLeftRight, string fill, int edge)
		{
			writer.AddStyleAttribute("font-size", "1px");
			writer.AddStyleAttribute("line-height", "1px");

			RenderAbsDiv(writer, "100%", "100%");

			string percHalf = "50%", percHalfRev = "49.97%", percPlus = "51%";
			
			string e = string.Format(CultureInfo.InvariantCulture, "{0}px", edge),
				n = string.Format(CultureInfo.InvariantCulture, "-{0}", e), 
				back, posTR = "top right", posBL = "bottom left";
			
			corners = string.Format(CultureInfo.InvariantCulture, "url({0})", corners);
			//frame
			RenderDiv(writer, percHalf, percPlus, corners, false, null, null, null);
			back = string.Format(CultureInfo.InvariantCulture, "{0} {1}", corners, posBL);
			RenderDiv(writer, percPlus, percHalf, back, false, null, percHalfRev, null);
			back = string.Format(CultureInfo.InvariantCulture, "{0} {1}", corners, posTR);
			RenderDiv(writer, percHalf, percHalf, back, false, percHalfRev, null, null);
			back = string.Format(CultureInfo.InvariantCulture, "{0} bottom right", corners);
			RenderDiv(writer, percHalf, percHalf, back, false, percHalfRev, percHalfRev, null);

			//background
			bool swap = fillTopBottom == null;
			string pos = (swap) ? posTR : posBL;
			
			fillTopBottom = string.Format(CultureInfo.InvariantCulture, "url({0})", (swap) ? fillLeftRight : fillTopBottom);
			RenderDiv(writer, percHalf, percPlus, fillTopBottom, swap, e, null, null);
			RenderDiv(writer, percHalf, percPlus, fillTopBottom, swap, percHalf, null, n);
			back = string.Format(CultureInfo.InvariantCulture, "{0} {1}", fillTopBottom, pos);
			RenderDiv(writer, percHalf, percHalf, back, swap, e, percHalfRev, null);
			RenderDiv(writer, percHalf, percHalf, back, swap, percHalf, percHalfRev, n);
			
			if (fill != null)
			{
				pos = posTR;
				fillLeftRight = string.Format(CultureInfo.InvariantCulture, "url({0})", fillLeftRight);
				RenderDiv(writer, percHalf, percPlus, fillLeftRight, true, e, null, null);
				RenderDiv(writer, percHalf, percPlus, fillLeftRight, true, percHalf, null, n);
				back = string.Format(CultureInfo.InvariantCulture, "{0} {1}", fillLeftRight, pos);
				RenderDiv(writer, percHalf, percHalf, back, true, e, percHalfRev, null);
				RenderDiv(writer, percHalf, percHalf, back, true, percHalf, percHalfRev, n);

				fill = string.Format(CultureInfo.InvariantCulture, "url({0})", fill);
				// Centre quadrants are inset by the edge size on every side. The swap on the
				// second one turns its offsets into left = edge, top = 49.97%, and margin-top =
				// -edge.
				RenderDiv(writer, percHalf, percHalf, fill, false, e, e, null);
				RenderDiv(writer, percHalf, percHalf, fill, true, percHalfRev, e, n);
				RenderDiv(writer, percHalf, percHalf, fill, false, percHalfRev, e, n);
				// This style is collected together with the margin-left that RenderDiv adds, so
				// the last quadrant is pulled back both up and left by the edge size.
				writer.AddStyleAttribute("margin-top", n);
				RenderDiv(writer, percHalf, percHalf, fill, false, percHalfRev, percHalfRev, n);
			}
			
			writer.RenderEndTag();
		}

		private static void RenderAbsDiv(HtmlTextWriter writer, string width, string height)
		{
			writer.AddStyleAttribute("position", "absolute");
			writer.AddStyleAttribute("width", width);
			writer.AddStyleAttribute("height", height);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
		}

		/// <summary>
		/// Emits one empty absolute div. When swap is true, width/height and left/top are exchanged
		/// and the margin goes to margin-top, so one horizontal layout description also serves for
		/// vertical strips. Null left, top or margin values are omitted from the styles.
		/// </summary>
		private static void RenderDiv(HtmlTextWriter writer, string width, string height, string back, bool swap, string left, string top, string margin)
		{
			writer.AddStyleAttribute("background", back);

			if (margin != null)
				writer.AddStyleAttribute((swap) ? "margin-top" : "margin-left", margin);

			if (swap)
			{
				string st = width; width = height; height = st;
				st = left; left = top; top = st;
			} 
			
			if (left != null)
				writer.AddStyleAttribute("left", left);

			if (top != null)
				writer.AddStyleAttribute("top", top);
			
			RenderAbsDiv(writer, width, height);
			writer.RenderEndTag();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void RenderBeginTag(HtmlTextWriter writer)
		{
			writer.AddStyleAttribute("position", "relative");
			writer.AddStyleAttribute("width", "100%");
			writer.AddStyleAttribute("height", "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
		}
		

		#endregion Methods
	
	}
}
