/*
 * Declares the interfaces that connect the data grid with its behaviors and with XML-style
 * navigation. Contracts for specific behaviors (activation, resizing, editing, paging, row
 * selectors, selection) derive from IBehaviorInterface. IGridBehavior carries the calls a behavior
 * receives: load and unload, actions, item commands, script registration, role lookup and callback
 * hooks. The XPath interfaces let an object tree be walked like an XML document, and parents step
 * through their children by taking the current child back in.
 */
#region using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Xml.XPath;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

#endregion using directives

namespace Infragistics.Web.UI.GridControls
{
	#region IActivationBehavior

	public interface IActivationBehavior : IBehaviorInterface
	{
		GridRecordItem ActiveCell { get; }
	}

	#endregion // IActivationBehavior

	#region IClearBehaviorColumnInfo

	public interface IClearBehaviorColumnInfo
	{
		void ClearBehaviorColumnInfo();
	}

	#endregion // IClearBehaviorColumnInfo

	#region IColumnResizing

	public interface IColumnResizing : IBehaviorInterface
	{
		event ColumnResizedEventHandler ColumnResized;
	}

	#endregion // IColumnResizing

	#region IColumnSettings

	public interface IColumnSettings
	{
		ColumnSettingCollection ColumnSettings { get; }
		string ItemName { get; }
	}

	#endregion // IColumnSettings

	#region IEditingBehavior

	public interface IEditingBehavior : IBehaviorInterface
	{
		/// <summary>
		/// Each of the six events has a matching read-only Has...Handled property, so implementers
		/// must keep six flags in step with six events.
		/// </summary>
		event RowAddingHandler RowAdding;
		bool HasRowAddingHandled { get; }
		event RowAddedHandler RowAdded;
		bool HasRowAddedHandled { get; }
		event RowDeletingHandler RowsDeleting;
		bool HasRowsDeletingHandled { get; }
		event RowDeletedHandler RowDeleted;
		bool HasRowDeletedHandled { get; }
		event RowUpdatingHandler RowUpdating;
		bool HasRowUpdatingHandled { get; }
		event RowUpdatedHandler RowUpdated;
		bool HasRowUpdatedHandled { get; }
	}

	#endregion // IEditingBehavior

	#region IGridBehavior

	/// <summary>
	/// GetRoleCount pairs with GetRoleInfo(index) for walking the behavior's roles. OnItemCommand
	/// returns a bool from the behavior, and RequiresDataBinding is read-only.
	/// </summary>
	public interface IGridBehavior
	{
		void OnLoad();
		void OnUnload();
		void OnAction(string actionType, object id, object value, object tag);
		bool OnItemCommand(object source, HandleCommandEventArgs args);
		void RegisterScripts(List<ScriptReference> scriptReferences);
		bool MultiInstancesAllowed();
		int GetRoleCount();
		RoleInfo GetRoleInfo(int index);
		/// <summary>
		/// These callback hooks take the same CallbackObject type as IControlCallback's
		/// CallbackCreated and CallbackRender. The render hook also receives the StringBuilder for
		/// the response text.
		/// </summary>
		void OnCallbackCreated(CallbackObject callbackObject);
		void OnCallbackRender(CallbackObject callbackObject, StringBuilder responseJSONString);
		bool RequiresDataBinding { get; }
	}

	#endregion // IGridBehavior

	#region IGridBehaviorContainer

	public interface IGridBehaviorContainer
	{
		GridBehaviorCollection Behaviors { get; }
	}

	#endregion // IGridBehaviorContainer

	#region IPaging

	public interface IPaging : IBehaviorInterface
	{
		int PageIndex { get; }
		int PageSize { get; }
		int CurrentPageSize { get; }
		event PageIndexChangingHandler PageIndexChanging;
		event PageIndexChangedHandler PageIndexChanged;
	}

	#endregion // IPaging

	#region IRenderable

	public interface IRenderable
	{
		void Render(HtmlTextWriter stream);
		void RenderInner(HtmlTextWriter stream);
	}

	#endregion // IRenderable

	#region IRowSelectorsBehavior

	public interface IRowSelectorsBehavior : IBehaviorInterface
	{
		void AddSelectorImage(GridRecord record, string className);
		void RemoveSelectorImage(GridRecord record, string className);
		void AddSelectorClass(GridRecord record, string className);
		void RemoveSelectorClass(GridRecord record, string className);
	}

