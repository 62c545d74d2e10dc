/*
 * Excel names a file, a worksheet and an action type, and lists ExcelValueItem entries that each
 * tie a UserStructer to a cell-range string and a data-direction string.
 */
namespace ScenarioEditorInfo
{
    public class Excel
    {
        public string fileName { get; set; }
        public string workSheet { get; set; }
        public string actionType { get; set; } // Read Write Add

        public ExcelValueItem[] valueItems { get; set; }
    }

    public class ExcelValueItem
    {
        public UserStructer variable { get; set; }
        public string cellRange { get; set; }
        public string dataDirection { get; set; }
    }
}
