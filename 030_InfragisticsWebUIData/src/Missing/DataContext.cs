// Missing from the tree: the context a DataProviderErrorEventArgs reports.
using System;

namespace Infragistics.WebUI.Data
{
	/// <summary>
	/// Describes what the provider was doing when an error occurred: the operation and the
	/// schedule object it worked on.
	/// </summary>
	public class DataContext
	{
		private string operation;
		private object dataObject;

		internal DataContext(string operation, object dataObject)
		{
			this.operation = operation;
			this.dataObject = dataObject;
		}

		/// <summary>The name of the operation, e.g. "FetchActivities" or "UpdateActivity".</summary>
		public string Operation
		{
			get { return this.operation; }
		}

		/// <summary>The activity, recurrence or resource the operation worked on (null while fetching).</summary>
		public object DataObject
		{
			get { return this.dataObject; }
		}
	}
}
