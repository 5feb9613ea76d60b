using System;
using System.Data.Common;
using System.Text;

namespace DataAccess.Employee
{
    /// <summary>
    /// In-memory model of one absence record. Nullable date and number columns are held as plain
    /// values with a separate flag per column. Every flag starts as true, so a new instance reports
    /// those columns as null until a value is assigned.
    /// </summary>
    public abstract class clsEmployeeAbsenceRow_Base
    {
        /// <summary>
        /// Absence record unique identifier
        /// </summary>
        private long _absenceID;
        /// <summary>
        /// Employee record identifier
        /// </summary>
        private long _empid;
        /// <summary>
        /// start date of absence period
        /// </summary>
        private DateTime _datefrom;
        /// <summary>
        /// End date of absence period: NULL if open-ended
        /// </summary>
        private DateTime _dateto;
        /// <summary>
        /// no of days of absence period: NULL if open-ended
        /// </summary>
        private double _noofdays;
        /// <summary>
        /// i.e Holidays, Unpaid Leave, Restricted Holiday, Study Leave, other, absence
        /// </summary>
        private long categoryID;
        /// <summary>
        /// foreigh key to absence reason table.. i.e (sick)
        /// </summary>
        private long _absReason;
        private long requestID;
        private bool wageDeductable;
        /// <summary>
        /// An additional comment
        /// </summary>
        private string _comments;
        /// <summary>
        /// User defined field 1
        /// </summary>
        private string _userDefChar1;
        private string _userDefChar2;
        private string _userDefChar3;
        private string _userDefChar4;
        private string _userDefChar5;
        private string _userDefChar6;
        private string _userDefChar7;
        private string _userDefChar8;
        private string _userDefChar9;
        private string _userDefChar10;
        /// <summary>
        /// User defined field 1
        /// </summary>
        private double _userDefNumber1;
        private double _userDefNumber2;
        private double _userDefNumber3;
        private double _userDefNumber4;
        private double _userDefNumber5;
        /// <summary>
        /// Open ended record flag
        /// </summary>
        private bool _openEnded;
        /// <summary>
        /// Bradford factor calculation flag
        /// </summary>
        private bool _bradfordFactor;
        /// <summary>
        /// Doctors Note Required flag
        /// </summary>
        private bool _DoctorsNoteRequired;
        /// <summary>
        /// Doctor Note Received flag
        /// </summary>
        private bool _DoctorsNoteReceived;
        /// <summary>
        /// Doctor Note Received date
        /// </summary>
        private DateTime _DoctorsNoteReceivedDate;
        /// <summary>
        /// Doctor Note Expiry date
        /// </summary>
        private DateTime _DoctorsNoteExpires;
        /// <summary>
        /// Doctor Note Action
        /// </summary>
        private string _DNEAction;
        /// <summary>
        /// Doctor Note Notes
        /// </summary>
        private string _DNENotes;
        /// <summary>
        /// Sick Certificate Required
        /// </summary>
        private bool _SCRequired;
        /// <summary>
        /// Sick Certificate Received
        /// </summary>
        private bool _SCReceived;
        /// <summary>
        /// Sick Certificate Received Date
        /// </summary>
        private DateTime _SCReceivedDate;
        /// <summary>
        /// Sick Certificate Details
        /// </summary>
        private string _SCDetails;
        /// <summary>
        /// Sick Certificate Medical Consulted
        /// </summary>
        private string _SCMedicalConsulted;
        /// <summary>
        /// Sick Certificate Back To Work Date
        /// </summary>
        private DateTime _SCBackToWorkDate;
        /// <summary>
        /// Sick Certificate Scheduled checkup
        /// call date
        /// </summary>
        private DateTime _SCScheduledCheckUpCall;
        /// <summary>
        /// Back To Work Interview Conducted
        /// </summary>
        private DateTime _BTWInterviewConducted;
        /// <summary>
        /// Back To Work Conducted By
        /// </summary>
        private string _BTWConductedBy;
        /// <summary>
        /// Back To Work Notes
        /// </summary>
        private string _BTWNotes;
        /// <summary>
        /// Fields for checking null values.
        /// </summary>
        private bool _datefromNull = true;
        private bool _datetoNull = true;
        private bool _noofdaysNull = true;
        private bool _userDefNumber1Null = true;
        private bool _userDefNumber2Null = true;
        private bool _userDefNumber3Null = true;
        private bool _userDefNumber4Null = true;
        private bool _userDefNumber5Null = true;


