using System.Collections.Generic;

namespace net.beltero.selenium.TransactionCommand
{
    /// <summary>Text read by the operations of a step (read-text, OCR reads), kept until the next step.</summary>
    public static class ReadTextData
    {
        public static Dictionary<string, string> readTextData = new Dictionary<string, string>();

        public static void DeleteReadTextData()
        {
            lock (readTextData) readTextData.Clear();
        }
    }
}
