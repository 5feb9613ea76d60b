using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Security.Permissions;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Represents the styling usage of the 12 element rounded corner.
	/// </summary>
	public class DialogWindowRoundedCorners : ObjectBase
	{
		#region Private Methods

		#region Data

		/// <summary>
		/// These short keys name each class in the view-state store. Renaming one stops state saved
		/// under the old key from loading.
		/// </summary>
		private const string HeaderCornerLeftCssClassID = "HL";
		private const string HeaderContentCssClassID = "HC";
		private const string HeaderCornerRightCssClassID = "HR"; 
		private const string BodyCornerTopLeftCssClassID = "TL";
		private const string BodyCornerTopRightCssClassID = "TR";
		private const string BodyEdgeTopCssClassID = "T"; 
		private const string BodyEdgeLeftCssClassID = "L";
		private const string BodyEdgeRightCssClassID = "R";
		private const string BodyCornerBottomLeftCssClassID = "BL";
		private const string BodyContentAreaCssClassID = "C";
		private const string BodyCornerBottomRightCssClassID = "BR";
		private const string BodyEdgeBottomCssClassID = "B"; 
		#endregion

		#endregion // Private Methods

		#region Constructors

		/// <summary>
		/// Constructor used to create the <see cref="DialogWindowRoundedCorners"/> object.
		/// </summary>
		public DialogWindowRoundedCorners(bool trackViewState)
			: base(trackViewState) { }

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// Gets/Sets the CSS class for the 3-pixel corner area on upper left hand corner of the header
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_HeaderCornerLeftCssClass")
		]
		public string HeaderCornerLeftCssClass
		{
			get 
			{
				// An unset value reads as an empty string, so callers such as IsEmpty can check
				// Length without a null test.
				return base.GetValue(HeaderCornerLeftCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(HeaderCornerLeftCssClassID, value) ;
			}
		}

		/// <summary>
		/// Gets/Sets the CSS class for the 3-pixel corner area on upper right hand corner of the header
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_HeaderCornerRightCssClass")
		]
		public string HeaderCornerRightCssClass
		{
			get 
			{
				return base.GetValue(HeaderCornerRightCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(HeaderCornerRightCssClassID, value) ;
			}
		}

		// The contents is the area surrounded by the 4 pieces of the rouded corner

		/// <summary>
		/// Gets/Sets the CSS class for the central area of the header.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_HeaderContentCssClass")
		]
		public string HeaderContentCssClass
		{
			get 
			{
				return base.GetValue(HeaderContentCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(HeaderContentCssClassID, value) ;
			}
		}

		/// <summary>
		/// Used only when the header is hidden, as the body's top-left corner in place of the
		/// header's left corner.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_BodyCornerTopLeftCssClass")
		]
		public string BodyCornerTopLeftCssClass
		{
			get 
			{
				return base.GetValue(BodyCornerTopLeftCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(BodyCornerTopLeftCssClassID, value) ;
			}
		}

		/// <summary>
		/// Used only when the header is hidden, as the top edge drawn in the header's center cell.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_BodyEdgeTopCssClass")
		]
		public string BodyEdgeTopCssClass
		{
			get 
			{
				return base.GetValue(BodyEdgeTopCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(BodyEdgeTopCssClassID, value) ;
			}
		}

		/// <summary>
		/// Used only when the header is hidden, as the body's top-right corner.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_BodyCornerTopRightCssClass")
		]
		public string BodyCornerTopRightCssClass
		{
			get 
			{
				return base.GetValue(BodyCornerTopRightCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(BodyCornerTopRightCssClassID, value) ;
			}
		}

		/// <summary>
		/// Left edge cell beside the content area, rendered even while the header is shown.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_BodyEdgeLeftCssClass")
		]
		public string BodyEdgeLeftCssClass
		{
			get 
			{
				return base.GetValue(BodyEdgeLeftCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(BodyEdgeLeftCssClassID, value) ;
			}
		}

		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_BodyEdgeRightCssClass")
		]
		public string BodyEdgeRightCssClass
		{
			get 
			{
				return base.GetValue(BodyEdgeRightCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(BodyEdgeRightCssClassID, value) ;
			}
		}

		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_BodyCornerBottomLeftCssClass")
		]
		public string BodyCornerBottomLeftCssClass
		{
			get 
			{
				return base.GetValue(BodyCornerBottomLeftCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(BodyCornerBottomLeftCssClassID, value) ;
			}
		}

		/// <summary>
		/// The central content area that the edges and corners surround.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_BodyContentAreaCssClass")
		]
		public string BodyContentAreaCssClass
		{
			get 
			{
				return base.GetValue(BodyContentAreaCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(BodyContentAreaCssClassID, value) ;
			}
		}

		/// <summary>
		/// Bottom-right corner, passed to the content pane together with the bottom-left corner and
		/// the bottom edge.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_BodyCornerBottomRightCssClass")
		]
		public string BodyCornerBottomRightCssClass
		{
			get 
			{
				return base.GetValue(BodyCornerBottomRightCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(BodyCornerBottomRightCssClassID, value) ;
			}
		}

		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_DialogWindowRoundedCorners_P_BodyEdgeBottomCssClass")
		]
		public string BodyEdgeBottomCssClass
		{
			get 
			{
				return base.GetValue(BodyEdgeBottomCssClassID,string.Empty);
			}
			set 
			{				
				base.SetValue(BodyEdgeBottomCssClassID, value) ;
			}
		}

		#endregion // Public Properties

		#region Base Class Overrides

		#region IsEmpty

		/// <summary>
		/// Used for determining whether any of the properties of the object has been set to a non-default value.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// No data was set in this object VIEWSTATE so short circuit all the checks below
				if ( IsDataPossible == false ) return true;

				// The object is empty only when all twelve classes are empty. Any single class
				// marks it as set.
				return (
					this.HeaderCornerLeftCssClass.Length == 0 &&
					this.HeaderContentCssClass.Length == 0 &&
					this.HeaderCornerRightCssClass.Length == 0 &&
					this.BodyCornerTopLeftCssClass.Length == 0 &&
					this.BodyEdgeTopCssClass.Length == 0 &&
					this.BodyCornerTopRightCssClass.Length == 0 &&
					this.BodyEdgeLeftCssClass.Length == 0 &&
					this.BodyEdgeRightCssClass.Length == 0 &&
					this.BodyCornerBottomLeftCssClass.Length == 0 &&
					this.BodyContentAreaCssClass.Length == 0 &&
					this.BodyCornerBottomRightCssClass.Length == 0 &&
					this.BodyEdgeBottomCssClass.Length == 0
					);

			}
		}

		#endregion //IsEmpty

		#region ToString

		/// <summary>
		/// Returns the string that represents the current object.
		/// </summary>
		/// <returns>Empty string for empty objects and "(Has Data) otherwise"</returns>
		public override string ToString()
		{
			// An empty object shows blank in the property grid. Otherwise it shows the localized
			// text, falling back to the literal when the resource is missing or empty.
			if ( this.IsEmpty ) return string.Empty;

			string hasData = SR.GetString("LD_HasData");
			if ( hasData != null && hasData.Length != 0 ) return hasData;

			return "(Has Data)";
		}

		#endregion //ToString

		#endregion //Base Class Overrides

	}
}