        /// <summary>
        /// Only the null flags get non-default values: each starts as true. Ids, flags and the
        /// other dates begin as 0, false and DateTime.MinValue.
        /// </summary>
        public clsEmployeeAbsenceRow_Base() { }

        /// <summary>
        ///		Absence record unique identifier
        /// </summary>
        public long AbsenceID
        {
            get { return _absenceID; }
            set
            {
                _absenceID = value;
            }
        }

        /// <summary>
        ///		Employee record identifier
        /// </summary>
        public long Empid
        {
            get { return _empid; }
            set
            {
                _empid = value;
            }
        }

        /// <summary>
        ///		start date of absence period
        /// </summary>
        public DateTime Datefrom
        {
            get
            {
                // Reading before any value is assigned, or after IsDatefromNull is set back to
                // true, throws. Check IsDatefromNull first.
                if (IsDatefromNull)
                    throw new InvalidOperationException("Cannot get value because it is DBNull.");
                else
                {
                    return _datefrom;
                }
            }
            set
            {
                // Assigning any value, including DateTime.MinValue, marks the column as not null.
                _datefromNull = false;
                _datefrom = value;
            }
        }

        /// <summary>
        /// Setting this to true does not clear the stored date; the old value is just hidden behind
        /// the exception. Setting it to false exposes whatever _datefrom holds, which is
        /// DateTime.MinValue if nothing was assigned.
        /// </summary>
        public bool IsDatefromNull
        {
            get { return _datefromNull; }
            set { _datefromNull = value; }
        }

        /// <summary>
        ///		End date of absence period: NULL if open-ended
        /// </summary>
        public DateTime Dateto
        {
            get
            {
                // Unlike Datefrom, this getter does not check IsDatetoNull. It returns the stored
                // value even when flagged null, and DateTime.MinValue if nothing was ever
                // assigned. Callers must test IsDatetoNull themselves.
                return _dateto;
            }
            set
            {
                _datetoNull = false;
                _dateto = value;
            }
        }

        /// <summary>
        /// True until Dateto is assigned. The description above marks a null end date as meaning an
        /// open-ended absence.
        /// </summary>
        public bool IsDatetoNull
        {
            get { return _datetoNull; }
            set { _datetoNull = value; }
        }

        /// <summary>
        ///		no of days of absence period: NULL if open-ended
        /// </summary>
        public double Noofdays
        {
            get
            {
                // Same rule as Datefrom: check IsNoofdaysNull before reading, or this throws.
                if (IsNoofdaysNull)
                    throw new InvalidOperationException("Cannot get value because it is DBNull.");
                else
                {
                    return _noofdays;
                }
            }
            set
            {
                // A zero assigned here counts as a real value and is different from null.
                _noofdaysNull = false;
                _noofdays = value;
            }
        }

        /// <summary>
        /// Setting this to true hides the stored day count without resetting it.
        /// </summary>
        public bool IsNoofdaysNull
        {
            get { return _noofdaysNull; }
            set { _noofdaysNull = value; }
        }

        /// <summary>
        /// i.e Holidays, Unpaid Leave, Restricted Holiday, Study Leave, other, absence
        /// </summary>
        public long CategoryID
        {
            get { return categoryID; }
            set
            {
                categoryID = value;
            }
        }

