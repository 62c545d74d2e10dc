/*
 * Holds one element action's settings as strings: frame and tag names, a find type with an XPath
 * or an attribute name and value, an action type with a value to send, an attribute to read into
 * getValueVariable, and wait options.
 */
namespace ScenarioEditorInfo
{
    public class HTMLAction
    {
        public string frameName { get; set; }
        public string tagName { get; set; }

        public string findType { get; set; }
        public string xPath { get; set; }
        public string xPathType { get; set; }
        public string attName { get; set; }
        public string attValue { get; set; }

        public string actionType { get; set; }
        public string sendValue { get; set; }

        public string attNameToGetValue { get; set; }

        public UserStructer getValueVariable { get; set; }
        public string expectedConditions { get; set; }
        public string waitElementText { get; set; }
        public bool waitElementBool { get; set; }
    }
}
