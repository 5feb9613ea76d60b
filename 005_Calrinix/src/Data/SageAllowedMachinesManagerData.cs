using System;
using System.Collections;
using System.Data.SqlClient;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Facade over the data-access component. Every call is a no-op returning null or false until
	/// setSageAllowedMachinesManagerAdo has been given a component.
	/// </summary>
	public  class SageAllowedMachinesManagerData
	{
		private ISageAllowedMachinesManagerAdo mAdo = null;
	
		/// <summary>
		/// Constructor
		/// </summary>
		public SageAllowedMachinesManagerData()
		{
		}
		
		/// <summary>
		/// Set the SageAllowedMachines Ado object.
		/// </summary>
		/// <param name="Calrinix.Data.Interfaceses.ISageAllowedMachinesManagerAdo">Calrinix.Data.Interfaceses.ISageAllowedMachinesManagerAdo</param>
		public void setSageAllowedMachinesManagerAdo(ISageAllowedMachinesManagerAdo m)
		{
			this.mAdo = m;
		}
	
		/// <summary>
		/// Get the SageAllowedMachines Ado object.
		/// </summary>
		/// <returns>Calrinix.Data.Interfaceses.ISageAllowedMachinesManagerAdo</returns>
		public  ISageAllowedMachinesManagerAdo getSageAllowedMachinesManagerAdo()
		{
			return this.mAdo;
		}	

		/// <summary>
		/// Get the data object for the SageAllowedMachines with the corresponding id.
		/// </summary>
		/// <param name="id">long</param>
		/// <returns>SageAllowedMachinesData</returns>
		public SageAllowedMachinesData getSageAllowedMachine(long id)
		{
			// Without a component this returns null, the same result a missing record may give, so
			// callers cannot tell the two cases apart.
			if(this.getSageAllowedMachinesManagerAdo() != null)
			{
				return this.getSageAllowedMachinesManagerAdo().getSageAllowedMachine(id);
			}
			return null;
		}


		/// <summary>
		/// Get a list of SageAllowedMachinesData objects.
		/// </summary>
		/// <returns>System.Collections.ArrayList</returns>
		public ArrayList getSageAllowedMachinesList()
		{
			// Returns null rather than an empty list when no component is set.
			if(this.getSageAllowedMachinesManagerAdo() != null)
			{
				return this.getSageAllowedMachinesManagerAdo().getSageAllowedMachinesList();
			}
			return null;
		}

		/// <summary>
		/// Save a record.
		/// </summary>
		/// <param name="SageAllowedMachinesData">SageAllowedMachinesData</param>
		/// <returns>bool</returns>
		public bool save(ref SageAllowedMachinesData data)
		{
			bool saved = false;
			
			// Validation runs only when a component is set. Without one, nothing is checked and
			// the method returns false.
			if(this.getSageAllowedMachinesManagerAdo() != null)
			{
				try
				{
					// Validation throws rather than returning false, so any rule failure reaches
					// the caller as an ArgumentException before anything is stored.
					this.validateData(data, false);
					saved = this.getSageAllowedMachinesManagerAdo().save(ref data);
				}
				catch(Exception e)
				{
					// Rethrowing with "throw e" resets the stack trace to this method.
					throw e;
				}
			}
			return saved;
		}

		/// <summary>
		/// Update a record.
		/// </summary>
		/// <param name="SageAllowedMachinesData">SageAllowedMachinesData</param>
		/// <returns>bool</returns>
		public bool update(SageAllowedMachinesData data)
		{
			bool saved = false;
			
			if(this.getSageAllowedMachinesManagerAdo() != null)
			{
				try
				{
					// Uniqueness is checked here as well, but a record that keeps its stored
					// name is not counted against itself.
					this.validateData(data, true);
					saved = this.getSageAllowedMachinesManagerAdo().update(data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return saved;
		}

		/// <summary>
		/// Delete a record.
		/// </summary>
		/// <param name="id">long</param>
		/// <returns>bool</returns>
		public bool delete(long id)
		{
			bool deleted = false;
			
			if(this.getSageAllowedMachinesManagerAdo() != null)
			{
				try
				{
					deleted = this.getSageAllowedMachinesManagerAdo().delete(id);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return deleted;
		}

		/// <summary>
		/// Determine if the given machine name is unique.
		/// </summary>
		/// <param name="machineName">string</param>
		/// <returns>bool</returns>
		public bool isUniqueMachineName(string machineName) 
		{
			if (this.getSageAllowedMachinesManagerAdo() != null)
			{
				return this.getSageAllowedMachinesManagerAdo().isUniqueMachineName(machineName);
			}
			// Without a component every name is reported as not unique, so validation would reject
			// it.
			return false;
		}

		/// <summary>
		/// Validate the data object before saving or updating.
		/// </summary>
		/// <param name="data">SageAllowedMachinesData</param>
		/// <param name="update">true when data is an existing record</param>
		/// <returns>bool</returns>
		private bool validateData(SageAllowedMachinesData data, bool update)
		{
			if(data != null)
			{
				SageAllowedMachinesData stored = update ? getSageAllowedMachine(data.getID()) : null;
				// The uniqueness check runs before the blank check, so a blank name that already
				// exists reports "must be unique". A null name passes this check and then throws
				// NullReferenceException on Length.
				if((stored == null || stored.getMachineName() != data.getMachineName())
					&& isUniqueMachineName(data.getMachineName()) == false)
				{
					throw new ArgumentException("The machine name must be unique.", "Machine Name");
				}
				if(data.getMachineName().Length == 0)
				{
					throw new ArgumentException("The machine name cannot be blank.", "Machine Name");
				}
			}
			else
			{
				throw new ArgumentException("The sage allowed machine object cannot be null.");
			}
			return true;
		}

		/// <summary>
		/// Determine if the given machine name is uses the sage link.
		/// </summary>
		/// <param name="machineName">string</param>
		/// <returns>bool</returns>
		public bool isSageLinkAllowedForMachine(string machineName) 
		{
			if (this.getSageAllowedMachinesManagerAdo() != null)
			{
				return this.getSageAllowedMachinesManagerAdo().isSageLinkAllowedForMachine(machineName);
			}
			// Without a component no machine is allowed the link.
			return false;
		}
	}
}
