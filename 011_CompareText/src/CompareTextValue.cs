/*
 * Stores one condition: its connector, its operator, and the left and right variable selections.
 */
using System;
using UserVariableControl;

namespace CompareText
{
    public class CompareTextValue : ICloneable
    {
        public string relationalOperator { get; set; }
        public string logicalOperator { get; set; }
        public UserStructer leftValue { get; set; }
        public UserStructer rightValue { get; set; }

        public object Clone()
        {
            // The member-wise copy shares the strings, and each non-null UserStructer is replaced
            // with its own Clone result.
            CompareTextValue clone        = (CompareTextValue)this.MemberwiseClone();
            if (leftValue != null) clone.leftValue  = leftValue.Clone()  as UserStructer;
            if (rightValue != null) clone.rightValue = rightValue.Clone() as UserStructer;
            return clone;
        }
    }
}
