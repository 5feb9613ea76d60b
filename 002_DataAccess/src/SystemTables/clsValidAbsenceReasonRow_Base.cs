namespace DataAccess.SystemTables
{
	#region clsValidAbsenceReasonRow_Base Class
	/// <summary>
	/// This is the base row object for the clsValidAbsenceReason class.
	/// </summary>
	public abstract class clsValidAbsenceReasonRow_Base
	{
		#region Fields 

		private string _reason;
		/// <summary>
		/// The other boolean columns have no null flags, so a null in the store cannot be told
		/// apart from false here.
		/// </summary>
		private bool _bradfordFactor;
		private bool _inUse;
		private int _colour;
		/// <summary>
		/// Starts false, so a new row reports Colour as set even before any value is assigned.
		/// </summary>
		private bool _colourNull;
		private bool _late;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// The class constructor.
		/// </summary>
		public clsValidAbsenceReasonRow_Base()
		{
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// This is the Reason property of this class.
		/// Primary Key: Yes
		/// Identity: No
		/// timestamp: No
		/// isCalculated: No
		/// </summary>
		public string Reason
		{
			get { return _reason; }
			set { _reason = value; }
		}

		/// <summary>
		/// This is the BradfordFactor property of this class.
		/// Primary Key: No
		/// Identity: No
		/// timestamp: No
		/// isCalculated: No
		/// </summary>
		public bool BradfordFactor
		{
			get { return _bradfordFactor; }
			set { _bradfordFactor = value; }
		}

		/// <summary>
		/// This is the InUse property of this class.
		/// Primary Key: No
		/// Identity: No
		/// timestamp: No
		/// isCalculated: No
		/// </summary>
		public bool InUse
		{
			get { return _inUse; }
			set { _inUse = value; }
		}

		/// <summary>
		/// This is the Colour property of this class.
		/// Primary Key: No
		/// Identity: No
		/// timestamp: No
		/// isCalculated: No
		/// </summary>
		public int Colour
		{
			get { return _colour; }
			set
			{
				// Assigning any value, including zero, clears the null flag, so set IsColiurNull
				// after Colour to store a null.
				_colourNull = false;
				_colour = value;
			}
		}

		/// <summary>
		/// This is a flag property indicating whether the Colour is null or not.
		/// </summary>
		public bool IsColiurNull
		{
			// Only this flag marks a null colour; Colour itself still returns the last value or
			// zero.
			get { return _colourNull; }
			set { _colourNull = value; }
		}

		/// <summary>
		/// This is the Late property of this class.
		/// Primary Key: No
		/// Identity: No
		/// timestamp: No
		/// isCalculated: No
		/// </summary>
		public bool Late
		{
			get { return _late; }
			set { _late = value; }
		}

		#endregion Public Properties

	} // End of clsValidAbsenceReasonRow_Base class
	#endregion clsValidAbsenceReasonRow_Base Class

} // End of namespace