        /// <summary>
        ///		foreigh key to absence reason table.. i.e (sick)
        /// </summary>
        public long AbsReason
        {
            get { return _absReason; }
            set
            {
                _absReason = value;
            }
        }
        /// <summary>
        /// An additional comment
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set
            {
                _comments = value;
            }
        }
        /// <summary>
        /// Link request for absence remove.
        /// </summary>
        public long RequestID
        {
            get { return requestID; }
            set { requestID = value; }
        }
        public bool WageDeductable
        {
            get { return wageDeductable; }
            set { wageDeductable = value; }
        }
        /// <summary>
        ///	User defined field 1
        /// </summary>
        public string UserDefChar1
        {
            get { return _userDefChar1; }
            set
            {
                _userDefChar1 = value;
            }
        }

        public string UserDefChar2
        {
            get { return _userDefChar2; }
            set
            {
                _userDefChar2 = value;
            }
        }

        public string UserDefChar3
        {
            get { return _userDefChar3; }
            set
            {
                _userDefChar3 = value;
            }
        }

        public string UserDefChar4
        {
            get { return _userDefChar4; }
            set
            {
                _userDefChar4 = value;
            }
        }

        public string UserDefChar5
        {
            get { return _userDefChar5; }
            set
            {
                _userDefChar5 = value;
            }
        }

        public string UserDefChar6
        {
            get { return _userDefChar6; }
            set
            {
                _userDefChar6 = value;
            }
        }

        public string UserDefChar7
        {
            get { return _userDefChar7; }
            set
            {
                _userDefChar7 = value;
            }
        }

        public string UserDefChar8
        {
            get { return _userDefChar8; }
            set
            {
                _userDefChar8 = value;
            }
        }

        public string UserDefChar9
        {
            get { return _userDefChar9; }
            set
            {
                _userDefChar9 = value;
            }
        }

        public string UserDefChar10
        {
            get { return _userDefChar10; }
            set
            {
                _userDefChar10 = value;
            }
        }

        /// <summary>
        ///	User defined field 1
        /// </summary>
        public double UserDefNumber1
        {
            get
            {
                // UserDefNumber1 to UserDefNumber5 share the same rule. The getter throws while
                // the matching Is...Null flag is true, and assigning a value clears the flag.
                if (IsUserDefNumber1Null)
                    throw new InvalidOperationException("Cannot get value because it is DBNull.");
                else
                {
                    return _userDefNumber1;
                }
            }
            set
            {
                _userDefNumber1Null = false;
                _userDefNumber1 = value;
            }
        }

        /// <summary>
        /// Setting the flag to true only hides the number; the stored value stays and reappears if
        /// the flag is later set back to false.
        /// </summary>
        public bool IsUserDefNumber1Null
        {
            get { return _userDefNumber1Null; }
            set { _userDefNumber1Null = value; }
        }

        public double UserDefNumber2
        {
            get
            {
                if (IsUserDefNumber2Null)
                    throw new InvalidOperationException("Cannot get value because it is DBNull.");
                else
                {
                    return _userDefNumber2;
                }
            }
            set
            {
                _userDefNumber2Null = false;
                _userDefNumber2 = value;
            }
        }

        public bool IsUserDefNumber2Null
        {
            get { return _userDefNumber2Null; }
            set { _userDefNumber2Null = value; }
        }

        public double UserDefNumber3
        {
            get
            {
                if (IsUserDefNumber3Null)
                    throw new InvalidOperationException("Cannot get value because it is DBNull.");
                else
                {
                    return _userDefNumber3;
                }
            }
            set
            {
                _userDefNumber3Null = false;
                _userDefNumber3 = value;
            }
        }

        public bool IsUserDefNumber3Null
        {
            get { return _userDefNumber3Null; }
            set { _userDefNumber3Null = value; }
        }

        public double UserDefNumber4
        {
            get
            {
                if (IsUserDefNumber4Null)
                    throw new InvalidOperationException("Cannot get value because it is DBNull.");
                else
                {
                    return _userDefNumber4;
                }
            }
            set
            {
                _userDefNumber4Null = false;
                _userDefNumber4 = value;
            }
        }

