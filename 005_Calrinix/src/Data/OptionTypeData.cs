using System;

namespace Calrinix.Data
{
	/// <summary>
	/// One drop-down list type ([dataType] row).
	/// </summary>
	public class OptionTypeData : BaseData
	{
		protected string name = string.Empty;

		public OptionTypeData() : base()
		{
		}

		public string getName() { return name; }
		public void setName(string value) { name = value; }
	}
}
