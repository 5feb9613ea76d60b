// Stand-in for the Infragistics.Win.UltraWinTree library (outside code no registry serves), written from its
// callers on the standard TreeView: nodes have keys, images and an active node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A tree of UltraTreeNodes.
	/// </summary>
	public class UltraTree : TreeView, ISupportInitialize
	{
		private Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
		private Override over = new Override();
		private ColumnSettings columnSettings = new ColumnSettings();

		public Infragistics.Win.Appearance Appearance { get { return this.appearance; } set { this.appearance = value; } }
		public Override Override { get { return this.over; } set { this.over = value; } }
		public ColumnSettings ColumnSettings { get { return this.columnSettings; } }
		public string SettingsKey { get; set; }

		public new TreeNodesCollection Nodes { get { return new TreeNodesCollection( base.Nodes ); } }

		/// <summary>
		/// The node the user is on (the selected node).
		/// </summary>
		public UltraTreeNode ActiveNode
		{
			get { return this.SelectedNode as UltraTreeNode; }
			set { this.SelectedNode = value; }
		}

		/// <summary>
		/// The node with the key anywhere in the tree, or null.
		/// </summary>
		public UltraTreeNode GetNodeByKey( string key )
		{
			TreeNode[] found = base.Nodes.Find( key, true );
			return found.Length > 0 ? found[ 0 ] as UltraTreeNode : null;
		}

		/// <summary>
		/// The node at the point (client coordinates), or null.
		/// </summary>
		public UltraTreeNode GetNodeFromPoint( Point point )
		{
			return this.GetNodeAt( point ) as UltraTreeNode;
		}

		/// <summary>
		/// Removes every node.
		/// </summary>
		public void ResetNodes()
		{
			base.Nodes.Clear();
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}

	/// <summary>
	/// A node with a key and images on its left and right.
	/// </summary>
	public class UltraTreeNode : TreeNode
	{
		private ImagesCollection leftImages;
		private ImagesCollection rightImages;
		private Override over = new Override();

		public UltraTreeNode() { }

		public UltraTreeNode( string key, string text ) : base( text )
		{
			this.Name = key;
		}

		public string Key { get { return this.Name; } set { this.Name = value; } }

		public new TreeNodesCollection Nodes { get { return new TreeNodesCollection( base.Nodes ); } }

		public new UltraTreeNode Parent { get { return base.Parent as UltraTreeNode; } }

		public Override Override { get { return this.over; } }

		public ImagesCollection LeftImages
		{
			get
			{
				if ( this.leftImages == null )
					this.leftImages = new ImagesCollection();
				return this.leftImages;
			}
		}

		public ImagesCollection RightImages
		{
			get
			{
				if ( this.rightImages == null )
					this.rightImages = new ImagesCollection();
				return this.rightImages;
			}
		}

		public bool Expanded
		{
			get { return this.IsExpanded; }
			set
			{
				if ( value )
					this.Expand();
				else
					this.Collapse();
			}
		}

		public bool Selected
		{
			get { return this.IsSelected; }
			set
			{
				if ( value && this.TreeView != null )
					this.TreeView.SelectedNode = this;
			}
		}
	}

	/// <summary>
	/// The child nodes of a tree or a node.
	/// </summary>
	public class TreeNodesCollection : IEnumerable
	{
		private TreeNodeCollection nodes;

		internal TreeNodesCollection( TreeNodeCollection nodes ) { this.nodes = nodes; }

		public int Count { get { return this.nodes.Count; } }

		public UltraTreeNode this[ int index ] { get { return (UltraTreeNode)this.nodes[ index ]; } }

		/// <summary>
		/// Adds a node whose key and text are the key given.
		/// </summary>
		public UltraTreeNode Add( string key )
		{
			return this.Add( new UltraTreeNode( key, key ) );
		}

		public UltraTreeNode Add( string key, string text )
		{
			return this.Add( new UltraTreeNode( key, text ) );
		}

		public UltraTreeNode Add( UltraTreeNode node )
		{
			this.nodes.Add( node );
			return node;
		}

		public void Clear() { this.nodes.Clear(); }

		/// <summary>
		/// True when a child node has the key.
		/// </summary>
		public bool Exists( string key ) { return this.nodes.ContainsKey( key ); }

		public IEnumerator GetEnumerator() { return this.nodes.GetEnumerator(); }
	}

	/// <summary>
	/// The images shown beside a node.
	/// </summary>
	public class ImagesCollection : IEnumerable
	{
		private List<object> list = new List<object>();

		public int Count { get { return this.list.Count; } }

		public object this[ int index ] { get { return this.list[ index ]; } }

		public int Add( object image )
		{
			this.list.Add( image );
			return this.list.Count - 1;
		}

		public void Clear() { this.list.Clear(); }

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// Settings of a tree or a node.
	/// </summary>
	public class Override
	{
		private Infragistics.Win.Appearance nodeAppearance = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance expandedNodeAppearance = new Infragistics.Win.Appearance();

		public SelectType SelectionType { get; set; }
		public Infragistics.Win.Appearance NodeAppearance { get { return this.nodeAppearance; } set { this.nodeAppearance = value; } }
		public Infragistics.Win.Appearance ExpandedNodeAppearance { get { return this.expandedNodeAppearance; } set { this.expandedNodeAppearance = value; } }
	}

	/// <summary>
	/// The column settings of a tree.
	/// </summary>
	public class ColumnSettings
	{
		public UltraTreeColumnSet RootColumnSet { get; set; }
	}

	/// <summary>
	/// A set of columns shown by the nodes.
	/// </summary>
	public class UltraTreeColumnSet
	{
	}

	public enum SelectType { Default, None, Single, Extended }
}
