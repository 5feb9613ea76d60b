// Missing from the tree: the base of WebScheduleOleDbProvider and WebScheduleSqlClientProvider.
// Written from the two subclasses (connection, default connection string, data source filter,
// timestamp function, stored procedure switch, SCHEMAVERSION), the bindings, DBHelper,
// DataParameterSurrogate and the event argument classes: it reads the resources, recurrences and
// activities of the WebSchedule database into a WebScheduleInfo and writes activities and
// recurrences back, through the bindings' field names.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.Data
{
	/// <summary>
	/// Base class of the data providers that connect a <see cref="WebScheduleInfo"/> to the WebSchedule
	/// database (tables Resources, Recurrences and Activities).
	/// </summary>
	[ToolboxItem(false)]
	public abstract class WebScheduleDbProvider : Control, IUltraLicensedComponent
	{
		/// <summary>
		/// The version of the database schema; it is part of the default database names
		/// ("WebSchedule1.mdb", catalog "WebSchedule1").
		/// </summary>
		protected const int SCHEMAVERSION = 1;

		/// <summary>Field of the Activities table that holds the key of the activity's resource.</summary>
		internal const string ResourceKeyField = "ResourceID";

		internal const string ResourcesTable = "Resources";
		internal const string RecurrencesTable = "Recurrences";
		internal const string ActivitiesTable = "Activities";

		/// <summary>True when the operations call stored procedures named after them.</summary>
		protected bool _shouldUseStoredProcs = false;

		private UltraLicense license;
		private WebScheduleInfo webScheduleInfo;
		private AppointmentBinding appointmentBinding;
		private VarianceBinding varianceBinding;
		private RecurrenceBinding recurrenceBinding;
		private ResourceBinding resourceBinding;
		private Hashtable recurrences = new Hashtable();

		protected WebScheduleDbProvider()
		{
			this.license = LicenseManager.Validate(this.GetType(), this) as UltraLicense;

			this.appointmentBinding = new AppointmentBinding();
			this.varianceBinding = new VarianceBinding();
			this.recurrenceBinding = new RecurrenceBinding();
			this.resourceBinding = new ResourceBinding();
		}

		UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		}

		public override void Dispose()
		{
			if (this.license != null)
			{
				this.license.Dispose();
				this.license = null;
			}
			base.Dispose();
		}

		#region Events

		/// <summary>Occurs when the provider meets an error.</summary>
		public event DataProviderErrorEventHandler Error;

		/// <summary>Occurs for each resource read from the data source, before it joins the schedule.</summary>
		public event InitializeResourceEventHandler InitializeResource;

		/// <summary>Occurs for each activity read from the data source, before it joins the schedule.</summary>
		public event InitializeActivityEventHandler InitializeActivity;

		/// <summary>Occurs for each recurrence read from the data source.</summary>
		public event InitializeRecurrenceEventHandler InitializeRecurrence;

		/// <summary>
		/// Raises the Error event; unless a skip is asked for, the operation ends with a
		/// DataProviderException.
		/// </summary>
		internal void OnError(Exception e, DataContext context, ErrorCondition condition)
		{
			DataProviderErrorEventArgs args = new DataProviderErrorEventArgs(e, context, condition);

			if (this.Error != null)
				this.Error(this, args);

			if (args.Recovery == RecoveryStatus.Abort)
				throw new DataProviderException(string.Format(CultureInfo.InvariantCulture, "{0} {1}: {2}", context.Operation, condition, args.Message));
		}

		#endregion //Events

		#region Properties

		/// <summary>
		/// Gets or sets the connection string; when empty, the connection of the data source control
		/// named by DataSourceID, else the provider's default, is used.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		public string ConnectionString
		{
			get
			{
				object o = this.ViewState["ConnectionString"];
				return o == null ? string.Empty : (string)o;
			}
			set { this.ViewState["ConnectionString"] = value; }
		}

		/// <summary>
		/// Gets or sets the ID of a data source control whose connection the provider may use.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		public string DataSourceID
		{
			get
			{
				object o = this.ViewState["DataSourceID"];
				return o == null ? string.Empty : (string)o;
			}
			set { this.ViewState["DataSourceID"] = value; }
		}

		internal string ConnectionStringResolved
		{
			get
			{
				if (this.ConnectionString.Length > 0)
					return this.ConnectionString;

				if (this.DataSourceID.Length > 0 && this.NamingContainer != null)
				{
					SqlDataSource source = this.NamingContainer.FindControl(this.DataSourceID) as SqlDataSource;

					if (source != null && this.FilterDataSource(source))
						return source.ConnectionString;
				}

				return this.ConnectionStringDefault;
			}
		}

		/// <summary>
		/// Gets or sets whether the operations call stored procedures (named FetchResources,
		/// FetchRecurrences, FetchActivities, AddActivity, UpdateActivity, RemoveActivity,
		/// AddRecurrence, UpdateRecurrence, RemoveRecurrence) instead of SQL text.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		public bool UseStoredProcedure
		{
			get { return this._shouldUseStoredProcs; }
			set
			{
				if (!this.UseStoredProcedureDefault)
					throw new NotSupportedException(SR.GetString("LE_WebScheduleDbProvider_StoredProceduresNotSupported"));

				this._shouldUseStoredProcs = value;
			}
		}

		/// <summary>
		/// Gets or sets the WebScheduleInfo the provider fills and writes back.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebScheduleInfo WebScheduleInfo
		{
			get { return this.webScheduleInfo; }
			set
			{
				this.webScheduleInfo = value;
				this.appointmentBinding.SetWebScheduleInfo(value);
				this.varianceBinding.SetWebScheduleInfo(value);
				this.recurrenceBinding.SetWebScheduleInfo(value);
				this.resourceBinding.SetWebScheduleInfo(value);
			}
		}

		[LocalizedCategory("LC_Data")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppointmentBinding AppointmentBinding
		{
			get { return this.appointmentBinding; }
		}

		[LocalizedCategory("LC_Data")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VarianceBinding VarianceBinding
		{
			get { return this.varianceBinding; }
		}

		[LocalizedCategory("LC_Data")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RecurrenceBinding RecurrenceBinding
		{
			get { return this.recurrenceBinding; }
		}

		[LocalizedCategory("LC_Data")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ResourceBinding ResourceBinding
		{
			get { return this.resourceBinding; }
		}

		#endregion //Properties

		#region Members the providers supply

		/// <summary>Gets the connection string used when none is set.</summary>
		protected abstract string ConnectionStringDefault { get; }

		/// <summary>
		/// Returns whether UseStoredProcedure may be set; false makes setting it throw.
		/// </summary>
		protected virtual bool UseStoredProcedureDefault
		{
			get { return false; }
		}

		/// <summary>Creates a connection for the connection string.</summary>
		protected abstract IDbConnection CreateConnection(String connectionStr);

		/// <summary>Returns whether the provider can use the connection of a data source control.</summary>
		protected virtual bool FilterDataSource(DataSourceControl source)
		{
			return (source is SqlDataSource);
		}

		/// <summary>Returns the SQL that gives the server's current date and time.</summary>
		protected abstract string GetTimestampFunction();

		/// <summary>
		/// Returns the current date and time of the database server.
		/// </summary>
		public DateTime GetDateTimeServer()
		{
			using (IDbConnection connection = this.OpenConnection("GetDateTimeServer"))
			{
				IDbCommand command = DBHelper.CreateTextCommand(connection);
				command.CommandText = "SELECT " + this.GetTimestampFunction();
				return Convert.ToDateTime(command.ExecuteScalar(), CultureInfo.InvariantCulture);
			}
		}

		#endregion //Members the providers supply

		#region Fetch

		/// <summary>
		/// Reads the resources, recurrences and activities of the data source into the WebScheduleInfo.
		/// </summary>
		public void Fetch()
		{
			using (IDbConnection connection = this.OpenConnection("Fetch"))
			{
				DBHelper.SetDBResourceBinding(this.resourceBinding);

				using (IDataReader reader = DBHelper.ExecuteDataReader(this.CreateCommand(connection, new OperationContext("FetchResources", ResourcesTable, OperationContext.OperationKind.Select))))
					this.LoadResources(reader);

				using (IDataReader reader = DBHelper.ExecuteDataReader(this.CreateCommand(connection, new OperationContext("FetchRecurrences", RecurrencesTable, OperationContext.OperationKind.Select))))
					this.LoadRecurrences(reader);

				using (IDataReader reader = DBHelper.ExecuteDataReader(this.CreateCommand(connection, new OperationContext("FetchActivities", ActivitiesTable, OperationContext.OperationKind.Select))))
					this.LoadActivities(reader);
			}
		}

		internal void LoadResources(IDataReader reader)
		{
			while (reader.Read())
			{
				Resource resource;

				try
				{
					resource = (Resource)this.resourceBinding.CreateObject(reader);
					SetKey(resource);
				}
				catch (Exception e)
				{
					this.OnError(e, new DataContext("FetchResources", null), ErrorCondition.DataError);
					continue;
				}

				if (this.InitializeResource != null)
					this.InitializeResource(this, new InitializeResourceEventArgs(resource, null));

				this.webScheduleInfo.VisibleResources.Add(resource);
			}
		}

		internal void LoadRecurrences(IDataReader reader)
		{
			this.recurrences.Clear();

			while (reader.Read())
			{
				Recurrence recurrence;

				try
				{
					recurrence = (Recurrence)this.recurrenceBinding.CreateObject(reader);
					SetKey(recurrence);
				}
				catch (Exception e)
				{
					this.OnError(e, new DataContext("FetchRecurrences", null), ErrorCondition.DataError);
					continue;
				}

				if (this.InitializeRecurrence != null)
					this.InitializeRecurrence(this, new InitializeRecurrenceEventArgs(recurrence, null));

				this.recurrences[recurrence.Key] = recurrence;
			}
		}

		/// <summary>
		/// Reads the activities: a row with a recurrence key is the root of that recurrence, a row
		/// with a variance key too is a variance of it (read after the roots).
		/// </summary>
		internal void LoadActivities(IDataReader reader)
		{
			DataTable variances = null;

			while (reader.Read())
			{
				int varianceOrdinal = ScheduleDataBinding.GetOrdinal(reader, this.appointmentBinding.VarianceKeyMember);

				if (varianceOrdinal >= 0 && !reader.IsDBNull(varianceOrdinal))
				{
					// Variances are kept until every root is known.
					if (variances == null)
					{
						variances = new DataTable();
						for (int i = 0; i < reader.FieldCount; i++)
							variances.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
					}
					object[] values = new object[reader.FieldCount];
					reader.GetValues(values);
					variances.Rows.Add(values);
					continue;
				}

				Activity activity;

				try
				{
					activity = (Activity)this.appointmentBinding.CreateObject(reader);
					SetKey(activity);
					this.ReadResourceKey(reader, activity);

					Recurrence recurrence = this.FindRecurrence(activity.RecurrenceKey);
					if (recurrence != null)
					{
						recurrence.SetRootActivity(activity);
						activity.SetRecurrence(recurrence);
						activity.Kind = ActivityKind.RecurrenceRoot;
					}
				}
				catch (Exception e)
				{
					this.OnError(e, new DataContext("FetchActivities", null), ErrorCondition.DataError);
					continue;
				}

				if (this.InitializeActivity != null)
					this.InitializeActivity(this, new InitializeActivityEventArgs(activity, null));

				this.webScheduleInfo.Activities.Add(activity);

				if (activity.Recurrence != null)
					this.webScheduleInfo.AddRecurrence(activity.Recurrence);
			}

			if (variances == null)
				return;

			using (IDataReader varianceReader = variances.CreateDataReader())
			{
				while (varianceReader.Read())
				{
					Activity variance;

					try
					{
						int ordinal = ScheduleDataBinding.GetOrdinal(varianceReader, this.appointmentBinding.RecurrenceKeyMember);
						Recurrence recurrence = ordinal < 0 ? null : this.FindRecurrence(Convert.ToString(varianceReader.GetValue(ordinal), CultureInfo.InvariantCulture));

						this.varianceBinding.CreationContext = recurrence == null ? null : recurrence.RootActivity;
						variance = (Activity)this.varianceBinding.CreateObject(varianceReader);
						SetKey(variance);
						this.ReadResourceKey(varianceReader, variance);
					}
					catch (Exception e)
					{
						this.OnError(e, new DataContext("FetchActivities", null), ErrorCondition.DataError);
						continue;
					}

					if (this.InitializeActivity != null)
						this.InitializeActivity(this, new InitializeActivityEventArgs(variance, null));
				}
			}
		}

		private void ReadResourceKey(IDataRecord record, Activity activity)
		{
			int ordinal = ScheduleDataBinding.GetOrdinal(record, ResourceKeyField);

			if (ordinal >= 0 && !record.IsDBNull(ordinal))
				activity.ResourceKey = Convert.ToString(record.GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// An object read from the data source is known in the schedule by its data key, so that
		/// the resource and recurrence keys of the activities name it.
		/// </summary>
		private static void SetKey(WebDataObject dataObject)
		{
			dataObject.Key = Convert.ToString(dataObject.DataKey, CultureInfo.InvariantCulture);
		}

		private Recurrence FindRecurrence(string key)
		{
			return key == null || key.Length == 0 ? null : this.recurrences[key] as Recurrence;
		}

		#endregion //Fetch

		#region Updates

		/// <summary>Adds an activity (an appointment or a variance) to the data source and sets its key.</summary>
		public void AddActivity(Activity activity)
		{
			this.Execute(this.CreateContext("AddActivity", activity, OperationContext.OperationKind.Insert), this.BindingOf(activity), activity);
		}

		/// <summary>Writes the values of an activity back to the data source.</summary>
		public void UpdateActivity(Activity activity)
		{
			this.Execute(this.CreateContext("UpdateActivity", activity, OperationContext.OperationKind.Update), this.BindingOf(activity), activity);
		}

		/// <summary>Removes an activity from the data source.</summary>
		public void RemoveActivity(Activity activity)
		{
			this.Execute(this.CreateContext("RemoveActivity", activity, OperationContext.OperationKind.Delete), this.BindingOf(activity), activity);
		}

		/// <summary>Adds a recurrence to the data source and sets its key.</summary>
		public void AddRecurrence(Recurrence recurrence)
		{
			this.Execute(this.CreateContext("AddRecurrence", recurrence, OperationContext.OperationKind.Insert), this.recurrenceBinding, recurrence);
		}

		/// <summary>Writes the values of a recurrence back to the data source.</summary>
		public void UpdateRecurrence(Recurrence recurrence)
		{
			this.Execute(this.CreateContext("UpdateRecurrence", recurrence, OperationContext.OperationKind.Update), this.recurrenceBinding, recurrence);
		}

		/// <summary>Removes a recurrence from the data source.</summary>
		public void RemoveRecurrence(Recurrence recurrence)
		{
			this.Execute(this.CreateContext("RemoveRecurrence", recurrence, OperationContext.OperationKind.Delete), this.recurrenceBinding, recurrence);
		}

		private ScheduleDataBinding BindingOf(Activity activity)
		{
			return activity.IsVariance ? (ScheduleDataBinding)this.varianceBinding : this.appointmentBinding;
		}

		/// <summary>
		/// The operation for a schedule object: its mapped fields (with the resource key for an
		/// activity) as values, its key as the condition.
		/// </summary>
		internal OperationContext CreateContext(string name, WebDataObject dataObject, OperationContext.OperationKind kind)
		{
			Activity activity = dataObject as Activity;
			ScheduleDataBinding binding = activity != null ? this.BindingOf(activity) : (ScheduleDataBinding)this.recurrenceBinding;
			OperationContext context = new OperationContext(name, activity != null ? ActivitiesTable : RecurrencesTable, kind);

			if (kind != OperationContext.OperationKind.Delete)
			{
				foreach (ScheduleDataBinding.Mapping mapping in binding.GetMappings())
				{
					OperationContext.ParameterEntry.SpecialRule rule = mapping.DataType == typeof(DateTime) && mapping.Property.Name == "EndDateUtc"
						? OperationContext.ParameterEntry.SpecialRule.TreatNullAsMaxDate
						: OperationContext.ParameterEntry.SpecialRule.None;

					context.Add(mapping.Field, ScheduleDataBinding.ToDbType(mapping.DataType), ScheduleDataBinding.GetFieldValue(dataObject, mapping), rule, false);
				}

				if (activity != null)
					context.Add(ResourceKeyField, DbType.Int32, ScheduleDataBinding.ToFieldValue(activity.ResourceKey, typeof(int)), OperationContext.ParameterEntry.SpecialRule.None, false);
			}

			if (kind != OperationContext.OperationKind.Insert)
				context.Add(binding.KeyFields[0], DbType.Int32, dataObject.DataKey, OperationContext.ParameterEntry.SpecialRule.None, true);

			return context;
		}

		/// <summary>
		/// The command of an operation: its stored procedure or its SQL text, with one parameter per
		/// value.
		/// </summary>
		internal IDbCommand CreateCommand(IDbConnection connection, OperationContext context)
		{
			IDbCommand command = this._shouldUseStoredProcs
				? DBHelper.CreateStoredProcedureCommand(connection, context.Name)
				: DBHelper.CreateTextCommand(connection);

			bool named = command is SqlCommand;

			if (!this._shouldUseStoredProcs)
				command.CommandText = context.GetSql(named);

			foreach (OperationContext.ParameterEntry entry in context.Parameters)
			{
				DataParameterSurrogate surrogate = new DataParameterSurrogate("@" + entry.Field, entry.DbType);
				IDbDataParameter parameter = (IDbDataParameter)Convert.ChangeType(surrogate, named ? typeof(SqlParameter) : typeof(OleDbParameter), CultureInfo.InvariantCulture);

				command.Parameters.Add(parameter);

				if (entry.Rule != OperationContext.ParameterEntry.SpecialRule.None)
					new DataParameterSpecialRuleAdapter(parameter, entry.Rule).Value = entry.Value;
				else
					parameter.Value = entry.Value == null ? DBNull.Value : entry.Value;
			}

			return command;
		}

		private void Execute(OperationContext context, ScheduleDataBinding binding, WebDataObject dataObject)
		{
			using (IDbConnection connection = this.OpenConnection(context.Name))
			{
				try
				{
					IDbCommand command = this.CreateCommand(connection, context);

					if (context.Name.StartsWith("Add", StringComparison.Ordinal))
					{
						object key;
						if (this._shouldUseStoredProcs)
						{
							key = command.ExecuteScalar();
						}
						else
						{
							command.ExecuteNonQuery();
							IDbCommand identity = DBHelper.CreateTextCommand(connection);
							identity.CommandText = "SELECT @@IDENTITY";
							key = identity.ExecuteScalar();
						}
						binding.SetDataKeyProperty(dataObject, new object[] { Convert.ToInt32(key, CultureInfo.InvariantCulture) });
						SetKey(dataObject);

						// The root of a new recurrence now names it by its data key.
						Recurrence recurrence = dataObject as Recurrence;
						if (recurrence != null && recurrence.RootActivity != null)
							recurrence.RootActivity.RecurrenceKey = recurrence.Key;
					}
					else if (command.ExecuteNonQuery() == 0)
					{
						// The row was changed or removed by someone else.
						this.OnError(null, new DataContext(context.Name, dataObject), ErrorCondition.ConcurrencyConflict);
					}
				}
				catch (DataProviderException)
				{
					throw;
				}
				catch (Exception e)
				{
					this.OnError(e, new DataContext(context.Name, dataObject), ErrorCondition.DataError);
				}
			}
		}

		private IDbConnection OpenConnection(string operation)
		{
			IDbConnection connection = this.CreateConnection(this.ConnectionStringResolved);

			try
			{
				DBHelper.OpenConnection(connection);
			}
			catch (Exception e)
			{
				connection.Dispose();
				this.OnError(e, new DataContext(operation, null), ErrorCondition.NoConnection);
			}

			return connection;
		}

		#endregion //Updates
	}
}