        public bool IsUserDefNumber4Null
        {
            get { return _userDefNumber4Null; }
            set { _userDefNumber4Null = value; }
        }

        public double UserDefNumber5
        {
            get
            {
                if (IsUserDefNumber5Null)
                    throw new InvalidOperationException("Cannot get value because it is DBNull.");
                else
                {
                    return _userDefNumber5;
                }
            }
            set
            {
                _userDefNumber5Null = false;
                _userDefNumber5 = value;
            }
        }

        public bool IsUserDefNumber5Null
        {
            get { return _userDefNumber5Null; }
            set { _userDefNumber5Null = value; }
        }

        /// <summary>
        ///		Open ended record flag
        /// </summary>
        public bool OpenEnded
        {
            get { return _openEnded; }
            set
            {
                _openEnded = value;
            }
        }

        /// <summary>
        ///		Bradford factor calculation flag
        /// </summary>
        public bool BradfordFactor
        {
            get { return _bradfordFactor; }
            set
            {
                _bradfordFactor = value;
            }
        }

        /// <summary>
        /// Doctors Note Required flag
        /// </summary>
        public bool DoctorsNoteRequired
        {
            get { return _DoctorsNoteRequired; }
            set
            {
                _DoctorsNoteRequired = value;
            }
        }

        /// <summary>
        ///  Doctors note received flag
        /// </summary>
        public bool DoctorsNoteReceived
        {
            get { return _DoctorsNoteReceived; }
            set
            {
                _DoctorsNoteReceived = value;
            }
        }

        /// <summary>
        /// Doctors note recieved Date
        /// </summary>
        public DateTime DoctorsNoteReceivedDate
        {
            // Plain DateTime with no null flag: an unset date reads as DateTime.MinValue. The same
            // applies to DoctorsNoteExpires, SCReceivedDate, SCBackToWorkDate,
            // SCScheduledCheckUpCall and BTWInterviewConducted.
            get { return _DoctorsNoteReceivedDate; }
            set
            {
                _DoctorsNoteReceivedDate = value;
            }
        }

        /// <summary>
        ///		Doctors note expiry date
        /// </summary>
        public DateTime DoctorsNoteExpires
        {
            get { return _DoctorsNoteExpires; }
            set
            {
                _DoctorsNoteExpires = value;
            }
        }

        /// <summary>
        ///		Doctor Note Action
        /// </summary>
        public string DNEAction
        {
            get { return _DNEAction; }
            set
            {
                _DNEAction = value;
            }
        }

        /// <summary>
        ///		Doctors Notes
        /// </summary>
        public string DNENotes
        {
            get { return _DNENotes; }
            set
            {
                _DNENotes = value;
            }
        }

        /// <summary>
        ///		Sick Certificate Required
        /// </summary>
        public bool SCRequired
        {
            get { return _SCRequired; }
            set
            {
                _SCRequired = value;
            }
        }

        /// <summary>
        ///		Sick Certificate Received
        /// </summary>
        public bool SCReceived
        {
            get { return _SCReceived; }
            set
            {
                _SCReceived = value;
            }
        }

        /// <summary>
        ///		Sick Certificate Received
        /// </summary>
        public DateTime SCReceivedDate
        {
            get { return _SCReceivedDate; }
            set
            {
                _SCReceivedDate = value;
            }
        }

        /// <summary>
        ///		Sick Certificate Details
        /// </summary>
        public string SCDetails
        {
            get { return _SCDetails; }
            set
            {
                _SCDetails = value;
            }
        }

        /// <summary>
        ///		Sick Certificate Medical Consulted
        /// </summary>
        public string SCMedicalConsulted
        {
            get { return _SCMedicalConsulted; }
            set
            {
                _SCMedicalConsulted = value;
            }
        }

        /// <summary>
        ///		Sick Certificate Back To Work Date
        /// </summary>
        public DateTime SCBackToWorkDate
        {
            get { return _SCBackToWorkDate; }
            set
            {
                _SCBackToWorkDate = value;
            }
        }

