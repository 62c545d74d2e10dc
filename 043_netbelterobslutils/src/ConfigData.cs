using System;
using System.Windows.Forms;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Settings shared by the scenario editor's parts, kept in the editor's user registry key (where its
    /// Options live too).
    /// </summary>
    public class ConfigData
    {
        public static object GetConfigFromEditorCommon(string key)
        {
            try
            {
                return Application.UserAppDataRegistry.GetValue(key, null);
            }
            catch (Exception e)
            {
                Logger.Error("GetConfigFromEditorCommon error => {0}", e.ToString());
                return null;
            }
        }

        public static void setConfigValueToEditorCommon(string key, object value)
        {
            Application.UserAppDataRegistry.SetValue(key, value);
        }
    }
}
