/*
 * Holds one text per error kind as public fields, with no logic of its own.
 */
namespace net.beltero.ServiceMeasure
{
    public class ErrorMessage
    {
        public string connectFail;
        public string timeOut;
        public string componentCountError;
        public string unexpectAlert;
        public string unexpectPopup;
        public string scenarioRunFail;
        public string collectDataSendFail;
    }
}
