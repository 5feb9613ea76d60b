#region using directives

using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections;
using System.Resources;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

#endregion using directives
namespace Infragistics.Web.UI
{
	#region IObjectBase Interface

	/// <summary>
	/// IObjectBase provides an ObjectBase replacement for when
	/// we need a polymorphic interface that can fetch object
	/// properties by index or name.
	/// </summary>
	public interface IObjectBase : IStateManager, IClientState
	{
		/// <summary>
		/// One object exposes the same properties two ways, by numeric id and by name, so both
		/// overloads are expected to reach the same store.
		/// </summary>
		void SetValue(int id, object value);
		void SetValue(string id, object value);
		/// <summary>
		/// Read-only address string for the object; its format is set by the implementing type.
		/// </summary>
		string FullAddress
		{
			get;
		}
	}

	#endregion // IObjectBase Interface

	#region ITemplatedObject Interface

	/// <summary>
	/// An ObjectBase that is also a templated object.
	/// </summary>
	public interface ITemplatedObject
	{
		/// <summary>
		/// The container holding the instantiated template content.
		/// </summary>
		TemplateContainer TemplateContainer { get; }
		/// <summary>
		/// Lets callers check for a template before touching TemplateContainer.
		/// </summary>
		bool HasTemplate { get; }
	}

	#endregion // ITemplatedObject Interface

	#region IUIObject Interface

	/// <summary>
	/// An ObjectBase that is also a UI object.
	/// </summary>
	public interface IUIObject : IObjectBase, ITemplatedObject
	{
		/// <summary>
		/// The ASP.NET attribute collection rendered with the object.
		/// </summary>
		System.Web.UI.AttributeCollection Attributes { get; }
		/// <summary>
		/// Lets callers check for attributes without reading Attributes first.
		/// </summary>
		bool HasAttributes { get; }
	}

	#endregion // IUIObject Interface

	#region IDataObject Interface

	/// <summary>
	/// An ObjectBase that can be data bound.
	/// </summary>
	public interface IDataObject : IUIObject
	{
		/// <summary>
		/// The record this object is bound to; it can be set as well as read.
		/// </summary>
		object DataItem { get; set; }
		/// <summary>
		/// Makes sure the template exists before the bound values are applied.
		/// </summary>
		void EnsureTemplate();
	}

	#endregion // IDataObject Interface

	#region IHierarchicalDataObject Interface

	/// <summary>
	/// A data bound object that is part of a hierarchy.
	/// </summary>
	public interface IHierarchicalDataObject : IDataObject
	{
		/// <summary>
		/// Path of this object within the bound hierarchy.
		/// </summary>
		string DataPath { get; set; }
		/// <summary>
		/// Depth of the object in the hierarchy; it is read-only, so the implementing type works it
		/// out.
		/// </summary>
		int Level { get; }
		/// <summary>
		/// Populated and IsEmptyParent are writable, so binding code can mark a node as loaded, or
		/// as a parent with no children, without touching its data.
		/// </summary>
		bool Populated { get; set; }
		bool IsEmptyParent { get; set; }
	}

	#endregion // IHierarchicalDataObject Interface

	#region IDataBinding Interface

	/// <summary>
	/// Binds data values to data bound objects.
	/// </summary>
	public interface IDataBinding
	{
		/// <summary>
		/// Gets every property descriptor of the data once, before any BindValue call.
		/// </summary>
		void PreBind(PropertyDescriptorCollection allDescriptors);
		/// <summary>
		/// Applies one value to one bound object.
		/// </summary>
		void BindValue(IDataObject webObject, object value);
		/// <summary>
		/// Decides whether binding descends from this object into the given child hierarchy data.
		/// </summary>
		bool ShouldBindToNextLevel(IHierarchicalDataObject webObject, IHierarchyData hierarchyData);
	}

	#endregion // IDataBinding Interface

	#region ICollectionObject Interface

