using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents a filter rule based on number criteria.
    /// </summary>
    public class RuleNumberNode : FilteringNode
    {
        /// <summary>
        /// Initializes a new instance of RuleNumberNode
        /// </summary>
        public RuleNumberNode() : base() { }

        /// <summary>
        /// Initializes a new instance of RuleNumberNode with the specified values.
        /// </summary>
        /// <param name="rule">Numeric Filter rule value</param>
        /// <param name="value">Specifies the value.</param>
        public RuleNumberNode(NumericFilterRules rule, double value)
            : base()
        {
            this.Rule = rule;
            this.Value = value;            
        }

        [DefaultValue(NumericFilterRules.All)]
        [LocalizedDescription("LD_P_ConditionRule")]
        /// <summary>
        /// Gets or sets the FilterRule for the column.
        /// </summary>
        public NumericFilterRules Rule
        {
            get
            {
                return (NumericFilterRules)GetValue((int)RuleNumberNodeProps.Rule, (object)NumericFilterRules.All);
            }
            set { SetValue((int)RuleNumberNodeProps.Rule, value); }
        }

        [LocalizedDescription("LD_P_ConditionValue")]
        [DefaultValue(Double.NaN)]
        /// <summary>
        /// Gets or sets the numeric value for the filter rule.
        /// </summary>
        public double Value
        {
            get
            { return GetValue((int)RuleNumberNodeProps.Value, Double.NaN); }
            set { SetValue((int)RuleNumberNodeProps.Value, value); }
        }

        /// <summary>
        /// Gets the SQL filter string.
        /// </summary>
        /// <param name="columnKey">The column the FilterRule applies to.</param>
        /// <returns>A SQL filter string.</returns>
        public override string GetFilterRuleString(string columnKey)
        {
            // An unset value is NaN, the getter's default, and it produces no filter regardless of
            // the rule.
            if (Double.IsNaN(Value))
                return string.Empty;

            string comparer = "";

            // A rule not listed here leaves comparer empty, so the value is appended directly
            // after the column name.
            switch (Rule)
            {
                case NumericFilterRules.All :
                    return string.Empty;                                        

                case NumericFilterRules.DoesNotEqual :
                    comparer = "<>";
                    break;
                case NumericFilterRules.Equals :
                    comparer = "=";
                    break;
                case NumericFilterRules.GreaterThan :
                    comparer = ">";
                    break;
                case NumericFilterRules.GreaterThanOrEqualTo :
                    comparer = ">=";
                    break;
                case NumericFilterRules.LessThan :
                    comparer = "<";
                    break;
                case NumericFilterRules.LessThanOrEqualTo :
                    comparer = "<=";
                    break;                    
            }

            // normalize the column name for the SQL bracket notation 
            columnKey = SQLEncodeColumnName(columnKey);

            // Invariant culture keeps the decimal point as '.', whatever the server's locale.
            return  columnKey + comparer + Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } 

        /// <summary>
        /// Returns the number of properties supported by this type of filter node
        /// </summary>
        protected override int PropCount
        {
            // Two slots are used: the rule in slot 0 and the number in slot 1.
            get { return (int)RuleNumberNodeProps.Count; }
        }
    }
}
