// Event handlers and event arguments of the asynchronous calls of the two SOAP proxies, in the form wsdl.exe generates them.
namespace AppScenarioInfoClientService.ScenarioEditorService {
    public delegate void removeScenarioDeviceAppCompletedEventHandler(object sender, removeScenarioDeviceAppCompletedEventArgs e);
    public partial class removeScenarioDeviceAppCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal removeScenarioDeviceAppCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void inupScenarioDeviceAppInfoCompletedEventHandler(object sender, inupScenarioDeviceAppInfoCompletedEventArgs e);
    public partial class inupScenarioDeviceAppInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal inupScenarioDeviceAppInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void getSiteScenarioVariableValuesCompletedEventHandler(object sender, getSiteScenarioVariableValuesCompletedEventArgs e);
    public partial class getSiteScenarioVariableValuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getSiteScenarioVariableValuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SiteScenarioVariableValue[] Result { get { this.RaiseExceptionIfNecessary(); return ((SiteScenarioVariableValue[])(this.results[0])); } }
    }
    public delegate void deleteComponentItemCompletedEventHandler(object sender, deleteComponentItemCompletedEventArgs e);
    public partial class deleteComponentItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal deleteComponentItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioComponent Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioComponent)(this.results[0])); } }
    }
    public delegate void getScenarioRefSoundsCompletedEventHandler(object sender, getScenarioRefSoundsCompletedEventArgs e);
    public partial class getScenarioRefSoundsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getScenarioRefSoundsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioRefSoundFile[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioRefSoundFile[])(this.results[0])); } }
    }
    public delegate void inupScenarioModelGroupCompletedEventHandler(object sender, inupScenarioModelGroupCompletedEventArgs e);
    public partial class inupScenarioModelGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal inupScenarioModelGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioModelGroup Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioModelGroup)(this.results[0])); } }
    }
    public delegate void getCompanyInfoListCompletedEventHandler(object sender, getCompanyInfoListCompletedEventArgs e);
    public partial class getCompanyInfoListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getCompanyInfoListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public CompanyInfo[] Result { get { this.RaiseExceptionIfNecessary(); return ((CompanyInfo[])(this.results[0])); } }
    }
    public delegate void selectDeviceInfoCompletedEventHandler(object sender, selectDeviceInfoCompletedEventArgs e);
    public partial class selectDeviceInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal selectDeviceInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public equip_info[] Result { get { this.RaiseExceptionIfNecessary(); return ((equip_info[])(this.results[0])); } }
    }
    public delegate void removeScenarioItemByStepCompletedEventHandler(object sender, removeScenarioItemByStepCompletedEventArgs e);
    public partial class removeScenarioItemByStepCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal removeScenarioItemByStepCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void inupScenarioItemInfoWithoutImageCompletedEventHandler(object sender, inupScenarioItemInfoWithoutImageCompletedEventArgs e);
    public partial class inupScenarioItemInfoWithoutImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal inupScenarioItemInfoWithoutImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void getCompanyDeviceListCompletedEventHandler(object sender, getCompanyDeviceListCompletedEventArgs e);
    public partial class getCompanyDeviceListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getCompanyDeviceListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public equip_info[] Result { get { this.RaiseExceptionIfNecessary(); return ((equip_info[])(this.results[0])); } }
    }
    public delegate void inupScenarioInfoCompletedEventHandler(object sender, inupScenarioInfoCompletedEventArgs e);
    public partial class inupScenarioInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal inupScenarioInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int @return { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
        public bool returnSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    public delegate void removeScenarioActorStepCompletedEventHandler(object sender, removeScenarioActorStepCompletedEventArgs e);
    public partial class removeScenarioActorStepCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal removeScenarioActorStepCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void updateModelGroupOnOldScenarioCompletedEventHandler(object sender, updateModelGroupOnOldScenarioCompletedEventArgs e);
    public partial class updateModelGroupOnOldScenarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal updateModelGroupOnOldScenarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int @return { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
        public bool returnSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    public delegate void inupScenarioActorInfoCompletedEventHandler(object sender, inupScenarioActorInfoCompletedEventArgs e);
    public partial class inupScenarioActorInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal inupScenarioActorInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void polqaTestStringCompletedEventHandler(object sender, polqaTestStringCompletedEventArgs e);
    public partial class polqaTestStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal polqaTestStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void selectScenarioInfoListCompletedEventHandler(object sender, selectScenarioInfoListCompletedEventArgs e);
    public partial class selectScenarioInfoListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal selectScenarioInfoListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Scenario[] Result { get { this.RaiseExceptionIfNecessary(); return ((Scenario[])(this.results[0])); } }
    }
    public delegate void removeScenarioStepCompletedEventHandler(object sender, removeScenarioStepCompletedEventArgs e);
    public partial class removeScenarioStepCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal removeScenarioStepCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void polqaTestTextCompletedEventHandler(object sender, polqaTestTextCompletedEventArgs e);
    public partial class polqaTestTextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal polqaTestTextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void aliveTestCompletedEventHandler(object sender, aliveTestCompletedEventArgs e);
    public partial class aliveTestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal aliveTestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public aliveTestResponse Result { get { this.RaiseExceptionIfNecessary(); return ((aliveTestResponse)(this.results[0])); } }
    }
    public delegate void getScenarioStepInfoCompletedEventHandler(object sender, getScenarioStepInfoCompletedEventArgs e);
    public partial class getScenarioStepInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getScenarioStepInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioStep[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioStep[])(this.results[0])); } }
    }
    public delegate void getScenarioActorInfoCompletedEventHandler(object sender, getScenarioActorInfoCompletedEventArgs e);
    public partial class getScenarioActorInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getScenarioActorInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioActor[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioActor[])(this.results[0])); } }
    }
    public delegate void getScenarioItemInfoWithModelGroupCompletedEventHandler(object sender, getScenarioItemInfoWithModelGroupCompletedEventArgs e);
    public partial class getScenarioItemInfoWithModelGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getScenarioItemInfoWithModelGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioItem[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioItem[])(this.results[0])); } }
    }
    public delegate void getScenarioDeviceAppInfoCompletedEventHandler(object sender, getScenarioDeviceAppInfoCompletedEventArgs e);
    public partial class getScenarioDeviceAppInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getScenarioDeviceAppInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioDeviceApp[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioDeviceApp[])(this.results[0])); } }
    }
    public delegate void deleteSiteScenarioVariableValuesCompletedEventHandler(object sender, deleteSiteScenarioVariableValuesCompletedEventArgs e);
    public partial class deleteSiteScenarioVariableValuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal deleteSiteScenarioVariableValuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int @return { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
        public bool returnSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    public delegate void inupScenarioStepInfoCompletedEventHandler(object sender, inupScenarioStepInfoCompletedEventArgs e);
    public partial class inupScenarioStepInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal inupScenarioStepInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void backupScenarioCompletedEventHandler(object sender, backupScenarioCompletedEventArgs e);
    public partial class backupScenarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal backupScenarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void addSiteScenarioVariableValuesCompletedEventHandler(object sender, addSiteScenarioVariableValuesCompletedEventArgs e);
    public partial class addSiteScenarioVariableValuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal addSiteScenarioVariableValuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int @return { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
        public bool returnSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    public delegate void getScenarioInfoCompletedEventHandler(object sender, getScenarioInfoCompletedEventArgs e);
    public partial class getScenarioInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getScenarioInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Scenario[] Result { get { this.RaiseExceptionIfNecessary(); return ((Scenario[])(this.results[0])); } }
    }
    public delegate void getSiteScenarioVariablesCompletedEventHandler(object sender, getSiteScenarioVariablesCompletedEventArgs e);
    public partial class getSiteScenarioVariablesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getSiteScenarioVariablesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SiteScenarioVariable[] Result { get { this.RaiseExceptionIfNecessary(); return ((SiteScenarioVariable[])(this.results[0])); } }
    }
    public delegate void removeScenarioItemWithModelGroupCompletedEventHandler(object sender, removeScenarioItemWithModelGroupCompletedEventArgs e);
    public partial class removeScenarioItemWithModelGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal removeScenarioItemWithModelGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void inupScenarioStepInfowithoutActorNumCompletedEventHandler(object sender, inupScenarioStepInfowithoutActorNumCompletedEventArgs e);
    public partial class inupScenarioStepInfowithoutActorNumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal inupScenarioStepInfowithoutActorNumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void selectSiteScenarioThresholdSetCompletedEventHandler(object sender, selectSiteScenarioThresholdSetCompletedEventArgs e);
    public partial class selectSiteScenarioThresholdSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal selectSiteScenarioThresholdSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public site_threshold_set[] Result { get { this.RaiseExceptionIfNecessary(); return ((site_threshold_set[])(this.results[0])); } }
    }
    public delegate void delScenarioModelGroupCompletedEventHandler(object sender, delScenarioModelGroupCompletedEventArgs e);
    public partial class delScenarioModelGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal delScenarioModelGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void insertSiteScenarioThresholdSetCompletedEventHandler(object sender, insertSiteScenarioThresholdSetCompletedEventArgs e);
    public partial class insertSiteScenarioThresholdSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal insertSiteScenarioThresholdSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void getScenarioInfoByCompanyCodeCompletedEventHandler(object sender, getScenarioInfoByCompanyCodeCompletedEventArgs e);
    public partial class getScenarioInfoByCompanyCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getScenarioInfoByCompanyCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Scenario[] Result { get { this.RaiseExceptionIfNecessary(); return ((Scenario[])(this.results[0])); } }
    }
    public delegate void insertComponentItemCompletedEventHandler(object sender, insertComponentItemCompletedEventArgs e);
    public partial class insertComponentItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal insertComponentItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioComponent Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioComponent)(this.results[0])); } }
    }
    public delegate void inupSiteScenarioVariablesCompletedEventHandler(object sender, inupSiteScenarioVariablesCompletedEventArgs e);
    public partial class inupSiteScenarioVariablesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal inupSiteScenarioVariablesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SiteScenarioVariable Result { get { this.RaiseExceptionIfNecessary(); return ((SiteScenarioVariable)(this.results[0])); } }
    }
    public delegate void selectScenarioJsonCompletedEventHandler(object sender, selectScenarioJsonCompletedEventArgs e);
    public partial class selectScenarioJsonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal selectScenarioJsonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void moveCommonModelScenarioItemCompletedEventHandler(object sender, moveCommonModelScenarioItemCompletedEventArgs e);
    public partial class moveCommonModelScenarioItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal moveCommonModelScenarioItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioItem[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioItem[])(this.results[0])); } }
    }
    public delegate void selectScenarioJsonFromStepCompletedEventHandler(object sender, selectScenarioJsonFromStepCompletedEventArgs e);
    public partial class selectScenarioJsonFromStepCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal selectScenarioJsonFromStepCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void insertScenarioRefSoundCompletedEventHandler(object sender, insertScenarioRefSoundCompletedEventArgs e);
    public partial class insertScenarioRefSoundCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal insertScenarioRefSoundCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int @return { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
        public bool returnSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    public delegate void deleteOndemandScheduleCompletedEventHandler(object sender, deleteOndemandScheduleCompletedEventArgs e);
    public partial class deleteOndemandScheduleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal deleteOndemandScheduleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void restoreBackupScenarioCompletedEventHandler(object sender, restoreBackupScenarioCompletedEventArgs e);
    public partial class restoreBackupScenarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal restoreBackupScenarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void addDeviceModelToScenarioModelGroupCompletedEventHandler(object sender, addDeviceModelToScenarioModelGroupCompletedEventArgs e);
    public partial class addDeviceModelToScenarioModelGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal addDeviceModelToScenarioModelGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void getMemoGroupListCompletedEventHandler(object sender, getMemoGroupListCompletedEventArgs e);
    public partial class getMemoGroupListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getMemoGroupListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public memo_group[] Result { get { this.RaiseExceptionIfNecessary(); return ((memo_group[])(this.results[0])); } }
    }
    public delegate void getDeviceModelListCompletedEventHandler(object sender, getDeviceModelListCompletedEventArgs e);
    public partial class getDeviceModelListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getDeviceModelListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioDeviceModel[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioDeviceModel[])(this.results[0])); } }
    }
    public delegate void getNewStepNumCompletedEventHandler(object sender, getNewStepNumCompletedEventArgs e);
    public partial class getNewStepNumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getNewStepNumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int @return { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
        public bool returnSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    public delegate void removeDeviceModelFromScenarioModelGroupCompletedEventHandler(object sender, removeDeviceModelFromScenarioModelGroupCompletedEventArgs e);
    public partial class removeDeviceModelFromScenarioModelGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal removeDeviceModelFromScenarioModelGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void inupScenarioItemInfoCompletedEventHandler(object sender, inupScenarioItemInfoCompletedEventArgs e);
    public partial class inupScenarioItemInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal inupScenarioItemInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void selectSiteOndemandScheduleCompletedEventHandler(object sender, selectSiteOndemandScheduleCompletedEventArgs e);
    public partial class selectSiteOndemandScheduleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal selectSiteOndemandScheduleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioSchedule[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioSchedule[])(this.results[0])); } }
    }
    public delegate void getScenarioItemInfoCompletedEventHandler(object sender, getScenarioItemInfoCompletedEventArgs e);
    public partial class getScenarioItemInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getScenarioItemInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioItem[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioItem[])(this.results[0])); } }
    }
    public delegate void selectComponentItemsCompletedEventHandler(object sender, selectComponentItemsCompletedEventArgs e);
    public partial class selectComponentItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal selectComponentItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioComponent[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioComponent[])(this.results[0])); } }
    }
    public delegate void getScenarioDeviceModelInfoCompletedEventHandler(object sender, getScenarioDeviceModelInfoCompletedEventArgs e);
    public partial class getScenarioDeviceModelInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getScenarioDeviceModelInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioDeviceModel[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioDeviceModel[])(this.results[0])); } }
    }
    public delegate void removeScenarioCompletedEventHandler(object sender, removeScenarioCompletedEventArgs e);
    public partial class removeScenarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal removeScenarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void removeScenarioItemCompletedEventHandler(object sender, removeScenarioItemCompletedEventArgs e);
    public partial class removeScenarioItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal removeScenarioItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void insertOndemandTestCompletedEventHandler(object sender, insertOndemandTestCompletedEventArgs e);
    public partial class insertOndemandTestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal insertOndemandTestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void getLastestBundleInfoCompletedEventHandler(object sender, getLastestBundleInfoCompletedEventArgs e);
    public partial class getLastestBundleInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getLastestBundleInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bundle_info Result { get { this.RaiseExceptionIfNecessary(); return ((bundle_info)(this.results[0])); } }
    }
    public delegate void copyScenarioInfoCompletedEventHandler(object sender, copyScenarioInfoCompletedEventArgs e);
    public partial class copyScenarioInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal copyScenarioInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void getDevicePairInfoForScenarioEditorCompletedEventHandler(object sender, getDevicePairInfoForScenarioEditorCompletedEventArgs e);
    public partial class getDevicePairInfoForScenarioEditorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getDevicePairInfoForScenarioEditorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DevicePairInfo[] Result { get { this.RaiseExceptionIfNecessary(); return ((DevicePairInfo[])(this.results[0])); } }
    }
    public delegate void getLoginUserInfoCompletedEventHandler(object sender, getLoginUserInfoCompletedEventArgs e);
    public partial class getLoginUserInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getLoginUserInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public LoginUserInfo Result { get { this.RaiseExceptionIfNecessary(); return ((LoginUserInfo)(this.results[0])); } }
    }
    public delegate void getBackupListCompletedEventHandler(object sender, getBackupListCompletedEventArgs e);
    public partial class getBackupListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getBackupListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string[] Result { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); } }
    }
    public delegate void createComponentCompletedEventHandler(object sender, createComponentCompletedEventArgs e);
    public partial class createComponentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal createComponentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioComponent Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioComponent)(this.results[0])); } }
    }
    public delegate void polqaTestCompletedEventHandler(object sender, polqaTestCompletedEventArgs e);
    public partial class polqaTestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal polqaTestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public MVoipResult Result { get { this.RaiseExceptionIfNecessary(); return ((MVoipResult)(this.results[0])); } }
    }
    public delegate void deleteSiteScenarioVariablesCompletedEventHandler(object sender, deleteSiteScenarioVariablesCompletedEventArgs e);
    public partial class deleteSiteScenarioVariablesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal deleteSiteScenarioVariablesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int @return { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
        public bool returnSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    public delegate void removeScenarioActorNumCompletedEventHandler(object sender, removeScenarioActorNumCompletedEventArgs e);
    public partial class removeScenarioActorNumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal removeScenarioActorNumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void getModelGroupListCompletedEventHandler(object sender, getModelGroupListCompletedEventArgs e);
    public partial class getModelGroupListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getModelGroupListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ScenarioModelGroup[] Result { get { this.RaiseExceptionIfNecessary(); return ((ScenarioModelGroup[])(this.results[0])); } }
    }
}

