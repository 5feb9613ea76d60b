/*
 * Holds one employee qualification with value equality. Equals first needs the base class to agree
 * and then compares each field declared here. GetHashCode combines the base hash with a subset of
 * those fields, so objects that are equal still hash equally. CopyTo copies the base fields and
 * then each field declared here onto another instance.
 */
using System;

using Calrinix.Utils;
using Calrinix.Ado;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	public class EmployeeQualificationData : BaseData
	{
		protected long calrinixID;
		protected string qualification = string.Empty;
		protected string subject = string.Empty;
		protected string grade = string.Empty;
		/// <summary>
		/// DateTime.MinValue is the starting value for datePassed and followUpDate.
		/// </summary>
		protected DateTime datePassed = DateTime.MinValue;
		protected string notes = string.Empty;
		protected bool followUp;
		protected DateTime followUpDate = DateTime.MinValue;
		protected string followUpNotes = string.Empty;
		/// <summary>
		/// Unlike the other dates, expiryDate starts from whatever MSAccessMinValue returns for a
		/// default DateTime.
		/// </summary>
		protected DateTime expiryDate = Calrinix.Utils.DateTimeExtensions.MSAccessMinValue(new DateTime());
		protected string establishment = string.Empty;

		public EmployeeQualificationData()
		{
		}

		/// <summary>
		/// Needs base.Equals to return true before any field here is compared. Strings are compared
		/// by value with ==, so two instances whose fields hold null in the same places compare
		/// equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result = false;

			if ( base.Equals(obj) )
			{
				EmployeeQualificationData data = obj as EmployeeQualificationData;

				if ( data != null )
				{

					result = this.getCalrinixID() == data.getCalrinixID() &&
						this.getQualification() == data.getQualification() &&
						this.getSubject() == data.getSubject() &&
						this.getGrade() == data.getGrade() &&
						this.getDatePassed() == data.getDatePassed() &&
						this.getNotes() == data.getNotes() &&
						this.getFollowUp() == data.getFollowUp() &&
						this.getFollowUpDate() == data.getFollowUpDate() &&
						this.getFollowUpNotes() == data.getFollowUpNotes() &&
						this.getExpiryDate() == data.getExpiryDate() &&
						this.getEstablishment() == data.getEstablishment();
				}
				else
				{
					result = false;
				}
			}

			return result;
		}

		/// <summary>
		/// The 64-bit id is folded into 32 bits: 0x1_0000_0002 gives 2 from the low part and 1 from
		/// the high part, and 2 XOR 1 is 3. Text fields add only their length, so "abc" and "xyz"
		/// hash alike. expiryDate and establishment are left out. Every hashed text field must be
		/// non-null, or Length throws.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode() ^
				(int) this.calrinixID ^
				(int) ( this.calrinixID >> 32 ) ^
				this.qualification.Length ^
				this.subject.Length ^
				this.grade.Length ^
				this.datePassed.GetHashCode() ^
				this.notes.Length ^
				Convert.ToInt32(this.followUp) ^
				this.followUpDate.GetHashCode() ^
				this.followUpNotes.Length;
		}

		/// <summary>
		/// A null target is ignored. Base fields are copied first, then each field declared in this
		/// class, with strings shared by reference.
		/// </summary>
		public void CopyTo(EmployeeQualificationData data)
		{
			if ( data != null )
			{
				base.CopyTo(data);

				data.setCalrinixID(this.getCalrinixID());
				data.setQualification(this.getQualification());
				data.setSubject(this.getSubject());
				data.setGrade(this.getGrade());
				data.setDatePassed(this.getDatePassed());
				data.setNotes(this.getNotes());
				data.setFollowUp(this.getFollowUp());
				data.setFollowUpDate(this.getFollowUpDate());
				data.setFollowUpNotes(this.getFollowUpNotes());
				data.setExpiryDate(this.getExpiryDate());
				data.setEstablishment(this.getEstablishment());
			}
		}

		public long getCalrinixID()
		{
			return this.calrinixID;
		}

		public void setCalrinixID(long id)
		{
			this.calrinixID = id;
		}

		public string getQualification()
		{
			return this.qualification;
		}

		public void setQualification(string txt)
		{
			this.qualification = txt;
		}

		public string getSubject()
		{
			return this.subject;
		}

		public void setSubject(string txt)
		{
			this.subject = txt;
		}

		public string getGrade()
		{
			return this.grade;
		}

		public void setGrade(string txt)
		{
			this.grade = txt;
		}

		public System.DateTime getDatePassed()
		{
			return this.datePassed;
		}

		public void setDatePassed(System.DateTime date)
		{
			this.datePassed = date;
		}

		public string getNotes()
		{
			return this.notes;
		}

		public void setNotes(string txt)
		{
			this.notes = txt;
		}

		public bool getFollowUp()
		{
			return this.followUp;
		}

		public void setFollowUp(bool b)
		{
			this.followUp = b;
		}

		public System.DateTime getFollowUpDate()
		{
			return this.followUpDate;
		}

		public void setFollowUpDate(System.DateTime date)
		{
			this.followUpDate = date;
		}

		public string getFollowUpNotes()
		{
			return this.followUpNotes;
		}

		public void setFollowUpNotes(string txt)
		{
			this.followUpNotes = txt;
		}

		public System.DateTime getExpiryDate()
		{
			return this.expiryDate;
		}

		public void setExpiryDate(System.DateTime date)
		{
			this.expiryDate = date;
		}

		public string getEstablishment()
		{
			return this.establishment;
		}

		public void setEstablishment(string txt)
		{
			this.establishment = txt;
		}
	}
}
