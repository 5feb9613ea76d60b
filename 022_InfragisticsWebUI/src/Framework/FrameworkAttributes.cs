using System;
using System.ComponentModel;

namespace Infragistics.Web.UI.Framework
{
	#region LocalizedDisplayNameAttribute

	/// <summary>
	/// Display name whose text is looked up in the string tables by the given key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
	{
		private bool loaded = false;

		public LocalizedDisplayNameAttribute(string displayName) : base(displayName)
		{
		}

		public override string DisplayName
		{
			get
			{
				if (!loaded)
				{
					loaded = true;
					DisplayNameValue = SR.GetString(base.DisplayName);
				}
				return base.DisplayName;
			}
		}
	}

	#endregion // LocalizedDisplayNameAttribute

	#region ElementTypeAttribute

	/// <summary>
	/// Names the base type of the elements a collection holds.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public sealed class ElementTypeAttribute : Attribute
	{
		private Type elementType;

		public ElementTypeAttribute(Type elementType)
		{
			this.elementType = elementType;
		}

		public Type ElementType
		{
			get { return this.elementType; }
		}
	}

	#endregion // ElementTypeAttribute

	#region ObjectCollectionItemTypeAttribute

	/// <summary>
	/// Names the type of the items an object collection creates when it loads them from view
	/// state.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public sealed class ObjectCollectionItemTypeAttribute : Attribute
	{
		private Type type;

		public ObjectCollectionItemTypeAttribute(Type type)
		{
			this.type = type;
		}

		public Type Type
		{
			get { return this.type; }
		}
	}

	#endregion // ObjectCollectionItemTypeAttribute
}

namespace Infragistics.Web.UI.Framework.Serialization
{
	using System.Web.UI;

	/// <summary>
	/// Saves and loads the view state of an object's StateBag.
	/// </summary>
	internal static class StateBot
	{
		internal static object SaveViewState(StateBag viewState)
		{
			if (viewState == null)
				return null;
			return ((IStateManager)viewState).SaveViewState();
		}

		internal static void LoadViewState(StateBag viewState, object state)
		{
			if (viewState == null || state == null)
				return;
			((IStateManager)viewState).LoadViewState(state);
		}
	}
}

namespace Infragistics.Web.UI
{
	using System;

	#region ParentObjectTypeAttribute

	/// <summary>
	/// Names the type of object that must own the marked object (a behavior that lives
	/// inside another behavior).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public sealed class ParentObjectTypeAttribute : Attribute
	{
		private Type parentType;

		public ParentObjectTypeAttribute(Type parentType)
		{
			this.parentType = parentType;
		}

		public Type ParentType
		{
			get { return this.parentType; }
		}
	}

	#endregion // ParentObjectTypeAttribute

	#region ChildObjectsPropertyAttribute

	/// <summary>
	/// Names the property through which an object exposes its child objects.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public sealed class ChildObjectsPropertyAttribute : Attribute
	{
		private string propertyName;

		public ChildObjectsPropertyAttribute(string propertyName)
		{
			this.propertyName = propertyName;
		}

		public string PropertyName
		{
			get { return this.propertyName; }
		}
	}

	#endregion // ChildObjectsPropertyAttribute

}
