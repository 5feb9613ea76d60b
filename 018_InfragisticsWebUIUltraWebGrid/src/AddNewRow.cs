namespace Infragistics.WebUI.UltraWebGrid {
    using System;
using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Data;
    using System.Drawing.Design;
    using Infragistics.WebUI.Shared;



    /// <summary>
    /// When the <see cref="AddNewRow.Visible"/> property is true in a UltraGrid's row
    /// or band <see cref="UltraGridOverride.AddNewRow"/>, an additional row (referred
    /// to as the 'AddNewRow in place') will be displayed in the location indicated by
    /// the <see cref="AddNewRow.View"/> property. This row can be clicked
    /// at runtime (client-side only) which will put the grid into 'AddNemRow mode'
    /// in which a new row appears that shows the the default values supplied by the 
    /// <see cref="UltraGridColumn.DefaultCellValue"/>s for all the columns included 
    /// in this band. Until 'AddNewRow mode' is canceled, the user is free
    /// to change the default values even as the AddNewRow in place changes to reflect
    /// any modifications, This new row is NOT added to the UltraGrid until the user clicks
    /// away from the AddNewRow in place, either to select another  unrelated cell/row or to
    /// click away from the grid altogether. The grid developer can respond to this
    /// user action by setting the <see cref="UltraGrid.DisplayLayout"/>.<see cref="UltraGridLayout.AllowAddNewDefault"/>
    /// property to <c>StopStops</c>.
    /// <p class="body">
    /// Once the new row is added, a user or developer can subsequently 
    /// modify the cell values of the new row in the same way that he/she can any cell
    /// of any row in the grid (assuming the <see cref="UltraGrid.DisplayLayout"/>.<see cref="UltraGridLayout.Allowupdate"/>
    /// property is either <c>Default</c> or <c>Yes</c> and the <see cref="UltraGridColumn.AllowUpdate"/>
    /// property of the cell's column is also <c>Default</c> or <c>Yes</c>).
    /// If, on the other hand, the UltraGrid has been 'canceled', the new row
    /// will be discarded holding none of the data entered by the user while in
    /// 'AddNewRow mode'.</p>
    /// <p class="body">
    /// Even after the new row has been added, the AddNewRow in place remains visible/active
    /// and new rows can be added as needed.  However, if the <see cref="UltraGrid.DisplayLayout"/>.<see cref="UltraGridLayout.AllowAddNewDefault"/>
    /// property is set to <c>Stops</c> by the grid developer for any row, the AddNewRow
    /// in place for that row and all bands 'below' it, will not be displayed.
    /// </p>
    /// <p class="body">
    /// When the AddNewRow in place is active and the user types in the first cell, Web UltraGrid
    /// checks for a match of the typed text with the data in the cell and scrolls to the
    /// matching row.  If no match is found, text entered as default value for the band is
    /// inserted in the <see cref="UltraGridColumn.DefaultCellValue"/> of the cell.
    /// </p>
    /// </summary>
    [ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
	public class AddNewRow :
		WebComponentBase
    {
		#region PrivateMembers
		/// <summary>
		/// Set only when this instance holds grid-level defaults; Visible and View test it to
		/// return a concrete value instead of NotSet.
		/// </summary>
		private UltraGridLayout		lo = null;
		private UltraGridBand		band = null;

		private GridItemStyle		style = null;
		private GridItemStyle styleMerged = null;

		#endregion PrivateMembers
		
		/// <summary>
		/// Initializes a new instance of the AddNewRow class.
		/// </summary>
		public		AddNewRow()
		{			
		}
		 #region Layout

		/// <summary>
		/// The UltraGridLayout object to which the Editor object is associated.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal UltraGridLayout Layout
		{
			get
			{
				// A band's own layout takes precedence over the stored one, so a band-level
				// instance always resolves through its band.
				return this.Band != null ? this.Band.Layout : this.lo;
			}
			set
			{
				this.lo = value;
			}
		}
		#endregion //Layout

		#region Band

		/// <summary>
		/// The UltraGridBand object to which the Editor object is associated.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal UltraGridBand Band
		{
			get
			{
				return this.band;
			}
			set
			{
				this.band = value;
			}
		}
		#endregion //Band

		/// <summary>
		/// Determines when the 'AddNewRow in place' for this band appears (or doesn't).  
		/// </summary>
		/// <remarks>
		/// <para>The 'AddNewRow'
		/// is a blank row that appears at run-time (if set to 'Yes' or defaulted to
		/// 'Yes') which the user can click to start adding new rows to the grid.</para>
		/// </remarks>
		[NotifyParentProperty(true)]		
		[LocalizedDescription("LD_AddNewRow_P_Visible")]
		[ DefaultValue( AddNewRowVisible.No ) ]
		public AddNewRowVisible Visible
		{
			get
			{
				if ( null != ViewState[ "Visible" ] )
					return ( AddNewRowVisible ) ViewState[ "Visible" ];
				// A grid-level default (lo set) reports No when unset, while a band-level one
				// reports NotSet so VisibleResolved can fall back to the layout default.
				return null != this.lo ? AddNewRowVisible.No : AddNewRowVisible.NotSet;
			}
			set
			{
				ViewState[ "Visible" ] = value;
			}
		}

		internal AddNewRowVisible VisibleResolved
		{
			get
			{
				// Only a band-level instance may override; the grid-level instance skips straight
				// to the layout default, which may be itself.
				if ( null != this.Band && AddNewRowVisible.NotSet != this.Visible )
					return this.Visible;
				if ( null != this.Layout 
					&& AddNewRowVisible.NotSet != this.Layout.AddNewRowDefault.Visible )
                    return this.Layout.AddNewRowDefault.Visible;
				// With neither band nor layout value, the blank row stays hidden.
				return AddNewRowVisible.No;
			}
		}

		/// <summary>
		/// Determines where the 'AddNewRow in place' for this level will appear.
		/// </summary>
		[NotifyParentProperty(true)]		
		[LocalizedDescription("LD_AddNewRow_P_View")]
		[ DefaultValue( AddNewRowView.Bottom ) ]
		public AddNewRowView View
		{
			get
			{
				if ( null != ViewState[ "View" ] )
					return ( AddNewRowView ) ViewState[ "View" ];
				// Same split as Visible: grid-level defaults report Bottom, band-level ones report
				// NotSet to defer to the layout.
				return null != this.lo ? AddNewRowView.Bottom : AddNewRowView.NotSet;
			}
			set
			{
				ViewState[ "View" ] = value;
			}
		}

		/// <summary>
		/// Resolution order: band value, then layout AddNewRowDefault, then Bottom.
		/// </summary>
		internal AddNewRowView ViewResolved
		{
			get
			{
				if ( null != this.Band && AddNewRowView.NotSet != this.View )
					return this.View;
				if ( null != this.Layout 
					&& AddNewRowView.NotSet != this.Layout.AddNewRowDefault.View )
                    return this.Layout.AddNewRowDefault.View;
				return AddNewRowView.Bottom;
			}
		}

		/// <summary>
		/// Determines the style of the AddNewRow cells.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		[Obsolete( "Use the RowStyle property instead." )]
		[LocalizedCategory("LC_Appearance")]
		public GridItemStyle Style
		{
			get
			{
				return RowStyle;
			}
		}

		/// <summary>
		/// Determines the style of the cells in the grid's AddNewRow (the <see cref="UltraGridOverride"/> section of the magic AddNewRow object).  Only individual cells in the AddNewRow can be individually styleable, as opposed to other 'Row' based features such as <see cref="UltraGridOverride.RowSelectors"/> which are shared by all cells in the AddNewRow.
		/// </summary>
		[NotifyParentProperty(true)]		
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_AddNewRow_P_Style")]
        [Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public virtual GridItemStyle RowStyle
		{
			get
			{
				if ( null == this.style )
				{
					// The new style starts tracking viewstate only if this object already does, so
					// changes made after tracking begins get persisted.
					this.style = new GridItemStyle ( ((IStateManager)this).IsTrackingViewState );

					// Registered with the band if there is one, otherwise with the grid-level
					// layout; with neither, the style is not pre-registered.
					if ( null != this.Band )
						this.Band.AppStylingParticipant.PreRegisterStyle( 
							this.style, null, GridStyleRole.ItemCell, 125 );
					else if ( null != this.lo )
						this.lo.AppStylingParticipant.PreRegisterStyle( 
							this.style, null, GridStyleRole.ItemCell, 125 );
				}

				return this.style;
			}
		}

		/// <summary>
		/// Indicates whether the 'RowStyle' has been modified by the grid developer.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasStyle
		{
			get 
            { 
                // Reading RowStyle creates the style, so HasStyle turns true on first access even
                // without edits.
                return this.style != null;
            }
		}


		/// <summary>
		/// Internal property.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		internal GridItemStyle StyleMerged
		{
			get
			{
				// Computed once and cached; later style changes are not reflected until
				// StyleMerged is assigned again.
				if ( null == this.styleMerged )
				{
					this.styleMerged = new GridItemStyle( );

					// Own settings are copied first so MergeWith, applied next, only fills what is
					// still unset.
					if ( this.HasStyle )
						this.styleMerged.CopyFrom( this.RowStyle );

					// Band level precedence: own style, then grid AddNewRowDefault style, then the
					// band's merged row style.
					if ( null != this.Band && this.Band.Layout.MergeStyles )
					{
						if ( this.Layout.AddNewRowDefault.HasStyle )
							this.styleMerged.MergeWith( this.Layout.AddNewRowDefault.RowStyle );
						this.styleMerged.MergeWith( this.Band.RowStyleMerged );
					}
					else if ( null != this.Layout && this.Layout.MergeStyles )
						this.styleMerged.MergeWith( this.Layout.RowStyleMerged );
				}

				return this.styleMerged;
			}
			set
			{
				this.styleMerged = value;
			}
		}

		/// <summary>
		/// toString override. Returns an empty string.
		/// </summary>
		/// <returns></returns>
		public override String ToString()
        {
            return string.Empty;
        }


		/// <summary>
		/// Copy the properties of the specified instance to this instance.
		/// </summary>
		/// <param name="source">AddNewRow source object</param>
		public AddNewRow CopyFrom( AddNewRow source )
		{
			// Copy simple properties
			//
			this.View = source.View;
			// Copies the raw values, so NotSet stays NotSet rather than being resolved.
			this.Visible = source.Visible;

			// Copy nested style property
			//
			if ( this.HasStyle )
			{
				// Cleared first so a source without a style leaves this one empty rather than
				// keeping old values.
				this.RowStyle.Reset();
			}
			if ( source.HasStyle )
			{
				this.RowStyle.CopyFrom( source.RowStyle );
			}

			return this;
		}


		/// <summary>
		/// Reset property to it's default value.
		/// </summary>
		public override void Reset() 
		{			
			base.Reset();

			if ( this.HasStyle ) 
			{
				this.RowStyle.Reset();
			}
		}

		/// <summary>
		/// Used to load viewstate for this instance.
		/// </summary>
		/// <param name="savedState">An instance of saved viewstate.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable (false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]	
		public override void LoadViewState(object savedState)
		{
			if ( null == savedState )
			{
				return;
			}
			object[] objects = (object[]) savedState;
			// Saved state is always a two-slot array: base state, then RowStyle state.
			if ( 2 != objects.Length )
			{
				throw new ArgumentException ( SR.GetString("LE_InvalidViewstate") );
			}
			if ( null != objects[0] )
			{
				base.LoadViewState( objects[0] );
			}
			// Accessing RowStyle here creates the style when restoring its state.
			if ( null != objects[1] )
			{
				((IStateManager) this.RowStyle).LoadViewState( objects[1] );
			}
		}

		/// <summary>
		/// Used to save viewstate for this instance.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable (false)]
		public override object SaveViewState() 
		{
			object[] objects = new object[2];
			objects[0] = base.SaveViewState();
			if ( this.HasStyle )
			{
				objects[1] = ((IStateManager) this.RowStyle).SaveViewState();
			}
			// Returns null when neither slot holds state, keeping the page's viewstate smaller.
			for ( int i = 0; i < objects.Length; i++ )
			{
				if ( null != objects[i] )
				{
					return objects;
				}
			}
			return null;
		}


		/// <summary>
		/// Used to set the IsTrackedViewState flag on the viewstate objects.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable (false)]
		public override void TrackViewState()
		{
			base.TrackViewState();
			// Guarded so tracking does not create a style that was never used.
			if ( this.HasStyle )
			{
				((IStateManager) RowStyle).TrackViewState();
			}
		}


		
	}
}
