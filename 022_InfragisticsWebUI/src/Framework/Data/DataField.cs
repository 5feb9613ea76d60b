/*
 * Describes one field of a data schema. Name and the data-key flag live in a StateBag, while the
 * CLR Type and an arbitrary field item are plain fields. Parse converts text into that Type. On
 * save the view state records Type as an assembly-qualified name, and on load it resolves that
 * name back, so Name, IsDataKeyField and Type survive a postback but DataFieldItem does not.
 */
using System;
using System.Globalization;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework.Data
{
	public class DataField: IStateManager
	{
		private Type _type;
		private object _dataFieldItem;
		private StateBag _viewState = new StateBag();

		public DataField()
		{
		}

		public DataField(string name, Type type, object dataFieldItem, bool trackViewState)
		{
			// Tracking starts before Name is assigned, so the name is marked dirty and ends up in
			// the saved view state.
			if (trackViewState)
				((IStateManager)this).TrackViewState();

			Name = name;
			this._type = type;
			this._dataFieldItem = dataFieldItem;
		}

		public virtual string Name
		{
			get { return _viewState[_nameProp] as string; }
			set { _viewState[_nameProp] = value; }
		}

		public virtual Type Type
		{
			get { return _type; }
			set { this._type = value; }
		}

		public virtual object DataFieldItem
		{
			get { return this._dataFieldItem; }
			set { this._dataFieldItem = value; }
		}

		private static string _nameProp = "DFName";
		private static string _typeProp = "DFType";
		private static string _isDataKeyFieldProp = "DFIsDKF";

		public bool IsDataKeyField
		{
			get
			{
				// A key that was never set yields null, which is read here as false.
				object o = _viewState[_isDataKeyFieldProp];
				if (o != null)
					return (bool)o;
				else
					return false;
			}
			set { _viewState[_isDataKeyFieldProp] = value; }
		}

		#region Misc Helper Methods

		public object Parse(string str)
		{
			return Parse(str, System.Threading.Thread.CurrentThread.CurrentCulture);
		}

		public object Parse(string str, CultureInfo culture)
		{
			// Matching is by exact Type; any other type, including a nullable type or a null Type,
			// returns null instead of throwing. Example: with Type Double and culture de-DE, "1,5"
			// parses to 1.5.
			if (Type == typeof(string))
				return str;
			if (Type == typeof(SByte))
				return SByte.Parse(str, culture);
			if (Type == typeof(Int16))
				return Int16.Parse(str, culture);
			if (Type == typeof(Int32))
				return Int32.Parse(str, culture);
			if (Type == typeof(Int64))
				return Int64.Parse(str, culture);
			if (Type == typeof(Byte))
				return Byte.Parse(str, culture);
			if (Type == typeof(UInt16))
				return UInt16.Parse(str, culture);
			if (Type == typeof(UInt32))
				return UInt32.Parse(str, culture);
			if (Type == typeof(UInt64))
				return UInt64.Parse(str, culture);
			if (Type == typeof(Single))
				return Single.Parse(str, culture);
			if (Type == typeof(Double))
				return Double.Parse(str, culture);
			if (Type == typeof(Decimal))
				return Decimal.Parse(str, culture);
			// Boolean ignores the culture and accepts only true or false, in any letter case.
			if (Type == typeof(Boolean))
				return Boolean.Parse(str);
			if (Type == typeof(DateTime))
				return DateTime.Parse(str, culture);

			return null;
		}

		#endregion

		#region IStateManager implementation
		bool IStateManager.IsTrackingViewState
		{
			get { return ((IStateManager)this._viewState).IsTrackingViewState; }
		}

		void IStateManager.LoadViewState(object state)
		{
			((IStateManager)_viewState).LoadViewState(state);
			// Type is restored only when the state held a type name; Type.GetType returns null if
			// that name cannot be resolved.
			object typestr = _viewState[_typeProp];
			if (typestr != null)
				Type = Type.GetType((string)typestr);
		}

		object IStateManager.SaveViewState()
		{
			if (Type != null)
				_viewState[_typeProp] = Type.AssemblyQualifiedName;

			return ((IStateManager)_viewState).SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			((IStateManager)_viewState).TrackViewState();
		}
		#endregion
	}
}
