/*
 * Holds one definition record as strings, an integer and flags, each read and written through a
 * paired get and set method with no checks or side effects, so calls may come in any order.
 */
using System;

namespace Calrinix.QueryTool
{
	internal class DataSimplyAnswersDefs
	{
		/// <summary>
		/// The constructor does no work; every starting value comes from the field initializers.
		/// </summary>
		public DataSimplyAnswersDefs()
		{
		}

//====================================================

		protected string	itemID = String.Empty;
		protected string	parentID = String.Empty;
		protected string	dbName = String.Empty;
		protected string	displayName = String.Empty;
		protected string	validList = String.Empty;
		protected string	description = String.Empty;
		protected string	keyName = String.Empty;

		/// <summary>
		/// With no initializer, display order starts at zero.
		/// </summary>
		protected int		displayOrder;
		/// <summary>
		/// A new instance starts hidden, system and read-only, while restricted starts false.
		/// </summary>
		protected bool		hidden = true;
		protected bool		system = true;
		protected bool		readOnly = true;
		protected bool		restricted;

//====================================================

		public string  getItemID(){ return this.itemID;	}
		/// <summary>
		/// Setters store the argument as given, null included, so a string getter returns empty
		/// only until its setter is first called.
		/// </summary>
		public void setItemID( string txt ) { this.itemID = txt; }

		public string getParentID() { return this.parentID; }
		public void setParentID( string txt ) { this.parentID = txt; }
		
		public int getDisplayOrder() { return this.displayOrder; }
		/// <summary>
		/// Any integer is kept, including negative or repeated orders.
		/// </summary>
		public void setDisplayOrder( int n ) { this.displayOrder = n; }

		public string getDBName() { return this.dbName; }
		public void setDBName( string txt ) { this.dbName = txt; }

		public string getDisplayName() { return this.displayName; }
		public void setDisplayName( string txt ) { this.displayName = txt; }

		public string getValidList() { return this.validList; }
		public void setValidList( string txt ) { this.validList = txt; }

		public string getDescription() { return this.description; }
		public void setDescription( string txt ) { this.description = txt; }

		public string getKeyName() { return this.keyName; }
		public void setKeyName( string txt ) { this.keyName = txt; }

		public bool getHidden() { return this.hidden; }
		public void setHidden( bool b ) { this.hidden = b; }

		public bool getSystem() { return this.system; }
		public void setSystem( bool b ) { this.system = b; }

		public bool getReadOnly() { return this.readOnly; }
		public void setReadOnly( bool b ) { this.readOnly = b; }

		public bool getRestricted() { return this.restricted; }
		public void setRestricted( bool b ) { this.restricted = b; }

	}
}
