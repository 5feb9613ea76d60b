using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Serializes simple objects into and out of a view state friendly format.
	/// </summary>
	public static class ViewStateSerializer
	{
		/// <summary>
		/// Returns the state of the object in the format OK to be serialized in by the ViewState
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static object SerializeSimple(object obj)
		{
			if (obj == null)
				return null;
			
			// The layout is [assembly-qualified type name, StateBag state], and DeserializeSimple
			// reads it in that order.
			object[] data = new object[2];

			// create a dictionary where we will store the values of the simple
			// properties - we do not mind about the order of the items
			StateBag sb = new StateBag();
			((IStateManager)sb).TrackViewState();
			PropertyDescriptorCollection ps = TypeDescriptor.GetProperties(obj);

			foreach (PropertyDescriptor p in ps)
			{
				// Read-only properties are skipped because they cannot be restored.
				if (p.IsReadOnly) continue;

				// Each value must itself be something view state can serialize.
				sb[p.Name] = p.GetValue(obj);
			}

			data[0] = obj.GetType().AssemblyQualifiedName;
			data[1] = ((IStateManager)sb).SaveViewState();
			return data;
		}

		/// <summary>
		/// Recreates an instance of an object from the serialized state
		/// </summary>
		/// <param name="state">State of the object as retrieved by the ViewState</param>
		/// <returns></returns>
		public static object DeserializeSimple(object state)
		{
			if (state == null || !(state is object[]))
				return null;

			object[] data = (object[])state;
			// The type must have a public parameterless constructor and must resolve from its
			// assembly-qualified name; an unknown type makes Type.GetType return null, and the
			// call then throws.
			object obj = Activator.CreateInstance(Type.GetType(data[0] as string));
			
			StateBag sb = new StateBag();
			((IStateManager)sb).TrackViewState();
			((IStateManager)sb).LoadViewState(data[1]);

			// apply the stored values to the writable properties of the new instance
			PropertyDescriptorCollection ps = TypeDescriptor.GetProperties(obj);

			foreach (string key in sb.Keys)
			{
				// A saved property name that no longer exists gives a null descriptor, which
				// throws on the next line.
				PropertyDescriptor p = ps[key];
				if (p.IsReadOnly) continue;

				p.SetValue(obj, sb[key]);
			}

			return obj;
		}
	}
}
