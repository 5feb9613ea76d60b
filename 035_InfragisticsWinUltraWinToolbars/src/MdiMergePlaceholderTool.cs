using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinToolbars
{
	#region MdiMergePlaceholderTool Class

	/// <summary>
	/// Placeholder tool that is used when merging tools of an MdiParent, UserControl and ChildForm. Before the merge all 
	/// placeholder tools are invisible and are only used to process the sequence of merge operations. In case no
	/// child form is active, the placholder tools containing the merge information for the active child will stay 
	/// invisible. Otherwise they are being set on the toolbar in case their owner had included them there.
	/// </summary>
	[ Serializable ]
	public sealed partial class MdiMergePlaceholderTool: ToolBase, ISerializable
	{

		/// <summary>
		/// Internal so only this assembly creates placeholders, using the key the merge logic
		/// matches on.
		/// </summary>
		internal MdiMergePlaceholderTool( string key ) : base( key )
		{
		}

		/// <summary>
		/// Deserialization constructor required by ISerializable. All state is restored by the base
		/// class.
		/// </summary>
		private MdiMergePlaceholderTool( SerializationInfo info, StreamingContext context ) : base( info, context )
		{
		}

		[SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Explicit interface implementation that hands all field writing to the base
			// GetObjectData, so the placeholder adds nothing to the stream.
			this.GetObjectData( info, context );			
		}
		
			
		#region Overrides

		#region AccessibleChildCount

		/// <summary>
		/// Returns the tools Accessibility child count.
		/// </summary>
		protected internal override int AccessibleChildCount
		{
			get
			{
				// Without an underlying tool the placeholder exposes no accessible children.
				return this.UnderlyingTool != null ? this.UnderlyingTool.AccessibleChildCountInternal : 0;
			}
		}

		#endregion //AccessibleChildCount

		#region Bounds

		/// <summary>
		/// Returns the spatial coordinates of the tool.
		/// </summary>
		public override System.Drawing.Rectangle Bounds
		{
			get
			{
				// A placeholder with nothing behind it occupies no space, so it reports an empty
				// rectangle.
				if ( this.UnderlyingTool == null )
					return System.Drawing.Rectangle.Empty;

				ToolBase clone = null;

				// This attach, forward, re-attach shape repeats through the class. Any new
				// forwarding member that reads context-dependent state should keep both the try
				// and the finally.
				try
				{
					// The attach must happen before the forwarded read so the underlying tool
					// answers in this placeholder's context. If it returns a tool, the finally
					// block attaches that tool again, so the prior attachment comes back even when
					// the read throws.
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.Bounds;
				}
				finally
				{
					// Only a non-null result from the attach step needs re-attaching. A null means
					// there is nothing to put back.
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //Bounds

		#region ButtonStyle

		internal override UIElementButtonStyle ButtonStyle
		{
			get
			{
				if ( this.UnderlyingTool != null )
					return this.UnderlyingTool.ButtonStyle;

				return base.ButtonStyle;
			}
		}

		#endregion //ButtonStyle

		#region CalculateLogicalSizeOfToolInstance

		/// <summary>
		/// Returns the logical size of an instance of the tool in the context of a specified display style. 
		/// </summary>
		protected internal override System.Drawing.Size CalculateLogicalSizeOfToolInstance()
		{
			// An empty size keeps an unbacked placeholder from taking up room on a toolbar before
			// the merge.
			if ( this.UnderlyingTool == null )
				return System.Drawing.Size.Empty;

			ToolBase clone = null;

			try
			{
				clone = AttachToUnderlyingTool();
				return UnderlyingTool.CalculateLogicalSizeOfToolInstance();
			}
			finally
			{
				if ( clone != null )
					clone.AttachToUnderlyingTool();
			}
		}

		#endregion //CalculateLogicalSizeOfToolInstance

		#region CanActivate

		/// <summary>
		/// Indicates whether or not a tool instance can be activated.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool CanActivate
		{
			get
			{
				// An unbacked placeholder can never be activated.
				if ( this.UnderlyingTool == null )
					return false;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.CanActivate;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //CanActivate

		#region CanSetDisplayStyle

		/// <summary>
		/// Returns a bool indicating whether or not the tool supports different display styles.
		/// </summary>
		protected internal override bool CanSetDisplayStyle
		{
			get
			{
				// Display style and width cannot be changed on an unbacked placeholder. Both
				// answer false here and in CanSetToolWidth.
				if ( this.UnderlyingTool == null )
					return false;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.CanSetDisplayStyle;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //CanSetDisplayStyle

		#region CanSetToolWidth

		/// <summary>
		/// Indicates whether the width of an instance of the tool can be adjusted in the UI.
		/// </summary>
		protected internal override bool CanSetToolWidth
		{
			get
			{
				if ( this.UnderlyingTool == null )
					return false;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.CanSetToolWidth;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //CanSetToolWidth

		#region Clone

		/// <summary>
		/// Returns a clone of the tool.
		/// </summary>
		/// <param name="cloneNewInstance">Indicates if a new instance of the tool should be created when cloning. This parameter is typically only true when the this method is called from <see cref="ToolbarsManager.InitializeFrom"/>.</param>
		/// <returns>A new tool instance.</returns>
		protected internal override ToolBase Clone( bool cloneNewInstance )
		{
			// The copy keeps the same key so merge operations can still match it. The rest of the
			// state is copied through InitializeFrom.
			MdiMergePlaceholderTool tool = new MdiMergePlaceholderTool( this.Key );

			tool.InitializeFrom( this, cloneNewInstance );

			return tool;
		}

		#endregion //Clone

		#region Control

		/// <summary>
		/// Gets/sets the control for any of the embeddable dropdowns.
		/// </summary>
		/// <remarks>
		/// <p class="note">
		/// <b>Note: </b> If the EmbeddableControl is set to embedded within a DockableWindow (Ex. PopupControlContainer), 
		/// it will work in .NET 2.0 environment only. This will not work properly in .NET 1.1 world because the DockableWindow cannot properly figure out the size of the 
		/// toolbar control and, hence will calculate the location of the toolbar incorrectly. This definitely works in .NET 2.0
		/// since the control will expose the auto-sizing properties (AutoSize, AutoSizeMode) that will help it calculate the size correctly. The work-around is to add 
		/// this control to the PopupControlContainer's control collection or set the SIZE of the toolbar properly explicitly. While the 
		/// toolbar is docked to the dockablewindow, the sizing will work fine and the the EmbeddableControl.
		/// </p>
		/// </remarks>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Advanced)]
		public override System.Windows.Forms.Control Control
		{
			get
			{
				// With no underlying tool the getter returns null, even though the setter below
				// stores the value on the base.
				if ( this.UnderlyingTool == null )
					return null;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.Control;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
			set
			{
				// Writes go straight to the underlying tool without the attach step. Only with no
				// underlying tool does the value land on the placeholder itself.
				if ( this.UnderlyingTool != null )
					this.UnderlyingTool.Control = value;
				else
					base.Control = value;
			}
		}

		#endregion //Control

		#region DefaultAccessibleRole

		/// <summary>
		/// Returns the default Accessible Role.
		/// </summary>
		protected override System.Windows.Forms.AccessibleRole DefaultAccessibleRole
		{
			get
			{
				// An unbacked placeholder presents no accessible role to accessibility clients.
				return this.UnderlyingTool != null ? this.UnderlyingTool.DefaultAccessibleRoleInternal : AccessibleRole.None;
			}
		}

		#endregion //DefaultAccessibleRole

		#region DefaultAction

		/// <summary>
		/// Returns the string describing the default action for the accessible object.
		/// </summary>
		protected override string DefaultAction
		{
			get
			{
				return this.UnderlyingTool != null ? this.UnderlyingTool.DefaultActionInternal : null;
			}
		}

		#endregion //DefaultAction

		#region DefaultCaption

		/// <summary>
		/// Returns the default caption that will be assigned to a tool instance when it is created.
		/// </summary>
		protected internal override string DefaultCaption
		{
			get
			{
				// The caption falls back to an empty string rather than null when nothing is
				// behind the placeholder.
				return this.UnderlyingTool != null ? this.UnderlyingTool.DefaultCaption : string.Empty;
			}
		}

		#endregion //DefaultCaption

		#region DefaultSize

		/// <summary>
		/// Returns the default logical size for an instance of the tool.
		/// </summary>
		public override System.Drawing.Size DefaultSize
		{
			get
			{
				// The default size is empty when unbacked, matching the logical size rule above.
				if ( this.UnderlyingTool == null )
					return Size.Empty;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.DefaultSize;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //DefaultSize

		#region DefaultAllowMultipleInstances

		/// <summary>
		/// Specifies whether the tool supports multiple instances of itself.
		/// </summary>
		protected internal override bool DefaultAllowMultipleInstances
		{
			get
			{
				// With no underlying tool this is true, so several placeholders can coexist before
				// a merge. Otherwise the underlying tool's rule decides.
				return this.UnderlyingTool == null || this.UnderlyingTool.DefaultAllowMultipleInstances;
			}
		}

		#endregion //DefaultAllowMultipleInstances

		#region DefaultBackColor

		/// <summary>
		/// Specifies the default value for the <see cref="ToolBase.BackColor"/> property.
		/// </summary>
		protected internal override Color DefaultBackColor
		{
			get
			{
				// The colour defaults fall back to the base values, not empty colours, so styling
				// still resolves when unbacked.
				if ( this.UnderlyingTool == null )
					return base.DefaultBackColor;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.DefaultBackColor;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //DefaultBackColor

		#region DefaultForeColor

		/// <summary>
		/// Specifies the default value for the <see cref="ToolBase.ForeColor"/> property.
		/// </summary>
		protected internal override Color DefaultForeColor
		{
			get
			{
				if ( this.UnderlyingTool == null )
					return base.DefaultForeColor;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.DefaultForeColor;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //DefaultForeColor

		#region DefaultImage

		/// <summary>
		/// Gets the default image for an instance of the tool.
		/// </summary>
		protected internal override Image DefaultImage
		{
			get
			{
				return this.UnderlyingTool != null ? this.UnderlyingTool.DefaultImage : base.DefaultImage;
			}
		}

		#endregion //DefaultImage	
	
		#region DefaultInstanceDisplaysImageOnMenus

		/// <summary>
		/// Returns true if an instance of the tool should typically display it's image on a menu by default.
		/// </summary>
		protected internal override bool DefaultInstanceDisplaysImageOnMenus
		{
			get
			{
				// An unbacked placeholder shows neither image nor text on menus or toolbars by
				// default.
				if ( this.UnderlyingTool == null )
					return false;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.DefaultInstanceDisplaysImageOnMenus;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //DefaultInstanceDisplaysImageOnMenus

		#region DefaultInstanceDisplaysImageOnToolbars

		/// <summary>
		/// Returns true if an instance of the tool should typically display it's image on a toolbat by default.
		/// </summary>
		protected internal override bool DefaultInstanceDisplaysImageOnToolbars
		{
			get
			{
				if ( this.UnderlyingTool == null )
					return false;

				
				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.DefaultInstanceDisplaysImageOnToolbars;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //DefaultInstanceDisplaysImageOnToolbars

		#region DefaultInstanceDisplaysTextOnMenus

		/// <summary>
		/// Gets whether the tool should display text on by default.
		/// </summary>
		protected internal override bool DefaultInstanceDisplaysTextOnMenus
		{
			get
			{
				if ( this.UnderlyingTool == null )
					return false;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.DefaultInstanceDisplaysTextOnMenus;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //DefaultInstanceDisplaysTextOnMenus

		#region DefaultInstanceDisplaysTextOnToolbars

		/// <summary>
		/// Gets a value indicating whether the tool typically displays text on one or more toolbars or ribbon groups by default.
		/// </summary>
		protected internal override bool DefaultInstanceDisplaysTextOnToolbars
		{
			get
			{
				if ( this.UnderlyingTool == null )
					return false;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.DefaultInstanceDisplaysTextOnToolbars;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //DefaultInstanceDisplaysTextOnToolbars

		#region DefaultIsFirstInGroup

		/// <summary>
		/// Returns true if the tool should typically indicate it is the first tool in its group by default.
		/// </summary>
		protected internal override bool DefaultIsFirstInGroup
		{
			get
			{
				// Grouping falls back to the base default so an unbacked placeholder does not
				// change where groups start.
				if ( this.UnderlyingTool == null )
					return base.DefaultIsFirstInGroup;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.DefaultIsFirstInGroup;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //DefaultIsFirstInGroup

		#region DefaultTextHAlign

		/// <summary>
		/// Gets the default caption alignment for on toolbars.
		/// </summary>
		protected internal override Infragistics.Win.HAlign DefaultTextHAlign
		{
			get
			{
				return this.UnderlyingTool != null ? this.UnderlyingTool.DefaultTextHAlign : base.DefaultTextHAlign;
			}
		}

		#endregion DefaultTextHAlign
		
		#region DefaultToolTipText

		internal override string DefaultToolTipText
		{
			get
			{
				// The extra check against this keeps the call from coming back into this same
				// getter and recursing without end when the placeholder is its own underlying
				// tool.
				if ( this.UnderlyingTool != null && this.UnderlyingTool != this )
					return this.UnderlyingTool.DefaultToolTipText;

				return base.DefaultToolTipText;
			}
		}

		#endregion //DefaultToolTipText

		#region DoDefaultAction

		/// <summary>
		/// Performs the default action associated with the embeddable ui element. It is
		/// intended to be overriden by object models that support it.
		/// </summary>
		protected override void DoDefaultAction()
		{
			// With nothing behind the placeholder the default action does nothing and raises no
			// error.
			if ( this.UnderlyingTool != null )
			{
				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					UnderlyingTool.DoDefaultActionInternal();
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //DoDefaultAction

		#region Editor

		/// <summary>
		/// Gets the embeddable editor used by the tool. 
		/// </summary>
		/// <remarks>
		/// <p class="note">
		/// <b>Note: </b>If a tool does not use an editor this property will be null.
		/// </p>
		/// </remarks>
		protected internal override EmbeddableEditorBase Editor
		{
			get
			{
				return this.UnderlyingTool != null ? this.UnderlyingTool.Editor : null;
			}
		}

		#endregion //Editor

		#region EditType

		/// <summary>
		/// Identifies the data type which the tool's <see cref="EditValue"/> represents.
		/// </summary>
		protected internal override Type EditType
		{
			get
			{
				return this.UnderlyingTool != null ? this.UnderlyingTool.EditType : base.EditType;
			}
		}

		#endregion //EditType

		#region EditValue

		/// <summary>
		/// Gets or sets the value associated with the embeddable editor.
		/// </summary>
		protected internal override object EditValue
		{
			get
			{
				return this.UnderlyingTool != null ? this.UnderlyingTool.EditValue : null;
			}
			set
			{
				if ( this.UnderlyingTool != null )
					this.UnderlyingTool.EditValue = value;
				else
					throw new NotSupportedException( Infragistics.Shared.SR.GetString( "LE_V2_Exception_21" ) );
			}
		}

		#endregion //EditValue

		#region GetAccessibleChild

		/// <summary>
		/// Returns the accessible child for a given index.
		/// </summary>
		/// <param name="index">The index of the child to retrieve.</param>
		/// <returns>The accessible object in index j.</returns>
		protected internal override AccessibleObject GetAccessibleChild(int index)
		{
			// There are no children to hand out when unbacked, whatever the index.
			if ( this.UnderlyingTool == null )
				return null;

			ToolBase clone = null;

			try
			{
				clone = AttachToUnderlyingTool();
				return UnderlyingTool.GetAccessibleChildInternal(index);
			}
			finally
			{
				if ( clone != null )
					clone.AttachToUnderlyingTool();
			}
		}

		#endregion //GetAccessibleChild

		#region GetColorRemapTable

		/// <summary>
		/// Returns the table used to remap the image colors to the current user color scheme.
		/// </summary>
		/// <param name="image">The image being processed.</param>
		/// <param name="isOnToolbar">True if the tool invoking the call is displayed on a toolbar, false if on a menu.</param>
		/// <param name="isHotTracked">True if the tool invoking the call is displayed as hot-tracked.</param>
		protected internal override System.Drawing.Imaging.ColorMap[] GetColorRemapTable( object image, bool isOnToolbar, bool isHotTracked )
		{
			// A null table means no colour remapping is done for an unbacked placeholder.
			if ( this.UnderlyingTool != null )
				return this.UnderlyingTool.GetColorRemapTable( image, isOnToolbar, isHotTracked );

			return null;
		}

		#endregion //GetColorRemapTable

		#region GetToolbarUIElementType

		/// <summary>
		/// Returns the uitype for toolbar UIElements.
		/// </summary>
		/// <returns>The toolbar uitype to use when creating UIElements.</returns>
		protected internal override Type GetToolbarUIElementType()
		{
			// A null element type means no toolbar UI element is created for an unbacked
			// placeholder, which keeps it hidden.
			if ( this.UnderlyingTool == null )
				return null;

			ToolBase clone = null;

			try
			{
				clone = AttachToUnderlyingTool();
				return UnderlyingTool.GetToolbarUIElementType();
			}
			finally
			{
				if ( clone != null )
					clone.AttachToUnderlyingTool();
			}
		}	

		#endregion //GetToolbarUIElementType

		#region GetVerticalToolbarUIElementType

		/// <summary>
		/// Returns the uitype for vertical toolbar UIElements.
		/// </summary>
		/// <returns>The toolbar uitype to use when creating UIElements.</returns>
		protected internal override Type GetVerticalToolbarUIElementType()
		{
			if ( this.UnderlyingTool == null )
				return null;

			ToolBase clone = null;

			try
			{
				clone = AttachToUnderlyingTool();
				return UnderlyingTool.GetVerticalToolbarUIElementType();
			}
			finally
			{
				if ( clone != null )
					clone.AttachToUnderlyingTool();
			}
		}	

		#endregion //GetVerticalToolbarUIElementType

		#region InternalSetToolWithContainedControl

		/// <summary>
		/// Sets the tool on which to raise events related to the contained embeddable ui element.
		/// </summary>
		/// <param name="tool"></param>
		protected internal override void InternalSetToolWithContainedControl( ToolBase tool )
		{
			// The contained-control tool is recorded on the underlying tool when there is one, so
			// events are raised from the tool that owns the control.
			if ( this.UnderlyingTool != null )
				this.UnderlyingTool.InternalSetToolWithContainedControl( tool);
			else
				base.InternalSetToolWithContainedControl( tool );
		}

		#endregion //InternalSetToolWithContainedControl

		#region IsControlContainer

		/// <summary>
		/// Returns true if it is an EmbeddableContainerControlTool
		/// </summary>
		public override bool IsControlContainer
		{
			get
			{
				return this.UnderlyingTool != null ? this.UnderlyingTool.IsControlContainer : false;
			}
		}

		#endregion //IsControlContainer

		#region IsContainedControlShared

		/// <summary>
		/// Returns true if the tool is sharing the container control embedded within it's description.
		/// </summary>
		/// <remarks>
		/// <p class="note">
		/// <b>Note:</b> this property will always return false for tools that are dervied from <see cref="Infragistics.Win.UltraWinToolbars.EmbeddableContainerControlTool"/> 
		/// since they always expose there own contained control instance. This property will only return true for those 
		/// tools that expose another tool which contains a container control instance.
		/// </p>
		/// </remarks>
		protected internal override bool IsContainedControlShared
		{
			get
			{
				return this.UnderlyingTool != null ? this.UnderlyingTool.IsContainedControlShared : base.IsContainedControlShared;
			}
		}

		#endregion //IsContainedControlShared

		#region IsEditValueNullable

		/// <summary>
		/// Returns true if this tool is for an editor and the EditValue of the embedded editor tool can be null.
		/// </summary>
		protected internal override bool IsEditValueNullable
		{
			get
			{
				if ( this.UnderlyingTool != null )
					return this.UnderlyingTool.IsEditValueNullable;
			
				return base.IsEditValueNullable;
			}
		}

		#endregion //IsEditValueNullable

		#region IsLabelHeader

		internal override bool IsLabelHeader
		{
			get
			{
				return this.UnderlyingTool != null ? this.UnderlyingTool.IsLabelHeader : base.IsLabelHeader;
			}
		}

		#endregion //IsLabelHeader

		#region IsPressed

		/// <summary>
		/// Returns true if the tool is currently pressed by the user.
		/// </summary>
		protected internal override bool IsPressed
		{
			get
			{
				// An unbacked placeholder is never shown as pressed.
				return this.UnderlyingTool != null && this.UnderlyingTool.IsPressed;
			}
		}

		#endregion //IsPressed

		#region IsVisibleOnMenus

		/// <summary>
		/// Returns true if the tool is visible on menus.
		/// </summary>
		protected internal override bool IsVisibleOnMenus
		{
			get
			{
				// An unbacked placeholder never appears on menus.
				if ( this.UnderlyingTool == null )
					return false;

				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					return UnderlyingTool.IsVisibleOnMenus;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}
		#endregion //IsVisibleOnMenus

		#region IsVisibleOnToolbar

		internal override bool IsVisibleOnToolbar( UltraToolbarBase toolbar )
		{
			// As with DefaultToolTipText, the check against this stops infinite recursion if the
			// underlying tool is the placeholder itself. In that case the base visibility rule
			// applies.
			if ( this.UnderlyingTool != null && this.UnderlyingTool != this )
				return this.UnderlyingTool.IsVisibleOnToolbar( toolbar );
			
			return base.IsVisibleOnToolbar( toolbar );
		}

		#endregion //IsVisibleOnToolbar

		#region IsVisibleOnToolbars

		/// <summary>
		/// Returns true if the tool is displayed on toolbars.
		/// </summary>
		protected internal override bool IsVisibleOnToolbars
		{
			get
			{
				// Toolbar visibility falls back to the base rule here, unlike menu visibility,
				// which is false when unbacked.
				return this.UnderlyingTool != null ? this.UnderlyingTool.IsVisibleOnToolbars : base.IsVisibleOnToolbars;
			}
		}

		#endregion //IsVisibleOnToolbars

		#region IsVisibleOnVerticalToolbars

		/// <summary>
		/// Returns true if the tool can be displayed on vertical toolbars.
		/// </summary>
		protected internal override bool IsVisibleOnVerticalToolbars
		{
			get
			{
				if ( this.UnderlyingTool != null )
					return this.UnderlyingTool.IsVisibleOnVerticalToolbars;
			
				return base.IsVisibleOnVerticalToolbars;
			}
		}

		#endregion //IsVisibleOnVerticalToolbars

		#region Navigate

		/// <summary>
		/// Navigates to another accessible object.
		/// </summary>
		protected override AccessibleObject Navigate(AccessibleNavigation navdir)
		{
			// Navigation falls back to the base accessible navigation so keyboard and
			// accessibility traversal still move past an unbacked placeholder.
			if ( this.UnderlyingTool == null )
				return base.Navigate(navdir);

			ToolBase clone = null;

			try
			{
				clone = AttachToUnderlyingTool();
				return UnderlyingTool.NavigateInternal(navdir);
			}
			finally
			{
				if ( clone != null )
					clone.AttachToUnderlyingTool();
			}
		}

		#endregion //Navigate

		#region OnCustomizeModeBegin

		/// <summary>
		/// Called after the end-user has entered customize mode.
		/// </summary>
		protected internal override void OnCustomizeModeBegin()
		{
			// Customize-mode notifications reach only an underlying tool. An unbacked placeholder
			// ignores them.
			if ( this.UnderlyingTool != null )
			{
				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					UnderlyingTool.OnCustomizeModeBegin();
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //OnCustomizeModeBegin

		#region OnCustomizeModeEnd

		/// <summary>
		/// Called after the end-user has exited customize mode.
		/// </summary>
		protected internal override void OnCustomizeModeEnd()
		{
			if ( this.UnderlyingTool != null )
			{
				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					UnderlyingTool.OnCustomizeModeEnd();
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //OnCustomizeModeEnd

		#region OnEnterKeyPressed

		/// <summary>
		/// Invoked when the end-user presses the ENTER key on a control which the tool is embedded in.
		/// </summary>
		/// <returns>A bool indicating whether the default action on the dialog should be canceled.</returns>
		protected internal override bool OnEnterKeyPressed()
		{
			// False leaves the dialog's default Enter action in place when nothing is behind the
			// placeholder.
			if ( this.UnderlyingTool == null )
				return false;

			ToolBase clone = null;

			try
			{
				clone = AttachToUnderlyingTool();
				return UnderlyingTool.OnEnterKeyPressed();
			}
			finally
			{
				if ( clone != null )
					clone.AttachToUnderlyingTool();
			}
		}

		#endregion //OnEnterKeyPressed

		#region #OnSubObjectPropChanged

		/// <summary>
		/// Called when the properties of a sub object (for example a UIElement) are changed.
		/// </summary>
		/// <param name="propChange">Information about the change.</param>
		protected override void OnSubObjectPropChanged( Infragistics.Shared.PropChangeInfo propChange )
		{
			// notify listeners to the tool.
			//
			this.NotifyPropChange( PropertyIds.Tool, propChange );
		}

		#endregion //#OnSubObjectPropChanged

		#region OnVisibleChanged

		/// <summary>
		/// Called when a tool's IsVisibleOnToolbars or IsVisibleOnMenus property changes. 
		/// </summary>
		protected internal override void OnVisibleChanged()
		{
			// Visibility changes are passed on only when a tool is behind the placeholder.
			if ( this.UnderlyingTool != null )
			{
				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();
					UnderlyingTool.OnVisibleChanged();
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
			}
		}

		#endregion //OnVisibleChanged

		#region ResolveEditorAppearance

		/// <summary>
		/// Returns the appearance data for the specified area of the embeddable editor.
		/// </summary>
		/// <param name="appearance">Appearance data structure passed by reference. At a minimum it should be initialized from an instance retreived using the <see cref="UltraWinToolbars.ToolBase.ResolveEditorAppearance()">ResolveEditorAppearance</see> method.</param>
		/// <param name="requestedProps">Flags indicating which appearance property values are being requested. As properties are resolved from the appropriate role, corresponding flags are cleared from this instance. </param>
		/// <param name="area">Specifies the area of the editor for which the appearance properties should be resolved. This is used to determine the appropriate role name to use.</param>
		/// <param name="hotTracking">Indicates if the editor area is currently in a hot-tracked state. This property impacts the role resolution. This is used to determine the appropriate role name to use.</param>
		/// <param name="customArea">Identifies the specific area of the editor for which the appearance properties should be resolved. The value may be null or an empty string.</param>
		/// <returns>True if the area of the embeddable editor utilizes an appearance role to resolve the appearance.</returns>
		protected internal override bool ResolveEditorAppearance( ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps, Infragistics.Win.EmbeddableEditorArea area, bool hotTracking, string customArea )
		{
			// Appearance resolution passes the ref arguments straight through, so the underlying
			// tool clears the resolved flags in requestedProps.
			if ( this.UnderlyingTool != null )
				return this.UnderlyingTool.ResolveEditorAppearance( ref appearance, ref requestedProps, area, hotTracking, customArea );

			return base.ResolveEditorAppearance (ref appearance, ref requestedProps, area, hotTracking, customArea);
		}

		#endregion //ResolveEditorAppearance
		
		#region ShouldDisplayToolTip

		/// <summary>
		/// Returns whether the tool will display it's tooltip.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool ShouldDisplayToolTip
		{
			get
			{
				if ( this.UnderlyingTool != null )
					return this.UnderlyingTool.ShouldDisplayToolTip;
			
				return base.ShouldDisplayToolTip;
			}
		}

		#endregion //ShouldDisplayToolTip

		#region ToolWithContainedControl

		/// <summary>
		/// Returns the tool being used to describe the container control.
		/// </summary>
		protected internal override ToolBase ToolWithContainedControl
		{
			get
			{
				// Null shows that an unbacked placeholder describes no container control.
				return this.UnderlyingTool != null ? this.UnderlyingTool.ToolWithContainedControl : null;
			}
		}

		#endregion //ToolWithContainedControl

		#region UIRoleForEditArea

		/// <summary>
		/// Returns the UIRole for editors displayed on a toolbar or in a menu.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Infragistics.Win.AppStyling.UIRole UIRoleForEditArea
		{
			// The attach step runs before the null check here, so the finally block still
			// re-attaches whatever tool it returned even when no underlying tool exists and null
			// is returned.
			get
			{
				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();

					if ( this.UnderlyingTool != null )
						return UnderlyingTool.UIRoleForEditArea;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
				return null;
			}
		}

		#endregion //UIRoleForEditArea

		#region UIRoleOnMenus

		/// <summary>
		/// Returns the UIRole for tool instances displayed on a menu.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRoleOnMenus
		{
			get
			{
				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();

					if ( this.UnderlyingTool != null )
						return UnderlyingTool.UIRoleOnMenus;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
				return null;
			}
		}

		#endregion //UIRoleOnMenus

		#region UIRoleOnRibbonGroups

		/// <summary>
		/// Returns the UIRole for tool instances displayed on ribbon groups.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRoleOnRibbonGroups
		{
			get
			{
				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();

					if ( this.UnderlyingTool != null )
						return UnderlyingTool.UIRoleOnRibbonGroups;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
				return null;
			}
		}

		#endregion //UIRoleOnRibbonGroups

		#region UIRoleOnToolbars

		/// <summary>
		/// Returns the UIRole for tool instances displayed on toolbars.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRoleOnToolbars
		{
			get
			{
				ToolBase clone = null;

				try
				{
					clone = AttachToUnderlyingTool();

					if ( this.UnderlyingTool != null )
						return UnderlyingTool.UIRoleOnToolbars;
				}
				finally
				{
					if ( clone != null )
						clone.AttachToUnderlyingTool();
				}
				return null;
			}
		}

		#endregion //UIRoleOnToolbars

		#endregion //Overrides

	}
	
	#endregion //MdiMergePlaceholderTool class
}
