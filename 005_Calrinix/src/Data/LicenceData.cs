using System;

namespace Calrinix.Data
{
	/// <summary>
	/// One row of the [licence] table. The program keeps its licence in the licence file, so
	/// nothing but the id is read from here.
	/// </summary>
	public class LicenceData : BaseData
	{
		public LicenceData() : base()
		{
		}
	}
}
