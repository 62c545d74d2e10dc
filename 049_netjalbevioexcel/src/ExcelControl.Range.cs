namespace net.jalbevio.excel
{
    public partial class ExcelControl
    {
        // A cell address ("B2") or range ("A1:C3") given without the "row,col" form.
        private void SetValue(string address, string value)
        {
            worksheet.Range[address].Value = value;
        }

        private object GetValue(string range)
        {
            return GetValueDisplayValue(worksheet.Range[range]);
        }
    }
}
