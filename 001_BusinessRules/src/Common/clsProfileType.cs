/*
 * Wraps one profile-type code in an object that turns it into resource text or back into its
 * number, and fills a drop-down list with every type. The int constructor and LoadDDL share the
 * numbering 1 to 5, so a list item's value can be passed back to the constructor to rebuild the
 * same type. Unknown (0) is what a new value holds before a constructor sets it, and the text and
 * number properties throw on it.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BusinessRules.Common
{
	public class clsProfileType : clsBusinessBase
	{
		public enum Values
		{
			// Names the web pages use for the members below; Unknown is a profile type not yet set.
			// Under Mono an enum value with several names prints the name that binary search meets
			// first, so these stand where each value still prints as the name declared with its number.
			Administrator = Admin,
			ADMIN = Admin,
			HR_OFFICER = HR,
			NotAuthorised = Employee,
			HR = 1,
			Manager = 2,
			Employee = 3,
			Admin = 4,
			TeamLeader = 5,
			TEAM_LEADER = TeamLeader,
			Unknown = 0
		}
				
		/// <summary>
		/// Starts as Values.Unknown (0) until a constructor assigns it.
		/// </summary>
		private clsProfileType.Values _Value;
		
		public clsProfileType.Values Value
		{
			get { return _Value; }
			set { _Value = value; }
		}

			
		public bool IsHR
		{
			get{return Value == clsProfileType.Values.HR;}
		}

		public bool IsManager
		{
			get{return Value == clsProfileType.Values.Manager;}
		}

		public bool IsEmployee
		{
			get{return Value == clsProfileType.Values.Employee;}
		}

		public bool IsAdmin
		{
			get{return Value == clsProfileType.Values.Admin;}
		}

		public bool IsTeamLeader
		{
			get{return Value == clsProfileType.Values.TeamLeader;}
		}

		public string ProfileTypes
		{
			get
			{
				// The text comes from the resource messages, so it follows their wording rather
				// than the enum names; Unknown, and any other value outside 1 to 5, falls to the
				// throw.
				switch (Value)
				{
					case clsProfileType.Values.HR:
						return ResourceManager.Messages.MSG.HR;
					case clsProfileType.Values.Manager:
						return ResourceManager.Messages.MSG.MANAGER;
					case clsProfileType.Values.Employee:
						return ResourceManager.Messages.MSG.EMPLOYEE;
					case clsProfileType.Values.Admin:
						return ResourceManager.Messages.MSG.ADMIN;
                    case clsProfileType.Values.TeamLeader:
						return ResourceManager.Messages.MSG.TEAM_LEADER;
					default:
						throw new System.ApplicationException("UNDEFINED PROFILE TYPE");
				}
			}
		}
		
		public int ValueProfileTypes
		{
			get
			{
				// Returns the numbers the enum itself declares, but through a switch, so Unknown
				// throws here instead of yielding 0.
				switch (Value)
				{
					case clsProfileType.Values.HR:
						return 1;
					case clsProfileType.Values.Manager:
						return 2;
					case clsProfileType.Values.Employee:
						return 3;
					case clsProfileType.Values.Admin:
						return 4;
                    case clsProfileType.Values.TeamLeader:
                        return 5;
					default:
						throw new System.ApplicationException("UNDEFINED PROFILE TYPE");
				}
			}
		}

		public clsProfileType(clsProfileType.Values InValue)
		{	
			_Value = InValue;
		}
		/// <summary>
		/// A code that matches no case assigns nothing, so the object is still built; ToString and
		/// both switch properties then throw on first use.
		/// </summary>
		public clsProfileType(int InCode)
		{
			switch (InCode)
			{
				case 1: _Value = clsProfileType.Values.HR; break;
				case 2: _Value = clsProfileType.Values.Manager; break;
				case 3: _Value = clsProfileType.Values.Employee; break;
				case 4: _Value = clsProfileType.Values.Admin; break;
				case 5: _Value = clsProfileType.Values.TeamLeader; break;
			}

		}
		
		public override string ToString()
		{
			return ProfileTypes;
		}

		/// <summary>
		/// The item text is the enum name, not the resource text that ProfileTypes gives; the item
		/// values are the codes 1 to 5 in that order.
		/// </summary>
		public static void LoadDDL(DropDownList InDDL, int InDefault)
		{
			InDDL.Items.Clear();
			InDDL.Items.Add(new ListItem(clsProfileType.Values.HR.ToString(), Convert.ToString(1)));
			InDDL.Items.Add(new ListItem(clsProfileType.Values.Manager.ToString(), Convert.ToString(2)));
			InDDL.Items.Add(new ListItem(clsProfileType.Values.Employee.ToString(), Convert.ToString(3)));
			InDDL.Items.Add(new ListItem(clsProfileType.Values.Admin.ToString(), Convert.ToString(4)));
            InDDL.Items.Add(new ListItem(clsProfileType.Values.TeamLeader.ToString(), Convert.ToString(5)));

			InDDL.SelectedIndex = 0;
			// Codes are 1-based and list positions 0-based: InDefault 3 selects index 2, Employee,
			// and 5 selects TeamLeader.
			InDDL.SelectedIndex = InDefault-1;
		}
		
	}
}
