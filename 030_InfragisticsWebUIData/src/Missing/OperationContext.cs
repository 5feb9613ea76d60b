// Missing from the tree: one database operation of the provider (named by DataParameter.cs through
// OperationContext.ParameterEntry.SpecialRule): its name (the stored procedure), its table, and its
// parameters with their values.
using System;
using System.Collections;
using System.Data;
using System.Text;

namespace Infragistics.WebUI.Data
{
	internal sealed class OperationContext
	{
		internal enum OperationKind
		{
			Select,
			Insert,
			Update,
			Delete
		}

		/// <summary>
		/// One parameter: the field it is stored in, its type, its value (null for none) and how a
		/// null value is written.
		/// </summary>
		internal sealed class ParameterEntry
		{
			internal enum SpecialRule
			{
				None,
				/// <summary>A null value is written as the largest date (an open end).</summary>
				TreatNullAsMaxDate
			}

			internal string Field;
			internal DbType DbType;
			internal object Value;
			internal SpecialRule Rule;
			internal bool IsKey;
		}

		private string name;
		private string table;
		private OperationKind kind;
		private ArrayList parameters = new ArrayList();

		internal OperationContext(string name, string table, OperationKind kind)
		{
			this.name = name;
			this.table = table;
			this.kind = kind;
		}

		/// <summary>The operation name, which is also the name of its stored procedure.</summary>
		internal string Name
		{
			get { return this.name; }
		}

		internal ArrayList Parameters
		{
			get { return this.parameters; }
		}

		internal void Add(string field, DbType dbType, object value, ParameterEntry.SpecialRule rule, bool isKey)
		{
			ParameterEntry entry = new ParameterEntry();
			entry.Field = field;
			entry.DbType = dbType;
			entry.Value = value;
			entry.Rule = rule;
			entry.IsKey = isKey;
			this.parameters.Add(entry);
		}

		/// <summary>
		/// The SQL text of the operation; values are passed as parameters, written "?" or, for
		/// providers that name them, "@Field".
		/// </summary>
		internal string GetSql(bool namedParameters)
		{
			StringBuilder sql = new StringBuilder();
			StringBuilder values = new StringBuilder();
			StringBuilder where = new StringBuilder();

			foreach (ParameterEntry entry in this.parameters)
			{
				string marker = namedParameters ? "@" + entry.Field : "?";

				if (entry.IsKey)
				{
					where.Append(where.Length == 0 ? " WHERE " : " AND ");
					where.Append(entry.Field).Append(" = ").Append(marker);
				}
				else if (this.kind == OperationKind.Insert)
				{
					sql.Append(sql.Length == 0 ? "" : ", ").Append(entry.Field);
					values.Append(values.Length == 0 ? "" : ", ").Append(marker);
				}
				else
				{
					sql.Append(sql.Length == 0 ? "" : ", ").Append(entry.Field).Append(" = ").Append(marker);
				}
			}

			switch (this.kind)
			{
				case OperationKind.Insert:
					return "INSERT INTO " + this.table + " (" + sql + ") VALUES (" + values + ")";
				case OperationKind.Update:
					return "UPDATE " + this.table + " SET " + sql + where;
				case OperationKind.Delete:
					return "DELETE FROM " + this.table + where;
				default:
					return "SELECT * FROM " + this.table + where;
			}
		}
	}
}
