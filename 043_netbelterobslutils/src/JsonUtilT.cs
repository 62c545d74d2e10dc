using System.Text;
using Newtonsoft.Json;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// JSON text to and from objects of T (Newtonsoft.Json).
    /// </summary>
    public class JsonUtil<T>
    {
        /// <summary>
        /// Reads T from JSON text; encoding names the text's encoding and the text is taken as it is
        /// when it is already a .NET string.
        /// </summary>
        public static T toJsonObject(string json, Encoding encoding)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public string toJsonSerialized(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
