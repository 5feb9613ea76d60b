/*
 * WebCurrencyEdit extends WebNumericEdit so that its display text is formatted as currency. GetTxt
 * takes the currency settings from NumberFormat, filling in defaults where they are null. It gets
 * the digit text from NumberToString, removes a leading minus and inserts group separators, then
 * wraps the result in a positive or negative pattern chosen by the culture's pattern codes.
 * FilterDocument loads an embedded XML resource on first use and caches it, and MinDecimalPlaces
 * is kept in ViewState.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Runtime.ExceptionServices;
using System.Drawing.Design;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Caching;
using System.Security.Permissions;
using System.Globalization;

using Infragistics.Shared;
using Infragistics.WebUI.Shared;

using Infragistics.WebUI.Util;

namespace Infragistics.WebUI.WebDataInput
{
	/// <summary>
	/// An editor for currency values.
	/// </summary>
	[ToolboxData("<{0}:WebCurrencyEdit runat=server></{0}:WebCurrencyEdit>"), UltraLicense("WebDataInput.WebCurrencyEdit"), LicenseProvider(typeof(UltraLicenseProvider))]
    public class WebCurrencyEdit : WebNumericEdit, Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization
	{
		#region Private Fields
		/// <summary>
		/// Caches the preset XML; it stays null while loading fails, so the next access tries
		/// again.
		/// </summary>
		private XmlDocument filterDoc = null;
		#endregion Private Fields


        #region Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization Members

        XmlDocument Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization.FilterDocument
        {
            get
            {
                if (filterDoc != null)
                    return filterDoc;

                XmlDocument result = null;
                System.IO.Stream resourceStream = null;
                XmlTextReader reader = null;

                try
                {
                    // A missing resource returns null without caching, and any exception thrown
                    // while loading is swallowed, leaving filterDoc null.
                    resourceStream = typeof(WebCurrencyEdit).Assembly.GetManifestResourceStream("Infragistics.WebUI.WebDataInput.WebCurrencyEditPresetMask.xml");
                    if (resourceStream == null)
                        return null;

                    reader = new XmlTextReader(resourceStream);
                    if (reader != null)
                    {
                        result = new XmlDocument();
                        result.Load(reader);
                    }

                    filterDoc = result;
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                    reader = null;

                    if (resourceStream != null)
                        resourceStream.Close();
                    resourceStream = null;
                }

                return filterDoc;
            }
        }

        #endregion

		#region Constructor

		public WebCurrencyEdit()
		{
			editType = 5;
		}

		#endregion Constructor

		#region Protected Methods

        #region GetTxt
		protected override string GetTxt( object val )
		{
			System.Globalization.NumberFormatInfo nfi		= this.NumberFormat;
			int							numDecimals			= nfi.CurrencyDecimalDigits;

			string						prefix				= nfi.CurrencySymbol;
			// With no currency symbol, "$" is used and the decimal count is forced to 2,
			// overriding CurrencyDecimalDigits.
			if ( null == prefix )
			{
				prefix = "$";
				numDecimals = 2;
			}

			string						decimalSeparator		= nfi.CurrencyDecimalSeparator;

			if ( null == decimalSeparator )
				decimalSeparator = ".";

			string						groupSeparator			= nfi.CurrencyGroupSeparator;
			string						minus					= nfi.NegativeSign;

			if ( null == groupSeparator )
				groupSeparator = ",";

			int[]						groupSizes				= nfi.CurrencyGroupSizes;
			if ( null == groupSizes || 0 == groupSizes.Length )
				groupSizes = new int[] { 3 };

			// A null builder means there is no value to show, so NullText is returned.
			StringBuilder				sb						= this.NumberToString( val, numDecimals, decimalSeparator );

			if ( null == sb )
				return NullText;

			// endOfInteger is read only after NumberToString, which it must follow. Grouping
			// inserts separators at positions below this index.
			int							end						= this.endOfInteger;

			bool						isNeg					= sb.Length > 0 ? sb[0] == this.GetMinus() : false;

			if ( isNeg )
			{
				// Removing the minus shifts every later character left by one, so end is
				// decremented to keep pointing at the same place.
				sb.Remove( 0, 1 );

				end--;
			}

			//
			// Take care of the group separators
			int							g						= groupSizes[ 0 ];
			int							gIndex					= 0;
			int							gCount					= g;
			if ( g > 0 )
			{
				// Walks end back toward the first digit and inserts a separator each time a group
				// fills. With "1234567.00", end 7 and size 3, inserts happen at 4 and then 1,
				// giving "1,234,567.00". Inserting behind end leaves the positions still to visit
				// unchanged.
				while ( --end > 0 )
				{
					gCount--;
					if ( gCount == 0 )
					{
						sb.Insert( end, groupSeparator );

						// Moves to the next group size; once the array runs out, the last size
						// keeps repeating. A zero entry sets gIndex past the array, so g keeps its
						// previous size.
						gIndex++;
						if ( gIndex < groupSizes.Length )
						{
							if ( groupSizes[ gIndex ] > 0 )
								g = groupSizes[ gIndex ];
							else
								gIndex = 1000;
						}
						gCount = g;
						if ( gCount < 1 )
							break;
					}
				}
			}

			// Use CurrencyNegativePattern to determine if to use parenteses or minus sign and
			// where to put dollar sign.
			//
			string pattern = string.Empty;
			if ( isNeg )
			{
				// In the pattern, "n" stands for the grouped number and "$" for the symbol.
				// Patterns 0, 4, 14 and 15 show the sign with parentheses instead of a minus.
				switch ( nfi.CurrencyNegativePattern )
				{
					case 1:
						// -$1.1
						pattern = "-$n";
						break;
					case 2:
						// $-1.1
						pattern = "$-n";
						break;
					case 3:
						// $1.1-
						pattern = "$n-";
						break;
					case 4:
						// (1.1$)
						pattern = "(n$)";
						break;
					case 5:
						// -1.1$
						pattern = "-n$";
						break;
					case 6:
						// 1.1-$
						pattern = "n-$";
						break;
					case 7:
						// 1.1$-
						pattern = "n$-";
						break;
					case 8:
						// -1.1 $
						pattern = "-n $";
						break;
					case 9:
						// -$ 1.1
						pattern = "-$ n";
						break;
					case 10:
						// 1.1 $-
						pattern = "n $-";
						break;
					case 11:
						// $ 1.1-
						pattern = "$ n-";
						break;
					case 12:
						// $ -1.1
						pattern = "$ -n";
						break;
					case 13:
						// 1.1- $
						pattern = "n- $";
						break;
					case 14:
						// ($ 1.1)
						pattern = "($ n)";
						break;
					case 15:
						// (1.1 $)
						pattern = "(n $)";
						break;
					case 0:
					default:
						// ($1.1)
						pattern = "($n)";
						break;
				}

				// Now allow the user to customize the minus sign.
				//
				if ( null != minus && minus.Length > 0 )
					pattern = pattern.Replace( "-", minus );
			}
			else
			{
				// Positive patterns only place the symbol before or after the number, with or
				// without a space.
				switch ( nfi.CurrencyPositivePattern )
				{
					case 1:
						// 1.1$
						pattern = "n$";
						break;
					case 2:
						// $ 1.1
						pattern = "$ n";
						break;
					case 3:
						// 1.1 $
						pattern = "n $";
						break;
					case 0:
					default:
						// $1.1
						pattern = "$n";
						break;
				}
			}


			// "n" is replaced before "$", so a currency symbol containing the letter n is not
			// replaced again. For example, "-$n" with "1,234.50" and "€" gives "-€1,234.50".
			return pattern.Replace( "n", sb.ToString() ).Replace( "$", prefix );

		}
        #endregion GetTxt
		#endregion Protected Methods


		#region Public Properties

        #region MinDecimalPlaces

        /// <summary>
        /// Minimum number of decimal places to display when the control is not in edit mode (i.e. the display text is not in edit mode as specified by the <b>EditMode</b> property).
        /// </summary>
        [ LocalizedCategory("LC_Data"),
          LocalizedDescription("LD_NumericEdit_MinDecimalPlaces"),
          DefaultValue( MinDecimalPlaces.SameAsDecimalPlaces ) ]
        public override MinDecimalPlaces MinDecimalPlaces
        {
            get
            {
                // When nothing has been stored, or the stored value has another type,
                // SameAsDecimalPlaces is returned, which matches the DefaultValue attribute.
                object val = this.ViewState[ MinimumDecimalsID ];

                return ( val is MinDecimalPlaces ) ? (MinDecimalPlaces)val : MinDecimalPlaces.SameAsDecimalPlaces;
            }
            set
            {
                this.ViewState[ MinimumDecimalsID ] = value;
            }
        }

        #endregion MinDecimalPlaces
		#endregion Public Properties

	}
}
