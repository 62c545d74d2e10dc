using System.Runtime.InteropServices;

namespace USkin
{
    /// <summary>
    /// Stdcall bindings to USkin.dll, which must be loadable when a method is first called. Strings
    /// marshal as ANSI because no CharSet is given.
    /// </summary>
    public class USkinSDK
    {
        //动态链接库库名                                            
        public const string DLLNAME = "USkin.dll";

        [DllImport(USkinSDK.DLLNAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int USkinInit(string userName, string sn, string skinFileName);

        [DllImport(USkinSDK.DLLNAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int USkinExit();

        [DllImport(USkinSDK.DLLNAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int USkinLoadSkin(string skinFileName);  
    }
}
