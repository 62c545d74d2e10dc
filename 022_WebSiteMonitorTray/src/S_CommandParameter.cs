using System.Runtime.InteropServices;

namespace WebSiteMonitorTray
{
	/// <summary>
	/// The WM_COPYDATA payload of PamCommandExecutor (059) and of the replies to it: the same layout and
	/// string sizes as its Win32Apis.S_CommandParameter, since the size is checked on receipt.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct S_CommandParameter
	{
		public int cmdType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		public string cmdParameter;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		public string cmdParameter2;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string cmdParameter3;
		public int senderHandle;
	}
}
