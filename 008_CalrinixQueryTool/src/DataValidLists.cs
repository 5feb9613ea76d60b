/*
 * Holds one entry of a valid-values list: its key field, option and value text, a display order
 * and three flags. Each sits behind a get/set pair that stores whatever it is given, with no
 * checks.
 */
namespace Calrinix.QueryTool
{
	/// <summary>
	/// Summary description for DataValidLists.
	/// </summary>
	internal class DataValidLists
	{
		public DataValidLists()
		{
		}

		public string getKeyField() {
			return keyField;
		}

		public void setKeyField(string txt) {
			keyField = txt;
		}

		public string getOption() {
			return option;
		}

		public void setOption(string txt) {
			option = txt;
		}

		public string getValue() {
			return value;
		}

		public void setValue(string txt) {
			value = txt;
		}

		public bool getInUse() {
			return inUse;
		}

		public void setInUse(bool b) {
			inUse = b;
		}

		public bool getSystemList() {
			return systemList;
		}

		public void setSystemList(bool b) {
			systemList = b;
		}

		public bool getNumericOnly() {
			return numericOnly;
		}

		public void setNumericOnly(bool b) {
			numericOnly = b;
		}

		public int getDisplayOrder() {
			return displayOrder;
		}

		public void setDisplayOrder(int n) {
			displayOrder = n;
		}

		#region variables

		protected string keyField = string.Empty;
		protected string option = string.Empty;
		protected string value = string.Empty;
		/// <summary>
		/// inUse, systemList and numericOnly all start true, so a new entry counts as in use,
		/// system and numeric-only until a setter clears them.
		/// </summary>
		protected bool inUse = true;
		protected bool systemList = true;
		protected bool numericOnly = true;
		protected int displayOrder;
		#endregion

	}
}
