/*
 * Defines the nested shape of a socket message: the message carries ids, source and destination
 * channels and a type, plus one command, and the command holds a name, a filter, a free-form
 * parameter and a response. Constructors build the nested objects, so a freshly created message
 * has a non-null command, filter and response. The ToString methods chain through string.Format,
 * so one call on a message prints the whole tree, indented one tab per level of nesting.
 * Newtonsoft.Json turns the untyped parameter and data values into compact one-line JSON for that
 * text.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text;

namespace SocketIOClilent.MessageStructure
{
    public class MirelorSocketIOCommand
    {
        public String name { get; set; }
        public MirelorSocketIOCommandFilter filter { get; set; }
        public dynamic parameter { get; set; }   // To be able to get in other formats eg. parameter["id"]
        public MirelorSocketIOCommandResponse response { get; set; }

        public MirelorSocketIOCommand ()
        {
            // Creating filter and response here lets code read fields such as filter.url on a new
            // command without a null check; a JSON deserializer may still overwrite them.
            filter = new MirelorSocketIOCommandFilter();
            response = new MirelorSocketIOCommandResponse();
        }


        /// <summary>
        /// Converts the class to a populated string 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // string.Format prints a null name as an empty string, giving "\tname : \r\n" rather
            // than "null".
            stringBuilder.Append(string.Format("\tname : {0}\r\n", name));
            // No line break follows {0} because the filter's own ToString already ends each of its
            // lines with \r\n.
            stringBuilder.Append(string.Format("\tfilter \r\n{0}", filter));
            // Binds at runtime. A Json.NET token such as JObject supplies
            // ToString(Formatting.None), so {"id":5} prints on one line instead of indented JSON.
            stringBuilder.Append(string.Format("\tparameter : {0}\r\n", (parameter == null) ? "null" : parameter.ToString(Formatting.None)));
            stringBuilder.Append(string.Format("\tresponse \r\n{0}", response));

            return stringBuilder.ToString();
        }
    }


    public class MirelorSocketIOMessage
    {
        public String message_id { get; set; }
        public String response_id { get; set; }
        public String src_channel { get; set; }
        public String dst_channel { get; set; }
        public String type { get; set; }

        public MirelorSocketIOCommand command { get; set; }

        public MirelorSocketIOMessage()
        {
            command = new MirelorSocketIOCommand();
        }


        /// <summary>
        ///  Converts the class to a populated string 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(string.Format("message_id : {0}\r\n", message_id));
            stringBuilder.Append(string.Format("response_id : {0}\r\n", response_id));
            stringBuilder.Append(string.Format("src_channel : {0}\r\n", src_channel));
            stringBuilder.Append(string.Format("dst_channel : {0}\r\n", dst_channel));
            stringBuilder.Append(string.Format("type : {0}\r\n", type));
            // The command's text starts each line with one tab, and its filter and response lines
            // start with two, so the indentation shows how deep each field sits.
            stringBuilder.Append(string.Format("MirelorSocketIOCommand \r\n{0}", command));

            return stringBuilder.ToString();
        }
    }






    /// <summary>
    /// Data structure acrgos_socketio_commandting as a filter or a everall structure definition
    /// </summary>
    public class MirelorSocketIOCommandFilter
    {
        public String title { get; set; }
        public String url { get; set; }
        public String tab_index { get; set; }
        public String pid { get; set; }


        /// <summary>
        /// Converts the class to a populated string 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(string.Format("\t\ttitle : {0}\r\n", title));
            stringBuilder.Append(string.Format("\t\turl : {0}\r\n", url));
            stringBuilder.Append(string.Format("\t\ttab_index : {0}\r\n", tab_index));
            stringBuilder.Append(string.Format("\t\tpid : {0}\r\n", pid));

            return stringBuilder.ToString();
        }
    }


    public class MirelorSocketIOCommandResponse
    {
        public string response_source { get; set; }
        /// <summary>
        /// Holds 0 until a value is assigned or deserialized.
        /// </summary>
        public long status { get; set; }
        public object data { get; set; }




        /// <summary>
        /// Converts the class to a populated string 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(string.Format("\t\tresponse_source : {0}\r\n", response_source));
            stringBuilder.Append(string.Format("\t\tstatus : {0}\r\n", status));
            // JToken.FromObject serializes any object, including a plain class or a collection,
            // before it is printed as compact JSON.
            stringBuilder.Append(string.Format("\t\tdata : {0}\r\n", (data == null) ? "null" : JToken.FromObject(data).ToString(Formatting.None)));

            return stringBuilder.ToString();
        }
    }
}

namespace SocketIOClilent.MessageStructure
{
    /// <summary>
    /// The command names a command message carries in command.name (compared without case).
    /// </summary>
    public enum MirelorSocketIOCommandName
    {
        /// <summary>
        /// Stop is 0, the enum's default value, and the later members count up from it, so
        /// reordering them changes their numeric values.
        /// </summary>
        Stop,
        Add,
        Append,
        StopAndAdd,
    }
}
