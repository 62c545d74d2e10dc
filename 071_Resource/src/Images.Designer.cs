namespace Resource {
    /// <summary>
    ///   Lớp tài nguyên được định kiểu mạnh, dùng để tra cứu các chuỗi đã bản địa hóa, v.v.
    /// </summary>
    // Lớp này được StronglyTypedResourceBuilder tự động phát sinh
    // bằng một công cụ chẳng hạn như ResGen hoặc Visual Studio.
    // Để thêm hoặc bớt thành viên, hãy chỉnh sửa tệp .ResX rồi chạy lại ResGen
    // với tùy chọn /str hoặc xây dựng lại dự án VS của mình.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Images {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Images() {
        }
        
        /// <summary>
        ///   Trả về thể hiện ResourceManager được lưu đệm bởi lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resource.Images", typeof(Images).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Ghi đè thuộc tính CurrentUICulture của luồng hiện tại cho tất cả
        ///   các lần tra cứu tài nguyên bằng lớp tài nguyên được định kiểu mạnh này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap add_down {
            get {
                object obj = ResourceManager.GetObject("add_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap add_off {
            get {
                object obj = ResourceManager.GetObject("add_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap add_on {
            get {
                object obj = ResourceManager.GetObject("add_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap alret {
            get {
                object obj = ResourceManager.GetObject("alret", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_cencel {
            get {
                object obj = ResourceManager.GetObject("btn_cencel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_cencel_down {
            get {
                object obj = ResourceManager.GetObject("btn_cencel_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_cencel_hover {
            get {
                object obj = ResourceManager.GetObject("btn_cencel_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_save {
            get {
                object obj = ResourceManager.GetObject("btn_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_save_down {
            get {
                object obj = ResourceManager.GetObject("btn_save_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_save_hover {
            get {
                object obj = ResourceManager.GetObject("btn_save_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_skip_down {
            get {
                object obj = ResourceManager.GetObject("btn_skip_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_skip_gray {
            get {
                object obj = ResourceManager.GetObject("btn_skip_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_skip_gray_down {
            get {
                object obj = ResourceManager.GetObject("btn_skip_gray_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_skip_gray_hover {
            get {
                object obj = ResourceManager.GetObject("btn_skip_gray_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_skip_off {
            get {
                object obj = ResourceManager.GetObject("btn_skip_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap btn_skip_on {
            get {
                object obj = ResourceManager.GetObject("btn_skip_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap cancel_off {
            get {
                object obj = ResourceManager.GetObject("cancel_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap cancel_on {
            get {
                object obj = ResourceManager.GetObject("cancel_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap cart_icon5 {
            get {
                object obj = ResourceManager.GetObject("cart_icon5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ChangeImage {
            get {
                object obj = ResourceManager.GetObject("ChangeImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap check {
            get {
                object obj = ResourceManager.GetObject("check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ClickPoint {
            get {
                object obj = ResourceManager.GetObject("ClickPoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap clipboardCopy {
            get {
                object obj = ResourceManager.GetObject("clipboardCopy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap CropImage {
            get {
                object obj = ResourceManager.GetObject("CropImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap CropImage_3 {
            get {
                object obj = ResourceManager.GetObject("CropImage_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap CropText {
            get {
                object obj = ResourceManager.GetObject("CropText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap del_down {
            get {
                object obj = ResourceManager.GetObject("del_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap del_off {
            get {
                object obj = ResourceManager.GetObject("del_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap del_on {
            get {
                object obj = ResourceManager.GetObject("del_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap drag_folder_2 {
            get {
                object obj = ResourceManager.GetObject("drag_folder_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap filter_add {
            get {
                object obj = ResourceManager.GetObject("filter_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap filter_delete {
            get {
                object obj = ResourceManager.GetObject("filter_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap icon_setting {
            get {
                object obj = ResourceManager.GetObject("icon_setting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap jumptostep {
            get {
                object obj = ResourceManager.GetObject("jumptostep", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap MouseDouble {
            get {
                object obj = ResourceManager.GetObject("MouseDouble", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap MouseLeft {
            get {
                object obj = ResourceManager.GetObject("MouseLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap MouseMove {
            get {
                object obj = ResourceManager.GetObject("MouseMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap MouseRight {
            get {
                object obj = ResourceManager.GetObject("MouseRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap MouseTriple {
            get {
                object obj = ResourceManager.GetObject("MouseTriple", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Icon được bản địa hóa.
        /// </summary>
        public static System.Drawing.Icon PC {
            get {
                object obj = ResourceManager.GetObject("PC", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Icon được bản địa hóa.
        /// </summary>
        public static System.Drawing.Icon PC_Red {
            get {
                object obj = ResourceManager.GetObject("PC_Red", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap record_icon {
            get {
                object obj = ResourceManager.GetObject("record_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap red_icon {
            get {
                object obj = ResourceManager.GetObject("red_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject("refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap refresh_down {
            get {
                object obj = ResourceManager.GetObject("refresh_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap refresh_hover {
            get {
                object obj = ResourceManager.GetObject("refresh_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap save {
            get {
                object obj = ResourceManager.GetObject("save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap save_down {
            get {
                object obj = ResourceManager.GetObject("save_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap save_off {
            get {
                object obj = ResourceManager.GetObject("save_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap save_on {
            get {
                object obj = ResourceManager.GetObject("save_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap save_on1 {
            get {
                object obj = ResourceManager.GetObject("save_on1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ScanDirection_BottomLeft {
            get {
                object obj = ResourceManager.GetObject("ScanDirection_BottomLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ScanDirection_BottomRight {
            get {
                object obj = ResourceManager.GetObject("ScanDirection_BottomRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ScanDirection_LeftBottom {
            get {
                object obj = ResourceManager.GetObject("ScanDirection_LeftBottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ScanDirection_LeftTop {
            get {
                object obj = ResourceManager.GetObject("ScanDirection_LeftTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ScanDirection_RightBottom {
            get {
                object obj = ResourceManager.GetObject("ScanDirection_RightBottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ScanDirection_RightTop {
            get {
                object obj = ResourceManager.GetObject("ScanDirection_RightTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ScanDirection_TopLeft {
            get {
                object obj = ResourceManager.GetObject("ScanDirection_TopLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ScanDirection_TopRight {
            get {
                object obj = ResourceManager.GetObject("ScanDirection_TopRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ScreenshotCapture {
            get {
                object obj = ResourceManager.GetObject("ScreenshotCapture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap ScreenshotWindow {
            get {
                object obj = ResourceManager.GetObject("ScreenshotWindow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap SearchLocation {
            get {
                object obj = ResourceManager.GetObject("SearchLocation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap setting {
            get {
                object obj = ResourceManager.GetObject("setting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap setting_down {
            get {
                object obj = ResourceManager.GetObject("setting_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap setting_on {
            get {
                object obj = ResourceManager.GetObject("setting_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap skip_label {
            get {
                object obj = ResourceManager.GetObject("skip_label", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap được bản địa hóa.
        /// </summary>
        public static System.Drawing.Bitmap sms {
            get {
                object obj = ResourceManager.GetObject("sms", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
