/*
 * Row holding a single string key field; the concrete class just adds a public constructor over
 * the abstract base.
 */
using DataAccess.Common;
namespace DataAccess.SystemTables
{
	public abstract class clsValidTableRow_Base
	{
		private string _keyfield;
		
		public clsValidTableRow_Base() { }

		public string Keyfield
		{
			get { return _keyfield; }
			set { _keyfield = value; }
		}
	}


	public class clsValidTableRow : clsValidTableRow_Base
	{
		public clsValidTableRow() : base() { }
	}

}
