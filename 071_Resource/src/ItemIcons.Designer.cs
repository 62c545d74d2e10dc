namespace Resource {
    // Plain resource class in the form StronglyTypedResourceBuilder writes: the icons of the scenario items, one member per entry of ItemIcons.resx.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ItemIcons {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ItemIcons() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resource.ItemIcons", typeof(ItemIcons).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static System.Drawing.Bitmap _if { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_if", resourceCulture))); } }
        public static System.Drawing.Bitmap Beep { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Beep", resourceCulture))); } }
        public static System.Drawing.Bitmap BlankIcon { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BlankIcon", resourceCulture))); } }
        public static System.Drawing.Bitmap BlockUserInput { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BlockUserInput", resourceCulture))); } }
        public static System.Drawing.Bitmap BrowserScript { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BrowserScript", resourceCulture))); } }
        public static System.Drawing.Bitmap case_icon { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("case_icon", resourceCulture))); } }
        public static System.Drawing.Bitmap ChangeImage { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ChangeImage", resourceCulture))); } }
        public static System.Drawing.Bitmap ClearCache { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ClearCache", resourceCulture))); } }
        public static System.Drawing.Bitmap ClosePopup { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ClosePopup", resourceCulture))); } }
        public static System.Drawing.Bitmap CompareImage { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CompareImage", resourceCulture))); } }
        public static System.Drawing.Bitmap Component { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Component", resourceCulture))); } }
        public static System.Drawing.Bitmap CropImageEvent_8 { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CropImageEvent_8", resourceCulture))); } }
        public static System.Drawing.Bitmap CSV { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CSV", resourceCulture))); } }
        public static System.Drawing.Bitmap Delay { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Delay", resourceCulture))); } }
        public static System.Drawing.Bitmap DeleteFile { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DeleteFile", resourceCulture))); } }
        public static System.Drawing.Bitmap Document { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Document", resourceCulture))); } }
        public static System.Drawing.Bitmap EndScenario { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("EndScenario", resourceCulture))); } }
        public static System.Drawing.Bitmap EndStep { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("EndStep", resourceCulture))); } }
        public static System.Drawing.Bitmap Excel { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Excel", resourceCulture))); } }
        public static System.Drawing.Bitmap ExecuteProcess { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExecuteProcess", resourceCulture))); } }
        public static System.Drawing.Bitmap ExecuteScenario { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExecuteScenario", resourceCulture))); } }
        public static System.Drawing.Bitmap Frame { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Frame", resourceCulture))); } }
        public static System.Drawing.Bitmap function { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("function", resourceCulture))); } }
        public static System.Drawing.Bitmap Goto { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Goto", resourceCulture))); } }
        public static System.Drawing.Bitmap HTMLAction { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("HTMLAction", resourceCulture))); } }
        public static System.Drawing.Bitmap InputKey { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("InputKey", resourceCulture))); } }
        public static System.Drawing.Bitmap MouseClick { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MouseClick", resourceCulture))); } }
        public static System.Drawing.Bitmap Navigate { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Navigate", resourceCulture))); } }
        public static System.Drawing.Bitmap OCR { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OCR", resourceCulture))); } }
        public static System.Drawing.Bitmap OtherWindow { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OtherWindow", resourceCulture))); } }
        public static System.Drawing.Bitmap plugin_block { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("plugin_block", resourceCulture))); } }
        public static System.Drawing.Bitmap Popup { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Popup", resourceCulture))); } }
        public static System.Drawing.Bitmap PurchasePlugin { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PurchasePlugin", resourceCulture))); } }
        public static System.Drawing.Bitmap ReadMessageFinal { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ReadMessageFinal", resourceCulture))); } }
        public static System.Drawing.Bitmap Repeat { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Repeat", resourceCulture))); } }
        public static System.Drawing.Bitmap RunModule { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RunModule", resourceCulture))); } }
        public static System.Drawing.Bitmap Scroll { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scroll", resourceCulture))); } }
        public static System.Drawing.Bitmap SearchImage { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SearchImage", resourceCulture))); } }
        public static System.Drawing.Bitmap SendEmail { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SendEmail", resourceCulture))); } }
        public static System.Drawing.Bitmap SetVariable { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SetVariable", resourceCulture))); } }
        public static System.Drawing.Bitmap StopProcess { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StopProcess", resourceCulture))); } }
        public static System.Drawing.Bitmap TextMatch { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TextMatch", resourceCulture))); } }
        public static System.Drawing.Bitmap TypeKeys { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TypeKeys", resourceCulture))); } }
        public static System.Drawing.Bitmap UserInputPopup { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("UserInputPopup", resourceCulture))); } }
        public static System.Drawing.Bitmap UserModule { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("UserModule", resourceCulture))); } }
        public static System.Drawing.Bitmap ViewVariables { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ViewVariables", resourceCulture))); } }
        public static System.Drawing.Bitmap WaitingHTML { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("WaitingHTML", resourceCulture))); } }
        public static System.Drawing.Bitmap WatingPopup { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("WatingPopup", resourceCulture))); } }
        public static System.Drawing.Bitmap WindowObject { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("WindowObject", resourceCulture))); } }
    }
}
