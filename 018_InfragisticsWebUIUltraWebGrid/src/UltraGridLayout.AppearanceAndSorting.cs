/*
 * Builds the CSS class string the grid layout emits for each visual role, and holds the
 * layout-wide sorting defaults. GetObjectRoleClassName assembles a space-separated class list for
 * one GridStyleRole. It takes an explicitly set layout style when there is one, and otherwise the
 * app-styling class. For many roles it first prepends the classes of a parent role, which it gets
 * by calling itself through AppStylingParticipant. Results are cached per role in two hashtables,
 * one for withParents true and one for false, except in design mode. The sorting properties keep
 * their values in ViewState and resolve unset or Inherited/Default values to concrete ones, while
 * GroupByColumnComparer orders columns by band and then by sort position.
 */
namespace Infragistics.WebUI.UltraWebGrid
{
	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Text;	
	using System.Collections;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Drawing.Design;
	using System.Resources;
	using System.Xml.XPath;
	using System.Security.Principal;

	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Util;
	using Infragistics.WebUI.Util.Serialization;
	using Infragistics.WebUI.Design;



	#region UltraGridLayout
	/// <summary>
	/// Defines a layout of the UltraWebGrid.
	/// </summary>
	public partial class UltraGridLayout : IStateManager, ISupportPresetSerialization, IXPathDataNavigable, IXPathNavigable, IParticipateInAppStyling
	{
		#region Appearance Management

		/// <summary>
		/// Returns the class list for role. Parent roles are resolved by recursive calls, so a
		/// chain can form: with the optimize flag off, Footer asks Header, which asks Item, giving
		/// Item classes, then Header classes, then footer classes. Each recursive call goes through
		/// the same cache.
		/// </summary>
		string IParticipateInAppStyling.GetObjectRoleClassName( GridStyleRole role, bool withParents )
		{
			// In design mode the cache is neither read nor written, so the string is rebuilt from
			// the current styles on every call.
			if ( !this.AppStylingParticipant.WebAgent.IsDesignMode )
			{
				if ( withParents )
				{
					// The first call only creates the table and falls through to build. Any
					// non-null entry is returned as is, including an empty string cached for a
					// role that produced no classes.
					if ( this.hashedRoles == null )
						this.hashedRoles = new Hashtable( );
					else if ( this.hashedRoles[ role ] != null )
						return (string)this.hashedRoles[ role ];
				}
				else
				{
					if ( this.hashedRolesLocal == null )
						this.hashedRolesLocal = new Hashtable( );
					else if ( this.hashedRolesLocal[ role ] != null )
						return (string)this.hashedRolesLocal[ role ];
				}
			}

			// These are local aliases. Calls through participant reach the explicit interface
			// members, including this method.
			UltraGridLayout layout = this;
			IParticipateInAppStyling participant = this.AppStylingParticipant;

			StringBuilder builder = new StringBuilder();
			// A role not handled by any case leaves the builder empty, and that empty string is
			// cached and returned.
			switch  (role )
			{
      
				// An explicit row style wins. Without one, the app-style class is added only when
				// withParents is true, so a local (withParents false) lookup with no explicit
				// style returns an empty string.
				case GridStyleRole.Item:
					if ( layout.HasRowStyleDefault )
						builder.Append( participant.WebAgent.GetClassName( layout.RowStyleDefault ) );
					else if ( this.Grid.EnableAppStylingResolved )
					{
						if ( withParents )
							builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
					}
					break;

				// Alternate rows carry the Item classes first unless class output is optimized, so
				// alternate-row rules layer on top of normal-row rules.
				case GridStyleRole.Alt:
					if ( !this.Grid.DisplayLayout.OptimizeCSSClassNamesOutputResolved    )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Item,withParents) );
					