        /// <summary>
        ///		Sick Certificate Scheduled checkup
        /// call date
        /// </summary>
        public DateTime SCScheduledCheckUpCall
        {
            get { return _SCScheduledCheckUpCall; }
            set
            {
                _SCScheduledCheckUpCall = value;
            }
        }

        /// <summary>
        ///		Back To Work Interview Conducted
        /// </summary>
        public DateTime BTWInterviewConducted
        {
            get { return _BTWInterviewConducted; }
            set
            {
                _BTWInterviewConducted = value;
            }
        }

        /// <summary>
        ///		Back To Work Conducted By
        /// </summary>
        public string BTWConductedBy
        {
            get { return _BTWConductedBy; }
            set
            {
                _BTWConductedBy = value;
            }
        }

        /// <summary>
        ///		Back To Work Notes
        /// </summary>
        public string BTWNotes
        {
            get { return _BTWNotes; }
            set
            {
                _BTWNotes = value;
            }
        }

        public override string ToString()
        {
            // Starts with the runtime type name, so a derived class such as clsEmployeeAbsenceRow
            // is labelled with its own name.
            StringBuilder sb = new StringBuilder(this.GetType().Name);
            sb.Append(':');
            sb.Append("  AbsenceID=" + AbsenceID);
            sb.Append("  Empid=" + Empid);
            // The flag is tested before reading the value because the getters of flagged columns
            // throw; a null column prints as "<NULL>".
            sb.Append("  Datefrom=" + (IsDatefromNull ? "<NULL>" : Datefrom.ToString()));
            // Dateto would not throw, but the flag is still checked so an unset end date prints as
            // "<NULL>" instead of DateTime.MinValue.
            sb.Append("  Dateto=" + (IsDatetoNull ? "<NULL>" : Dateto.ToString()));
            sb.Append("  Noofdays=" + (IsNoofdaysNull ? "<NULL>" : Noofdays.ToString()));
            sb.Append(" CategoryId=" + CategoryID);
            sb.Append("  Absreason=" + _absReason);
            // Null strings are concatenated as empty text, so an unset field prints as "Comments="
            // with nothing after it.
            sb.Append("  Comments=" + Comments);
            sb.Append("  UserDefChar1=" + UserDefChar1);
            sb.Append("  UserDefChar2=" + UserDefChar2);
            sb.Append("  UserDefChar3=" + UserDefChar3);
            sb.Append("  UserDefChar4=" + UserDefChar4);
            sb.Append("  UserDefChar5=" + UserDefChar5);
            sb.Append("  UserDefChar6=" + UserDefChar6);
            sb.Append("  UserDefChar7=" + UserDefChar7);
            sb.Append("  UserDefChar8=" + UserDefChar8);
            sb.Append("  UserDefChar9=" + UserDefChar9);
            sb.Append("  UserDefChar10=" + UserDefChar10);
            sb.Append("  UserDefNumber1=" + (IsUserDefNumber1Null ? "<NULL>" : UserDefNumber1.ToString()));
            sb.Append("  UserDefNumber2=" + (IsUserDefNumber2Null ? "<NULL>" : UserDefNumber2.ToString()));
            sb.Append("  UserDefNumber3=" + (IsUserDefNumber3Null ? "<NULL>" : UserDefNumber3.ToString()));
            sb.Append("  UserDefNumber4=" + (IsUserDefNumber4Null ? "<NULL>" : UserDefNumber4.ToString()));
            sb.Append("  UserDefNumber5=" + (IsUserDefNumber5Null ? "<NULL>" : UserDefNumber5.ToString()));
            // The output ends with the open-ended and Bradford flags. Request, wage, doctor's
            // note, sick certificate and return-to-work fields are not included.
            sb.Append("  OpenEnded=" + OpenEnded);
            sb.Append("  BradfordFactor=" + BradfordFactor);
            return sb.ToString();
        }
    }
}
