/*
 * Holds the settings of a drop-down button: alternate text, four image URLs, a normal style and a
 * hover style. All of them survive postbacks through ASP.NET view state. Scalar values live in a
 * lazily created StateBag, and the two Style objects keep their own state. The IStateManager
 * members combine these three parts into one three-slot array, always in the order bag, Style,
 * HoverStyle. Once TrackViewState has run, each part created or assigned later also starts
 * tracking, so its changes reach SaveViewState.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.WebUI.Design;
using System.ComponentModel.Design;
using Infragistics.WebUI.Shared;
using System.Globalization;

namespace Infragistics.WebUI.WebDropDown
{
    using Infragistics.WebUI;

    /// <summary>
	/// Class of the DropButton for the DropDownControl
	/// </summary>
	public class DropButton : IStateManager
	{

        internal const string Image1Name = "igsch_xpblueup.gif";
        internal const string Image2Name = "igsch_xpbluedn.gif";

		internal const string DefImageUp = "";
		internal const string DefImageDown = "";
		internal const string DefImageHover = "";
		internal const string DefImageDisabled = "";		

		private Style style;
		private Style hoverStyle;
		/// <summary>
		/// Passed only to Style.UpdateDesigner, so the designer can be told that the "DropButton"
		/// property changed after a reset.
		/// </summary>
		internal object owner;

		/// <summary>
		/// Default constructor
		/// </summary>
		public DropButton()
		{			
		}

		/// <summary>
		/// Gets or sets a value for the alternate text of the button's image
		/// </summary>
		[NotifyParentProperty(true), DefaultValue(""), LocalizedDescription("LD_DropButton_P_AlternateText")]
		public string AlternateText
		{
			get			
			{				
				// The bag entry is missing until the setter runs. The type check also turns a
				// missing or non-string entry into an empty result instead of null.
				object val = ViewState["alt"];

				if( val is string )
					return (string)val;
				else
					return string.Empty;
			}
			set			
			{				
				ViewState["alt"] = value;                				
				
			}
		}

        /// <summary>
        /// Gets or sets the up URL of the image to display in the button.
        /// </summary>
        [NotifyParentProperty(true), DefaultValue(""),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
        typeof(System.Drawing.Design.UITypeEditor)),
        UrlProperty(),
        LocalizedCategory("LC_Images"),
        LocalizedDescription("LD_DropButton_P_ImageUrl1")]
        public string ImageUrl1
        {
            get
            {
                // The same lookup pattern is used by every URL property. A missing or non-string
                // entry reads as an empty string, so callers never get null here.
                object val = ViewState["ImageUrl1"];

                if (val is string)
                    return (string)val;
                else
                    return "";
            }
            set
            {
                ViewState["ImageUrl1"] = value;
            }
        }


        /// <summary>
        /// Gets or sets the down URL of the image to display in the button.
        /// </summary>
        [NotifyParentProperty(true), DefaultValue(""),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
        typeof(System.Drawing.Design.UITypeEditor)),
        UrlProperty(),
        LocalizedCategory("LC_Images"),
        LocalizedDescription("LD_DropButton_P_ImageUrl2")]
        public string ImageUrl2
        {
            get
            {
                object val = ViewState["ImageUrl2"];

                if (val is string)
                    return (string)val;
                else
                    return "";
            }
            set
            {
                ViewState["ImageUrl2"] = value;
            }
        }


        /// <summary>
        /// Gets or sets the hover URL of the image to display in the button 
        /// when the mouse is with in the bounds of the control.
        /// </summary>
        [NotifyParentProperty(true), DefaultValue(""),
        Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
           typeof(System.Drawing.Design.UITypeEditor)),
        UrlProperty(),
        LocalizedCategory("LC_Images"),
        LocalizedDescription("LD_DropButton_P_ImageUrlHover")]
        public string ImageUrlHover
        {
            get
            {
                object val = ViewState["ImageUrlHover"];

                if (val is string)
                    return (string)val;
                else
                    return "";
            }
            set
            {
                ViewState["ImageUrlHover"] = value;
            }
        }


        /// <summary>
        /// Gets or sets the URL of the image to display in the button 
        /// when the control is disabled.
        /// </summary>
        [NotifyParentProperty(true), DefaultValue(""),
        Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
           typeof(System.Drawing.Design.UITypeEditor)),
        UrlProperty(),
        LocalizedCategory("LC_Images"),        
        LocalizedDescription("LD_DropButton_P_ImageUrlDisabled")]
        public string ImageUrlDisabled
        {
            get
            {
                object val = ViewState["ImageUrlDisabled"];

                if (val is string)
                    return (string)val;
                else
                    return "";
            }
            set
            {
                ViewState["ImageUrlDisabled"] = value;
            }
        }

        /// <summary>
        /// Gets a value for the style
        /// specified as an CSS properties and their values
        /// and applies to the drop-down button element
        /// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty),
        LocalizedDescription("LD_DropButton_P_Style")
		]
		public Style Style
		{
			get
			{
				// Created on first read so that a property page or markup can fill it in place. If
				// tracking already started, the new object must track too, or edits made now would
				// be missing from SaveViewState.
				if(style == null)
				{
					style = new Style();					
					if (IsTrackingViewState)
					{
						((IStateManager)style).TrackViewState();
					}
                }
				return style;
			}
			set
			{
				// Null is accepted. The getter then builds a fresh Style on the next read, and
				// SaveViewState leaves slot 1 empty.
				style = value;
				if (IsTrackingViewState && (null != style))
				{
					((IStateManager)style).TrackViewState();
				}
            }
		}

		/// <summary>
		/// ShouldSerialize
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStyle()
		{
			// This follows the designer's ShouldSerialize naming pattern. It passes the field
			// rather than the property so that asking does not create an empty Style.
			return Style.HasData(style);
		}

		/// <summary>
		/// Resets the Style
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStyle()
		{
			// Nothing happens when the style was never created. UpdateDesigner only runs after an
			// actual reset.
			if (null != style)
			{
				style.Reset();
				this.UpdateDesigner();
			}
		}

        /// <summary>
        /// Gets a value for the style
        /// specified as an CSS properties and their values
        /// and applies to the drop-down button element
        /// when the mouse is with in the bounds of the control.
        /// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty),
        LocalizedDescription("LD_DropButton_P_HoverStyle"),
		DefaultValue(null)
		]
		public Style HoverStyle
		{
			get
			{
				// This uses the same lazy creation and tracking rule as Style, so changes to the
				// hover style made after tracking began are saved.
				if(hoverStyle == null)
				{
					hoverStyle = new Style();					
					if (IsTrackingViewState)
					{
						((IStateManager)hoverStyle).TrackViewState();
					}
                }
				return hoverStyle;
			}
			set
			{
				hoverStyle = value;
				if (IsTrackingViewState && (null != hoverStyle))
				{
					((IStateManager)hoverStyle).TrackViewState();
				}
            }
		}

		/// <summary>
		/// ShouldSerialize
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHoverStyle()
		{
			// The field is used for the same reason as in ShouldSerializeStyle: checking must not
			// allocate a HoverStyle.
			return Style.HasData(hoverStyle);
		}

		/// <summary>
		/// Resets the HoverStyle
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetHoverStyle()
		{
			if (null != hoverStyle)
			{
				this.hoverStyle.Reset();				
				this.UpdateDesigner();
			}
		}

		/// <summary>
		/// Overrides ToString
		/// </summary>
		public override string ToString()
		{
			// An empty result means the button holds no non-default data. If the resource lookup
			// fails with a missing manifest resource, the result also stays empty.
			string str = string.Empty;

			if (this.HasData())
			{
				try
				{
					str = SR.GetString("ToString_HasData");
				}
				catch (System.Resources.MissingManifestResourceException)
				{
				}
			}
			return str;
		}

		internal bool HasData()
		{
            // This compares only ImageUrl1, ImageUrl2 and the two styles. AlternateText,
            // ImageUrlHover and ImageUrlDisabled are not part of the check. The URL comparison is
            // case-insensitive, using the invariant culture. Reading the URL properties creates
            // the StateBag if it does not exist yet, but the style fields are passed as they are,
            // so no styles are created.
            return (!this.ImageUrl1.ToLower(CultureInfo.InvariantCulture).Equals(DropButton.DefImageUp.ToLower(CultureInfo.InvariantCulture)) ||
                    !this.ImageUrl2.ToLower(CultureInfo.InvariantCulture).Equals(DropButton.DefImageDown.ToLower(CultureInfo.InvariantCulture)) ||
                    Style.HasData(this.style) ||
                    Style.HasData(this.hoverStyle)); 
		}
		/// <summary>
		/// Resets the DropButton properties
		/// </summary>
		public void Reset()
		{
			// Every bag entry is cleared, so each property falls back to its getter's empty value.
			// The style objects are reset in place rather than dropped, so any tracking they
			// already do continues. Unlike ResetStyle, this method does not notify the designer.
			if (this.viewState != null)
			{
				this.viewState.Clear();				
			}

			if (null != this.style)
			{
				this.style.Reset();
			}
			if (null != this.hoverStyle)
			{
				this.hoverStyle.Reset();
			}
		}

		internal void UpdateDesigner()
		{
			// The owner is passed on unchanged. What happens with it, including when it is null,
			// is up to Style.UpdateDesigner.
			Style.UpdateDesigner(this.owner, "DropButton");
		}

		#region StateBag, IStateManager

		/// <summary>
		/// IsTrackingViewState
		/// </summary>
		protected bool IsTrackingViewState
		{
			get
			{
				return this.isTrackingViewState;
			}
			set
			{
				this.isTrackingViewState = value;
			}
		}
        
		/// <summary>
		/// ViewState property. StateBag is the ViewState storage collection.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get 
			{
				if (this.viewState == null)
				{
					// Passing false makes the bag's keys case-sensitive, so "alt" and "Alt" would
					// be separate entries. A bag created after tracking began must start tracking
					// at once, or values set now would not be saved.
					this.viewState = new StateBag(false);

					if (this.IsTrackingViewState)
					{
						((IStateManager)this.viewState).TrackViewState();
					}
				}
				return this.viewState; 
			}
		}

		internal void SetDirty()
		{
			// Every existing key is marked dirty so that SaveViewState includes values set before
			// tracking began. Only the bag is affected, not the two styles.
			if(this.viewState != null)
			{
			System.Collections.ICollection keys = this.viewState.Keys;
				foreach(string key in keys)
				{
					this.viewState.SetItemDirty(key, true);
				}
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}

		void IStateManager.LoadViewState(object savedState)
		{
			object[] states = null;
			if (savedState != null)
			{
				// The saved state must be an object array with at least three slots. Anything else
				// fails on the cast or on the index. A null slot skips its part. A non-null slot
				// goes through the properties, which creates the bag or style if needed. For
				// example, { bagState, null, hoverState } restores the bag and the hover style and
				// leaves Style untouched.
				states = (object[])savedState;

				if (states[0] != null)
				{
					((IStateManager)this.ViewState).LoadViewState(states[0]);
				}

				if (states[1] != null)
				{
					((IStateManager)this.Style).LoadViewState(states[1]);
				}

				if (states[2] != null)
				{
					((IStateManager)this.HoverStyle).LoadViewState(states[2]);
				}
            }
		}

		object IStateManager.SaveViewState()
		{
			// The three slots must match the order LoadViewState reads. A part that was never
			// created leaves its slot null. For example, with only AlternateText set, the result
			// is { bagState, null, null }. The array is returned even when all three slots are
			// null.
			object[] savedState = new object[3];

			if (this.viewState != null)
			{
				savedState[0] = ((IStateManager)this.viewState).SaveViewState();
			}
			if (null != this.style)
			{
				savedState[1] = ((IStateManager)this.Style).SaveViewState();
			}
			if (null != this.hoverStyle)
			{
				savedState[2] = ((IStateManager)this.HoverStyle).SaveViewState();
			}
			return savedState;
		}

		void IStateManager.TrackViewState()
		{
			// The flag is set first. The bag and styles created later by the lazy getters then see
			// it and start tracking themselves. Parts that already exist are told to track here.
			this.IsTrackingViewState = true;
			if (this.viewState != null)
			{
				((IStateManager)this.viewState).TrackViewState();
			}
			if(null != this.style)
			{
				((IStateManager)this.Style).TrackViewState();
			}
			if(null != this.hoverStyle)
			{
				((IStateManager)this.HoverStyle).TrackViewState();
			}
		}

		#endregion

		/// <summary>
		/// This is set only through TrackViewState, and nothing shown clears it again.
		/// </summary>
		private bool isTrackingViewState;
		/// <summary>
		/// Stays null until a property or the ViewState getter is first read. Reset, SetDirty and
		/// SaveViewState check for null so that they do not create it.
		/// </summary>
		private StateBag viewState;
	}
}
