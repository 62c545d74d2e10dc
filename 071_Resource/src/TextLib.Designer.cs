namespace Resource {
    // Plain resource class in the form StronglyTypedResourceBuilder writes: texts of the user interface, one member per entry of TextLib.resx.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class TextLib {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TextLib() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resource.TextLib", typeof(TextLib).Assembly);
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
        
        public static string Action { get { return ResourceManager.GetString("Action", resourceCulture); } }
        public static string Actions { get { return ResourceManager.GetString("Actions", resourceCulture); } }
        public static string AddCase { get { return ResourceManager.GetString("AddCase", resourceCulture); } }
        public static string AddItem { get { return ResourceManager.GetString("AddItem", resourceCulture); } }
        public static string Already_Running { get { return ResourceManager.GetString("Already_Running", resourceCulture); } }
        public static string AnyError { get { return ResourceManager.GetString("AnyError", resourceCulture); } }
        public static string AppName { get { return ResourceManager.GetString("AppName", resourceCulture); } }
        public static string Array { get { return ResourceManager.GetString("Array", resourceCulture); } }
        public static string AvailableUpdate { get { return ResourceManager.GetString("AvailableUpdate", resourceCulture); } }
        public static string Beep { get { return ResourceManager.GetString("Beep", resourceCulture); } }
        public static string Button1 { get { return ResourceManager.GetString("Button1", resourceCulture); } }
        public static string Button2 { get { return ResourceManager.GetString("Button2", resourceCulture); } }
        public static string Button3 { get { return ResourceManager.GetString("Button3", resourceCulture); } }
        public static string ButtonAction { get { return ResourceManager.GetString("ButtonAction", resourceCulture); } }
        public static string CallStepOrFunction { get { return ResourceManager.GetString("CallStepOrFunction", resourceCulture); } }
        public static string Cancel { get { return ResourceManager.GetString("Cancel", resourceCulture); } }
        public static string CaseDecision { get { return ResourceManager.GetString("CaseDecision", resourceCulture); } }
        public static string Cases { get { return ResourceManager.GetString("Cases", resourceCulture); } }
        public static string CheckIdPw { get { return ResourceManager.GetString("CheckIdPw", resourceCulture); } }
        public static string CheckUpdate { get { return ResourceManager.GetString("CheckUpdate", resourceCulture); } }
        public static string ChooseOne { get { return ResourceManager.GetString("ChooseOne", resourceCulture); } }
        public static string Close { get { return ResourceManager.GetString("Close", resourceCulture); } }
        public static string Confirm { get { return ResourceManager.GetString("Confirm", resourceCulture); } }
        public static string ConnectionFailed { get { return ResourceManager.GetString("ConnectionFailed", resourceCulture); } }
        public static string Continue { get { return ResourceManager.GetString("Continue", resourceCulture); } }
        public static string Count { get { return ResourceManager.GetString("Count", resourceCulture); } }
        public static string DefaultValue { get { return ResourceManager.GetString("DefaultValue", resourceCulture); } }
        public static string Delete { get { return ResourceManager.GetString("Delete", resourceCulture); } }
        public static string Delete_Encrypted_Text { get { return ResourceManager.GetString("Delete_Encrypted_Text", resourceCulture); } }
        public static string DeleteSelectedItem { get { return ResourceManager.GetString("DeleteSelectedItem", resourceCulture); } }
        public static string Description { get { return ResourceManager.GetString("Description", resourceCulture); } }
        public static string Disabled { get { return ResourceManager.GetString("Disabled", resourceCulture); } }
        public static string Duration_sec { get { return ResourceManager.GetString("Duration_sec", resourceCulture); } }
        public static string Equip { get { return ResourceManager.GetString("Equip", resourceCulture); } }
        public static string Error { get { return ResourceManager.GetString("Error", resourceCulture); } }
        public static string Exit { get { return ResourceManager.GetString("Exit", resourceCulture); } }
        public static string Fail { get { return ResourceManager.GetString("Fail", resourceCulture); } }
        public static string FailedToServerInfo { get { return ResourceManager.GetString("FailedToServerInfo", resourceCulture); } }
        public static string FailureHandler { get { return ResourceManager.GetString("FailureHandler", resourceCulture); } }
        public static string FileName { get { return ResourceManager.GetString("FileName", resourceCulture); } }
        public static string FilePath { get { return ResourceManager.GetString("FilePath", resourceCulture); } }
        public static string FipsOptionMessage { get { return ResourceManager.GetString("FipsOptionMessage", resourceCulture); } }
        public static string Function { get { return ResourceManager.GetString("Function", resourceCulture); } }
        public static string Goto { get { return ResourceManager.GetString("Goto", resourceCulture); } }
        public static string GroupManager { get { return ResourceManager.GetString("GroupManager", resourceCulture); } }
        public static string GroupName { get { return ResourceManager.GetString("GroupName", resourceCulture); } }
        public static string IconPanel_Hide { get { return ResourceManager.GetString("IconPanel_Hide", resourceCulture); } }
        public static string IconPanel_More { get { return ResourceManager.GetString("IconPanel_More", resourceCulture); } }
        public static string Infomation { get { return ResourceManager.GetString("Infomation", resourceCulture); } }
        public static string InitPlugins { get { return ResourceManager.GetString("InitPlugins", resourceCulture); } }
        public static string InputVariableName { get { return ResourceManager.GetString("InputVariableName", resourceCulture); } }
        public static string Install { get { return ResourceManager.GetString("Install", resourceCulture); } }
        public static string Interactives { get { return ResourceManager.GetString("Interactives", resourceCulture); } }
        public static string IsArray { get { return ResourceManager.GetString("IsArray", resourceCulture); } }
        public static string ItemNumber { get { return ResourceManager.GetString("ItemNumber", resourceCulture); } }
        public static string KillEditors { get { return ResourceManager.GetString("KillEditors", resourceCulture); } }
        public static string Memo { get { return ResourceManager.GetString("Memo", resourceCulture); } }
        public static string Name { get { return ResourceManager.GetString("Name", resourceCulture); } }
        public static string NameCanNotContain { get { return ResourceManager.GetString("NameCanNotContain", resourceCulture); } }
        public static string NextAction { get { return ResourceManager.GetString("NextAction", resourceCulture); } }
        public static string No_Update { get { return ResourceManager.GetString("No_Update", resourceCulture); } }
        public static string NoCase { get { return ResourceManager.GetString("NoCase", resourceCulture); } }
        public static string NotExistPath { get { return ResourceManager.GetString("NotExistPath", resourceCulture); } }
        public static string OK { get { return ResourceManager.GetString("OK", resourceCulture); } }
        public static string Open { get { return ResourceManager.GetString("Open", resourceCulture); } }
        public static string OperationName { get { return ResourceManager.GetString("OperationName", resourceCulture); } }
        public static string Operations { get { return ResourceManager.GetString("Operations", resourceCulture); } }
        public static string PCScenarioStudio { get { return ResourceManager.GetString("PCScenarioStudio", resourceCulture); } }
        public static string Please_Select_Sever { get { return ResourceManager.GetString("Please_Select_Sever", resourceCulture); } }
        public static string PluginResultGroupBoxName { get { return ResourceManager.GetString("PluginResultGroupBoxName", resourceCulture); } }
        public static string PopupTitle { get { return ResourceManager.GetString("PopupTitle", resourceCulture); } }
        public static string PpmTrustedHost { get { return ResourceManager.GetString("PpmTrustedHost", resourceCulture); } }
        public static string PrivateTag { get { return ResourceManager.GetString("PrivateTag", resourceCulture); } }
        public static string Read { get { return ResourceManager.GetString("Read", resourceCulture); } }
        public static string ReadWrite { get { return ResourceManager.GetString("ReadWrite", resourceCulture); } }
        public static string RememberId { get { return ResourceManager.GetString("RememberId", resourceCulture); } }
        public static string RememberPw { get { return ResourceManager.GetString("RememberPw", resourceCulture); } }
        public static string ResultType { get { return ResourceManager.GetString("ResultType", resourceCulture); } }
        public static string ResumeDescription { get { return ResourceManager.GetString("ResumeDescription", resourceCulture); } }
        public static string ResumeOrGoto { get { return ResourceManager.GetString("ResumeOrGoto", resourceCulture); } }
        public static string Save { get { return ResourceManager.GetString("Save", resourceCulture); } }
        public static string SaveChangedVariables { get { return ResourceManager.GetString("SaveChangedVariables", resourceCulture); } }
        public static string ScenarioStudioLauncher { get { return ResourceManager.GetString("ScenarioStudioLauncher", resourceCulture); } }
        public static string SelectFile { get { return ResourceManager.GetString("SelectFile", resourceCulture); } }
        public static string SelectItem { get { return ResourceManager.GetString("SelectItem", resourceCulture); } }
        public static string SendingReport { get { return ResourceManager.GetString("SendingReport", resourceCulture); } }
        public static string SendLogs { get { return ResourceManager.GetString("SendLogs", resourceCulture); } }
        public static string SetGoogleUserCredentialForStu { get { return ResourceManager.GetString("SetGoogleUserCredentialForStu", resourceCulture); } }
        public static string SheetName { get { return ResourceManager.GetString("SheetName", resourceCulture); } }
        public static string Step { get { return ResourceManager.GetString("Step", resourceCulture); } }
        public static string StopRecShortCut { get { return ResourceManager.GetString("StopRecShortCut", resourceCulture); } }
        public static string Success { get { return ResourceManager.GetString("Success", resourceCulture); } }
        public static string SystemCalls { get { return ResourceManager.GetString("SystemCalls", resourceCulture); } }
        public static string Title { get { return ResourceManager.GetString("Title", resourceCulture); } }
        public static string TrayText { get { return ResourceManager.GetString("TrayText", resourceCulture); } }
        public static string TrayToolTipText { get { return ResourceManager.GetString("TrayToolTipText", resourceCulture); } }
        public static string TrayToolTipTitle { get { return ResourceManager.GetString("TrayToolTipTitle", resourceCulture); } }
        public static string Update_Available { get { return ResourceManager.GetString("Update_Available", resourceCulture); } }
        public static string Update_Force_Message_Param2 { get { return ResourceManager.GetString("Update_Force_Message_Param2", resourceCulture); } }
        public static string Update_Message_Param2 { get { return ResourceManager.GetString("Update_Message_Param2", resourceCulture); } }
        public static string UsingVariableDontDelete { get { return ResourceManager.GetString("UsingVariableDontDelete", resourceCulture); } }
        public static string UsingVariableDontEdit { get { return ResourceManager.GetString("UsingVariableDontEdit", resourceCulture); } }
        public static string VariableList { get { return ResourceManager.GetString("VariableList", resourceCulture); } }
        public static string VariableName { get { return ResourceManager.GetString("VariableName", resourceCulture); } }
        public static string Variables { get { return ResourceManager.GetString("Variables", resourceCulture); } }
        public static string Verifications { get { return ResourceManager.GetString("Verifications", resourceCulture); } }
        public static string Version { get { return ResourceManager.GetString("Version", resourceCulture); } }
        public static string VisualCpp2015 { get { return ResourceManager.GetString("VisualCpp2015", resourceCulture); } }
        public static string Warning { get { return ResourceManager.GetString("Warning", resourceCulture); } }
        public static string Write { get { return ResourceManager.GetString("Write", resourceCulture); } }
    }
}
