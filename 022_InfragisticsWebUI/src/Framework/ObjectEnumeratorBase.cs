using System.Collections;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Walks an ObjectCollection by index. Changes to the collection during enumeration are not
    /// detected.
    /// </summary>
    public class ObjectEnumeratorBase : IEnumerator
	{
		private ObjectCollection objects;
		/// <summary>
		/// Starts before the first item, so Current is valid only after MoveNext has returned true.
		/// </summary>
		int position = -1;
		
        public ObjectEnumeratorBase( ObjectCollection objects)
		{
			this.objects = objects;
		}

		// Declare the MoveNext method reqpuired by IEnumerator:
		public bool MoveNext()
		{
			// Stops at Count - 1. An empty collection returns false on the first call.
			if (position < objects.Count - 1)
			{
				position++;
				return true;
			}
			else
			{
				return false;
			}
		}

		public void Reset()
		{
			position = -1;
		}

		// Declare the Current property required by IEnumerator:
		object IEnumerator.Current
		{
			get { return objects.GetItem(position); }
		}
	}
}
