/*
 * CompareText carries an array of CompareTextValue rows, and each row pairs left and right
 * UserStructer values with two operators held as plain strings.
 */
namespace ScenarioEditorInfo
{
    public class CompareText
    {
        public CompareTextValue[] compareTextValues { get; set; }
    }

    public class CompareTextValue
    {
        public UserStructer leftValue { get; set; }
        public UserStructer rightValue { get; set; }

        public string logicalOperator { get; set; }    //AND,OR
        public string relationalOperator { get; set; } //= != < <=  >  >= 
    }
}
