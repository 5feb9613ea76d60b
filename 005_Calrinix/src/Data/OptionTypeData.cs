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

		/// <summary>
		/// Copies the base fields and then the fields of this class; a null target is ignored.
		/// </summary>
		public void CopyTo(OptionTypeData data)
		{
			if (data != null)
			{
				base.CopyTo(data);
				data.setName(getName());
			}
		}

		public string getName() { return name; }
		public void setName(string value) { name = value; }
	}
}
