namespace Calrinix.Utils
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;

	/// <summary>
	/// Extension helpers for Windows Forms types.
	/// </summary>
	public static class ExtensionMethods
	{
		/// <summary>
		/// Returns a List of non-null <see cref="Control"/>s from this <see cref="System.Windows.Forms.Control.ControlCollection"/>
		/// </summary>
		/// <param name="controlCollection">this object</param>
		/// <returns>List of controls or empty list. Never null or containing nulls</returns>
		public static List<Control> ToList(this Control.ControlCollection controlCollection)
		{
			List<Control> list = new List<Control>();

			// A null or empty collection gives an empty list, never null.
			if (controlCollection == null || controlCollection.Count == 0)
				return list;

			foreach (Control c in controlCollection)
			{
				// Null entries are skipped, so the list never holds nulls.
				if (c != null)
					list.Add(c);
			}

			return list;
		}
	}
}
