/*
 * Builds a machine identifier from WMI queries: the processor ID plus a serial number taken from
 * the first usable source among the baseboard, the BIOS and the operating system. GetKeyValue
 * hashes the two together and keeps 30 characters. Every property read runs its queries again. A
 * failed query is printed to the console and yields an empty string.
 */
using System.Management;

namespace net.beltero.bsl.utils
{
	/// <summary>
	/// 시리얼번호 추출 유틸리티
	/// </summary>
	public class GetDeviceInfo
	{
		public GetDeviceInfo()
		{
		}

		/// <summary>
		/// ProcessorID 값을 반환한다.
		/// </summary>
		public string ProcessorID
		{
			get { return GetProcessorId(); }
		}

		/// <summary>
		/// SerialNumber의 값을 가져온다.
		/// </summary>
		public string SerialNumber
		{
			// Moves to the next source when a value is empty, whitespace, or one of the
			// placeholder words null, none or default string (compared case-insensitively). The
			// last fallback is a fixed literal. Spaces are stripped from the final value, so "AB
			// 12" becomes "AB12".
			get
			{
				string temp = GetBaseboardInfo();

				if (string.IsNullOrWhiteSpace(temp) || temp.ToLower().Equals("null")
				    || temp.ToLower().Equals("none") || temp.ToLower().Equals("default string"))
				{
					temp = GetBiosInfo();
				}

				if (string.IsNullOrWhiteSpace(temp) || temp.ToLower().Equals("null")
				    || temp.ToLower().Equals("none") || temp.ToLower().Equals("default string"))
				{
					temp = GetOsInfo();
				}

				if (string.IsNullOrWhiteSpace(temp) || temp.ToLower().Equals("null")
				    || temp.ToLower().Equals("none") || temp.ToLower().Equals("default string"))
				{
					temp = "defaultEncKeyValue";
				}

				return temp.Replace(" ", "");
			}
		}

		public string GetKeyValue()
		{
			// Joins the two values with no separator and keeps the first 30 characters of the
			// AESUtil.GetSHA256HashString result. The key stays the same for as long as the WMI
			// values are unchanged.
			return AESUtil.GetSHA256HashString(ProcessorID + SerialNumber).Substring(0, 30);
		}

		/// <summary>
		/// 프로세서 ID 값
		/// </summary>
		/// <returns></returns>
		private string GetProcessorId()
		{
			string value = string.Empty;
			try
			{
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_Processor"))
				{
					// When the query returns several objects, such as multiple processors, the
					// last object's value wins.
					foreach (ManagementObject mo in searcher.Get())
					{
						value = GetValue(mo, "ProcessorId");
					}
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("GetProcessorId Exception : {0}", e);
			}

			return value;
		}

		/// <summary>
		/// 베이스보드 시리얼 넘버
		/// </summary>
		/// <returns></returns>
		private string GetBaseboardInfo()
		{
			string value = string.Empty;

			try
			{
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_BaseBoard"))
				{
					foreach (ManagementObject mo in searcher.Get())
					{
						value = GetValue(mo, "SerialNumber");
					}
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("GetBaseboardInfo Exception : {0}", e);
			}

			return value;
		}

		/// <summary>
		/// BIOS 시리얼 넘버
		/// </summary>
		/// <returns></returns>
		private string GetBiosInfo()
		{
			string value = string.Empty;
			try
			{
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_BIOS"))
				{
					foreach (ManagementObject mo in searcher.Get())
					{
						value = GetValue(mo, "SerialNumber");
					}
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("GetDeviceInfoBIOS Exception : {0}", e);
			}

			return value;
		}

		/// <summary>
		/// OS 시리얼 넘버
		/// </summary>
		/// <returns></returns>
		private string GetOsInfo()
		{
			string value = string.Empty;
			try
			{
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_OperatingSystem"))
				{
					foreach (ManagementObject mo in searcher.Get())
					{
						value = GetValue(mo, "SerialNumber");
					}
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("GetOsInfo Exception : {0}", e);
			}

			return value ;
		}

		private string GetValue(ManagementObject dic, string name)
		{
			// An absent property gives null. SerialNumber treats null like an empty value, and
			// string concatenation in GetKeyValue treats it as empty.
			if (dic[name] != null)
			{
				return dic[name].ToString();
			}

			return null;
		}
	}
}
