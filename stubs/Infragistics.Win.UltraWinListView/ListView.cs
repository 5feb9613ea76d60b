// Stand-in for the Infragistics.Win.UltraWinListView library (outside code no registry serves), written from its
// callers on the standard ListView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>
	/// A list of items with keys.
	/// </summary>
	public class UltraListView : ListView, ISupportInitialize
	{
		private UltraListViewItemsCollection items;
		private UltraListViewSelectedItemsCollection selectedItems;
		private ItemSettings itemSettings = new ItemSettings();
		private ViewSettingsList viewSettingsList = new ViewSettingsList();
		private SubItemColumnsCollection subItemColumns = new SubItemColumnsCollection();
		private UltraListViewStyle view = UltraListViewStyle.List;

		public UltraListView()
		{
			this.items = new UltraListViewItemsCollection( this );
			this.selectedItems = new UltraListViewSelectedItemsCollection( this );
			base.View = System.Windows.Forms.View.List;
			this.HideSelection = false;
		}

		public new UltraListViewItemsCollection Items { get { return this.items; } }
		public new UltraListViewSelectedItemsCollection SelectedItems { get { return this.selectedItems; } }
		public ItemSettings ItemSettings { get { return this.itemSettings; } }
		public ViewSettingsList ViewSettingsList { get { return this.viewSettingsList; } }
		public SubItemColumnsCollection SubItemColumns { get { return this.subItemColumns; } }

		public new UltraListViewStyle View
		{
			get { return this.view; }
			set
			{
				this.view = value;
				base.View = value == UltraListViewStyle.Details ? System.Windows.Forms.View.Details : System.Windows.Forms.View.List;
			}
		}

		internal ListView.ListViewItemCollection BaseItems { get { return base.Items; } }

		internal ListView.SelectedListViewItemCollection BaseSelectedItems { get { return base.SelectedItems; } }

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit()
		{
			this.MultiSelect = this.itemSettings.SelectionType != SelectionType.Single;
		}
	}

	/// <summary>
	/// An item with a key and a tag.
	/// </summary>
	public class UltraListViewItem : ListViewItem
	{
		public UltraListViewItem( string key, string text ) : base( text )
		{
			this.Name = key;
		}

		public string Key { get { return this.Name; } }
	}

	/// <summary>
	/// The items of the list.
	/// </summary>
	public class UltraListViewItemsCollection : IEnumerable
	{
		private UltraListView owner;

		internal UltraListViewItemsCollection( UltraListView owner ) { this.owner = owner; }

		public int Count { get { return this.owner.BaseItems.Count; } }

		public UltraListViewItem this[ int index ] { get { return (UltraListViewItem)this.owner.BaseItems[ index ]; } }

		/// <summary>
		/// Adds an item with the key and text and returns it.
		/// </summary>
		public UltraListViewItem Add( string key, string text )
		{
			UltraListViewItem item = new UltraListViewItem( key, text );
			this.owner.BaseItems.Add( item );
			return item;
		}

		public void Clear() { this.owner.BaseItems.Clear(); }

		public IEnumerator GetEnumerator() { return this.owner.BaseItems.GetEnumerator(); }
	}

	/// <summary>
	/// The selected items of the list.
	/// </summary>
	public class UltraListViewSelectedItemsCollection : IEnumerable
	{
		private UltraListView owner;

		internal UltraListViewSelectedItemsCollection( UltraListView owner ) { this.owner = owner; }

		public int Count { get { return this.owner.BaseSelectedItems.Count; } }

		public UltraListViewItem this[ int index ] { get { return (UltraListViewItem)this.owner.BaseSelectedItems[ index ]; } }

		/// <summary>
		/// Selects the item.
		/// </summary>
		public void Add( UltraListViewItem item ) { item.Selected = true; }

		public IEnumerator GetEnumerator() { return this.owner.BaseSelectedItems.GetEnumerator(); }
	}

	public class ItemSettings
	{
		public SelectionType SelectionType { get; set; }
	}

	public class ViewSettingsList
	{
		public bool MultiColumn { get; set; }
	}

	/// <summary>
	/// The names of the sub-item columns.
	/// </summary>
	public class SubItemColumnsCollection
	{
		private List<string> keys = new List<string>();

		public int Count { get { return this.keys.Count; } }

		public void Add( string key ) { this.keys.Add( key ); }
	}

	public enum SelectionType { Default, None, Single, Extended }
	public enum UltraListViewStyle { List, Details, Icons }
}
