namespace BeldeTix.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BeldeTix.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string VERSION {
            get { return ResourceManager.GetString("VERSION", resourceCulture); }
        }
        
        internal static string VERSION_PAM {
            get { return ResourceManager.GetString("VERSION_PAM", resourceCulture); }
        }
        
        internal static byte[] MirelorSSUpdateManager {
            get { return ((byte[])(ResourceManager.GetObject("MirelorSSUpdateManager", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap InputBox {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("InputBox", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_appSE {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_appSE", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_appSE_down {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_appSE_down", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_appSE_over {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_appSE_over", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_minimum {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_minimum", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_minimum_down {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_minimum_down", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_minimum_over {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_minimum_over", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_ok {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_ok", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_ok_down {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_ok_down", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_ok_inert {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_ok_inert", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_ok_over {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_ok_over", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_pcSE {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_pcSE", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_pcSE_down {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_pcSE_down", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_pcSE_over {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_pcSE_over", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_setup {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_setup", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_setup_down {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_setup_down", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_setup_over {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_setup_over", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_x {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_x", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_x_down {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_x_down", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap btn_x_over {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_x_over", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap checkbox0 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("checkbox0", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap checkbox1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("checkbox1", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap failure {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("failure", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap success {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("success", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap titlebar {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("titlebar", resourceCulture))); }
        }
    }
}
