using net.jalbevio.common.Properties;
using Microsoft.Win32;
using System.Globalization;

namespace net.jalbevio.common
{
    /// <summary>
    /// Common Resource
    /// </summary>
    public class CommonResources
    {
        /// <summary>
        /// Common Resources instance
        /// </summary>
        public static CommonResources GetCommonResources = new CommonResources();
        /// <summary>
        /// argos sub key
        /// </summary>
        const string subKey = @"Software\MIRELOR LABS\UxRobotForRPA";

        /// <summary>
        /// get resources
        /// </summary>
        /// <param name="resourceName">resource name</param>
        /// <returns>object resource</returns>
        public object GetResources(string resourceName)
        {
            // An empty default means no override is stored, so the current culture is used.
            string locale = (string)ReadArgosReg("ResourceCulture", "");
            CultureInfo resourceCulture = CultureInfo.CurrentCulture;
            if (locale.Length > 0)
            {
                try
                {
                    // An unknown culture name in the settings falls back to the current culture
                    // instead of throwing.
                    resourceCulture = new CultureInfo(locale);
                }
                catch (CultureNotFoundException)
                {
                    resourceCulture = CultureInfo.CurrentCulture;
                }
            }
            // ResourceManager falls back through parent cultures to the neutral resources and
            // returns null when the name is absent.
            return Resources.ResourceManager.GetObject(resourceName, resourceCulture);
        }

        /// <summary>
        /// read argos register
        /// </summary>
        /// <param name="findRegName">finded reg name</param>
        /// <param name="defaultValue">default Value</param>
        /// <returns>reg value</returns>
        public object ReadArgosReg(string findRegName, object defaultValue)
        {
            object results = null;

            // CreateSubKey opens the key or creates it if absent, so rk is never null here and
            // even a first read leaves the key in place.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(subKey))
            {
                // The default is returned when the value is missing.
                results = rk.GetValue(findRegName, defaultValue);
            }

            return results;
        }

    }
}
