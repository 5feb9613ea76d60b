/*
 * Bundles the settings for showing one drop-down: the owning control, the control that drops down,
 * the edit control, a close-up callback, an exclusion rectangle, size, location and behaviour
 * flags. Both types are mutable structs, so each assignment or property read copies the whole
 * value. Changes made to a copy never reach the instance they came from. The constructor fills the
 * required values from its arguments and gives every other option a fixed default. The nested
 * DropDownRepositionInfo value carries the repositioning options.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace Infragistics.Win
{
	public partial struct DropDownManagerParameters
    {
        private System.Windows.Forms.Control owner;
        public System.Windows.Forms.Control Owner
        {
            get { return owner; }
            set
            {
                // Control is a reference type and does not overload the inequality operator, so
                // this compares references. Skipping an equal value only avoids a redundant store;
                // the setter has no other effect.
                if (this.owner != value)
                    this.owner = value;
            }
        }

        private System.Windows.Forms.Control dropDownControl;
        public System.Windows.Forms.Control DropDownControl
        {
            get { return dropDownControl; }
            set
            {
                if (this.dropDownControl != value)
                    this.dropDownControl = value;
            }
        }

        private System.Windows.Forms.Control editControl;
        public System.Windows.Forms.Control EditControl
        {
            get { return editControl; }
            set
            {
                if (this.editControl != value)
                    this.editControl = value;
            }
        }

        private System.EventHandler closeUpHandler;
        public System.EventHandler CloseUpHandler
        {
            get { return closeUpHandler; }
            set
            {
                if (this.closeUpHandler != value)
                    this.closeUpHandler = value;
            }
        }

        /// <summary>
        /// Rectangle is a value type, so the setter compares position and size rather than
        /// identity.
        /// </summary>
        private System.Drawing.Rectangle exclusionArea;
        public System.Drawing.Rectangle ExclusionArea
        {
            get { return exclusionArea; }
            set
            {
                if (this.exclusionArea != value)
                    this.exclusionArea = value;
            }
        }

        private System.Drawing.Size dropDownSize;
        public System.Drawing.Size DropDownSize
        {
            get { return dropDownSize; }
            set
            {
                if (this.dropDownSize != value)
                    this.dropDownSize = value;
            }
        }

        private System.Drawing.Point location;
        public System.Drawing.Point Location
        {
            get { return location; }
            set
            {
                if (this.location != value)
                    this.location = value;
            }
        }

        /// <summary>
        /// AlignRight has no default of its own; the constructor always takes it from the caller.
        /// </summary>
        private bool alignRight;
        public bool AlignRight
        {
            get { return alignRight; }
            set
            {
                if (this.alignRight != value)
                    this.alignRight = value;
            }
        }

        /// <summary>
        /// This option and the ones after it start from the constructor defaults and are changed
        /// afterwards through their setters.
        /// </summary>
        private bool clearExisting;
        public bool ClearExisting
        {
            get { return clearExisting; }
            set
            {
                if (this.clearExisting != value)
                    this.clearExisting = value;
            }
        }

        private bool autoCloseUp;
        public bool AutoCloseUp
        {
            get { return autoCloseUp; }
            set
            {
                if (this.autoCloseUp != value)
                    this.autoCloseUp = value;
            }
        }

        private bool ignoreClicksInExclusionArea;
        public bool IgnoreClicksInExclusionArea
        {
            get { return ignoreClicksInExclusionArea; }
            set
            {
                if (this.ignoreClicksInExclusionArea != value)
                    this.ignoreClicksInExclusionArea = value;
            }
        }

        private Infragistics.Win.DropDownPosition dropDownPosition;
        public Infragistics.Win.DropDownPosition DropDownPosition
        {
            get { return dropDownPosition; }
            set
            {
                if (this.dropDownPosition != value)
                    this.dropDownPosition = value;
            }
        }

        private bool eatMouseMessageOnAutoCloseup;
        public bool EatMouseMessageOnAutoCloseup
        {
            get { return eatMouseMessageOnAutoCloseup; }
            set
            {
                if (this.eatMouseMessageOnAutoCloseup != value)
                    this.eatMouseMessageOnAutoCloseup = value;
            }
        }

        private Corners roundedCorners;
        public Corners RoundedCorners
        {
            get { return roundedCorners; }
            set
            {
                if (this.roundedCorners != value)
                    this.roundedCorners = value;
            }
        }

        /// <summary>
        /// Unlike the setters above, this one assigns without a comparison. The constructor starts
        /// it at null.
        /// </summary>
        private Infragistics.Win.DropDownManager.AutoCloseUpDelegate autoCloseUpHandler;
        public Infragistics.Win.DropDownManager.AutoCloseUpDelegate AutoCloseUpHandler
        {
            get { return autoCloseUpHandler; }
            set { this.autoCloseUpHandler = value; }
        }

        /// <summary>
        /// Reading this property returns a copy of the struct, so assigning directly to a member of
        /// it does not compile. To change an option, copy the value out, modify it and assign it
        /// back.
        /// </summary>
        private DropDownRepositionInfo repositionInfo;
        public DropDownRepositionInfo RepositionInfo
        {
            get { return this.repositionInfo; }
            set { this.repositionInfo = value; }
        }




        /// <summary>
        /// The constructor assigns every field before it returns, as a struct constructor must. The
        /// options without a parameter get these defaults: ClearExisting true, AutoCloseUp true,
        /// IgnoreClicksInExclusionArea false, position BelowExclusionRect,
        /// EatMouseMessageOnAutoCloseup true, and no rounded corners.
        /// </summary>
        public DropDownManagerParameters
			(

				System.Windows.Forms.Control owner,
				System.Windows.Forms.Control dropdownControl,
				System.Windows.Forms.Control editControl,
				System.EventHandler closeUpHandler,
				System.Drawing.Rectangle exclusionArea,
				System.Drawing.Size dropDownSize,
				System.Drawing.Point location,
				bool alignRight
			)
		{
			
			this.owner = owner;
			this.dropDownControl = dropdownControl;
			this.editControl = editControl;
			this.closeUpHandler = closeUpHandler;
			this.exclusionArea = exclusionArea;
			this.dropDownSize = dropDownSize;
			this.location = location;
			this.alignRight = alignRight;
			this.clearExisting = true;
			this.autoCloseUp = true;
			this.ignoreClicksInExclusionArea = false;
			this.dropDownPosition = Infragistics.Win.DropDownPosition.BelowExclusionRect;
			this.eatMouseMessageOnAutoCloseup = true;
			this.roundedCorners = Corners.None;
            this.autoCloseUpHandler = null;
            // The parameterless form of a struct yields the default value of SplitMonitorAction,
            // LeaveRoomForShadows false and a 0-by-0 MinimumSize.
            this.repositionInfo = new DropDownRepositionInfo();
		}
	}

    /// <summary>
    /// Holds the reposition options as plain fields with no validation. A default instance and one
    /// built through the constructor differ only in SplitMonitorAction.
    /// </summary>
    public struct DropDownRepositionInfo
    {
        private SplitMonitorAction splitMonitorAction;
        private bool leaveRoomForShadows;
        private Size minimumSize;

        /// <summary>
        /// SplitMonitorAction is the only value that comes from the caller. The other two fields
        /// get the same values the parameterless form would give.
        /// </summary>
        public DropDownRepositionInfo( SplitMonitorAction splitMonitorAction )
        {
            this.splitMonitorAction = splitMonitorAction;
            this.leaveRoomForShadows = false;
            // Size.Empty is 0-by-0, which matches the value a default instance holds.
            this.minimumSize = Size.Empty;
        }

        /// <summary>
        /// This stays false unless it is set explicitly, whichever way the instance was created.
        /// </summary>
        public bool LeaveRoomForShadows
        {
            get { return this.leaveRoomForShadows; }
            set { this.leaveRoomForShadows = value; }
        }

        /// <summary>
        /// Any Size is accepted, including negative or empty values.
        /// </summary>
        public Size MinimumSize
        {
            get { return this.minimumSize; }
            set { this.minimumSize = value; }
        }

        /// <summary>
        /// The setter lets the value chosen at construction be replaced later, on this copy only.
        /// </summary>
        public SplitMonitorAction SplitMonitorAction
        {
            get { return this.splitMonitorAction; }
            set { this.splitMonitorAction = value; }
        }
    }
}
