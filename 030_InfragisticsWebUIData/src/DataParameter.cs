using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.ComponentModel;

using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.WebUI.Data
{
    /// <summary>
    /// Class which allows either <see cref="SqlParameter"/> or <see cref="OleDbParameter"/>
    /// to be created without specific knowledge of the implementation.
    /// </summary>
    /// <version>8.3</version>
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Infragistics.WebUI.Data.DataParameterSurrogate.Direction", Justification = "Required by System.Data.IDbDataParameter")]
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Infragistics.WebUI.Data.DataParameterSurrogate.Precision", Justification = "Required by System.Data.IDbDataParameter")]
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Infragistics.WebUI.Data.DataParameterSurrogate.Size", Justification = "Required by System.Data.IDbDataParameter")]
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Infragistics.WebUI.Data.DataParameterSurrogate.Value", Justification = "Required by System.Data.IDbDataParameter")]
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "Ignore")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Ignore")]
    public class DataParameterSurrogate : System.Data.IDbDataParameter, IConvertible
    {
        /// <summary>
        /// Indexed by the integer value of System.Data.DbType, so the entry order must match that
        /// enum exactly, starting at 0. Only the first 24 DbType values have entries; any later
        /// DbType indexes past the end and throws IndexOutOfRangeException in ToOleDbType.
        /// </summary>
        private static readonly OleDbType[] db_to_oleDb = new OleDbType[]
        {
            OleDbType.VarChar,
            OleDbType.VarBinary,
            OleDbType.UnsignedTinyInt,
            OleDbType.Boolean,
            OleDbType.Currency,
            OleDbType.DBDate,
            OleDbType.DBTimeStamp,
            OleDbType.Decimal,
            OleDbType.Double,
            OleDbType.Guid,
            OleDbType.SmallInt,
            OleDbType.Integer,
            OleDbType.BigInt,
            OleDbType.Variant,
            OleDbType.TinyInt,
            OleDbType.Single,
            OleDbType.VarWChar,
            OleDbType.DBTime,
            OleDbType.UnsignedSmallInt,
            OleDbType.UnsignedInt,
            OleDbType.UnsignedBigInt,
            OleDbType.VarNumeric,
            OleDbType.Char,
            OleDbType.WChar
        };

        /// <summary>
        /// Indexed the same way as db_to_oleDb and must keep the same length and order. Some
        /// DbTypes share an entry, e.g. three map to DateTime. The VarNumeric slot is a placeholder
        /// that is never returned, because ToSqlDbType throws first.
        /// </summary>
        private static readonly SqlDbType[] db_to_sqlDb = new SqlDbType[]
        {
            SqlDbType.VarChar,
            SqlDbType.VarBinary,
            SqlDbType.SmallInt,
            SqlDbType.Bit,
            SqlDbType.Money,
            SqlDbType.DateTime,
            SqlDbType.DateTime,
            SqlDbType.Decimal,
            SqlDbType.Float,
            SqlDbType.UniqueIdentifier,
            SqlDbType.SmallInt,
            SqlDbType.Int,
            SqlDbType.BigInt,
            SqlDbType.Variant,
            SqlDbType.TinyInt,
            SqlDbType.Real,
            SqlDbType.NVarChar,
            SqlDbType.DateTime,
            SqlDbType.Int,
            SqlDbType.BigInt,
            SqlDbType.BigInt,
            SqlDbType.BigInt, // no mapping
            SqlDbType.Char,
            SqlDbType.NChar
        };

        #region Constructors

        #region Public Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="Infragistics.WebUI.Data.DataParameterSurrogate"/> class
        /// with specific parameter name, and default values for db type, which means <see cref="System.Data.DbType.String"/>, and
        /// <see cref="System.Data.ParameterDirection.Input"/> value, which maps to the <see langword="in"/> statement inside the
        /// body of a stored procedure.
        /// </summary>
        /// <param name="parameterName">A string that represents either the name, or the ordinal of the parameter.</param>
        public DataParameterSurrogate(string parameterName)
            : this(parameterName, DbType.String, ParameterDirection.Input, 0) { }

        #endregion // Public Constructors

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Gets or sets a value that specifies the type of parameter in the underlying data store.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Naming", "CA2204:LiteralsShouldBeSpelledCorrectly", MessageId = "DbType", Justification = "Legacy code")]
        public DbType DbType
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies whether the parameter is used for input, output, bi-directional, or function return value.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Naming", "CA2204:LiteralsShouldBeSpelledCorrectly", MessageId = "ParameterDirection", Justification = "Legacy code")]
        public ParameterDirection Direction
        {
            get
            {
                return this.dir;
            }
            set
            {
                this.dir = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the parameter accepts null values.
        /// </summary>
        public bool IsNullable
        {
            get
            {
                return this.nullsAllowed;
            }
        }

        /// <summary>
        /// Gets or sets the name of the <see cref="Infragistics.WebUI.Data.DataParameterSurrogate"/>.
        /// </summary>
        public string ParameterName
        {
            get
            {
                return name;
            }
            set
            {
                // Setting an identical name raises no event. A different name is only stored if
                // every ParameterNameChanged handler returns without throwing.
                if (value != name)
                {
                    // The new name travels as the event's PropertyName, so handlers can see the
                    // proposed value before it is applied.
                    PropertyChangedEventArgs args = new PropertyChangedEventArgs(value);

                    if (this.OnParameterNameChanged(args))
                    {
                        name = value;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the parameter.
        /// </summary>
        public object Value
        {
            get
            {
                return this.currentValue;
            }
            set
            {
                this.currentValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the source column that is mapped to the <see cref="Infragistics.WebUI.Data.DataParameterSurrogate"/>.
        /// </summary>
        public string SourceColumn
        {
            get
            {
                return this.srcCol;
            }
            set
            {
                this.srcCol = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="System.Data.DataRowVersion"/> to use when loading Value.
        /// </summary>
        public DataRowVersion SourceVersion
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of digits used to represent the Value property.
        /// </summary>
        public byte Precision
        {
            get
            {
                return this.prec;
            }
            set
            {
                // The flag records that Precision was set explicitly, so
                // InitializeAdditionalProperties copies it only then. Without the flag, a provider
                // parameter's own default would be overwritten with 0.
                this.precSpecified = true;
                this.prec = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of decimal places to which Value is resolved.
        /// </summary>
        public byte Scale
        {
            get
            {
                return this.scale;
            }
            set
            {
                // Same as Precision: only an explicitly set Scale is pushed to the provider
                // parameter.
                this.scaleSpecified = true;
                this.scale = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum size, in bytes, of the Value.
        /// </summary>
        public int Size
        {
            get
            {
                return this.sizeBytes;
            }
            set
            {
                this.sizeBytes = value;
            }
        }

        #endregion // Properties

        #region Implementation

        // field declarations
        private string name;
        private DbType type;
        private ParameterDirection dir;
        private int sizeBytes;
        /// <summary>
        /// Stays false unless SetAllowNulls is called; no constructor sets it.
        /// </summary>
        private bool nullsAllowed;
        private string srcCol;
        private DataRowVersion version;
        private object currentValue;        
        
        private byte prec, scale;
        private bool precSpecified;
        private bool scaleSpecified;

        /// <summary>
        /// Creates a new instance of the DataParameterSurrogate class
        /// with specific parameter name, data type, direction, and
        /// column size.
        /// </summary>
        /// <param name="parameterName">A string that represents either the name, or the ordinal of the parameter.</param>
        /// <param name="parameterType">A member of the <see cref="System.Data.DbType"/> enumeration.</param>
        [SuppressMessage("Microsoft.Naming", "CA2204:LiteralsShouldBeSpelledCorrectly", MessageId = "DbType", Justification = "Legacy code")]
        public DataParameterSurrogate(string parameterName, System.Data.DbType parameterType)
            : this(parameterName, parameterType, ParameterDirection.Input, 0) { }

        /// <summary>
        /// Creates a new instance of the DataParameterSurrogate class
        /// with specific parameter name, data type, direction, and
        /// column size.
        /// </summary>
        /// <param name="parameterName">A string that represents either the name, or the ordinal of the parameter.</param>
        /// <param name="parameterType">A member of the <see cref="System.Data.DbType"/> enumeration.</param>
        /// <param name="parameterDir">A member of the <see cref="System.Data.ParameterDirection"/> enumeration.</param>
        [SuppressMessage("Microsoft.Naming", "CA2204:LiteralsShouldBeSpelledCorrectly", MessageId = "ParameterDirection", Justification = "Legacy code")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "parameterType", Justification = "Legacy code")]
        public DataParameterSurrogate(string parameterName, System.Data.DbType parameterType, System.Data.ParameterDirection parameterDir)
            : this(parameterName, parameterType, parameterDir, 0) { }

        /// <summary>
        /// Creates a new instance of the DataParameterSurrogate class
        /// with specific parameter name, data type, direction, and
        /// column size.
        /// </summary>
        /// <param name="parameterName">A string that represents either the name, or the ordinal of the parameter.</param>
        /// <param name="parameterType">A member of the <see cref="System.Data.DbType"/> enumeration.</param>
        /// <param name="parameterDir">A member of the <see cref="System.Data.ParameterDirection"/> enumeration.</param>
        /// <param name="columnSizeInBytes">The length, in bytes, of variable length or user defined data types.</param>
        [SuppressMessage("Microsoft.Naming", "CA2204:LiteralsShouldBeSpelledCorrectly", MessageId = "ParameterDirection", Justification = "Legacy code")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "value", Justification = "Ignore")]
        public DataParameterSurrogate(string parameterName, System.Data.DbType parameterType, System.Data.ParameterDirection parameterDir, int columnSizeInBytes)
        {
            // A null name and an empty name both raise ArgumentNullException with a localized
            // message.
            if(parameterName == null || parameterName.Length == 0)
            {
                throw new ArgumentNullException(SR.GetString("LE_WebScheduleDbProvider_NonEmptyStringArgRequired"), "parameterName");
            }

            this.name = parameterName;
            this.type = parameterType;
            this.dir = parameterDir;
            this.sizeBytes = columnSizeInBytes;
            // An empty SourceColumn, not null, is later copied onto the provider parameter.
            this.srcCol = "";
            this.version = DataRowVersion.Current;
            // Value is never copied in InitializeAdditionalProperties or ToType, so a converted
            // provider parameter starts without this value.
            this.currentValue = null;
            this.prec = 0;
            this.scale = 0;
        }

        /// <summary>
        /// Sets whether the parameter accepts null values.
        /// </summary>
        /// <param name="allowNullsState">True if null values are accepted.</param>
        protected internal void SetAllowNulls(bool allowNullsState)
        {
            this.nullsAllowed = allowNullsState;
        }

        /// <summary>
        /// Called from ToParameter, where it sets up the common properties of the <see cref="System.Data.IDbDataParameter"/>.
        /// You can override this to setup your own specific properties, and return a new
        /// that will be returned to the caller of ToParameter.
        /// </summary>
        /// <returns>A valid object that implements the <see cref="System.Data.IDbDataParameter"/> interface.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Ignore")]
        protected virtual System.Data.IDataParameter InitializeAdditionalProperties(System.Data.IDbDataParameter param)
        {
            // handle common properties here first
            param.Direction = this.dir;
            
            // Precision and Scale are copied only when set explicitly; see the Precision setter.
            if (scaleSpecified)
            {
                param.Scale = this.scale;
            }
            if (precSpecified)
            {
                param.Precision = this.prec;
            }
            
            param.SourceColumn = this.srcCol;
            param.SourceVersion = this.version;
            
            return param;
        }

        private OleDbType ToOleDbType(DbType type)
        {
            // Casts the enum to int and indexes the table, so this relies on db_to_oleDb being in
            // DbType order.
            return db_to_oleDb[(int)type];
        }

        private SqlDbType ToSqlDbType(DbType type)
        {
            // SQL Server has no counterpart for VarNumeric, so it is refused here rather than
            // silently mapped through the placeholder entry.
            if (type == DbType.VarNumeric)
            {
                throw new NotSupportedException("LE_DataParameterSurrogate_CannotMapVarNumeric");
            }

            return db_to_sqlDb[(int)type];
        }

        #endregion // Implementation

        #region IConvertible 
        #region GetTypeCode
        /// <summary>
        /// Gets the <see cref="T:System.TypeCode"/> for this instance.
        /// </summary>
        /// <returns>The enumerated constant that is the <see cref="T:System.TypeCode"/> of the class or value type that implements this interface.</returns>
        TypeCode IConvertible.GetTypeCode()
        {
            // Reports Object so that System.Convert only reaches this instance through ToType;
            // every scalar conversion below throws.
            return TypeCode.Object;
        }
        #endregion //GetTypeCode

        #region ToBoolean
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent Boolean value using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A Boolean value equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToBoolean

        #region ToByte
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent 8-bit unsigned integer using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// An 8-bit unsigned integer equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToByte

        #region ToChar
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent Unicode character using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A Unicode character equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToChar

        #region ToDateTime
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent <see cref="T:System.DateTime"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A <see cref="T:System.DateTime"/> instance equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToDateTime

        #region ToDecimal
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent <see cref="T:System.Decimal"/> number using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A <see cref="T:System.Decimal"/> number equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToDecimal

        #region ToDouble
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent double-precision floating-point number using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A double-precision floating-point number equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToDouble

        #region ToInt16
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent 16-bit signed integer using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A 16-bit signed integer equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToInt16

        #region ToInt32
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent 32-bit signed integer using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A 32-bit signed integer equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToInt32

        #region ToInt64
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent 64-bit signed integer using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A 64-bit signed integer equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToInt64

        #region ToSByte
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent 8-bit signed integer using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// An 8-bit signed integer equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToSByte

        #region ToSingle
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent single-precision floating-point number using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A single-precision floating-point number equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToSingle

        #region ToString
        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        string IConvertible.ToString(IFormatProvider provider)
        {
            // Converting to string yields the parameter name, not its value.
            return this.name;
        }
        #endregion //ToString

        #region ToType
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to an object of the specified type that has an equivalent value, using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="conversionType">The <see cref="T:System.Type"/> to which the value of the <see cref="T:System.IConvertible"/> object is converted.</param>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// An object of the specified type with a value equivalent to the value of the current <see cref="T:System.IConvertible"/> object.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Ignore")]
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Convert.ChangeType on this object produces a provider-specific parameter. Name,
            // mapped type and size go through the constructor; the remaining common properties are
            // copied afterwards. Any other target type throws.
            object ret = null;
            if (conversionType == typeof(System.Data.OleDb.OleDbParameter))
            {
                OleDbParameter p = new OleDbParameter(this.name, ToOleDbType(this.type), this.sizeBytes);
                ret = InitializeAdditionalProperties(p);
            }
            else if (conversionType == typeof(System.Data.SqlClient.SqlParameter))
            {
                SqlParameter p = new SqlParameter(this.name, ToSqlDbType(this.type), this.sizeBytes);
                ret = InitializeAdditionalProperties(p);
            }
            else
            {
                throw new InvalidCastException();
            }
            return ret;
        }
        #endregion //ToType

        #region ToUInt16
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent 16-bit unsigned integer using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A 16-bit unsigned integer equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToUInt16

        #region ToUInt32
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent 32-bit unsigned integer using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A 32-bit unsigned integer equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToUInt32

        #region ToUInt64
        /// <summary>
        /// Converts the value of the current <see cref="T:System.IConvertible"/> object to its equivalent 64-bit unsigned integer using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>
        /// A 64-bit unsigned integer equivalent to the value of this instance.
        /// </returns>
        /// <exception cref="T:System.InvalidCastException">This conversion is not supported. </exception>
        /// <exception cref="T:System.FormatException">The value of the current <see cref="T:System.IConvertible"/> object is not in a format recognized by <paramref name="provider"/>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }
        #endregion //ToUInt64

        #endregion //IConvertible

        #region ParameterStoreChanged Event
        private event PropertyChangedEventHandler parameterNameChanged;

        /// <summary>
        /// occurs when the ParameterName property is changed.
        /// </summary>
        public event PropertyChangedEventHandler ParameterNameChanged
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
            [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
            [MethodImpl(MethodImplOptions.Synchronized)]            
            add
            {
                // Add and remove are Synchronized, so they lock on this instance while changing
                // the private delegate.
                this.parameterNameChanged += value;
            }

            [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Ignore")]
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "connection", Justification = "Ignore")]
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.parameterNameChanged -= value;
            }
        }

        /// <summary>
        /// Raises the ParameterNameChanged event.
        /// </summary>
        /// <param name="args">The event data.</param>
        /// <returns>False if a handler threw an exception; otherwise true.</returns>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Ignore")]
        protected virtual bool OnParameterNameChanged(PropertyChangedEventArgs args)
        {
            bool ret = true;

            if (this.parameterNameChanged != null)
            {
                try
                {
                    // Each handler acts as a veto: an exception from any handler is swallowed and
                    // makes the caller keep the old name.
                    parameterNameChanged(this, args);
                }
                catch (Exception)
                {
                    ret = false;
                }
            }

            return ret;
        }
        #endregion ParameterStoreChanged Event
    }

    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Object oriented terminology is valid here.")]
    internal class DataParameterSpecialRuleAdapter : IDbDataParameter
    {
        /// <summary>
        /// Wraps another provider parameter and forwards every member, except that a special rule
        /// can change how Value is assigned.
        /// </summary>
        private OperationContext.ParameterEntry.SpecialRule specialRule;
        private IDbDataParameter impl;

        public DataParameterSpecialRuleAdapter(IDbDataParameter innerImpl, OperationContext.ParameterEntry.SpecialRule specialRule)
        {
            this.impl = innerImpl;
            this.specialRule = specialRule;
        }

        internal OperationContext.ParameterEntry.SpecialRule SpecialRule
        {
            get { return this.specialRule; }
        }

        #region IDataParameter

        public DbType DbType
        {
            get
            {
                return this.impl.DbType;
            }
            set
            {
                this.impl.DbType = value;
            }
        }

        public ParameterDirection Direction
        {
            get
            {
                return this.impl.Direction;
            }
            set
            {
                this.impl.Direction = value;
            }
        }

        public bool IsNullable
        {
            get { return this.impl.IsNullable; }
        }

        public string ParameterName
        {
            get
            {
                return this.impl.ParameterName;
            }
            set
            {
                this.impl.ParameterName = value;
            }
        }

        public object Value
        {
            get
            {
                return this.impl.Value;
            }
            set
            {
                // With TreatNullAsMaxDate, a null value is stored as the largest DateTime at
                // one-second precision, 9999-12-31 23:59:59, instead of null. DBNull.Value is not
                // null, so it passes through unchanged.
                if ( (this.specialRule == OperationContext.ParameterEntry.SpecialRule.TreatNullAsMaxDate) && (value == null) ) 
                {
                    this.impl.Value = new DateTime(9999, 12, 31, 23, 59, 59);
                    return;
                }

                this.impl.Value = value;
            }
        }

        public string SourceColumn
        {
            get
            {
                return this.impl.SourceColumn;
            }
            set
            {
                this.impl.SourceColumn = value;
            }
        }

        public DataRowVersion SourceVersion
        {
            get
            {
                return this.impl.SourceVersion;
            }
            set
            {
                this.impl.SourceVersion = value;
            }
        }

        #endregion

        #region IDbDataParameter implementation

        public byte Precision
        {
            get
            {
                return this.impl.Precision;
            }
            set
            {
                this.impl.Precision = value;
            }
        }

        public byte Scale
        {
            get
            {
                return this.impl.Scale;
            }
            set
            {
                this.impl.Scale = value;
            }
        }

        public int Size
        {
            get
            {
                return this.impl.Size;
            }
            set
            {
                this.impl.Size = value;
            }
        }

        #endregion
    }
}
