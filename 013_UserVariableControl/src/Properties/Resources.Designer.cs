namespace UserVariableControl.Properties {
    // Strongly-typed access to the images in Resources.resx (button icons of the variable dialogs).
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("UserVariableControl.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap add_off_22 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add_off_22"))); }
        }
        
        internal static System.Drawing.Bitmap add_on_22 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add_on_22"))); }
        }
        
        internal static System.Drawing.Bitmap icon_add {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icon_add"))); }
        }
        
        internal static System.Drawing.Bitmap icon_list {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icon_list"))); }
        }
        
        internal static System.Drawing.Bitmap icon_setting {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icon_setting"))); }
        }
        
        internal static System.Drawing.Bitmap list_off {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("list_off"))); }
        }
        
        internal static System.Drawing.Bitmap list_on {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("list_on"))); }
        }
        
        internal static System.Drawing.Bitmap setting_off {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("setting_off"))); }
        }
        
        internal static System.Drawing.Bitmap setting_on {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("setting_on"))); }
        }
    }
}
