using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Data class for Sage Allowed Machines object.
	/// </summary>
	public class SageAllowedMachinesData : BaseData
	{
		#region Variables

		/// <summary>
		/// Starts empty rather than null, so a new object fails the blank check instead of
		/// throwing. setMachineName can still store null.
		/// </summary>
		protected string machineName = string.Empty;

		#endregion
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public SageAllowedMachinesData()
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Overriden ToString method to display the machine name.
		/// </summary>
		/// <returns>string</returns>
		public override string ToString()
		{
			// The display text is the machine name alone, so lists bound to these objects show
			// just the name.
			return this.getMachineName();
		}

		/// <summary>
		/// Copies this object to the data object.
		/// </summary>
		/// <param name="data">SageAllowedMachinesData</param>
		public void CopyTo(SageAllowedMachinesData data)
		{
			if (data != null)
			{
				// The base class copies its own fields first. The ID is then set explicitly,
				// followed by the name, so only the target's fields change and the source is left
				// as it was.
				base.CopyTo(data);
				data.setID(this.getID());
				data.setMachineName(this.getMachineName());
			}
		}	

		#endregion
		#region Accessor Methods

		/// <summary>
		/// Get the machine name.
		/// </summary>
		/// <returns>string</returns>
		public string getMachineName()
		{
			return this.machineName;
		}

		/// <summary>
		/// Set the machine name.
		/// </summary>
		/// <param name="s">string</param>
		public void setMachineName(string s)
		{
			this.machineName = s;
		}
		#endregion
	}
}