	/// <summary>
	/// Limits whether an ObjectCollection can contain the object to a specific type.
	/// </summary>
	public interface ICollectionObject
	{
		/// <summary>
		/// Type name the owning collection checks before it accepts the object.
		/// </summary>
		string GetObjectType();
		/// <summary>
		/// Called when the object leaves a collection, so links to the old owner can be dropped.
		/// </summary>
		void OnRemovedFromCollection(ObjectCollection owner);
		/// <summary>
		/// Called when the object joins a collection, with the new owner passed in.
		/// </summary>
		void OnAddedToCollection(ObjectCollection owner);
		/// <summary>
		/// Marks the object as changed.
		/// </summary>
		void SetDirty();
		/// <summary>
		/// Position of the object within its owning collection.
		/// </summary>
		int Index { get; }
	}

	#endregion // ICollectionObject Interface

	#region IProvideAppStyling Interface

	/// <summary>
	/// Members a control exposes so a named style set can be applied to it.
	/// </summary>
	public interface IProvideAppStyling
	{
		string StyleSetName { get; set; }
		string StyleSetPath { get; set; }
		/// <summary>
		/// Read-only and separate from StyleSetPath; it holds that path after resolution.
		/// </summary>
		string StyleSetPathResolved { get; }
		string StyleSheetFileName { get; set; }
		string StylePrefix { get; set; }
		string ImageDirectory { get; set; }
		/// <summary>
		/// The parsed style entries for the control; both read and write are allowed.
		/// </summary>
		ParsedStyleCollection ParsedStyles { get; set; }