	#endregion // IRowSelectorsBehavior

	#region IScrollbarIntersection

	public interface IScrollbarIntersection
	{
		bool HasTopScrollbarIntersection { get; }
		string TopScrollbarIntersectionCss { get; }
		bool HasBottomScrollbarIntersection { get; }
		string BottomScrollbarIntersectionCss { get; }
		string BottomIntersectionHTML { get; }
		string TopIntersectionHTML { get; }
	}

	#endregion // IScrollbarIntersection

	#region ISelectionBehavior

	public interface ISelectionBehavior : IBehaviorInterface
	{
		SelectedCellCollection SelectedCells { get; }
		SelectedRowCollection SelectedRows { get; }
		SelectedColumnCollection SelectedColumns { get; }
	}

	#endregion // ISelectionBehavior

	#region ISupportEmbeddableEditors

	public interface ISupportEmbeddableEditors
	{
		bool CanEditType(Type t);
	}

	#endregion // ISupportEmbeddableEditors

	#region ITemplateBehavior

	public interface ITemplateBehavior
	{
		string[] GetTemplateNames();
		void InstantiateTemplates();
	}

	#endregion // ITemplateBehavior

	#region ITemplatedGridObject

	public interface ITemplatedGridObject : ITemplatedObject
	{
		string TemplateId { get; set; }
		ITemplate Template { get; set; }
	}

	#endregion // ITemplatedGridObject

	#region IVisibleItem

	public interface IVisibleItem
	{
		int VisibleIndex { get; set; }
		bool Hidden { get; }
	}

	#endregion // IVisibleItem

	#region IVisibleItemsEnumerable

	public interface IVisibleItemsEnumerable : IEnumerable
	{
		/// <summary>
		/// The new modifier hides IEnumerable.GetEnumerator. A foreach over a variable typed as
		/// this interface binds to the VisibleItemsEnumerator version, while a plain IEnumerable
		/// reference still uses the untyped one.
		/// </summary>
		new VisibleItemsEnumerator GetEnumerator();
	}

	#endregion // IVisibleItemsEnumerable

	#region IXPathDataNavigable

	/// <summary>
	/// Adds element-style access on top of IXPathNavigable's CreateNavigator. Attributes can be
	/// read by name or by index, with GetAttributeIndex and GetAttributeName converting between the
	/// two, and the sibling, parent and child steps return this same interface.
	/// </summary>
	public interface IXPathDataNavigable : IXPathNavigable
	{
		string GetAttribute(string name);
		string GetAttribute(int index);
		int GetAttributeIndex(string name);
		string GetAttributeName(int index);
		bool HasAttributes { get; }
		string LocalName { get; }
		string Value { get; }
		bool HasChildren { get; }
		IXPathDataNavigable GetFirstSibling();
		IXPathDataNavigable GetNextSibling();
		IXPathDataNavigable GetPreviousSibling();
		IXPathDataNavigable GetParent();
		IXPathDataNavigable GetFirstChild();
		XPathNodeType GetNodeType();
	}

	#endregion // IXPathDataNavigable

	#region IXPathDataNavigableChild

	public interface IXPathDataNavigableChild
	{
		/// <summary>
		/// Parent is settable while ChildIndex is read-only, so the child reports its own position
		/// but the link to its parent is assigned from outside.
		/// </summary>
		IXPathDataNavigableParent Parent { get; set; }
		int ChildIndex { get; }
	}

	#endregion // IXPathDataNavigableChild

	#region IXPathDataNavigableObject

	public interface IXPathDataNavigableObject
	{
		IXPathDataNavigable Xml { get; }
		void Reset();
	}

	#endregion // IXPathDataNavigableObject

	#region IXPathDataNavigableParent

	public interface IXPathDataNavigableParent : IXPathDataNavigableObject
	{
		IXPathDataNavigableChild GetFirstChild();
		/// <summary>
		/// Sibling lookup takes the current child as an argument, so iteration starts with
		/// GetFirstChild and feeds each result back into GetNextSibling or GetPrevSibling.
		/// </summary>
		IXPathDataNavigableChild GetNextSibling(IXPathDataNavigableChild item);
		IXPathDataNavigableChild GetPrevSibling(IXPathDataNavigableChild item);
	}

	#endregion // IXPathDataNavigableParent
}
