namespace DataAccess.Authorization
{
	#region clsAuthorizationRouteCatchAllRow_Base Class
	/// <summary>
	/// This is the base row object for the clsAuthorizationRouteCatchAll class.
	/// </summary>
	public abstract class clsAuthorizationRouteCatchAllRow_Base
	{
		#region Fields 

		private short _requestTypeId;
		private long _authorizationGroupsId;
		private bool _authorizedByManager;
		private bool _goUpManagerChain;

		/// <summary>
		/// Both ids start flagged as null, unlike Colour on the absence reason row, so a new row
		/// carries no request type or group until one is assigned.
		/// </summary>
		private bool _requestTypeIdNull = true;
		private bool _authorizationGroupsIdNull = true;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// The class constructor.
		/// </summary>
		public clsAuthorizationRouteCatchAllRow_Base()
		{
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// This is the RequestTypeId property of this class.
		/// Primary Key: No
		/// Identity: No
		/// timestamp: No
		/// isCalculated: No
		/// </summary>
		public short RequestTypeId
		{
			get { return _requestTypeId; }
			set
			{
				// Assigning any value, zero included, clears the null flag; to write a null, set
				// IsRequestTypeIdNull to true afterwards.
				_requestTypeIdNull = false;
				_requestTypeId = value;
			}
		}

		/// <summary>
		/// This is a flag property indicating whether the RequestTypeId is null or not.
		/// </summary>
		public bool IsRequestTypeIdNull
		{
			// While this is true, RequestTypeId still returns the last value or zero, so callers
			// must check the flag first.
			get { return _requestTypeIdNull; }
			set { _requestTypeIdNull = value; }
		}

		/// <summary>
		/// This is the AuthorizationGroupsId property of this class.
		/// Primary Key: No
		/// Identity: No
		/// timestamp: No
		/// isCalculated: No
		/// </summary>
		public long AuthorizationGroupsId
		{
			get { return _authorizationGroupsId; }
			set
			{
				// Setting the id marks it present; reset IsAuthorizationGroupsIdNull afterwards if
				// the row should carry no group.
				_authorizationGroupsIdNull = false;
				_authorizationGroupsId = value;
			}
		}

		/// <summary>
		/// This is a flag property indicating whether the AuthorizationGroupsId is null or not.
		/// </summary>
		public bool IsAuthorizationGroupsIdNull
		{
			get { return _authorizationGroupsIdNull; }
			set { _authorizationGroupsIdNull = value; }
		}

		/// <summary>
		/// This is the AuthorizedByManager property of this class.
		/// Primary Key: No
		/// Identity: No
		/// timestamp: No
		/// isCalculated: No
		/// </summary>
		public bool AuthorizedByManager
		{
			// Plain booleans have no null state and default to false on a new row.
			get { return _authorizedByManager; }
			set { _authorizedByManager = value; }
		}

		/// <summary>
		/// This is the GoUpManagerChain property of this class.
		/// Primary Key: No
		/// Identity: No
		/// timestamp: No
		/// isCalculated: No
		/// </summary>
		public bool GoUpManagerChain
		{
			get { return _goUpManagerChain; }
			set { _goUpManagerChain = value; }
		}

		#endregion Public Properties

	} // End of clsAuthorizationRouteCatchAllRow_Base class
	#endregion clsAuthorizationRouteCatchAllRow_Base Class

} // End of namespace
