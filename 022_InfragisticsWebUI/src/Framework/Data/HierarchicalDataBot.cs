/*
 * Binds hierarchical data into a tree of web objects. The data comes from an
 * IHierarchicalDataSource, whose view at the root object's DataPath is selected, or else from an
 * IHierarchicalEnumerable passed in directly. BindChildren fills one level's collection, choosing
 * a binding from that level's first item, and recurses into each item that has children. The tree
 * is therefore built depth-first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework.Data
{
	public class HierarchicalDataBot: EnumDataBot
	{
		private IHierarchicalDataSource _currentHierarchicalDataSource;
		private IHierarchicalEnumerable _hEnum;
		private int _designTimeNodeCount;

		public HierarchicalDataBot(WebControl control, object data, DataBindingManager dataBindingManager)
			: base(control, data, dataBindingManager)
		{
			this._currentHierarchicalDataSource = data as IHierarchicalDataSource;
			this._hEnum = data as IHierarchicalEnumerable;
		}

		#region Methods

		protected virtual HierarchicalDataSourceView GetData(string dataPath)
		{
			if (this._currentHierarchicalDataSource == null)
				return null;

			HierarchicalDataSourceView hView = this._currentHierarchicalDataSource.GetHierarchicalView(dataPath);
			if (hView == null)
				throw new InvalidOperationException(SR.GetString("HierarchicalDataBot_ViewNotFound", new object[] { Control.ID }));

			return hView;
		}

		/// <summary>
		/// Scores bindings for items at the given level. A binding at this depth whose DataMember
		/// equals the item's Type, ignoring case, wins at once. Otherwise a depth-free binding
		/// (Depth -1) for that Type beats a nameless binding at this depth, and the default binding
		/// comes last. Example: Type "Book" at level 2, with bindings (2, "") and (-1, "Book"),
		/// picks the second.
		/// </summary>
		protected DataBinding SelectBinding(IHierarchicalEnumerable hEnumerable, object dataObject, int level)
		{
			IHierarchyData item = hEnumerable.GetHierarchyData(dataObject);

			string dataMember = item.Type;
			DataBinding generic = null;
			int gscore = 0;

			// An empty Type becomes null, so it cannot match a binding whose DataMember is empty.
			if ((dataMember != null) && (dataMember.Length == 0))
				dataMember = null;

			foreach (DataBinding binding in DataBindingManager.DataBindings)
			{
				if (binding.Depth == level)
				{
					if (string.Equals(binding.DataMember, dataMember, StringComparison.CurrentCultureIgnoreCase))
						return binding;

					if ((gscore < 1) && (binding.DataMember.Length == 0))
					{
						generic = binding;
						gscore = 1;
					}
				}
				else if (string.Equals(binding.DataMember, dataMember, StringComparison.CurrentCultureIgnoreCase) && (gscore < 2) && (binding.Depth == -1))
				{
					generic = binding;
					gscore = 2;
				}
			}

			if (generic == null)
				generic = DataBindingManager.GetDefaultBinding();

			return generic;
		}

		protected override void PerformDataBinding()
		{
			IHierarchicalDataObject rootWebObject = this.DataBindingManager.RootWebObject;

			HierarchicalDataSourceView data = GetData(rootWebObject.DataPath);
			IHierarchicalEnumerable hEnumerable = null;
			if (data != null)
				hEnumerable = data.Select();
			else if (this._hEnum != null)
				hEnumerable = this._hEnum;
			else
				throw new InvalidOperationException(
					SR.GetString("TreeView_DataSourceReturnedNullView", new object[] {this.Control.ID }));

			// Check the count.  There needs to be something to data bind (providing we are not
			// on design-time):
			if (this.DataBindingManager.DesignMode)
			{
				bool hasItems = false;
				foreach (object item in hEnumerable)
				{
					hasItems = true;
					break;
				}

				// There is nothing in the data source, tell the user:
				if (!hasItems)
					throw new Exception(SR.GetString("InvalidDataSource"));
			}
			
			// Recursion starts at the root object's own level, and that level is what gets
			// compared against MaxDataBindDepth.
			BindChildren(rootWebObject, hEnumerable, rootWebObject.Level);
		}

		private void BindChildren(IHierarchicalDataObject dataObject, IHierarchicalEnumerable hEnumerable, int level)
		{
			// If this is not a web context, prevent infinite loops with self-referential data sources at design-time
			// by limiting node generation.
			if (HttpContext.Current == null)
			{
				// The counter counts BindChildren calls, not individual items, and is never reset
				// on this instance, so outside a request at most 101 calls proceed.
				if (this._designTimeNodeCount > 100)
					return;
				this._designTimeNodeCount++;
			}

			IDataBinding dataBinding = null;

			// The collection is created before the depth check, so an object past the limit still
			// gets a collection but is not marked Populated.
			IList collection = DataBindingManager.CreateCollection(dataObject);
			if (collection == null)
				throw new InvalidOperationException(SR.GetString("DataBot_CollectionIsNull", new object[] { Control.ID }));

			// A value of -1 means no limit. Example: MaxDataBindDepth 1 with a root at level 0
			// binds levels 0 and 1 and stops at level 2.
			if (DataBindingManager.MaxDataBindDepth != -1 && level > DataBindingManager.MaxDataBindDepth)
				return;

			// Populated is set before any child is bound, even when the enumerable turns out to be
			// empty.
			dataObject.Populated = true;

			bool init = true;
			foreach (object item in hEnumerable)
			{
				if (init)
				{
					// The binding chosen from the first item serves every sibling at this level.
					dataBinding = SelectBinding(hEnumerable, item, level);
					dataBinding.PreBind(TypeDescriptor.GetProperties(item));
					init = false;
				}

				IHierarchicalDataObject webObject = (IHierarchicalDataObject)BindItem(collection, item, (DataBinding)dataBinding);

				IHierarchyData hierarchyData = hEnumerable.GetHierarchyData(item);
				if (hierarchyData.HasChildren)
				{
					// The path is recorded for every item with children, even when
					// ShouldBindToNextLevel declines and the children stay unbound.
					webObject.DataPath = hierarchyData.Path;

					if (dataBinding.ShouldBindToNextLevel(webObject, hierarchyData))
					{
						IHierarchicalEnumerable nextHEnumerable = hierarchyData.GetChildren();
						BindChildren(webObject, nextHEnumerable, level + 1);
					}
				}
			}
		}

		#endregion
	}
}
