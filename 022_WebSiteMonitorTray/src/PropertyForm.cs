/*
 * Supplies the objects a property grid shows for the application's settings, with names and
 * descriptions translated at run time. LocalizedTypeDescriptor answers the grid's metadata queries
 * for its subclass. On the first GetProperties call it wraps every reflected property in a
 * LocalizedPropertyDescriptor and caches the set. Each wrapper passes value reads, writes and
 * resets to the reflected descriptor, but replaces the DisplayName and Description attribute texts
 * with resource strings for the ConfigureForm.ci culture. UxRobotProperty's properties read and
 * write straight through MirelorRegistry, machine environment variables and, for the proxy
 * certificate, a config file, so each grid refresh reads those stores again.
 */
using net.beltero.bsl.utils;
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace WebSiteMonitorTray
{
    /// <summary>
    /// Wraps one reflected property descriptor. Passing propDescriptor to the base constructor
    /// copies its name and attributes, which is where base.DisplayName and base.Description below
    /// get their resource keys.
    /// </summary>
    public class LocalizedPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Every value operation is delegated to this descriptor, so the wrapper changes only the
        /// texts the grid shows, never how values are read or written.
        /// </summary>
        private PropertyDescriptor baseDescriptor;
        public LocalizedPropertyDescriptor(PropertyDescriptor propDescriptor) : base(propDescriptor)
        {
            this.baseDescriptor = propDescriptor;
        }

        public override bool ShouldSerializeValue(object component)
        {
            return baseDescriptor.ShouldSerializeValue(component);
        }

        public override void SetValue(object component, object value)
        {
            baseDescriptor.SetValue(component, value);
        }

        public override void ResetValue(object component)
        {
            baseDescriptor.ResetValue(component);
        }

        public override Type PropertyType
        {
            get { return baseDescriptor.PropertyType; }
        }

        public override bool IsReadOnly
        {
            get { return baseDescriptor.IsReadOnly; }
        }

        public override object GetValue(object component)
        {
            return baseDescriptor.GetValue(component);
        }

        public override Type ComponentType
        {
            get { return baseDescriptor.ComponentType; }
        }

        public override bool CanResetValue(object component)
        {
            return baseDescriptor.CanResetValue(component);
        }

        public override string DisplayName
        {
            get
            {
                // The DisplayName attribute text serves as the resource key, e.g.
                // "String_Property_TypeTextDelay" resolves to the entry of that name for culture
                // ConfigureForm.ci. ResourceManager.GetString returns null when no entry matches
                // the key.
                return Properties.Resources.ResourceManager.GetString(base.DisplayName, ConfigureForm.ci);
            }
        }

        public override string Description
        {
            get
            {
                // Same lookup as DisplayName, keyed by the Description attribute text, so each
                // property needs its own "_Desc" resource entry.
                return Properties.Resources.ResourceManager.GetString(base.Description, ConfigureForm.ci);
            }
        }
    }
    /// <summary>
    /// Base class that lets a settings object describe itself to the property grid. Every query
    /// except GetProperties goes to TypeDescriptor with noCustomTypeDesc set to true, which reads
    /// the class's own metadata without calling back into this ICustomTypeDescriptor.
    /// </summary>
    public class LocalizedTypeDescriptor : ICustomTypeDescriptor
    {
        /// <summary>
        /// Cache of wrapped descriptors. It is filled on the first GetProperties call and then
        /// returned by every later call, whatever attribute filter is passed.
        /// </summary>
        private PropertyDescriptorCollection propDescCollection;

        public object GetPropertyOwner(PropertyDescriptor propDesc)
        {
            // Returning this tells the grid to read and write the property values on this object
            // itself.
            return this;
        }

        public PropertyDescriptorCollection GetProperties(System.Attribute[] attribute)
        {
            if (propDescCollection == null)
            {
                // With noCustomTypeDesc set to true, TypeDescriptor reflects the real properties
                // instead of calling this method again. InitProperty assigns the field, so this
                // local only feeds it.
                PropertyDescriptorCollection propDescCollection = TypeDescriptor.GetProperties(this, attribute, true);
                this.InitProperty(propDescCollection);
            }
            return propDescCollection;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            if (propDescCollection == null)
            {
                PropertyDescriptorCollection propDescCollection = TypeDescriptor.GetProperties(this, true);
                this.InitProperty(propDescCollection);
            }
            return propDescCollection;
        }

        private void InitProperty(PropertyDescriptorCollection collection)
        {
            // A new collection is built, which leaves the reflected one unchanged and keeps the
            // property order.
            propDescCollection = new PropertyDescriptorCollection(null);

            foreach (PropertyDescriptor propDescriptor in collection)
            {
                propDescCollection.Add(new LocalizedPropertyDescriptor(propDescriptor));
            }
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }
    }
    /// <summary>
    /// Settings shown in the grid. Most are stored through MirelorRegistry, and
    /// MIN_HARD_SPACE_GBYTE is stored as a machine environment variable.
    /// </summary>
    public class UxRobotProperty : LocalizedTypeDescriptor
    {
        /// <summary>
        /// EnvironmentVariableTarget.Machine writes the system-wide variable, which on Windows
        /// needs administrator rights. A null or empty propertyValue deletes the variable.
        /// </summary>
        private void SetPropertyValue(string propertyName, string propertyValue)
        {
            Environment.SetEnvironmentVariable(propertyName, propertyValue, EnvironmentVariableTarget.Machine);
        }
        private string getProperties(string propertyName)
        {
            // An unset or empty variable reads back as "", so the grid shows a blank field rather
            // than null.
            string value = Environment.GetEnvironmentVariable(propertyName, EnvironmentVariableTarget.Machine);
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                return "";
            }
        }

        private bool getProperties_bool(string propertyName)
        {
            // A missing value counts as false. bool.Parse accepts only "true" or "false", in any
            // letter case, and throws FormatException on anything else, such as "1".
            string value = Environment.GetEnvironmentVariable(propertyName, EnvironmentVariableTarget.Machine);
            if (string.IsNullOrEmpty(value))
            {
                value = "false";
            }
            return bool.Parse(value);
        }

        private void SetPropertyValue_bool(string propertyName, bool propertyValue)
        {
            Environment.SetEnvironmentVariable(propertyName, propertyValue.ToString(), EnvironmentVariableTarget.Machine);
        }

        [Category("Common")]
        [DisplayName("String_Property_MIN_HARD_SPACE_GBYTE")]
        [Description("String_Property_MIN_HARD_SPACE_GBYTE_Desc")]
        public string MIN_HARD_SPACE_GBYTE
        {
            get { return getProperties("RPA_MIN_HARD_SPACE_GBYTE"); }
            set { SetPropertyValue("RPA_MIN_HARD_SPACE_GBYTE", value); }
        }

        [Description("String_Property_BrowserType_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_BrowserType")]
        public BrowserType V3Option_BrowserType
        {
            get
            {
                // The stored text is lowercased before matching, so "Edge" gives EDGE. Any value
                // other than chrome or edge, including a misspelling, maps to IEMODE, and a
                // missing key reads as chrome.
                string bstype = ((string)MirelorRegistry.ReadMirelorReg("BrowserType", "chrome")).ToLower();
                if (bstype.Equals("chrome"))
                {
                    return BrowserType.CHROME;
                }
                else if (bstype.Equals("edge"))
                {
                    return BrowserType.EDGE;
                }

                return BrowserType.IEMODE;
            }
            set
            {
                // Maps the enum back to the lowercase text the getter expects. Any value other
                // than EDGE or IEMODE is written as chrome.
                string bstype = "";
                if (value.Equals(BrowserType.EDGE))
                {
                    bstype = "edge";
                }
                else if (value.Equals(BrowserType.IEMODE))
                {
                    bstype = "iemode";
                }
                else
                {
                    bstype = "chrome";
                }

                MirelorRegistry.WriteMirelorReg("BrowserType", bstype, Microsoft.Win32.RegistryValueKind.String);
            }
        }
        [Description("String_Property_bOnlyFailSave_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_bOnlyFailSave")]
        public bool V3Option_bOnlyFailSave
        {
            get
            {
                // Any nonzero DWORD counts as true here, e.g. 2, whereas most flags below compare
                // with 1 and would read 2 as false. The cast assumes the registry value comes back
                // as an int.
                if ((int)MirelorRegistry.ReadMirelorReg("bOnlyFailSave", 0) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                MirelorRegistry.WriteMirelorReg("bOnlyFailSave", value == true ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        [Description("String_Property_bScenarioFailToRetry_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_bScenarioFailToRetry")]
        public bool V3Option_bScenarioFailToRetry
        {
            get
            {
                if ((int)MirelorRegistry.ReadMirelorReg("bScenarioFailToRetry", 0) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                MirelorRegistry.WriteMirelorReg("bScenarioFailToRetry", value == true ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }
        [Description("String_Property_scenario_max_retry_count_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_scenario_max_retry_count")]
        public int V3Option_scenario_max_retry_count
        {
            // Defaults to 3 when the value is absent. The setter writes any int without a range
            // check, zero and negatives included.
            get { return (int)MirelorRegistry.ReadMirelorReg("scenario_max_retry_count", 3); }
            set { MirelorRegistry.WriteMirelorReg("scenario_max_retry_count", value, Microsoft.Win32.RegistryValueKind.DWord); }
        }
        [Description("String_Property_TypeTextDelay_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_TypeTextDelay")]
        public int V3Option_TypeTextDelay
        {
            // Defaults to 100 when absent and is written as a DWORD without a range check.
            get { return (int)MirelorRegistry.ReadMirelorReg("TypeTextDelay", 100); }
            set { MirelorRegistry.WriteMirelorReg("TypeTextDelay", value, Microsoft.Win32.RegistryValueKind.DWord); }
        }
        [Description("String_Property_Force_BrowserSize_Y_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_Force_BrowserSize_Y")]
        public int V3Option_Force_BrowserSize_Y
        {
            // Defaults to 70 when the value is absent.
            get { return (int)MirelorRegistry.ReadMirelorReg("Force_BrowserSize_Y", 70); }
            set { MirelorRegistry.WriteMirelorReg("Force_BrowserSize_Y", value, Microsoft.Win32.RegistryValueKind.DWord); }
        }
        /// <summary>
        /// The plain TypeConverter cannot convert from a string, so the grid cell cannot be typed
        /// into and the value is changed only through HotkeyControlEditor.
        /// </summary>
        [Description("String_Property_Hotkeys_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_Hotkeys")]
        [Editor(typeof(HotkeyControlEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(System.ComponentModel.TypeConverter))]
        public string V3Option_HotKey
        {
            get
            {
                return (string)MirelorRegistry.ReadMirelorReg("StopHotKeyString", "Ctrl + Alt + Shift + S");
            }
            // The setter ignores the assigned value, so the grid always shows what
            // StopHotKeyString holds, or Ctrl + Alt + Shift + S when that value is missing.
            set
            {
            }
        }
        [Description("String_Property_bNotSaveImage_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_bNotSaveImage")]
        public bool V3Option_bNotSaveImage
        {
            get
            {
                // Only exactly 1 reads as true, and the default 0 keeps the option off while the
                // key is missing.
                return ((int)MirelorRegistry.ReadMirelorReg("bNotSaveImage", 0) == 1);
            }
            set
            {
                MirelorRegistry.WriteMirelorReg("bNotSaveImage", (value == true) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }
        [Description("String_Property_bSendPerfLog_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_bSendPerfLog")]
        public bool V3Option_bSendPerfLog
        {
            get
            {
                return ((int)MirelorRegistry.ReadMirelorReg("bSendPerfLog", 0) == 1);
            }
            set
            {
                MirelorRegistry.WriteMirelorReg("bSendPerfLog", (value == true) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }
        [Description("String_Property_StatusFormLocation_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_StatusFormLocation")]
        public PamStatusFormLocation V3Option_StatusFormLocation
        {
            get
            {
                // The enum is stored by name, so the default written here is the text "Center".
                string status = (string)MirelorRegistry.ReadMirelorReg("StatusFormLocation", PamStatusFormLocation.Center.ToString());
                PamStatusFormLocation statusLocation;
                try
                {
                    // Enum.Parse is case-sensitive here, so "center" fails. The catch then falls
                    // back to Center, as it does for any other text that cannot be parsed.
                    statusLocation = (PamStatusFormLocation)Enum.Parse(typeof(PamStatusFormLocation), status);
                }
                catch
                {
                    statusLocation = PamStatusFormLocation.Center;
                }
                return statusLocation;
            }
            set
            {
                MirelorRegistry.WriteMirelorReg("StatusFormLocation", value.ToString(), Microsoft.Win32.RegistryValueKind.String);
            }
        }

        [Description("String_Property_NewVersionNotification_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_NewVersionNotification")]
        public bool V3Option_bNewVersionNotification
        {
            get
            {
                // The default is 1, so notification stays on until the key is written as 0.
                return ((int)MirelorRegistry.ReadMirelorReg("bNewVersionNotification", 1) == 1);
            }
            set
            {
                MirelorRegistry.WriteMirelorReg("bNewVersionNotification", (value == true) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        [Description("String_Property_ProxyCertFile_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_ProxyCertFile")]
        [Editor(typeof(CertFileEditor), typeof(UITypeEditor))]
        public string V3Option_ProxyCertFIle
        {
            get
            {
                // Reading this property also brings the proxy config file into line with the
                // registry. A blank registry value deletes an existing config file and returns
                // blank.
                string value = (string)MirelorRegistry.ReadMirelorReg("ProxyCertFile", "");
                if (string.IsNullOrWhiteSpace(value) && ConfigForAlabsPPM.instance.IsExistConfigFile)
                {
                    ConfigForAlabsPPM.instance.DeleteConfigFIle();
                }
                // When the registry holds a path, three cases follow. An existing config file with
                // blank content makes the grid show blank while the registry keeps its path. A
                // config file naming another path is rewritten with the registry path. A missing
                // config file is created from it.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    if (ConfigForAlabsPPM.instance.IsExistConfigFile)
                    {
                        string filePath = ConfigForAlabsPPM.instance.ReadConfigFile();
                        if (string.IsNullOrWhiteSpace(filePath))
                        {
                            return "";
                        }
                        if (!value.Equals(filePath))
                        {
                            ConfigForAlabsPPM.instance.CreateConfigFile(value);
                            Logger.Info("ProxyCertFile is invalid. change to : {0}, old : {1}", value, filePath);
                        }
                    }
                    else
                    {
                        ConfigForAlabsPPM.instance.CreateConfigFile(value);
                        Logger.Info("Not found alabs-ppm.yaml, create file.");
                    }
                }

                return value;
            }
            set
            {
                // A path to an existing file, or a blank value, is saved to the registry and
                // written to the config file. A blank value leaves a config file behind, which the
                // next read of this property deletes because the registry value is then blank.
                if (System.IO.File.Exists(value) || string.IsNullOrWhiteSpace(value))
                {
                    MirelorRegistry.WriteMirelorReg("ProxyCertFile", value, Microsoft.Win32.RegistryValueKind.String);
                    ConfigForAlabsPPM.instance.CreateConfigFile(value);
                    Logger.Info("V3Option_ProxyCertFIle set : {0}", value);
                }
                else
                {
                    // A non-blank path to a file that does not exist clears the stored path and
                    // deletes the config file, instead of keeping the previous setting.
                    if (!string.IsNullOrWhiteSpace(value) && !System.IO.File.Exists(value))
                    {
                        MirelorRegistry.WriteMirelorReg("ProxyCertFile", "", Microsoft.Win32.RegistryValueKind.String);
                        ConfigForAlabsPPM.instance.DeleteConfigFIle();
                        Logger.Info("V3Option_ProxyCertFIle value invalid : {0}", value);
                    }
                }
            }
        }

        [Description("String_Property_RdpSession_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_RdpSession")]
        public bool V3Option_bRdpSessionStartup
        {
            get
            {
                return ((int)MirelorRegistry.ReadMirelorReg("bRdpSessionStartup", 0) == 1);
            }
            set
            {
                MirelorRegistry.WriteMirelorReg("bRdpSessionStartup", (value == true) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        [Description("String_Property_LogFolderPath_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_LogFolderPath")]
        [Editor(typeof(LogFolderNameEditor), typeof(UITypeEditor))]
        public string V3Option_LogFolderPath
        {
            get
            {
                return (string)MirelorRegistry.ReadMirelorReg("LogFolderPath", "");
            }
            set
            {
                // Surrounding spaces are trimmed before saving, so value must not be null.
                MirelorRegistry.WriteMirelorReg("LogFolderPath", value.Trim(), Microsoft.Win32.RegistryValueKind.String);
            }
        }

        /// <summary>
        /// PasswordPropertyText masks the text shown in the grid, and changes go through
        /// PasswordRegisterFormEditor. The setter ignores the assigned value, so the getter always
        /// reflects the SettingPassword registry value.
        /// </summary>
        [Category("Common")]
        [PasswordPropertyText(true)]
        [DisplayName("String_Property_SettingPassword")]
        [Description("String_Property_SettingPassword_Desc")]
        [Editor(typeof(PasswordRegisterFormEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(System.ComponentModel.TypeConverter))]
        public string V3Option_SettingPassword
        {
            get
            {
                return (string)MirelorRegistry.ReadMirelorReg("SettingPassword", "");
            }
            set
            {
            }
        }
        [Description("String_Property_bUploadImage_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_bUploadImage")]
        public bool V3Option_bUploadImage
        {
            get
            {
                // The default is 1, so uploading is on while the key is missing.
                return ((int)MirelorRegistry.ReadMirelorReg("bUploadImage", 1) == 1);
            }
            set
            {
                MirelorRegistry.WriteMirelorReg("bUploadImage", (value == true) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }
        [Description("String_Property_bBlockUserInput_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_bBlockUserInput")]
        public bool V3Option_bBlockUserInput
        {
            get
            {
                return ((int)MirelorRegistry.ReadMirelorReg("bBlockUserInput", 0) == 1);
            }
            set
            {
                MirelorRegistry.WriteMirelorReg("bBlockUserInput", (value == true) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }
        /// <summary>
        /// The Info_ properties have getters only and carry ReadOnly(true), so the grid shows them
        /// but cannot change them.
        /// </summary>
        [Description("String_Property_InfoUserAccount_Desc")]
        [Category("About PAM Info")]
        [DisplayName("String_Property_InfoUserAccount")]
        [ReadOnly(true)]
        public string Info_UserAccount
        {
            get
            {
                return (string)MirelorRegistry.ReadMirelorReg("deviceAccount", "");
            }
        }
        [Description("String_Property_InfoPamName_Desc")]
        [Category("About PAM Info")]
        [DisplayName("String_Property_InfoPamName")]
        [ReadOnly(true)]
        public string Info_PamName
        {
            get
            {
                return (string)MirelorRegistry.ReadMirelorReg("deviceName", "");
            }
        }
        [Description("String_Property_InfoPamKey_Desc")]
        [Category("About PAM Info")]
        [DisplayName("String_Property_InfoPamKey")]
        [ReadOnly(true)]
        public string Info_PamKey
        {
            get
            {
                return PamKeyManager.GetPamKey;
            }
        }
        /// <summary>
        /// ReadOnly(true) stops the grid from editing this flag, but the public setter still lets
        /// code write it.
        /// </summary>
        [Description("String_Property_bMaintainPluginLog_Desc")]
        [Category("PAM")]
        [DisplayName("String_Property_bMaintainPluginLog")]
        [ReadOnly(true)]
        public bool V3Option_bMaintainPluginLog
        {
            get
            {
                return ((int)MirelorRegistry.ReadMirelorReg("bMaintainPluginLog", 0) == 1);
            }
            set
            {
                MirelorRegistry.WriteMirelorReg("bMaintainPluginLog", (value == true) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }
    }
}
