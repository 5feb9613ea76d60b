/*
 * Groups the image viewer's scroll-animation settings: a Type value kept in the ObjectBase
 * property store and three child setting objects, one per animation kind, each created on first
 * access. Client state passes through the children in a fixed order: Continuous, NextItem, Page.
 * SaveClientObjects writes them in that order and LoadClientObjects reads them back by position,
 * so the two must change together.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Infragistics;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Text;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
	[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	public class ScrollAnimations : ObjectBase
	{

		#region Member Variables

		/// <summary>
		/// These fields stay null until the matching getter runs; all access in this class goes
		/// through the getters, so callers never see null.
		/// </summary>
		private ContinuousAnimation			_continuous;
		private NextItemAnimation			_nextItem;
		private PageAnimation				_page;

		#endregion Member Variables

		#region Properties

		#region Public

		[NotifyParentProperty(true), LocalizedDescription("LD_SA_Type"), DefaultValue(ScrollAnimation.Continuous)]
		public ScrollAnimation Type
		{
			get
			{
				// Stored under the ScrollAnimationsProps.Type slot; when unset it reads
				// Continuous, matching the DefaultValue attribute.
				return this.GetValue((int)ScrollAnimationsProps.Type, ScrollAnimation.Continuous);
			}
			set
			{
				this.SetValue((int)ScrollAnimationsProps.Type, value);
			}
		}
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[LocalizedDescription("LD_SA_Continuous")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ContinuousAnimation Continuous
		{
			get
			{
				if (this._continuous == null)
				{
					this._continuous = new ContinuousAnimation( );
				}
				return this._continuous;
			}
		}
		[LocalizedDescription("LD_SA_NextItem")]
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public NextItemAnimation NextItem
		{
			get
			{
				if (this._nextItem == null)
				{
					this._nextItem = new NextItemAnimation( );
				}
				return this._nextItem;
			}
		}
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), LocalizedDescription("LD_SA_Page")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public PageAnimation Page
		{
			get
			{
				if (this._page == null)
				{
					this._page = new PageAnimation( );
				}
				return this._page;
			}
		}
		#endregion Public
		
		#region Internal

		/// <summary>
		/// Size of the property store, taken from the Count member of ScrollAnimationsProps.
		/// </summary>
		protected override int PropCount
		{
			get
			{
				return (int)ScrollAnimationsProps.Count;
			}
		}

		#endregion Internal

		#endregion Properties


		#region Methods

		#region Public
		/// <summary>
		/// Shows the localized marker when any child differs from its defaults and returns an empty
		/// string otherwise; a changed Type alone does not count. Calling it creates all three
		/// children.
		/// </summary>
		public override string ToString()
		{
			if (this.NextItem.IsDirty( ) || this.Continuous.IsDirty( ) || this.Page.IsDirty( ))
			{
				return SR.GetString( "LD_HasData" );
			}
			return "";
		}
		#endregion Public

		#region Protected
		protected override void SaveClientObjects(System.Collections.ArrayList propertyObjectList)
		{
			propertyObjectList.Add(this.Continuous);
			propertyObjectList.Add(this.NextItem);
			propertyObjectList.Add(this.Page);
			base.SaveClientObjects(propertyObjectList);
		}

		/// <summary>
		/// Reads positions 0 to 2 in the order SaveClientObjects added them and returns 3, the
		/// number of entries consumed. An entry that is not an object[] is passed on as null.
		/// </summary>
		protected override int LoadClientObjects(object[] objects)
		{
			((IClientState)(this.Continuous)).LoadClientState(objects[0] as object[]);
			((IClientState)(this.NextItem)).LoadClientState(objects[1] as object[]);
			((IClientState)(this.Page)).LoadClientState(objects[2] as object[]);
			return 3;
		}

		/// <summary>
		/// Passes false to each child, in the same order used for saving and loading.
		/// </summary>
		protected override void LoadClientObjectsTransactionList()
		{
			((IClientState)this.Continuous).LoadTransationList(false);
			((IClientState)this.NextItem).LoadTransationList(false);
			((IClientState)this.Page).LoadTransationList(false);
		}

		protected override void SaveClientProperties()
		{
			base.SaveClientProperties();
		}

		#endregion Protected

		#endregion Methods
	}
}
