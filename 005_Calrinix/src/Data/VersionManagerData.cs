using System;

using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for VersionManagerData.
	/// </summary>
	public class VersionManagerData
	{ 
		#region Member Variables
		/// <summary>
		/// Set through setVersionManagerAdo before use. Until then getVersion returns null.
		/// </summary>
		private IVersionManagerAdo mAdo;
		#endregion Member Variables
		
		#region Constructors
		public VersionManagerData()
		{
		}
		#endregion Constructors
		
		#region Setters

		/// <summary>
		/// Sets the Ado.
		/// </summary>
		/// <remarks>
		/// This method sets the Ado for the Version Manager Data Class.
		/// </remarks>
		/// <param name="m">The IVersionManagerAdo object</param>
		public void setVersionManagerAdo(IVersionManagerAdo m)
		{
			mAdo = m;
		}
		#endregion Setters

		#region Getters
		
		/// <summary>
		/// Gets the version Manager Ado object.
		/// </summary>
		/// <remarks>
		/// This method gets the version Manager Ado.
		/// </remarks>
		/// <returns> The IVersionManagerAdo object.</returns>
		public IVersionManagerAdo getVersionManagerAdo()
		{
			return mAdo;
		}

		/// <summary>
		/// Gets the version Data object.
		/// </summary>
		/// <remarks>
		/// This method gets the VersionData object.
		/// </remarks>
		/// <returns>The VersionData object.</returns>
		public VersionData getVersion()
		{

			// A null result means either no Ado was set or the Ado itself returned none.
			if (getVersionManagerAdo() != null)
			{
				return getVersionManagerAdo().getVersion();
			} 
			else
			{
				return null;
			}
		}
		#endregion Getters

	}
}
