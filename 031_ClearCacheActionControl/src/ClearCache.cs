/*
 * Holds two boolean clear-cache options, copies them shallowly through Clone, and serializes both
 * public properties to JSON with Json.NET.
 */
using Newtonsoft.Json;

namespace ClearCacheActionControl
{
	public class ClearCache
	{		
		public object Clone()
		{
			return ( ClearCache )MemberwiseClone();
		}
		public bool bClearInternetTemp { get; set; }
		public bool bClearCookie { get; set; }		

        //Constructor
        public ClearCache()
		{

		}
		public string toJson()
		{
			return JsonConvert.SerializeObject(this);
		}
    }
}
