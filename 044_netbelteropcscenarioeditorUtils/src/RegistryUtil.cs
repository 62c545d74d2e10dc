using System;
using Microsoft.Win32;
using net.beltero.bsl.utils;

namespace net.beltero.pc.scenarioeditorUtils
{
    /// <summary>
    /// Launcher settings in the same registry key as Options (Application.UserAppDataRegistry).
    /// Hidden values live in the product key without the version, so they outlive an update.
    /// </summary>
    public class RegistryUtil
    {
        private RegistryKey hiddenKey()
        {
            return Registry.CurrentUser.CreateSubKey("Software\\" + System.Windows.Forms.Application.CompanyName + "\\" + System.Windows.Forms.Application.ProductName);
        }

        public Object getOptionValueFromRegistry(String optionProperty, Object defaultValue)
        {
            return Options.getOptionValueFromRegistry(optionProperty, defaultValue);
        }

        public void setOptionValueToRegistry(String optionProperty, Object value)
        {
            Options.setOptionValueToRegistry(optionProperty, value);
        }

        public void deletOptionValueOfRegistry(String optionProperty)
        {
            try
            {
                System.Windows.Forms.Application.UserAppDataRegistry.DeleteValue(optionProperty, false);
            }
            catch (Exception e)
            {
                Logger.Error("Delete option value of registry error => {0}", e.ToString());
            }
        }

        public Object getOptionValueFromHiddenRegistry(String optionProperty, Object defaultValue)
        {
            try
            {
                using (RegistryKey key = hiddenKey())
                    return key.GetValue(optionProperty, defaultValue);
            }
            catch (Exception e)
            {
                Logger.Error("Get option value from hidden registry error => {0}", e.ToString());
                return defaultValue;
            }
        }

        public void setOptionValueToHiddenRegistry(String optionProperty, Object value)
        {
            if (value == null) return;

            try
            {
                using (RegistryKey key = hiddenKey())
                    key.SetValue(optionProperty, value);
            }
            catch (Exception e)
            {
                Logger.Error("Set option value to hidden registry error => {0}", e.ToString());
            }
        }
    }
}
