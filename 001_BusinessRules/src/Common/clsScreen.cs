/*
 * Holds one screen code (personal details, contact information, absences or holidays) and turns it
 * into resource text, back into its number, or into a drop-down list. It follows the profile-type
 * pattern: the int constructor and LoadDDL use the numbers 1 to 4, so a selected list value
 * rebuilds the same screen.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BusinessRules.Common
{
	public class clsScreen
	{
		public enum Values
		{
			PersonalDetails = 1,
			ContactInformation = 2,
			Absences = 3,
			Holidays = 4
		}
				
		/// <summary>
		/// Defaults to 0, which no member names, so an unset screen makes ScreenTypes,
		/// ValueScreenTypes and ToString throw the undefined-screen error.
		/// </summary>
		private clsScreen.Values _Value;
		
		public clsScreen.Values Value
		{
			get { return _Value; }
			set { _Value = value; }
		}

		public string ScreenTypes
		{
			get
			{
				switch (Value)
				{
					case clsScreen.Values.PersonalDetails:
                        return ResourceManager.Messages.MSG.PERSONAL_DETAILS;
					case clsScreen.Values.ContactInformation:
						return ResourceManager.Messages.MSG.CONTACT_INFORMATION;
					case clsScreen.Values.Absences:
						return ResourceManager.Messages.MSG.ABSENCES;
					case clsScreen.Values.Holidays:
                        return ResourceManager.Messages.MSG.HOLIDAYS;
					default:
						throw new System.ApplicationException(ResourceManager.Messages.ERROR.UNDEFINED_SCREEN);
				}
			}
		}
		public int ValueScreenTypes
		{
			get
			{
				switch (Value)
				{
					case clsScreen.Values.PersonalDetails:
						return 1;
					case clsScreen.Values.ContactInformation:
						return 2;
					case clsScreen.Values.Absences:
						return 3;
					case clsScreen.Values.Holidays:
						return 4;
					default:
						throw new System.ApplicationException(ResourceManager.Messages.ERROR.UNDEFINED_SCREEN);
				}
			}
		}

		public clsScreen(clsScreen.Values InValue)
		{	
			_Value = InValue;
		}
		/// <summary>
		/// A code other than 1 to 4 sets nothing and leaves the value at 0.
		/// </summary>
		public clsScreen(int InCode)
		{
			switch (InCode)
			{
				case 1: _Value = clsScreen.Values.PersonalDetails; break;
				case 2: _Value = clsScreen.Values.ContactInformation; break;
				case 3: _Value = clsScreen.Values.Absences; break;
				case 4: _Value = clsScreen.Values.Holidays; break;
			}

		}
		
		public override string ToString()
		{
			return ScreenTypes;
		}

		public static void LoadDDL(DropDownList InDDL, int InDefault)
		{
			InDDL.Items.Clear();
			InDDL.Items.Add(new ListItem(clsScreen.Values.PersonalDetails.ToString(), Convert.ToString(1)));
			InDDL.Items.Add(new ListItem(clsScreen.Values.ContactInformation.ToString(), Convert.ToString(2)));
			InDDL.Items.Add(new ListItem(clsScreen.Values.Absences.ToString(), Convert.ToString(3)));
			InDDL.Items.Add(new ListItem(clsScreen.Values.Holidays.ToString(), Convert.ToString(4)));

			InDDL.SelectedIndex = 0;
			// InDefault is the 1-based screen code: 4 selects index 3, Holidays.
			InDDL.SelectedIndex = InDefault-1;
		}
		
	}
}
