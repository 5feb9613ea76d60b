using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents a filter rule based on text criteria.
    /// </summary>
    public class RuleTextNode : FilteringNode
    {
        /// <summary>
        /// Initializes a new instance of RuleTextNode
        /// </summary>
        public RuleTextNode() : base() { }

        /// <summary>
        /// Initializes a new instance of RuleTextNode with the specified values.
        /// </summary>
        /// <param name="rule">Text Filter rule value</param>
        /// <param name="value">Specifies the value.</param>
        public RuleTextNode(TextFilterRules rule, string value) : base()
        {
            this.Rule = rule;
            this.Value = value;            
        }


        [LocalizedDescription("LD_P_ConditionRule")]
        [DefaultValue(TextFilterRules.All)]
        /// <summary>
        /// Gets or sets the FilterRule for the column.
        /// </summary>
        public TextFilterRules Rule
        {
            get
            {
                return GetValue((int)RuleTextNodeProps.Rule, TextFilterRules.All);
            }
            set { SetValue((int)RuleTextNodeProps.Rule, value); }
        }

        [DefaultValue("")]
        [LocalizedDescription("LD_P_ConditionValue")]
        /// <summary>
        /// Gets or sets the text value for the filter rule.
        /// </summary>
        public string Value
        {
            get
            { return GetValue((int)RuleTextNodeProps.Value, string.Empty);}
            set { SetValue((int)RuleTextNodeProps.Value, value); }
        }

        /// <summary>
        /// Gets the SQL filter string.
        /// </summary>
        /// <param name="columnKey">The column the FilterRule applies to.</param>
        /// <returns>A SQL filter string.</returns>
        public override string GetFilterRuleString(string columnKey)
        {

            // A null or empty value means no filter for any rule, and this check runs before the
            // rule is examined.
            if (string.IsNullOrEmpty(this.Value))
                return string.Empty;

            // normalize the column name for the SQL bracket notation 
            columnKey = SQLEncodeColumnName(columnKey);


            switch (Rule)
            {
                case TextFilterRules.All :
                    return string.Empty;

                case TextFilterRules.BeginsWith :
                    // The LIKE patterns go through SQLEncode, which escapes brackets and
                    // wildcards. Equals and DoesNotEqual only decode the value and double the
                    // quotes.
                    return columnKey + " LIKE '" + SQLEncode(Value) + "%'";

                case TextFilterRules.Contains :
                    return columnKey + " LIKE '%" + SQLEncode(Value) + "%'";

                case TextFilterRules.DoesNotContain :
                    return columnKey + " NOT LIKE '%" + SQLEncode(Value) + "%'";
                /* 
                 * we need to html decode the value of the "Value" property
                 * because if the user types in anything with an apostrophe in it
                 * then it will encode the apostrophe with the apostrophe html code
                 * which looks like &#39; which will cause the query to fail because
                 * the database is not expecting that.  we need to still append apostrophe
                 * onto the query, so in order to escape that string we should replace any
                 * apostrophe with TWO apostrophes to escape it.  
                 */ 
                case TextFilterRules.DoesNotEqual :
                    return columnKey + "<>'" + HttpUtility.HtmlDecode(Value).Replace("'","''") + "'";

                case TextFilterRules.EndsWith :
                    return columnKey +" LIKE '%" + SQLEncode(Value) + "'";

                    /* 
                     * we need to html decode the value of the "Value" property
                     * because if the user types in anything with an apostrophe in it
                     * then it will encode the apostrophe with the apostrophe html code
                     * which looks like &#39; which will cause the query to fail because
                     * the database is not expecting that.  we need to still append apostrophe
                     * onto the query, so in order to escape that string we should replace any
                     * apostrophe with TWO apostrophes to escape it.  
                     */ 
                case TextFilterRules.Equals :
                    return columnKey + "='" + HttpUtility.HtmlDecode(Value).Replace("'", "''") + "'";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// SQL encodes the specified string for use as a filter string in a SQL statement
        /// </summary>
        /// <param name="text">The text to encode.</param>
        /// <returns>A SQL encoded string.</returns>
        private string SQLEncode(string text)
        {
            // HtmlDecode the value so that there are no encoded values in the string. (i.e. Apostrophe)
            text = HttpUtility.HtmlDecode(text);

            // search for [ and replace with [[]
            if ((text.Contains("[")) || (text.Contains("]")))
            {
                // Each bracket is rebuilt one character at a time. If Replace("[", "[[]") were
                // used, the ']' it inserts would be escaped again by the ']' pass that follows.
                string encodedString = string.Empty;

                for (int i=0;i < text.Length; i++)
                {
                    if (text[i] == '[')
                        encodedString += "[[]";
                    else if (text[i] == ']')
                        encodedString += "[]]";
                    else
                        encodedString += text[i];
                }

                text = encodedString;
            }

            // replace characters that are special to SQL
            text = text.Replace("'", "''");
            // Literal % and * are wrapped in brackets so that LIKE matches them as characters and
            // not as wildcards. The quote doubling above does not interfere with this.
            text = text.Replace("%", "[%]");
            text = text.Replace("*", "[*]");

            return text;            
        }

        /// <summary>
        /// Returns the number of properties supported by this type of filter node
        /// </summary>
        protected override int PropCount
        {
            // Two slots are used: the rule in slot 0 and the text in slot 1.
            get { return (int)RuleTextNodeProps.Count; }
        }
    }
}
