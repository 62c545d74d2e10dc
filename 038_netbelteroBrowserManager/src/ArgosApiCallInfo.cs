/*
 * Data for an API-triggered run, held as plain public fields with no logic: the launch arguments,
 * the call's work id, task id and end point, and named bot parameter values.
 */
using Newtonsoft.Json;
using net.beltero.selenium.TransactionCommand;
using net.beltero.bsl.utils;

namespace net.beltero.BrowserManager
{
    public class ArgosApiCallParameter
    {
        public string[] arguments;
        public ArgosApiCallInfo api_call_info;
        public ArgosVariableInfo[] botParameters;
        public class ArgosApiCallInfo
        {
            public string work_id;
            public string task_id;
            public string end_point;
        }
        public class ArgosVariableInfo
        {
            /// <summary>
            /// Stores both values as given. Because value is typed object, it may hold any type or
            /// null.
            /// </summary>
            public ArgosVariableInfo(string variableText, object value)
            {
                this.variable_text = variableText;
                this.value = value;
            }
            public string variable_text;
            public object value;
        }
    }
}
