/*
 * Event data that carries a Recurrence while it is being created, along with its owner list. The
 * Recurrence is public, and the list is reachable only inside the assembly.
 */
using System;
using System.Collections;

using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.Data
{
    /// <summary>
    /// Custom EventArgs class used for the InitializeRecurrence event.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Collection is not the correct suffix.")]
    public class InitializeRecurrenceEventArgs : EventArgs
    {
        #region Private variables
        private Recurrence newRecurrence = null;
        private IList ownerCollection = null;
		#endregion // Private variables

        #region Constructor
        /// <summary>
        /// Only this assembly can construct these args. Neither argument is checked for null, and
        /// the same instances are stored and returned later.
        /// </summary>
        internal InitializeRecurrenceEventArgs(Recurrence recurrence, IList ownerCollection)
            : base()
        {
            this.newRecurrence = recurrence;
            this.ownerCollection = ownerCollection;
        }
		#endregion // Constructor	
        
        #region Properties (Public)
        /// <summary>
        /// Returns the Recurrence that is currently being created by the DataBinder.
        /// </summary>
        public Recurrence Recurrence
        {
            get { return this.newRecurrence; }
        }
		#endregion // Properties (Public)	
        
        #region Properties (Internal)
        /// <summary>
        /// Returns the same IList given to the constructor, typed as ICollection, so IList members
        /// need a cast.
        /// </summary>
        internal ICollection Collection
        {
            get { return this.ownerCollection; }
        }

        #endregion // Properties (Internal)
    }
}
