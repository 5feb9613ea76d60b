namespace DataAccess.Location
{
	/// <summary>
	/// Base Row class.
	/// </summary>
	public abstract class clsValidLocationRow_Base
	{
		private string _locCode;
		private string _locDesc;
		private bool _inUse;
		/// <summary>
		/// Colour defaults to 0 and InUse to false when a row is built without those values. Rows
		/// mapped from a reader never set Colour, so it stays 0 there.
		/// </summary>
		private int _Colour;
		/// <summary>The object constructor.</summary>
		public clsValidLocationRow_Base() {}


		/// <summary>Get or set the LocCode column value.</summary>
		public string LocCode
		{
			get {return _locCode;}
			set {_locCode = value;}
		}

		/// <summary>Get or set the LocDesc column value.</summary>
		public string LocDesc
		{
			get {return _locDesc;}
			set {_locDesc = value;}
		}

		/// <summary>Get or set the InUse column value.</summary>
		public bool InUse
		{
			get {return _inUse;}
			set {_inUse = value;}
		}
        /// <summary>Get or set the Colour column value.</summary>
        public int Colour
        {
            get { return _Colour; }
            set { _Colour = value; }
        }

	}  // End of clsValidLocationRow_Base
}
