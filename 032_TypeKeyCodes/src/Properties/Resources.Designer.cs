namespace TypeKeyCodeActionControl.Properties {
    // Strongly-typed access to the images in Resources.resx (add/remove buttons of the key-code list).
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TypeKeyCodeActionControl.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static System.Drawing.Bitmap del_off_22 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("del_off_22"))); }
        }
        
        internal static System.Drawing.Bitmap del_on_22 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("del_on_22"))); }
        }
        
        internal static System.Drawing.Bitmap icon_add {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icon_add"))); }
        }
        
        internal static System.Drawing.Bitmap icon_del {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icon_del"))); }
        }
    }
}
