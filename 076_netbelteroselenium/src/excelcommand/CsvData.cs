using System.Collections.Generic;

namespace net.beltero.selenium.excelcommand
{
    /// <summary>One column of a CSV file: its name and its values, row by row.</summary>
    public class CsvData
    {
        public string columnName;
        public List<string> element = new List<string>();
    }
}
