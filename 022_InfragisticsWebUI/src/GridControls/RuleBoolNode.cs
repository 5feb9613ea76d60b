using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents a filter rule based on boolean criteria.
    /// </summary>
    public class RuleBoolNode : FilteringNode
    {
        /// <summary>
        /// Initializes a new instance of RuleBoolNode
        /// </summary>
        public RuleBoolNode()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of RuleBoolNode with the specified value.
        /// </summary>
        /// <param name="rule">Boolean Filter rule value</param>
        public RuleBoolNode(BooleanFilterRules rule)
            : base()
        {
            // The rule is stored in property slot 0, the same slot the Rule getter reads back.
            this.Rule = rule;            
        }

        [LocalizedDescription("LD_P_ConditionRule")]
        [DefaultValue(BooleanFilterRules.All)]
        
        /// <summary>
        /// Gets or sets the FilterRule for the column.
        /// </summary>
        public BooleanFilterRules Rule
        {
            get
            {
                // Until a rule is set, the getter falls back to All, which produces no filter.
                return (BooleanFilterRules)this.GetValue((int)RuleBoolNodeProps.Rule, (object)BooleanFilterRules.All);
            }
            set
            {
                this.SetValue((int)RuleBoolNodeProps.Rule, value);
            }
        }

        /// <summary>
        /// Gets the SQL filter string.
        /// </summary>
        /// <param name="columnKey">The column the FilterRule applies to.</param>
        /// <returns>A SQL filter string.</returns>
        public override string GetFilterRuleString(string columnKey)
        {
            // normalize the column name for the SQL bracket notation 
            columnKey = SQLEncodeColumnName(columnKey);
                        
            // All and any value not listed both yield an empty string, meaning the column is not
            // filtered.
            switch (this.Rule)
            {
                case BooleanFilterRules.All :
                    return string.Empty;
                case BooleanFilterRules.True :
                    // The bare true and false literals leave the comparison to the expression
                    // engine that consumes this string.
                    return columnKey + "=true";
                case BooleanFilterRules.False :
                    return columnKey + "=false";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the number of properties supported by this type of filter node
        /// </summary>
        protected override int PropCount
        {
            // One slot is enough here, because a yes/no rule carries no separate value.
            get { return (int)RuleBoolNodeProps.Count; }
        }
    }
}
