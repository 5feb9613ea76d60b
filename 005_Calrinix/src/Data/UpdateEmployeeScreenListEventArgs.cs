using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Used by events passed to employee screens
	/// </summary>
	public class UpdateEmployeeScreenListEventArgs : System.EventArgs
	{
		private readonly string screenKey;

		/// <summary>
		/// The key is fixed at construction and is read-only afterwards.
		/// </summary>
		public UpdateEmployeeScreenListEventArgs(string key)
		{
			this.screenKey = key;
		}

		public string ScreenKey
		{
			get
			{
				return this.screenKey;
			}
		}
	}
}
