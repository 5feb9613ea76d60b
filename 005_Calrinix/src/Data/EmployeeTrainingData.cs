using System;
using System.Diagnostics;
using Calrinix.Utils;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Represents the EmployeeTraining table where employee training data is stored.
	/// Separate object for potential new functionality.
	/// </summary>
	[DebuggerDisplay("ID={id} CalrinixID={calrinixID} CourseID={courseID}")]
	public class EmployeeTrainingData : BaseExtendedData
	{
		//Class members
		protected long courseID;	// Foreign key to training course description
		/// <summary>
		/// Duration is a fraction of a day, e.g. 0.5 is half a day and 1.5 is a day and a half.
		/// </summary>
		protected double duration;	//As a fraction of a day
		protected bool followUp;	// Follow-up required?
		/// <summary>
		/// Stored per record, so the cost can differ between records for the same course.
		/// </summary>
		protected double courseCost;// Course cost for record
		/// <summary>
		/// DateTime.MinValue means no follow-up date has been set.
		/// </summary>
		protected DateTime followUpDate = DateTime.MinValue;// Date follow-up required by
		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		protected string followUpNotes = string.Empty;		// Notes for follow-up portion
		/// <summary>
		/// Defaults to true, so a record counts as passed unless it is set otherwise.
		/// </summary>
		protected bool passed = true; // Did the employee pass the training?

		/// <summary>
		/// Constructs an EmployeeTrainingData object with default values.
		/// </summary>
		public EmployeeTrainingData()
		{
		}

		/// <summary>
		/// Copies this internal object values to the given EmployeeTrainingData object.
		/// </summary>
		/// <param name="data">Receiving object</param>
		public void CopyTo(EmployeeTrainingData data)
		{
			// A null target is ignored rather than raising an error.
			if(data != null)
			{
				// Call the parent copy
				base.CopyTo(data);
				// Base fields are copied first, then each field of this class. A field added to
				// this class must also be copied here, or copies keep its default.
				data.setCourseID(getCourseID());
				data.setDuration(getDuration());
				data.setFollowUp(getFollowUp());
				data.setFollowUpDate(getFollowUpDate());
				data.setFollowUpNotes(getFollowUpNotes());
				data.setCourseCost(getCourseCost());
				data.setPassed(getPassed());
			}
		}

		/// <summary>
		/// Gets the ID of the course
		/// </summary>
		/// <returns>The courses ID</returns>
		public long getCourseID()
		{
			return this.courseID;
		}
		/// <summary>
		/// Sets the ID of the course
		/// </summary>
		/// <param name="id">ID of the course</param>
		public void setCourseID(long id)
		{
			this.courseID = id;
		}
		/// <summary>
		/// Gets the duration of the course
		/// </summary>
		/// <returns>Course duration</returns>
		public double getDuration()
		{
			return this.duration;
		}
		/// <summary>
		/// Sets the duration of the course.
		/// </summary>
		/// <param name="d">Course Duration</param>
		public void setDuration(double d)
		{
			this.duration = d;
		}
		/// <summary>
		/// Gets value indicating if follow up is required.
		/// </summary>
		/// <returns>True if follow up required; otherwise false</returns>
		public bool getFollowUp()
		{
			return this.followUp;
		}
		/// <summary>
		/// Sets value indicating if employee requires follow up.
		/// </summary>
		/// <param name="b">True if follow up required; otherwise false</param>
		public void setFollowUp(bool b)
		{
			this.followUp = b;
		}
		/// <summary>
		/// Gets the date follow up is required
		/// </summary>
		/// <returns>Date follow up required by</returns>
		public DateTime getFollowUpDate()
		{
			return this.followUpDate;
		}
		/// <summary>
		/// Sets the date follow up is required by
		/// </summary>
		/// <param name="date">Date to set to</param>
		public void setFollowUpDate(DateTime date)
		{
			this.followUpDate = date;
		}
		/// <summary>
		/// Gets notes pertaining to follow up requirement
		/// </summary>
		public string getFollowUpNotes()
		{
			return this.followUpNotes;
		}
		/// <summary>
		/// Sets notes pertaining to the follow up requirement.
		/// </summary>
		/// <param name="txt">Follow up notes</param>
		public void setFollowUpNotes(string txt)
		{
			this.followUpNotes = txt;
		}

		/// <summary>
		/// Gets the cost of the course applicable for this record.
		/// </summary>
		/// <returns>Cost of course</returns>
		public double getCourseCost()
		{
			return this.courseCost;
		}

		/// <summary>
		/// Sets the cost of the course applicable for this record.
		/// </summary>
		/// <param name="d">Cost of course</param>
		public void setCourseCost(double d)
		{
			this.courseCost = d;
		}

		/// <summary>
		/// Gets if the employee passed the training
		/// </summary>
		/// <returns>True if passed; otherwise false</returns>
		public bool getPassed()
		{
			return this.passed;
		}

		/// <summary>
		/// Sets whether or not the employee passed the training
		/// </summary>
		/// <param name="b">True if passed; otherwise false</param>
		public void setPassed(bool b)
		{
			this.passed = b;
		}
	}
}