					// Only an explicit False disables alternate styling; Default and True both add
					// the alternate class.
					if ( layout.RowAlternateStylingDefault != DefaultableBoolean.False  )
					{
						if ( layout.HasRowAlternateStyleDefault )
						{
							// Every append after the first is preceded by a single space only when
							// text already exists, so the list never starts with a space.
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append( participant.WebAgent.GetClassName( layout.RowAlternateStyleDefault ) );
						}
						else if ( this.Grid.EnableAppStylingResolved )
						{
							if ( withParents )
							{
								if ( builder.Length > 0 ) builder.Append(" ");
								builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
							}
						}
					}
					break;
			
				// Selected rows get no parent prefix: only the explicit selected style or, with
				// parents, the app-style class.
				case GridStyleRole.Sel:
					if ( layout.HasSelectedRowStyleDefault ) 
						builder.Append( participant.WebAgent.GetClassName( layout.SelectedRowStyleDefault ) );
					else if ( this.Grid.EnableAppStylingResolved )
					{
						if ( withParents )
							builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
					}
					break;

				// Headers build on the Item classes when output is not optimized.
				case GridStyleRole.Header:
				case GridStyleRole.HeaderCol:
					if ( !this.Grid.DisplayLayout.OptimizeCSSClassNamesOutputResolved    )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Item,withParents) );
					
					if ( layout.HasHeaderStyleDefault ) 
					{
						if ( builder.Length > 0 ) builder.Append(" ");
						builder.Append( participant.WebAgent.GetClassName( layout.HeaderStyleDefault ) );
					}
					else if ( this.Grid.EnableAppStylingResolved )
					{
						if ( withParents )
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							// For HeaderCol the Col role's app-style class is written before the
							// HeaderCol role's class, so both sets of rules apply to column
							// headers.
							if ( role == GridStyleRole.HeaderCol )
							{
								builder.Append( participant.WebAgent.GetStyleClassString( (int)GridStyleRole.Col ) );
								builder.Append( " " );
							}
							builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
						}
					}
					
					break;

				// A selected header always starts with the full Sel class list, whatever the
				// optimize flag is. The selected header style is then resolved with false as its
				// second argument.
				case GridStyleRole.SelHeader:
					builder.Append(participant.GetObjectRoleClassName(GridStyleRole.Sel,withParents));
					if ( this.HasSelectedHeaderStyleDefault ) 
					{
						if ( builder.Length > 0 ) builder.Append(" ");
						builder.Append( participant.WebAgent.GetClassName( layout.SelectedHeaderStyleDefault, false ) );
					}
					break;

				// Footers build on the Header classes, which themselves may include Item.
				case GridStyleRole.Footer:
				case GridStyleRole.FooterCol:
					if ( !this.Grid.DisplayLayout.OptimizeCSSClassNamesOutputResolved    )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Header,withParents) );
					
					if ( layout.HasFooterStyleDefault ) 
					{
						if ( builder.Length > 0 ) builder.Append(" ");
						builder.Append( participant.WebAgent.GetClassName( layout.FooterStyleDefault ) );
					}
					else if ( this.Grid.EnableAppStylingResolved )
					{
						if ( withParents )
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
						}
					}
					break;

				// Row selector labels build on the Header classes and use the row selector style.
				case GridStyleRole.Label:
					if ( !this.Grid.DisplayLayout.OptimizeCSSClassNamesOutputResolved )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Header,withParents) );
					
					if ( layout.HasRowSelectorStyleDefault ) 
					{
						if ( builder.Length > 0 ) builder.Append(" ");
						builder.Append( participant.WebAgent.GetClassName( layout.RowSelectorStyleDefault ) );
					}
					else if ( this.Grid.EnableAppStylingResolved )
					{
						if ( withParents )
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
						}
					}

					break;

				// The expansion area has no Has check: the class of RowExpAreaStyleModified is
				// always requested, with withParents passed through.
				case GridStyleRole.ExpArea:
					if ( !this.Grid.DisplayLayout.OptimizeCSSClassNamesOutputResolved    )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Header,withParents) );
					
					if ( builder.Length > 0 ) builder.Append(" ");
					builder.Append( participant.WebAgent.GetClassName( layout.RowExpAreaStyleModified, withParents ) );
					break;

				// Group-by rows build on the Header classes and use the group-by row style.
				case GridStyleRole.GrpItem:
					if ( !this.Grid.DisplayLayout.OptimizeCSSClassNamesOutputResolved    )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Header,withParents) );
					
					if ( layout.HasGroupByRowStyleDefault ) 
					{
						if ( builder.Length > 0 ) builder.Append(" ");
						builder.Append( participant.WebAgent.GetClassName( layout.GroupByRowStyleDefault ) );
					}
					else if ( this.Grid.EnableAppStylingResolved )
					{
						if ( withParents )
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
						}
					}

					break;
				// A selected group-by row starts with the Sel class list, then adds the selected
				// group-by style resolved without parents.
				case GridStyleRole.SelGrp:
					builder.Append(participant.GetObjectRoleClassName(GridStyleRole.Sel,withParents));
					if ( this.HasSelectedGroupByRowStyleDefault )
					{
						if ( builder.Length > 0 ) builder.Append(" ");
						builder.Append( participant.WebAgent.GetClassName( layout.SelectedGroupByRowStyleDefault, false ) );
					}
					break;
				// With optimization on, the Item classes are added here directly. With it off, the
				// Header lookup below already contains them, so either way Item comes before
				// Header.
				case GridStyleRole.AddNewBtn:

					if ( this.Grid.DisplayLayout.OptimizeCSSClassNamesOutputResolved    )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Item,withParents) );
					
					// The Header result is appended only when non-empty, so an empty lookup adds
					// no stray separator.
					string tmp = participant.GetObjectRoleClassName(GridStyleRole.Header,withParents);
					if ( tmp.Length > 0	)
					{
						if ( builder.Length > 0 ) builder.Append(" ");
						builder.Append ( tmp );
					}
					
					// The add-new button style is resolved with parents always, independent of
					// withParents.
					if(layout.AddNewBox.HasButtonStyle)
					{
						tmp = participant.WebAgent.GetClassName( layout.AddNewBox.ButtonStyle, true );
						if ( tmp.Length > 0	)
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append ( tmp );
						}
					}
					
					break;
				
				// The builder is still empty here, so the separator check adds nothing. The result
				// is the edit style or, with parents, the app-style class.
				case GridStyleRole.Edit:
					if ( layout.HasEditCellStyleDefault ) 
					{
						if ( builder.Length > 0 ) builder.Append(" ");
						builder.Append( participant.WebAgent.GetClassName( layout.EditCellStyleDefault ) );
					}
					else if ( this.Grid.EnableAppStylingResolved )
					{
						if ( withParents )
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
						}
					}
					break;

				// The band label falls back to the app-style class unconditionally, without the
				// EnableAppStylingResolved or withParents checks used elsewhere.
				case GridStyleRole.GroupBandLabel:
					if ( !this.OptimizeCSSClassNamesOutputResolved )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Header,withParents) );
					if (layout.GroupByBox.HasBandLabelStyle)
					{	
						string gblClassName = participant.WebAgent.GetClassName( layout.GroupByBox.BandLabelStyle, withParents ) ;
						// An empty band label class is skipped so no trailing space is written.
						if( gblClassName.Length > 0 )
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append( gblClassName );
						}
					}
					else
					{
						if ( builder.Length > 0 ) builder.Append(" ");
						builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
					}

					break;

				// Formula error cells build on Alt, which itself may include Item, so the error
				// class is written last.
				case GridStyleRole.FormulaError:
					if ( !this.OptimizeCSSClassNamesOutputResolved )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Alt,withParents) );
					
					if ( layout.HasFormulaErrorStyleDefault )
					{
						string tmp1 = participant.WebAgent.GetClassName( layout.FormulaErrorStyleDefault, false );
						if ( tmp1.Length > 0	)
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append ( tmp1 );
						}
					}
					
					break;

				// Errors in footers build on the Footer class chain instead of the row chain.
				case GridStyleRole.FormulaFooterError:
					if ( !this.OptimizeCSSClassNamesOutputResolved )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Footer,withParents) );

					if ( layout.HasFormulaErrorStyleDefault )
					{
						string tmp1 = participant.WebAgent.GetClassName( layout.FormulaErrorStyleDefault, false );
						if ( tmp1.Length > 0	)
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append ( tmp1 );
						}
					}
					break;

				// Fixed cells take only their own style, with no parent prefix and no app-style
				// fallback.
				case GridStyleRole.FxdCell:
					if ( layout.HasFixedCellStyleDefault )
					{
						string tmp1 = participant.WebAgent.GetClassName( layout.FixedCellStyleDefault, false );
						if ( tmp1.Length > 0	)
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append ( tmp1 );
						}
					}
					break;

				// Fixed headers build on Header, then add the fixed header style.
				case GridStyleRole.FxdHeader:
					if ( !this.OptimizeCSSClassNamesOutputResolved )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Header,withParents) );

					if ( this.HasFixedHeaderStyleDefault )
					{
						string tmp1 = participant.WebAgent.GetClassName( this.FixedHeaderStyleDefault, false );
						if ( tmp1.Length > 0	)
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append ( tmp1 );
						}
					}
					break;

				// Fixed footers get the Footer chain, then the fixed header style, then the fixed
				// footer style. When the two style classes set the same property, the order in
				// which the rules are defined in the stylesheet decides which one applies.
				case GridStyleRole.FxdFooter:
					if ( !this.OptimizeCSSClassNamesOutputResolved )
						builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Footer,withParents) );

					if ( this.HasFixedHeaderStyleDefault )
					{
						string tmp1 = participant.WebAgent.GetClassName( this.FixedHeaderStyleDefault, false );
						if ( tmp1.Length > 0	)
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append ( tmp1 );
						}
					}

					if ( this.HasFixedFooterStyleDefault )
					{
						string tmp1 = participant.WebAgent.GetClassName( this.FixedFooterStyleDefault, false );
						if ( tmp1.Length > 0	)
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append ( tmp1 );
						}
					}
					break;

				// The control frame style is resolved with withParents passed through; otherwise
				// the app-style class is used when parents are requested.
				case GridStyleRole.Control:
					if ( layout.HasFrameStyle )
						builder.Append( participant.WebAgent.GetClassName( layout.FrameStyle, withParents ) );
					else if ( this.Grid.EnableAppStylingResolved )
					{
						if ( withParents )
							builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
					}
					break;

				// The pager area always starts with the Control classes, regardless of the
				// optimize flag.
				case GridStyleRole.PagerArea:
					builder.Append( participant.GetObjectRoleClassName(GridStyleRole.Control,withParents) );
					if ( layout.Pager.HasStyle )
					{
						if ( builder.Length > 0 ) builder.Append(" ");
						builder.Append( participant.WebAgent.GetClassName( layout.Pager.PagerStyle ) );
					}
					else if ( this.Grid.EnableAppStylingResolved )
					{
						if ( withParents )
						{
							if ( builder.Length > 0 ) builder.Append(" ");
							builder.Append( participant.WebAgent.GetStyleClassString( (int)role )  );
						}
					}
					break;

				// Page numbers and links have no layout style of their own and get only the
				// app-style class, when app styling is enabled.
				case GridStyleRole.PageCurrent:
				case GridStyleRole.PageLink:
					if ( this.Grid.EnableAppStylingResolved )
						builder.Append( participant.WebAgent.GetStyleClassString( (int)role )  );
					break;

				// When activation is not allowed the active border roles produce an empty string.
				// Otherwise each side uses its render style from the activation object or the
				// role's app-style class.
				case GridStyleRole.ActiveBorderTopBottom:
					if ( this.ActivationObject.AllowActivation )
					{
						if ( layout.HasActivationObject )
							builder.Append( participant.WebAgent.GetClassName ( layout.ActivationObject.RenderStyleTB ) );
						else 
							builder.Append( participant.WebAgent.GetStyleClassString ( (int)role ) );
					}
					break;
				// Same rule as the top/bottom border, using the left render style.
				case GridStyleRole.ActiveBorderLeft:
					if ( this.ActivationObject.AllowActivation )
					{
						if ( layout.HasActivationObject )
							builder.Append( participant.WebAgent.GetClassName ( layout.ActivationObject.RenderStyleL ) );
						else 
							builder.Append( participant.WebAgent.GetStyleClassString ( (int)role ) );
					}
					break;
				// Same rule as the top/bottom border, using the right render style.
				case GridStyleRole.ActiveBorderRight:
					if ( this.ActivationObject.AllowActivation )
					{
						if ( layout.HasActivationObject )
							builder.Append( participant.WebAgent.GetClassName ( layout.ActivationObject.RenderStyleR ) );
						else 
							builder.Append( participant.WebAgent.GetStyleClassString ( (int)role ) );
					}
					break;
				// The group-by box always yields a class: its own style or the app-style class,
				// whatever withParents is.
				case GridStyleRole.GroupByBox:
					if ( layout.GroupByBox.HasStyle )
						builder.Append( participant.WebAgent.GetClassName( layout.GroupByBox.BoxStyle ) );
					else
						builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
					break;
				// Here the choice depends on whether BoxStyle is empty rather than on a Has flag.
				case GridStyleRole.AddNewBox:
					if ( !layout.AddNewBox.BoxStyle.IsEmpty() )
						builder.Append( participant.WebAgent.GetClassName( layout.AddNewBox.BoxStyle ) );
					else
						builder.Append( participant.WebAgent.GetStyleClassString( (int)role ) );
					break;
			}
			
			// The built string is stored in the table that matches withParents, so the two lookups
			// never overwrite each other.
			if ( !this.AppStylingParticipant.WebAgent.IsDesignMode )
			{
				if ( withParents )
				{
					this.hashedRoles[ role ] = builder.ToString( );
					return (string)this.hashedRoles[ role ];
				}
				else
				{
					this.hashedRolesLocal[ role ] = builder.ToString( );
					return (string)this.hashedRolesLocal[ role ];
				}
			}
			else
				return builder.ToString();
		}

		/// <summary>
		/// The web agent is taken from the owning grid, so class names come from the grid's agent.
		/// </summary>
		GridWebAgent IParticipateInAppStyling.WebAgent
		{
			get
			{
				return this.Grid.WebAgent;
			}
		}

		/// <summary>
		/// Casting to the interface lets code in this class reach the explicitly implemented
		/// members, such as the recursive role lookups above.
		/// </summary>
		internal IParticipateInAppStyling AppStylingParticipant
		{
			get
			{
				return (IParticipateInAppStyling)this;
			}
		}


		#endregion

		#region Sorting&Grouping Management
		/// <summary>
		/// Returns or sets a value specifying the sorting algorithm used when columns are clicked.
		/// </summary>
		[LocalizedDescription("LD_UltraGridLayout_P_SortingAlgorithmDefault")]		
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(SortingAlgorithm), "QuickSort") ]
		[NotifyParentProperty(true)]
		public SortingAlgorithm SortingAlgorithmDefault
		{
			get
			{
				// An unset ViewState entry reads as QuickSort, matching the DefaultValue
				// attribute.
				object objectSortingAlgorithmDefault = this.ViewState[ "SortingAlgorithmDefault"];
				if ((objectSortingAlgorithmDefault)==null)
					return SortingAlgorithm.QuickSort;
				return (SortingAlgorithm)objectSortingAlgorithmDefault;
			}
			set
			{
				this.ViewState[ "SortingAlgorithmDefault"] = value;
			}
		}
		/// <summary>
		/// Returns the sorting algorithm that is actually used.
		/// </summary>
		internal SortingAlgorithm SortingAlgorithmResolved
		{
			get
			{
				// Inherited has no parent to inherit from at layout level, so it resolves to
				// QuickSort.
				if (this.SortingAlgorithmDefault == SortingAlgorithm.Inherited)
					return SortingAlgorithm.QuickSort;
				else
					return this.SortingAlgorithmDefault; 
			}
		}
		/// <summary>
		/// Gets or sets the <see cref="SortRowsCollection"/> implementation.
		/// </summary>
		[Browsable( false ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public SortRowsCollection SortImplementation
		{
			get
			{
				// The comparer implementation is held in a plain field, not in ViewState.
				return this.sortImplementation; 
			}
			set
			{
				this.sortImplementation = value; 
			}
		}

		/// <summary>
		/// Returns or sets a value indicating whether sorting should be case sensitive.
		/// </summary>
		[LocalizedCategory( "LC_Behavior" ) ]
		[LocalizedDescription( "LD_UltraGridLayout_P_SortCaseSensitiveDefault" ) ]
		[DefaultValue(typeof( DefaultableBoolean ), "0" ) ]
		[NotifyParentProperty(true)]		
		public DefaultableBoolean SortCaseSensitiveDefault
		{
			get
			{
				// An unset entry reads as Default.
				object objectVal = this.ViewState[ "SortCaseSensitiveDefault"];
				return ((objectVal)==null)
					? DefaultableBoolean.Default
					: ((DefaultableBoolean)objectVal); 
			}
			set 
			{
				this.ViewState[ "SortCaseSensitiveDefault"] = value; 
			}
		}

		/// <summary>
		/// Returns a value which indicates if sorting is case sensitive or not.
		/// </summary>
		[ Browsable( false ) ]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal DefaultableBoolean SortCaseSensitiveResolved
		{
			get
			{
				DefaultableBoolean val = this.SortCaseSensitiveDefault;

				// Default resolves to True, so sorting is case sensitive unless it is set to False
				// explicitly.
				if ( val == DefaultableBoolean.Default )
					val = DefaultableBoolean.True;

				return val; 
			}
		}




		/// <summary>
		/// IComparer implementation used to compare UltraGridColumns when using
		/// the GroupBy method of the DataView
		/// </summary>
		private class GroupByColumnComparer : IComparer
		{
			/// <summary>
			/// Orders columns by band index first, then by their position in the band's
			/// SortedColumns. Both arguments must be UltraGridColumn instances, since any other
			/// object becomes null through the as-casts.
			/// </summary>
			public int Compare( object x, object y)
			{
				UltraGridColumn columnX = x as UltraGridColumn;
				UltraGridColumn columnY = y as UltraGridColumn;

				//if they're the same, return 0
				if (columnX == columnY)
				{
					return 0;
				}
			
				// From here on both columns are expected to be non-null, because the band of each
				// is read.
				UltraGridBand bandX = columnX.Band;
				UltraGridBand bandY = columnY.Band;
	
				if (bandX == bandY)
				{
					SortedColsCollection sortedCols = bandY.SortedColumns;
						
					// Same band: columns compare by sorted position. For example, with
					// SortedColumns [B, A], Compare(A, B) gives 1.CompareTo(0), which is 1, so A
					// sorts after B.
					return sortedCols.IndexOf(columnX).CompareTo(sortedCols.IndexOf(columnY));
				}
				else
				{
					// Different bands: the column in the band with the lower Index comes first.
					// Two distinct bands with the same Index compare as -1 in either order.
					if ( bandY.Index < bandX.Index )
						return 1;
					else
						return -1;
				}
			}

		}

		#endregion Sorting&Grouping Management
	}

	#endregion

}