		/// <summary>
		/// Reapplies styling at design time from the three values passed in, not from the current
		/// properties.
		/// </summary>
		void DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath);
		/// <summary>
		/// Maps an image URL in relation to the control's styling settings.
		/// </summary>
		string ResolveImageUrl( string imageUrl );
		/// <summary>
		/// Sets up the control's styles.
		/// </summary>
		void InitializeStyles();
		AppStyleInfo AppStyleInfo { get; }
	}

	#endregion // IProvideAppStyling Interface

	#region ISupportAppStylist Interface

	/// <summary>
	/// Members a control supplies to the styling designer for its category of controls.
	/// </summary>
	public interface ISupportAppStylist
	{
		AppStyleInfo StyleInfo { get; }
		/// <summary>
		/// Adds the controls to be rendered to the given HtmlForm.
		/// </summary>
		void AddControlsToFormForRender(HtmlForm form);
		string CategoryName { get; }
		string EmbeddedCssFileDir { get; }
		/// <summary>
		/// Names of embedded background images; they sit under EmbeddedBGImagesDir.
		/// </summary>
		string[] EmbeddedBGImageNames { get; }
		string EmbeddedBGImagesDir { get; }
		/// <summary>
		/// Default image entries, each one held as a Triplet.
		/// </summary>
		Triplet[] DefaultImageInfo { get; }
		string DefaultImageEmbeddedDir { get; }
		string ShortcutScriptFilePath { get; }
		/// <summary>
		/// The control types that fall under this styling category.
		/// </summary>
		List<System.Type> ControlTypes { get; }
		/// <summary>
		/// A Windows Forms UserControl, so this member belongs to design-time tooling.
		/// </summary>
		System.Windows.Forms.UserControl CanvasOptions { get; }
	}


	#endregion // ISupportAppStylist Interface

	#region IControlMain Interface

	/// <summary>
	/// The ControlMain.
	/// </summary>
	public interface IControlMain
	{
		/// <summary>
		/// The renderer the control uses; it is writable, so the renderer can be swapped.
		/// </summary>
		RendererBase Renderer { get; set;}

		/// <summary>
		/// Returns the control that can be inserted into the tree hierarchy
		/// for templates.
		/// </summary>
		System.Web.UI.Control TemplateContainerControl { get; }
		/// <summary>
		/// RunBot instance associated with the control.
		/// </summary>
		RunBot RunBot { get; }
	}

	#endregion // IControlMain Interface

	#region IClientState Interface

	/// <summary>
	/// Moves object state between the server and client-side state.
	/// </summary>
	public interface IClientState
	{
		/// <summary>
		/// Saves the properties that are sent to the client.
		/// </summary>
		void SaveClientProperties( );
		/// <summary>
		/// Loads state that comes back from the client as an object array.
		/// </summary>
		void LoadClientState( object[] oData );
		/// <summary>
		/// The flag decides whether post-data processing of the transaction list is deferred.
		/// </summary>
		void LoadTransationList(bool deferLoadPostDataProcessing);
		/// <summary>
		/// Appends the serialized client state to the given builder.
		/// </summary>
		void WriteClientState(StringBuilder builder);
		void LoadClientProperties( object[] values );
		/// <summary>
		/// Positional properties are addressed by index and occasional ones by name; these two
		/// methods load one value of each kind.
		/// </summary>
		void LoadPositionalProperty( int index, object value );
		void LoadOccasionalProperty( string propName, object value );
		/// <summary>
		/// Loads positional values in bulk, taken in array order.
		/// </summary>
		void LoadPositionalProperties(object[] values);
		/// <summary>
		/// Loads occasional values in bulk, keyed by property name.
		/// </summary>
		void LoadOccasionalProperties(System.Collections.Generic.Dictionary<string, object> values);
		/// <summary>
		/// Object-valued properties and collections are saved into the lists that are passed in.
		/// </summary>
		void SaveClientObjects( ArrayList propertyObjectList );
		/// <summary>
		/// Returns an int after loading the client objects.
		/// </summary>
		int LoadClientObjects( object[] objects );
		void SaveClientCollections( ArrayList collectionList );
		void LoadClientCollections( object[] collections );
		/// <summary>
		/// Returns the client properties as a single string.
		/// </summary>
		string GetClientPropertiesArray( );
		/// <summary>
		/// Writes a property that exists only on the client.
		/// </summary>
		void WriteClientOnlyProperty(string name, object prop);
	}

	#endregion // IClientState Interface

	#region IDataBoundControl

	/// <summary>
	/// Data-binding members a control implements, matching the names used by ASP.NET data-bound
	/// controls.
	/// </summary>
	public interface IDataBoundControl
	{
		/// <summary>
		/// Builds the select arguments used when data is requested from the data source.
		/// </summary>
		DataSourceSelectArguments CreateDataSourceSelectArguments();
		/// <summary>
		/// Clears the bound data items.
		/// </summary>
		void ClearDataItems();

		string DataSourceID { get; set; }
		string DataMember { get; set; }
		object DataSource { get; set; }
		/// <summary>
		/// Key fields held in one string.
		/// </summary>
		string DataKeyFields { get; set; }
	}

	#endregion // IDataBoundControl

	#region IViewStateJournal

	/// <summary>
	/// Gives access to the object's ViewStateJournal.
	/// </summary>
	public interface IViewStateJournal
	{
		ViewStateJournal ViewStateJournal { get; }
	}

	#endregion // IViewStateJournal

	#region IControlCallback

	/// <summary>
	/// Hooks for a callback: creation, start of render, then the client-raised event.
	/// </summary>
	public interface IControlCallback
	{
		/// <summary>
		/// Raised when the CallbackObject is created.
		/// </summary>
		/// <param name="callbackObject"></param>
		void CallbackCreated(CallbackObject callbackObject);

		/// <summary>
		/// Raised at the beginning of the CallbackObject render.
		/// </summary>
		/// <param name="callbackObject"></param>
		/// <remarks>
		/// This is the appropriate time to serialize the control's
		/// properties into the extendedproperties array
		/// </remarks>
		void CallbackRender(CallbackObject callbackObject);

		/// <summary>
		/// Raised when the callback event is raised on the client.
		/// </summary>
		/// <param name="argument"></param>
		/// <remarks>
		/// This is the appropriate time to use the CallbackObject.PropertyChangeLogFilter
		/// if filtering of the changelog should occur.
		/// </remarks>
		void RaiseCallbackEvent(string argument);
	}

	#endregion // IControlCallback
}