namespace AppScenarioInfoClientService.FileService {
    public delegate void uploadArgosScreenshotImageFileWithBase64CompletedEventHandler(object sender, uploadArgosScreenshotImageFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosScreenshotImageFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosScreenshotImageFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosSoundFileWithSoundDataCompletedEventHandler(object sender, uploadArgosSoundFileWithSoundDataCompletedEventArgs e);
    public partial class uploadArgosSoundFileWithSoundDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosSoundFileWithSoundDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosUserTcpdumpFileWithBase64CompletedEventHandler(object sender, uploadArgosUserTcpdumpFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosUserTcpdumpFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosUserTcpdumpFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosMeasureDataFileWithBase64CompletedEventHandler(object sender, uploadArgosMeasureDataFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosMeasureDataFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosMeasureDataFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosImageFileWithImageCompletedEventHandler(object sender, uploadArgosImageFileWithImageCompletedEventArgs e);
    public partial class uploadArgosImageFileWithImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosImageFileWithImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void listDownloadFileCompletedEventHandler(object sender, listDownloadFileCompletedEventArgs e);
    public partial class listDownloadFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal listDownloadFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string[] Result { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); } }
    }
    public delegate void uploadArgosTcpdumpFileCompletedEventHandler(object sender, uploadArgosTcpdumpFileCompletedEventArgs e);
    public partial class uploadArgosTcpdumpFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosTcpdumpFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosDownloadFileWithImageCompletedEventHandler(object sender, uploadArgosDownloadFileWithImageCompletedEventArgs e);
    public partial class uploadArgosDownloadFileWithImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosDownloadFileWithImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosScenarioFileWithDataCompletedEventHandler(object sender, uploadArgosScenarioFileWithDataCompletedEventArgs e);
    public partial class uploadArgosScenarioFileWithDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosScenarioFileWithDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosMeasureDataFileWithDataCompletedEventHandler(object sender, uploadArgosMeasureDataFileWithDataCompletedEventArgs e);
    public partial class uploadArgosMeasureDataFileWithDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosMeasureDataFileWithDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosScenarioFileWithBase64CompletedEventHandler(object sender, uploadArgosScenarioFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosScenarioFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosScenarioFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosScreenshotImageFileWithImageCompletedEventHandler(object sender, uploadArgosScreenshotImageFileWithImageCompletedEventArgs e);
    public partial class uploadArgosScreenshotImageFileWithImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosScreenshotImageFileWithImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosSoundFileWithSoundUsingBase64CompletedEventHandler(object sender, uploadArgosSoundFileWithSoundUsingBase64CompletedEventArgs e);
    public partial class uploadArgosSoundFileWithSoundUsingBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosSoundFileWithSoundUsingBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosSoundFileCompletedEventHandler(object sender, uploadArgosSoundFileCompletedEventArgs e);
    public partial class uploadArgosSoundFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosSoundFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosTcpdumpFileWithDataCompletedEventHandler(object sender, uploadArgosTcpdumpFileWithDataCompletedEventArgs e);
    public partial class uploadArgosTcpdumpFileWithDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosTcpdumpFileWithDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadImageFileCompletedEventHandler(object sender, uploadImageFileCompletedEventArgs e);
    public partial class uploadImageFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadImageFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosDownloadFileWithBase64CompletedEventHandler(object sender, uploadArgosDownloadFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosDownloadFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosDownloadFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosImageFileWithImageUsingBase64CompletedEventHandler(object sender, uploadArgosImageFileWithImageUsingBase64CompletedEventArgs e);
    public partial class uploadArgosImageFileWithImageUsingBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosImageFileWithImageUsingBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosTcpdumpFileWithBase64CompletedEventHandler(object sender, uploadArgosTcpdumpFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosTcpdumpFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosTcpdumpFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadDailyImageFileUsingByteArrayCompletedEventHandler(object sender, uploadDailyImageFileUsingByteArrayCompletedEventArgs e);
    public partial class uploadDailyImageFileUsingByteArrayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadDailyImageFileUsingByteArrayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void deleteDownloadFileCompletedEventHandler(object sender, deleteDownloadFileCompletedEventArgs e);
    public partial class deleteDownloadFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal deleteDownloadFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosDailyImageFileCompletedEventHandler(object sender, uploadArgosDailyImageFileCompletedEventArgs e);
    public partial class uploadArgosDailyImageFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosDailyImageFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosImageFileCompletedEventHandler(object sender, uploadArgosImageFileCompletedEventArgs e);
    public partial class uploadArgosImageFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosImageFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosUserTcpdumpFileWithDataCompletedEventHandler(object sender, uploadArgosUserTcpdumpFileWithDataCompletedEventArgs e);
    public partial class uploadArgosUserTcpdumpFileWithDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosUserTcpdumpFileWithDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosMeasureDataFileCompletedEventHandler(object sender, uploadArgosMeasureDataFileCompletedEventArgs e);
    public partial class uploadArgosMeasureDataFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosMeasureDataFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
}
