// Stand-in for the ADODB COM interop library: a client-side Recordset that reads every row of an
// ODBC query into memory and moves through them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Odbc;

namespace ADODB
{
	public class Recordset
	{
		private CursorLocationEnum cursorLocation = CursorLocationEnum.adUseClient;
		private bool open = false;
		private List<string> names = new List<string>();
		private List<object[]> rows = new List<object[]>();
		private int position = 0;
		private Fields fields;

		public Recordset()
		{
			fields = new Fields(this);
		}

		public CursorLocationEnum CursorLocation
		{
			get { return cursorLocation; }
			set { cursorLocation = value; }
		}

		/// <summary>
		/// Runs the query on the given Connection and keeps all the rows it returns.
		/// </summary>
		public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
		{
			Connection connection = ActiveConnection as Connection;
			if(connection == null)
			{
				throw new InvalidOperationException("The connection cannot be used to perform this operation. It is either closed or invalid in this context.");
			}

			using(OdbcCommand command = new OdbcCommand(Source.ToString(), connection.getOpenConnection()))
			using(OdbcDataReader reader = command.ExecuteReader())
			{
				load(reader);
			}
		}

		internal void load(OdbcDataReader reader)
		{
			names.Clear();
			rows.Clear();
			for(int i = 0; i < reader.FieldCount; i++)
			{
				names.Add(reader.GetName(i));
			}
			while(reader.Read())
			{
				object[] values = new object[reader.FieldCount];
				reader.GetValues(values);
				rows.Add(values);
			}
			position = 0;
			open = true;
		}

		public void Close()
		{
			checkOpen();
			open = false;
			names.Clear();
			rows.Clear();
		}

		public bool EOF
		{
			get
			{
				checkOpen();
				return position >= rows.Count;
			}
		}

		public int RecordCount
		{
			get
			{
				checkOpen();
				return rows.Count;
			}
		}

		public void MoveNext()
		{
			if(EOF)
			{
				throw new InvalidOperationException("Either BOF or EOF is True, or the current record has been deleted. Requested operation requires a current record.");
			}
			position++;
		}

		public void MoveFirst()
		{
			checkOpen();
			position = 0;
		}

		public Fields Fields
		{
			get
			{
				checkOpen();
				return fields;
			}
		}

		internal List<string> getNames()
		{
			return names;
		}

		internal object getValue(int ordinal)
		{
			if(EOF)
			{
				throw new InvalidOperationException("Either BOF or EOF is True, or the current record has been deleted. Requested operation requires a current record.");
			}
			return rows[position][ordinal];
		}

		private void checkOpen()
		{
			if(!open)
			{
				throw new InvalidOperationException("Operation is not allowed when the object is closed.");
			}
		}
	}

	public class RecordsetClass : Recordset
	{
	}

	public class Fields : IEnumerable
	{
		private Recordset recordset;

		internal Fields(Recordset recordset)
		{
			this.recordset = recordset;
		}

		/// <summary>
		/// The field of that name, compared without regard to case as ADO does.
		/// </summary>
		public Field this[object Index]
		{
			get
			{
				List<string> names = recordset.getNames();
				string name = Convert.ToString(Index);
				for(int i = 0; i < names.Count; i++)
				{
					if(String.Compare(names[i], name, StringComparison.OrdinalIgnoreCase) == 0)
					{
						return new Field(recordset, i, names[i]);
					}
				}
				throw new IndexOutOfRangeException("Item cannot be found in the collection corresponding to the requested name or ordinal.");
			}
		}

		public IEnumerator GetEnumerator()
		{
			ArrayList list = new ArrayList();
			List<string> names = recordset.getNames();
			for(int i = 0; i < names.Count; i++)
			{
				list.Add(new Field(recordset, i, names[i]));
			}
			return list.GetEnumerator();
		}
	}

	public class Field
	{
		private Recordset recordset;
		private int ordinal;
		private string name;

		internal Field(Recordset recordset, int ordinal, string name)
		{
			this.recordset = recordset;
			this.ordinal = ordinal;
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// The value in the current row; a database NULL is DBNull.Value.
		/// </summary>
		public object Value
		{
			get { return recordset.getValue(ordinal); }
		}
	}
}
