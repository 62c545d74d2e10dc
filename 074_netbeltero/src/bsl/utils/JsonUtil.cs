/*
 * Declares one static method, toJson, which returns without using its argument.
 */
using System;
using System.Net.Mime;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;




namespace net.beltero.bsl.utils
{
	class JsonUtil
	{
		public static void toJson (Object o) 
		{
		}
	}
}
