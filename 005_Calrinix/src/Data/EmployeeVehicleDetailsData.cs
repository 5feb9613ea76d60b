using System;

namespace Calrinix.Data {
	
	/// <summary>
	/// Data object for employee vehicle details entry
	/// </summary>
	public class EmployeeVehicleDetailsData : BaseExtendedData {

		/// <summary>
		/// Make
		/// </summary>
		protected string make = string.Empty;

		/// <summary>
		/// Model
		/// </summary>
		protected string model = string.Empty;

		/// <summary>
		/// Engine size
		/// </summary>
		protected string engineSize = string.Empty;

		/// <summary>
		/// Engine fuel type
		/// </summary>
		protected string fuelType = string.Empty;

		/// <summary>
		/// Approved CO2 emissions
		/// </summary>
		protected string approvedCO2 = string.Empty;

		/// <summary>
		/// Registration
		/// </summary>
		protected string registration = string.Empty;

		/// <summary>
		/// First registered
		/// </summary>
		protected DateTime firstRegistered = DateTime.MinValue;

		/// <summary>
		/// Follow up required?
		/// </summary>
		protected bool followUp = false;

		/// <summary>
		/// Follow up date
		/// </summary>
		protected DateTime followUpDate = DateTime.MinValue;

		/// <summary>
		/// Follow up notes
		/// </summary>
		protected string followUpNotes = string.Empty;
		
		/// <summary>
		/// General constructor
		/// </summary>
		public EmployeeVehicleDetailsData() {
		}

		/// <summary>
		/// To copy the data to another object
		/// </summary>
		/// <param name="data">Data object</param>
		public void CopyTo(EmployeeVehicleDetailsData data) {
			// A null target is ignored. The BaseExtendedData fields are copied first, then this
			// class's ten fields.
			if (data != null) {
				base.CopyTo(data);
                data.setMake(this.getMake());
                data.setModel(this.getModel());
				// Engine size and approved CO2 are held as free text, so no units or numeric range
				// are enforced.
				data.setEngineSize(this.getEngineSize());
				data.setFuelType(this.getFuelType());
				data.setApprovedCO2(this.getApprovedCO2());
				data.setRegistration(this.getRegistration());
				// DateTime.MinValue is the default for every date here and is copied unchanged.
				data.setFirstRegistered(this.getFirstRegistered());
				data.setFollowUp(this.getFollowUp());
				// The follow-up date and notes are copied whatever the followUp flag is, because
				// they are not tied to it.
				data.setFollowUpDate(this.getFollowUpDate());
				data.setFollowUpNotes(this.getFollowUpNotes());
			}
		}

		/// <summary>
		/// Make
		/// </summary>
		/// <returns>Make</returns>
		public string getMake() {
			return make;
		}

		/// <summary>
		/// Make
		/// </summary>
		/// <param name="txt">Make</param>
		public void setMake(string txt) {
			// Setters accept any value, including null, without validation.
			make = txt;
		}

		/// <summary>
		/// Model 
		/// </summary>
		/// <returns>Model</returns>
		public string getModel() {
			return model;
		}

		/// <summary>
		/// Model
		/// </summary>
		/// <param name="txt">Model</param>
		public void setModel(string txt) {
			model = txt;
		}

		/// <summary>
		/// Engine size
		/// </summary>
		/// <returns>Engine size</returns>
		public string getEngineSize() {
			return engineSize;
		}

		/// <summary>
		/// Engine size
		/// </summary>
		/// <param name="txt">Engine size</param>
		public void setEngineSize(string txt) {
			engineSize = txt;
		}

		/// <summary>
		/// Fuel type
		/// </summary>
		/// <returns>Fuel type</returns>
		public string getFuelType() {
			return fuelType;
		}

		/// <summary>
		/// Fuel type
		/// </summary>
		/// <param name="txt">Fuel type</param>
		public void setFuelType(string txt) {
			fuelType = txt;
		}

		/// <summary>
		/// Approved CO2 emissions
		/// </summary>
		/// <returns>Approved CO2 emissions</returns>
		public string getApprovedCO2() {
			return approvedCO2;
		}

		/// <summary>
		/// Approved CO2 emissions
		/// </summary>
		/// <param name="txt">Approved CO2 emissions</param>
		public void setApprovedCO2(string txt) {
			approvedCO2 = txt;
		}

		/// <summary>
		/// Registration
		/// </summary>
		/// <returns>Registration</returns>
		public string getRegistration() {
			return registration;
		}

		/// <summary>
		/// Registration
		/// </summary>
		/// <param name="txt">Registration</param>
		public void setRegistration(string txt) {
			registration = txt;
		}

		/// <summary>
		/// First registered
		/// </summary>
		/// <returns>First registered</returns>
		public DateTime getFirstRegistered() {
			return firstRegistered;
		}

		/// <summary>
		/// First registered
		/// </summary>
		/// <param name="date">First registered</param>
		public void setFirstRegistered(DateTime date) {
			firstRegistered = date;
		}

		/// <summary>
		/// Follow up required?
		/// </summary>
		/// <returns>Follow up required</returns>
		public bool getFollowUp() {
			return followUp;
		}

		/// <summary>
		/// Follow up required?
		/// </summary>
		/// <param name="b">Follow up required</param>
		public void setFollowUp(bool b) {
			followUp = b;
		}

		/// <summary>
		/// Follow up date
		/// </summary>
		/// <returns>Follow up date</returns>
		public DateTime getFollowUpDate() {
			return followUpDate;
		}

		/// <summary>
		/// Follow up date
		/// </summary>
		/// <param name="date">Follow up date</param>
		public void setFollowUpDate(DateTime date) {
			followUpDate = date;
		}

		/// <summary>
		/// Follow up notes
		/// </summary>
		/// <returns>Follow up notes</returns>
		public string getFollowUpNotes() {
			return followUpNotes;
		}

		/// <summary>
		/// Follow up notes
		/// </summary>
		/// <param name="txt">Follow up notes</param>
		public void setFollowUpNotes(string txt) {
			followUpNotes = txt;
		}
	}
}
