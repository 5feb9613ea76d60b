using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Text;
using System.Collections;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// ClientSideBase contains and manages the ClientSide objects as well as provides helpers to
	/// CLientSideBase derivatives.
	/// Each derived class should instantiate the <see cref="GetClientEventNameList"/> member to supply
	/// client events that will be transformed into client properties.
	/// Property codes are in ascending order, where 0=Initialize.
	/// </summary>
	public abstract class ClientEventsBase : Infragistics.Web.UI.Framework.ObjectBase
	{
		#region Members

		/// <summary>
		/// <see cref="Initialize"/> client side property Id.
		/// </summary>
		private const int InitializeID = 0;

		/// <summary>
		/// Number of the properties in this class.
		/// </summary>
		protected const int NumberOfProperties = 1;

		/// <summary>
		/// Names of the properties on the class instance.
		/// </summary>
		private static string[] _names = new string[] { "Initialize" };

		/// <summary>
		/// Property names for this class.
		/// </summary>
		private System.Collections.ArrayList _nameList = new System.Collections.ArrayList();

		/// <summary>
		/// Owner WebControl instance.
		/// </summary>
		private WebControl _owner;

		/// <summary>
		/// A list of characters not allowed in the event names.
		/// </summary>
		private static char[] _illegalChars = new char[] { ' ', ',', ';', ':', '\'', '"', '(', '[' };

		#endregion // Members

		#region Constructors

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="owner">Owner WebControl instance.</param>
		/// <param name="trackViewState">Indicates if this class will track its property changes.</param>
		protected ClientEventsBase(WebControl owner, bool trackViewState)
			: base(trackViewState)
		{
			_owner = owner;
			// Base names are added before any derived constructor body runs, which keeps
			// Initialize at id 0.
			this.AddNames(_names);
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Reference to the owner of this Client Event instance.
		/// </summary>
		protected WebControl Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}

		/// <summary>
		/// Name of the JScript function to call when the control is initialized at the client. The
		/// function has to be defined in the context of the client page.
		/// </summary>
		[LocalizedDescription("LD_ClientEventsBase_P_Initialize")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string Initialize
		{
			get { return this.GetProperty(InitializeID); }
			set { this.SetProperty(InitializeID, value); }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Initializes the property names
		/// </summary>
		/// <param name="propNames">Array of property names.</param>
		protected void AddNames(string[] propNames)
		{
			for (int i = 0; i < propNames.Length; i++)
			{
				_nameList.Add(propNames[i]);
			}
		}

		/// <summary>
		/// Returns a list of client event piece  names. Each name should be defined in the derived class.
		/// </summary>
		/// <returns>Client event names.</returns>
		protected virtual System.Collections.ArrayList GetClientEventNameList()
		{
			return _nameList;
		}

		/// <summary>
		/// Provides the value for AutoPostBack for events fired at the client side.
		/// </summary>
		/// <param name="indexOfClientEventName">Index within the <see cref="GetClientEventNameList"/>
		/// list of event names. May be used to distinguish the event client side property.</param>
		/// <returns>Returns <see cref="Infragistics.Web.UI.Framework.AutoPostBackFlag.Off"/> by default.
		/// Override to specify different behavior for each client side event property.
		/// </returns>
		protected virtual AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			return AutoPostBackFlag.Off;
		}

		/// <summary>
		/// Provides the name (code from 0) for the property from <see cref="GetClientEventNameList"/>.
		/// </summary>
		/// <exception cref="System.ArgumentException">Throws exception if the id is out of range defined by the
		/// size of <see cref="GetClientEventNameList"/>.</exception>
		/// <param name="id">Index of the client side event name defined in <see cref="GetClientEventNameList"/>.</param>
		/// <returns>Value stored with the specified client event piece.</returns>
		protected string GetProperty(int id)
		{
			ArrayList names = this.GetClientEventNameList();
			// The id indexes the combined name list, so a derived class must add its names before
			// using its ids.
			if (id >= names.Count || id < 0)
			{
				//user friend exception like the one in editors
				throw new System.ArgumentException("ClientSideBase.GetProperty: the id="
					+ id + " is out of range defined by GetClientEventNameList().");
			}
			return this.GetValue((string)names[id], string.Empty);
		}

		/// <summary>
		/// Specifies the value for a client side property for the supplied id. 
		/// The client side property name is taken from the list returned by
		/// <see cref="GetClientEventNameList"/>.
		/// </summary>
		/// <exception cref="System.ArgumentException">Throws an exception if the id is out of the bounds
		/// defined by the array size of the property names.</exception>
		/// <param name="id">Code of the property to set. Use GetClientSidePropertyNameList() to find
		/// the code for your property or use 0 to specify "style".</param>
		/// <param name="value">The value for the client property to set. Use "" or null to remove the property.</param>
		protected void SetProperty(int id, string value)
		{
			ArrayList names = this.GetClientEventNameList();

			if (id >= names.Count || id < 0)
				throw new System.ArgumentException("ClientSideBase.SetProperty: the id="
					+ id + " is out of range defined by GetClientEventNameList().");

			// null and whitespace both store an empty string, which clears the handler.
			value = value == null ? string.Empty : value.Trim();

			// Only a function name is allowed. The check runs after trimming, so surrounding
			// spaces are accepted.
			if (value.IndexOfAny(_illegalChars) >= 0)
				throw new ArgumentException("Value should contain the name of a javascript function. Space, quote, parenthesis, etc. characters are not allowed.", value);

			this.SetValue((string)names[id], value);
		}

		/// <summary>
		/// Indicates that this object and all of its children are considered to be empty.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// The base may already report empty. Otherwise the object is empty only when every
				// event value is empty.
				if (base.IsEmpty)
				{
					return true;
				}

				ArrayList nameList = this.GetClientEventNameList();
				int count = nameList.Count;
				while (count-- > 0)
				{
					if (this.GetProperty(count).Length > 0)
					{
						return false;
					}
				}

				return true;
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string.</returns>
		public override string ToString()
		{
			if (this.IsEmpty)
				return string.Empty;

			// Used when no localized string is found.
			return SR.GetString("LD_HasData") ?? "(Has Data)";
		}

		/// <summary>
		/// Produces the client side code for this class
		/// </summary>
		/// <param name="buffer">Destination of our code.</param>
		internal virtual void Render(StringBuilder buffer)
		{
			// Writes comma-separated "Name:function" entries, with ":flag" added when postback is
			// on, each entry quoted. Entries are written in reverse id order.
			ArrayList names = this.GetClientEventNameList();
			// Despite the name, this becomes true after the first entry, and from then on a comma
			// is placed before each further entry.
			bool isFirstProperty = false;

			int count = names.Count;
			while (count-- > 0)
			{
				string value = this.GetProperty(count);

				AutoPostBackFlag autoPostBack = this.PostBackAction(count);
				// An event with no handler is still written when it has a postback flag. The value
				// part is then empty, for example "Name::1".
				if (value.Length > 0 || AutoPostBackFlag.Off != autoPostBack)
				{
					if (isFirstProperty)
						buffer.Append(',');
					isFirstProperty = true;

					buffer.Append('"').Append((string)names[count]).Append(':').Append(value);

					// if we needed to indicate the autopostback behavior then append a colon
					// and then autopostback as an integer
					if (AutoPostBackFlag.Off != autoPostBack)
					{
						buffer.Append(':').Append((int)autoPostBack);
					}

					buffer.Append('"');
				}
			}
		}

		#endregion // Methods
	}
}
