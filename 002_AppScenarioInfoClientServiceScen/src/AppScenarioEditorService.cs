namespace AppScenarioInfoClientService.ScenarioEditorService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AppScenarioEditorServiceSoap11Binding", Namespace="http://webservice.m.argos.beltero.net")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageMatch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PolqaResultData))]
    public class AppScenarioEditorService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private const string XARGOS_AUTH_API_RES_STATUS = "x-argos-res-status";

        private const string XARGOS_AUTH_EXPIRED_TIME = "x-argos-res-expired";

        public string hostInfo;

        private System.Threading.SendOrPostCallback removeScenarioDeviceAppOperationCompleted;
        
        private System.Threading.SendOrPostCallback inupScenarioDeviceAppInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSiteScenarioVariableValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteComponentItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScenarioRefSoundsOperationCompleted;
        
        private System.Threading.SendOrPostCallback inupScenarioModelGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCompanyInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback selectDeviceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeScenarioItemByStepOperationCompleted;
        
        private System.Threading.SendOrPostCallback inupScenarioItemInfoWithoutImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCompanyDeviceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback inupScenarioInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeScenarioActorStepOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateModelGroupOnOldScenarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback inupScenarioActorInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback polqaTestStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback selectScenarioInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeScenarioStepOperationCompleted;
        
        private System.Threading.SendOrPostCallback polqaTestTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback aliveTestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScenarioStepInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScenarioActorInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScenarioItemInfoWithModelGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScenarioDeviceAppInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteSiteScenarioVariableValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback inupScenarioStepInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback backupScenarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback addSiteScenarioVariableValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScenarioInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSiteScenarioVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeScenarioItemWithModelGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback inupScenarioStepInfowithoutActorNumOperationCompleted;
        
        private System.Threading.SendOrPostCallback selectSiteScenarioThresholdSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback delScenarioModelGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertSiteScenarioThresholdSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScenarioInfoByCompanyCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertComponentItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback inupSiteScenarioVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback selectScenarioJsonOperationCompleted;
        
        private System.Threading.SendOrPostCallback moveCommonModelScenarioItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback selectScenarioJsonFromStepOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertScenarioRefSoundOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteOndemandScheduleOperationCompleted;
        
        private System.Threading.SendOrPostCallback restoreBackupScenarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback addDeviceModelToScenarioModelGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMemoGroupListOperationCompleted;

        private System.Threading.SendOrPostCallback getDeviceModelListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNewStepNumOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeDeviceModelFromScenarioModelGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback inupScenarioItemInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback selectSiteOndemandScheduleOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScenarioItemInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback selectComponentItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScenarioDeviceModelInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeScenarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeScenarioItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertOndemandTestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLastestBundleInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyScenarioInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDevicePairInfoForScenarioEditorOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLoginUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBackupListOperationCompleted;
        
        private System.Threading.SendOrPostCallback createComponentOperationCompleted;
        
        private System.Threading.SendOrPostCallback polqaTestOperationCompleted;

        private System.Threading.SendOrPostCallback deleteSiteScenarioVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeScenarioActorNumOperationCompleted;
        
        private System.Threading.SendOrPostCallback getModelGroupListOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public AppScenarioEditorService(string serverUri) {
            if (!serverUri.EndsWith("Endpoint/"))
            {
                this.hostInfo = serverUri;
                serverUri = string.Format("{0}/services/AppScenarioEditorService.AppScenarioEditorServiceHttpSoap11Endpoint/", this.hostInfo);
            }
           
            this.Url = serverUri;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        protected override System.Net.WebResponse GetWebResponse(System.Net.WebRequest request)
        {
            string[] result = null;
            System.Net.WebResponse response = null;

            try
            {
                response = base.GetWebResponse(request);
            }
            catch (System.Exception ex)
            {
                net.beltero.bsl.utils.Logger.Info("err => {0}", ex.ToString());
                throw;
            }

            response.Headers.GetValues(AppScenarioEditorService.XARGOS_AUTH_API_RES_STATUS);

            result = response.Headers.GetValues(AppScenarioEditorService.XARGOS_AUTH_EXPIRED_TIME);
            long expiredTime = 0L;
            if (result != null && result.Length != 0 && long.TryParse(result[0], out expiredTime))
            {
                net.beltero.bsl.utils.AccountUtil.refreshExfiredTime(this.hostInfo, expiredTime);
            }

            return response;
        }

        public LoginUserInfo login(string id, string pw)
        {
            LoginUserInfo loginUserInfoResult = null;
            string token = "";

            refreshAccountInfo(id, pw);

            try
            {
                loginUserInfoResult = getLoginUserInfo(id, pw);
                net.beltero.bsl.utils.Logger.Info("getLoginUserInfo({0}), result => {1}", id, loginUserInfoResult != null);
                if (loginUserInfoResult != null)
                {
                    token = loginUserInfoResult.tokenKey;
                }
            }
            catch (System.Exception ex)
            {
                net.beltero.bsl.utils.Logger.Error("getLoginUserInfo error =>{0}", ex.ToString());
            }

            net.beltero.bsl.utils.AccountUtil.refreshToken(this.hostInfo, token);

            return loginUserInfoResult;
        }

        public void refreshAccountInfo(string id, string pw)
        {
            net.beltero.bsl.utils.AccountInfo accountInfo = new net.beltero.bsl.utils.AccountInfo();

            accountInfo.host = this.hostInfo;
            accountInfo.id = id;
            accountInfo.pw = pw;

            net.beltero.bsl.utils.AccountUtil.setAccountInfo(accountInfo);
        }

        public AppScenarioEditorService() {
            this.Url = global::AppScenarioInfoClientService.Properties.Settings.Default.ScenarioInfoClientService_PCScenarioEditorService_PCScenarioEditorService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event removeScenarioDeviceAppCompletedEventHandler removeScenarioDeviceAppCompleted;
        
        public event inupScenarioDeviceAppInfoCompletedEventHandler inupScenarioDeviceAppInfoCompleted;
        
        public event getSiteScenarioVariableValuesCompletedEventHandler getSiteScenarioVariableValuesCompleted;
        
        public event deleteComponentItemCompletedEventHandler deleteComponentItemCompleted;
        
        public event getScenarioRefSoundsCompletedEventHandler getScenarioRefSoundsCompleted;
        
        public event inupScenarioModelGroupCompletedEventHandler inupScenarioModelGroupCompleted;
        
        public event getCompanyInfoListCompletedEventHandler getCompanyInfoListCompleted;
        
        public event selectDeviceInfoCompletedEventHandler selectDeviceInfoCompleted;
        
        public event removeScenarioItemByStepCompletedEventHandler removeScenarioItemByStepCompleted;
        
        public event inupScenarioItemInfoWithoutImageCompletedEventHandler inupScenarioItemInfoWithoutImageCompleted;
        
        public event getCompanyDeviceListCompletedEventHandler getCompanyDeviceListCompleted;
        
        public event inupScenarioInfoCompletedEventHandler inupScenarioInfoCompleted;
        
        public event removeScenarioActorStepCompletedEventHandler removeScenarioActorStepCompleted;
        
        public event updateModelGroupOnOldScenarioCompletedEventHandler updateModelGroupOnOldScenarioCompleted;
        
        public event inupScenarioActorInfoCompletedEventHandler inupScenarioActorInfoCompleted;
        
        public event polqaTestStringCompletedEventHandler polqaTestStringCompleted;
        
        public event selectScenarioInfoListCompletedEventHandler selectScenarioInfoListCompleted;
        
        public event removeScenarioStepCompletedEventHandler removeScenarioStepCompleted;
        
        public event polqaTestTextCompletedEventHandler polqaTestTextCompleted;
        
        public event aliveTestCompletedEventHandler aliveTestCompleted;
        
        public event getScenarioStepInfoCompletedEventHandler getScenarioStepInfoCompleted;
        
        public event getScenarioActorInfoCompletedEventHandler getScenarioActorInfoCompleted;
        
        public event getScenarioItemInfoWithModelGroupCompletedEventHandler getScenarioItemInfoWithModelGroupCompleted;
        
        public event getScenarioDeviceAppInfoCompletedEventHandler getScenarioDeviceAppInfoCompleted;
        
        public event deleteSiteScenarioVariableValuesCompletedEventHandler deleteSiteScenarioVariableValuesCompleted;
        
        public event inupScenarioStepInfoCompletedEventHandler inupScenarioStepInfoCompleted;
        
        public event backupScenarioCompletedEventHandler backupScenarioCompleted;
        
        public event addSiteScenarioVariableValuesCompletedEventHandler addSiteScenarioVariableValuesCompleted;
        
        public event getScenarioInfoCompletedEventHandler getScenarioInfoCompleted;
        
        public event getSiteScenarioVariablesCompletedEventHandler getSiteScenarioVariablesCompleted;
        
        public event removeScenarioItemWithModelGroupCompletedEventHandler removeScenarioItemWithModelGroupCompleted;
        
        public event inupScenarioStepInfowithoutActorNumCompletedEventHandler inupScenarioStepInfowithoutActorNumCompleted;
        
        public event selectSiteScenarioThresholdSetCompletedEventHandler selectSiteScenarioThresholdSetCompleted;
        
        public event delScenarioModelGroupCompletedEventHandler delScenarioModelGroupCompleted;
        
        public event insertSiteScenarioThresholdSetCompletedEventHandler insertSiteScenarioThresholdSetCompleted;

        public event getScenarioInfoByCompanyCodeCompletedEventHandler getScenarioInfoByCompanyCodeCompleted;
        
        public event insertComponentItemCompletedEventHandler insertComponentItemCompleted;
        
        public event inupSiteScenarioVariablesCompletedEventHandler inupSiteScenarioVariablesCompleted;
        
        public event selectScenarioJsonCompletedEventHandler selectScenarioJsonCompleted;
        
        public event moveCommonModelScenarioItemCompletedEventHandler moveCommonModelScenarioItemCompleted;
        
        public event selectScenarioJsonFromStepCompletedEventHandler selectScenarioJsonFromStepCompleted;
        
        public event insertScenarioRefSoundCompletedEventHandler insertScenarioRefSoundCompleted;
        
        public event deleteOndemandScheduleCompletedEventHandler deleteOndemandScheduleCompleted;
        
        public event restoreBackupScenarioCompletedEventHandler restoreBackupScenarioCompleted;
        
        public event addDeviceModelToScenarioModelGroupCompletedEventHandler addDeviceModelToScenarioModelGroupCompleted;
        
        public event getMemoGroupListCompletedEventHandler getMemoGroupListCompleted;

        public event getDeviceModelListCompletedEventHandler getDeviceModelListCompleted;
        
        public event getNewStepNumCompletedEventHandler getNewStepNumCompleted;
        
        public event removeDeviceModelFromScenarioModelGroupCompletedEventHandler removeDeviceModelFromScenarioModelGroupCompleted;
        
        public event inupScenarioItemInfoCompletedEventHandler inupScenarioItemInfoCompleted;
        
        public event selectSiteOndemandScheduleCompletedEventHandler selectSiteOndemandScheduleCompleted;
        
        public event getScenarioItemInfoCompletedEventHandler getScenarioItemInfoCompleted;
        
        public event selectComponentItemsCompletedEventHandler selectComponentItemsCompleted;
        
        public event getScenarioDeviceModelInfoCompletedEventHandler getScenarioDeviceModelInfoCompleted;
        
        public event removeScenarioCompletedEventHandler removeScenarioCompleted;
        
        public event removeScenarioItemCompletedEventHandler removeScenarioItemCompleted;
        
        public event insertOndemandTestCompletedEventHandler insertOndemandTestCompleted;
        
        public event getLastestBundleInfoCompletedEventHandler getLastestBundleInfoCompleted;
        
        public event copyScenarioInfoCompletedEventHandler copyScenarioInfoCompleted;
        
        public event getDevicePairInfoForScenarioEditorCompletedEventHandler getDevicePairInfoForScenarioEditorCompleted;
        
        public event getLoginUserInfoCompletedEventHandler getLoginUserInfoCompleted;
        
        public event getBackupListCompletedEventHandler getBackupListCompleted;
        
        public event createComponentCompletedEventHandler createComponentCompleted;
        
        public event polqaTestCompletedEventHandler polqaTestCompleted;

        public event deleteSiteScenarioVariablesCompletedEventHandler deleteSiteScenarioVariablesCompleted;
        
        public event removeScenarioActorNumCompletedEventHandler removeScenarioActorNumCompleted;
        
        public event getModelGroupListCompletedEventHandler getModelGroupListCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:removeScenarioDeviceApp", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string removeScenarioDeviceApp(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int deviceModel, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceModelSpecified) {
            object[] results = this.Invoke("removeScenarioDeviceApp", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        deviceModel,
                        deviceModelSpecified});
            return ((string)(results[0]));
        }

        public void removeScenarioDeviceAppAsync(int scenarioCode, bool scenarioCodeSpecified, int deviceModel, bool deviceModelSpecified) {
            this.removeScenarioDeviceAppAsync(scenarioCode, scenarioCodeSpecified, deviceModel, deviceModelSpecified, null);
        }
        
        public void removeScenarioDeviceAppAsync(int scenarioCode, bool scenarioCodeSpecified, int deviceModel, bool deviceModelSpecified, object userState) {
            if ((this.removeScenarioDeviceAppOperationCompleted == null)) {
                this.removeScenarioDeviceAppOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveScenarioDeviceAppOperationCompleted);
            }
            this.InvokeAsync("removeScenarioDeviceApp", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        deviceModel,
                        deviceModelSpecified}, this.removeScenarioDeviceAppOperationCompleted, userState);
        }
        
        private void OnremoveScenarioDeviceAppOperationCompleted(object arg) {
            if ((this.removeScenarioDeviceAppCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeScenarioDeviceAppCompleted(this, new removeScenarioDeviceAppCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inupScenarioDeviceAppInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string inupScenarioDeviceAppInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScenarioDeviceApp scenarioDeviceApp) {
            object[] results = this.Invoke("inupScenarioDeviceAppInfo", new object[] {
                        scenarioDeviceApp});
            return ((string)(results[0]));
        }

        public void inupScenarioDeviceAppInfoAsync(ScenarioDeviceApp scenarioDeviceApp) {
            this.inupScenarioDeviceAppInfoAsync(scenarioDeviceApp, null);
        }
        
        public void inupScenarioDeviceAppInfoAsync(ScenarioDeviceApp scenarioDeviceApp, object userState) {
            if ((this.inupScenarioDeviceAppInfoOperationCompleted == null)) {
                this.inupScenarioDeviceAppInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OninupScenarioDeviceAppInfoOperationCompleted);
            }
            this.InvokeAsync("inupScenarioDeviceAppInfo", new object[] {
                        scenarioDeviceApp}, this.inupScenarioDeviceAppInfoOperationCompleted, userState);
        }
        
        private void OninupScenarioDeviceAppInfoOperationCompleted(object arg) {
            if ((this.inupScenarioDeviceAppInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inupScenarioDeviceAppInfoCompleted(this, new inupScenarioDeviceAppInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getSiteScenarioVariableValues", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public SiteScenarioVariableValue[] getSiteScenarioVariableValues([System.Xml.Serialization.XmlElementAttribute("companyCodes", IsNullable=true)] string[] companyCodes, int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified) {
            object[] results = this.Invoke("getSiteScenarioVariableValues", new object[] {
                        companyCodes,
                        siteCode,
                        siteCodeSpecified});
            return ((SiteScenarioVariableValue[])(results[0]));
        }

        public void getSiteScenarioVariableValuesAsync(string[] companyCodes, int siteCode, bool siteCodeSpecified) {
            this.getSiteScenarioVariableValuesAsync(companyCodes, siteCode, siteCodeSpecified, null);
        }
        
        public void getSiteScenarioVariableValuesAsync(string[] companyCodes, int siteCode, bool siteCodeSpecified, object userState) {
            if ((this.getSiteScenarioVariableValuesOperationCompleted == null)) {
                this.getSiteScenarioVariableValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSiteScenarioVariableValuesOperationCompleted);
            }
            this.InvokeAsync("getSiteScenarioVariableValues", new object[] {
                        companyCodes,
                        siteCode,
                        siteCodeSpecified}, this.getSiteScenarioVariableValuesOperationCompleted, userState);
        }
        
        private void OngetSiteScenarioVariableValuesOperationCompleted(object arg) {
            if ((this.getSiteScenarioVariableValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSiteScenarioVariableValuesCompleted(this, new getSiteScenarioVariableValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:deleteComponentItem", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioComponent deleteComponentItem([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string componentName, int itemNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool itemNumSpecified) {
            object[] results = this.Invoke("deleteComponentItem", new object[] {
                        componentName,
                        itemNum,
                        itemNumSpecified});
            return ((ScenarioComponent)(results[0]));
        }
        
        public void deleteComponentItemAsync(string componentName, int itemNum, bool itemNumSpecified) {
            this.deleteComponentItemAsync(componentName, itemNum, itemNumSpecified, null);
        }
        
        public void deleteComponentItemAsync(string componentName, int itemNum, bool itemNumSpecified, object userState) {
            if ((this.deleteComponentItemOperationCompleted == null)) {
                this.deleteComponentItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteComponentItemOperationCompleted);
            }
            this.InvokeAsync("deleteComponentItem", new object[] {
                        componentName,
                        itemNum,
                        itemNumSpecified}, this.deleteComponentItemOperationCompleted, userState);
        }
        
        private void OndeleteComponentItemOperationCompleted(object arg) {
            if ((this.deleteComponentItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteComponentItemCompleted(this, new deleteComponentItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getScenarioRefSounds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getScenarioRefSoundsResponse", Namespace="http://webservice.m.argos.beltero.net")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return")]
        public ScenarioRefSoundFile[] getScenarioRefSounds() {
            object[] results = this.Invoke("getScenarioRefSounds", new object[0]);
            return ((ScenarioRefSoundFile[])(results[0]));
        }
        
        public void getScenarioRefSoundsAsync() {
            this.getScenarioRefSoundsAsync(null);
        }
        
        public void getScenarioRefSoundsAsync(object userState) {
            if ((this.getScenarioRefSoundsOperationCompleted == null)) {
                this.getScenarioRefSoundsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScenarioRefSoundsOperationCompleted);
            }
            this.InvokeAsync("getScenarioRefSounds", new object[0], this.getScenarioRefSoundsOperationCompleted, userState);
        }
        
        private void OngetScenarioRefSoundsOperationCompleted(object arg) {
            if ((this.getScenarioRefSoundsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScenarioRefSoundsCompleted(this, new getScenarioRefSoundsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inupScenarioModelGroup", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioModelGroup inupScenarioModelGroup(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string modelGroupName, int modelGroupCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool modelGroupCodeSpecified) {
            object[] results = this.Invoke("inupScenarioModelGroup", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        modelGroupName,
                        modelGroupCode,
                        modelGroupCodeSpecified});
            return ((ScenarioModelGroup)(results[0]));
        }
        
        public void inupScenarioModelGroupAsync(int siteCode, bool siteCodeSpecified, string modelGroupName, int modelGroupCode, bool modelGroupCodeSpecified) {
            this.inupScenarioModelGroupAsync(siteCode, siteCodeSpecified, modelGroupName, modelGroupCode, modelGroupCodeSpecified, null);
        }
        
        public void inupScenarioModelGroupAsync(int siteCode, bool siteCodeSpecified, string modelGroupName, int modelGroupCode, bool modelGroupCodeSpecified, object userState) {
            if ((this.inupScenarioModelGroupOperationCompleted == null)) {
                this.inupScenarioModelGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OninupScenarioModelGroupOperationCompleted);
            }
            this.InvokeAsync("inupScenarioModelGroup", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        modelGroupName,
                        modelGroupCode,
                        modelGroupCodeSpecified}, this.inupScenarioModelGroupOperationCompleted, userState);
        }
        
        private void OninupScenarioModelGroupOperationCompleted(object arg) {
            if ((this.inupScenarioModelGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inupScenarioModelGroupCompleted(this, new inupScenarioModelGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getCompanyInfoList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getCompanyInfoListResponse", Namespace="http://webservice.m.argos.beltero.net")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return")]
        public CompanyInfo[] getCompanyInfoList() {
            object[] results = this.Invoke("getCompanyInfoList", new object[0]);
            return ((CompanyInfo[])(results[0]));
        }
        
        public void getCompanyInfoListAsync() {
            this.getCompanyInfoListAsync(null);
        }
        
        public void getCompanyInfoListAsync(object userState) {
            if ((this.getCompanyInfoListOperationCompleted == null)) {
                this.getCompanyInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCompanyInfoListOperationCompleted);
            }
            this.InvokeAsync("getCompanyInfoList", new object[0], this.getCompanyInfoListOperationCompleted, userState);
        }
        
        private void OngetCompanyInfoListOperationCompleted(object arg) {
            if ((this.getCompanyInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCompanyInfoListCompleted(this, new getCompanyInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:selectDeviceInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public equip_info[] selectDeviceInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string deviceModel, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string macaddress) {
            object[] results = this.Invoke("selectDeviceInfo", new object[] {
                        deviceModel,
                        equipName,
                        macaddress});
            return ((equip_info[])(results[0]));
        }
        
        public void selectDeviceInfoAsync(string deviceModel, string equipName, string macaddress) {
            this.selectDeviceInfoAsync(deviceModel, equipName, macaddress, null);
        }
        
        public void selectDeviceInfoAsync(string deviceModel, string equipName, string macaddress, object userState) {
            if ((this.selectDeviceInfoOperationCompleted == null)) {
                this.selectDeviceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnselectDeviceInfoOperationCompleted);
            }
            this.InvokeAsync("selectDeviceInfo", new object[] {
                        deviceModel,
                        equipName,
                        macaddress}, this.selectDeviceInfoOperationCompleted, userState);
        }
        
        private void OnselectDeviceInfoOperationCompleted(object arg) {
            if ((this.selectDeviceInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.selectDeviceInfoCompleted(this, new selectDeviceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:removeScenarioItemByStep", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string removeScenarioItemByStep(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int deviceModel, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceModelSpecified, int actorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actorNumSpecified, int stepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stepNumSpecified) {
            object[] results = this.Invoke("removeScenarioItemByStep", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        deviceModel,
                        deviceModelSpecified,
                        actorNum,
                        actorNumSpecified,
                        stepNum,
                        stepNumSpecified});
            return ((string)(results[0]));
        }
        
        public void removeScenarioItemByStepAsync(int scenarioCode, bool scenarioCodeSpecified, int deviceModel, bool deviceModelSpecified, int actorNum, bool actorNumSpecified, int stepNum, bool stepNumSpecified) {
            this.removeScenarioItemByStepAsync(scenarioCode, scenarioCodeSpecified, deviceModel, deviceModelSpecified, actorNum, actorNumSpecified, stepNum, stepNumSpecified, null);
        }
        
        public void removeScenarioItemByStepAsync(int scenarioCode, bool scenarioCodeSpecified, int deviceModel, bool deviceModelSpecified, int actorNum, bool actorNumSpecified, int stepNum, bool stepNumSpecified, object userState) {
            if ((this.removeScenarioItemByStepOperationCompleted == null)) {
                this.removeScenarioItemByStepOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveScenarioItemByStepOperationCompleted);
            }
            this.InvokeAsync("removeScenarioItemByStep", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        deviceModel,
                        deviceModelSpecified,
                        actorNum,
                        actorNumSpecified,
                        stepNum,
                        stepNumSpecified}, this.removeScenarioItemByStepOperationCompleted, userState);
        }
        
        private void OnremoveScenarioItemByStepOperationCompleted(object arg) {
            if ((this.removeScenarioItemByStepCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeScenarioItemByStepCompleted(this, new removeScenarioItemByStepCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inupScenarioItemInfoWithoutImage", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string inupScenarioItemInfoWithoutImage(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int stepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stepNumSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScenarioItem item) {
            object[] results = this.Invoke("inupScenarioItemInfoWithoutImage", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        stepNum,
                        stepNumSpecified,
                        item});
            return ((string)(results[0]));
        }
        
        public void inupScenarioItemInfoWithoutImageAsync(int scenarioCode, bool scenarioCodeSpecified, int stepNum, bool stepNumSpecified, ScenarioItem item) {
            this.inupScenarioItemInfoWithoutImageAsync(scenarioCode, scenarioCodeSpecified, stepNum, stepNumSpecified, item, null);
        }
        
        public void inupScenarioItemInfoWithoutImageAsync(int scenarioCode, bool scenarioCodeSpecified, int stepNum, bool stepNumSpecified, ScenarioItem item, object userState) {
            if ((this.inupScenarioItemInfoWithoutImageOperationCompleted == null)) {
                this.inupScenarioItemInfoWithoutImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OninupScenarioItemInfoWithoutImageOperationCompleted);
            }
            this.InvokeAsync("inupScenarioItemInfoWithoutImage", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        stepNum,
                        stepNumSpecified,
                        item}, this.inupScenarioItemInfoWithoutImageOperationCompleted, userState);
        }
        
        private void OninupScenarioItemInfoWithoutImageOperationCompleted(object arg) {
            if ((this.inupScenarioItemInfoWithoutImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inupScenarioItemInfoWithoutImageCompleted(this, new inupScenarioItemInfoWithoutImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getCompanyDeviceList", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public equip_info[] getCompanyDeviceList([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string companyCode) {
            object[] results = this.Invoke("getCompanyDeviceList", new object[] {
                        companyCode});
            return ((equip_info[])(results[0]));
        }
        
        public void getCompanyDeviceListAsync(string companyCode) {
            this.getCompanyDeviceListAsync(companyCode, null);
        }
        
        public void getCompanyDeviceListAsync(string companyCode, object userState) {
            if ((this.getCompanyDeviceListOperationCompleted == null)) {
                this.getCompanyDeviceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCompanyDeviceListOperationCompleted);
            }
            this.InvokeAsync("getCompanyDeviceList", new object[] {
                        companyCode}, this.getCompanyDeviceListOperationCompleted, userState);
        }
        
        private void OngetCompanyDeviceListOperationCompleted(object arg) {
            if ((this.getCompanyDeviceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCompanyDeviceListCompleted(this, new getCompanyDeviceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inupScenarioInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void inupScenarioInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] Scenario scenario, out int @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("inupScenarioInfo", new object[] {
                        scenario});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        public void inupScenarioInfoAsync(Scenario scenario) {
            this.inupScenarioInfoAsync(scenario, null);
        }
        
        public void inupScenarioInfoAsync(Scenario scenario, object userState) {
            if ((this.inupScenarioInfoOperationCompleted == null)) {
                this.inupScenarioInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OninupScenarioInfoOperationCompleted);
            }
            this.InvokeAsync("inupScenarioInfo", new object[] {
                        scenario}, this.inupScenarioInfoOperationCompleted, userState);
        }
        
        private void OninupScenarioInfoOperationCompleted(object arg) {
            if ((this.inupScenarioInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inupScenarioInfoCompleted(this, new inupScenarioInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:removeScenarioActorStep", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string removeScenarioActorStep(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int actorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actorNumSpecified, int stepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stepNumSpecified) {
            object[] results = this.Invoke("removeScenarioActorStep", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        actorNum,
                        actorNumSpecified,
                        stepNum,
                        stepNumSpecified});
            return ((string)(results[0]));
        }
        
        public void removeScenarioActorStepAsync(int scenarioCode, bool scenarioCodeSpecified, int actorNum, bool actorNumSpecified, int stepNum, bool stepNumSpecified) {
            this.removeScenarioActorStepAsync(scenarioCode, scenarioCodeSpecified, actorNum, actorNumSpecified, stepNum, stepNumSpecified, null);
        }
        
        public void removeScenarioActorStepAsync(int scenarioCode, bool scenarioCodeSpecified, int actorNum, bool actorNumSpecified, int stepNum, bool stepNumSpecified, object userState) {
            if ((this.removeScenarioActorStepOperationCompleted == null)) {
                this.removeScenarioActorStepOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveScenarioActorStepOperationCompleted);
            }
            this.InvokeAsync("removeScenarioActorStep", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        actorNum,
                        actorNumSpecified,
                        stepNum,
                        stepNumSpecified}, this.removeScenarioActorStepOperationCompleted, userState);
        }
        
        private void OnremoveScenarioActorStepOperationCompleted(object arg) {
            if ((this.removeScenarioActorStepCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeScenarioActorStepCompleted(this, new removeScenarioActorStepCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:updateModelGroupOnOldScenario", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void updateModelGroupOnOldScenario(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int deviceModelCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceModelCodeSpecified, int toModelGroupCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool toModelGroupCodeSpecified, out int @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("updateModelGroupOnOldScenario", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified,
                        toModelGroupCode,
                        toModelGroupCodeSpecified});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        public void updateModelGroupOnOldScenarioAsync(int siteCode, bool siteCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified, int toModelGroupCode, bool toModelGroupCodeSpecified) {
            this.updateModelGroupOnOldScenarioAsync(siteCode, siteCodeSpecified, deviceModelCode, deviceModelCodeSpecified, toModelGroupCode, toModelGroupCodeSpecified, null);
        }
        
        public void updateModelGroupOnOldScenarioAsync(int siteCode, bool siteCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified, int toModelGroupCode, bool toModelGroupCodeSpecified, object userState) {
            if ((this.updateModelGroupOnOldScenarioOperationCompleted == null)) {
                this.updateModelGroupOnOldScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateModelGroupOnOldScenarioOperationCompleted);
            }
            this.InvokeAsync("updateModelGroupOnOldScenario", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified,
                        toModelGroupCode,
                        toModelGroupCodeSpecified}, this.updateModelGroupOnOldScenarioOperationCompleted, userState);
        }
        
        private void OnupdateModelGroupOnOldScenarioOperationCompleted(object arg) {
            if ((this.updateModelGroupOnOldScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateModelGroupOnOldScenarioCompleted(this, new updateModelGroupOnOldScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inupScenarioActorInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string inupScenarioActorInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScenarioActor scenarioActor) {
            object[] results = this.Invoke("inupScenarioActorInfo", new object[] {
                        scenarioActor});
            return ((string)(results[0]));
        }
        
        public void inupScenarioActorInfoAsync(ScenarioActor scenarioActor) {
            this.inupScenarioActorInfoAsync(scenarioActor, null);
        }
        
        public void inupScenarioActorInfoAsync(ScenarioActor scenarioActor, object userState) {
            if ((this.inupScenarioActorInfoOperationCompleted == null)) {
                this.inupScenarioActorInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OninupScenarioActorInfoOperationCompleted);
            }
            this.InvokeAsync("inupScenarioActorInfo", new object[] {
                        scenarioActor}, this.inupScenarioActorInfoOperationCompleted, userState);
        }
        
        private void OninupScenarioActorInfoOperationCompleted(object arg) {
            if ((this.inupScenarioActorInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inupScenarioActorInfoCompleted(this, new inupScenarioActorInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:polqaTestString", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string polqaTestString([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string refFileStr, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string dstFileStr, int polqaMode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool polqaModeSpecified) {
            object[] results = this.Invoke("polqaTestString", new object[] {
                        refFileStr,
                        dstFileStr,
                        polqaMode,
                        polqaModeSpecified});
            return ((string)(results[0]));
        }
        
        public void polqaTestStringAsync(string refFileStr, string dstFileStr, int polqaMode, bool polqaModeSpecified) {
            this.polqaTestStringAsync(refFileStr, dstFileStr, polqaMode, polqaModeSpecified, null);
        }
        
        public void polqaTestStringAsync(string refFileStr, string dstFileStr, int polqaMode, bool polqaModeSpecified, object userState) {
            if ((this.polqaTestStringOperationCompleted == null)) {
                this.polqaTestStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpolqaTestStringOperationCompleted);
            }
            this.InvokeAsync("polqaTestString", new object[] {
                        refFileStr,
                        dstFileStr,
                        polqaMode,
                        polqaModeSpecified}, this.polqaTestStringOperationCompleted, userState);
        }
        
        private void OnpolqaTestStringOperationCompleted(object arg) {
            if ((this.polqaTestStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.polqaTestStringCompleted(this, new polqaTestStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:selectScenarioInfoList", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Scenario[] selectScenarioInfoList(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int deviceModelCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceModelCodeSpecified, int actorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actorNumSpecified) {
            object[] results = this.Invoke("selectScenarioInfoList", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified,
                        actorNum,
                        actorNumSpecified});
            return ((Scenario[])(results[0]));
        }
        
        public void selectScenarioInfoListAsync(int scenarioCode, bool scenarioCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified, int actorNum, bool actorNumSpecified) {
            this.selectScenarioInfoListAsync(scenarioCode, scenarioCodeSpecified, deviceModelCode, deviceModelCodeSpecified, actorNum, actorNumSpecified, null);
        }
        
        public void selectScenarioInfoListAsync(int scenarioCode, bool scenarioCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified, int actorNum, bool actorNumSpecified, object userState) {
            if ((this.selectScenarioInfoListOperationCompleted == null)) {
                this.selectScenarioInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnselectScenarioInfoListOperationCompleted);
            }
            this.InvokeAsync("selectScenarioInfoList", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified,
                        actorNum,
                        actorNumSpecified}, this.selectScenarioInfoListOperationCompleted, userState);
        }
        
        private void OnselectScenarioInfoListOperationCompleted(object arg) {
            if ((this.selectScenarioInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.selectScenarioInfoListCompleted(this, new selectScenarioInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:removeScenarioStep", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string removeScenarioStep(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int stepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stepNumSpecified) {
            object[] results = this.Invoke("removeScenarioStep", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        stepNum,
                        stepNumSpecified});
            return ((string)(results[0]));
        }
        
        public void removeScenarioStepAsync(int scenarioCode, bool scenarioCodeSpecified, int stepNum, bool stepNumSpecified) {
            this.removeScenarioStepAsync(scenarioCode, scenarioCodeSpecified, stepNum, stepNumSpecified, null);
        }
        
        public void removeScenarioStepAsync(int scenarioCode, bool scenarioCodeSpecified, int stepNum, bool stepNumSpecified, object userState) {
            if ((this.removeScenarioStepOperationCompleted == null)) {
                this.removeScenarioStepOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveScenarioStepOperationCompleted);
            }
            this.InvokeAsync("removeScenarioStep", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        stepNum,
                        stepNumSpecified}, this.removeScenarioStepOperationCompleted, userState);
        }
        
        private void OnremoveScenarioStepOperationCompleted(object arg) {
            if ((this.removeScenarioStepCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeScenarioStepCompleted(this, new removeScenarioStepCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:polqaTestText", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string polqaTestText([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string refFileStr, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string dstFileStr, int polqaMode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool polqaModeSpecified) {
            object[] results = this.Invoke("polqaTestText", new object[] {
                        refFileStr,
                        dstFileStr,
                        polqaMode,
                        polqaModeSpecified});
            return ((string)(results[0]));
        }
        
        public void polqaTestTextAsync(string refFileStr, string dstFileStr, int polqaMode, bool polqaModeSpecified) {
            this.polqaTestTextAsync(refFileStr, dstFileStr, polqaMode, polqaModeSpecified, null);
        }
        
        public void polqaTestTextAsync(string refFileStr, string dstFileStr, int polqaMode, bool polqaModeSpecified, object userState) {
            if ((this.polqaTestTextOperationCompleted == null)) {
                this.polqaTestTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpolqaTestTextOperationCompleted);
            }
            this.InvokeAsync("polqaTestText", new object[] {
                        refFileStr,
                        dstFileStr,
                        polqaMode,
                        polqaModeSpecified}, this.polqaTestTextOperationCompleted, userState);
        }
        
        private void OnpolqaTestTextOperationCompleted(object arg) {
            if ((this.polqaTestTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.polqaTestTextCompleted(this, new polqaTestTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:aliveTest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("aliveTestResponse", Namespace="http://webservice.m.argos.beltero.net")]
        public aliveTestResponse aliveTest() {
            object[] results = this.Invoke("aliveTest", new object[0]);
            return ((aliveTestResponse)(results[0]));
        }
        
        public void aliveTestAsync() {
            this.aliveTestAsync(null);
        }
        
        public void aliveTestAsync(object userState) {
            if ((this.aliveTestOperationCompleted == null)) {
                this.aliveTestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaliveTestOperationCompleted);
            }
            this.InvokeAsync("aliveTest", new object[0], this.aliveTestOperationCompleted, userState);
        }
        
        private void OnaliveTestOperationCompleted(object arg) {
            if ((this.aliveTestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.aliveTestCompleted(this, new aliveTestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getScenarioStepInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioStep[] getScenarioStepInfo(int site_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool site_codeSpecified, int actor_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actor_numSpecified, int step_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool step_numSpecified) {
            object[] results = this.Invoke("getScenarioStepInfo", new object[] {
                        site_code,
                        site_codeSpecified,
                        actor_num,
                        actor_numSpecified,
                        step_num,
                        step_numSpecified});
            return ((ScenarioStep[])(results[0]));
        }
        
        public void getScenarioStepInfoAsync(int site_code, bool site_codeSpecified, int actor_num, bool actor_numSpecified, int step_num, bool step_numSpecified) {
            this.getScenarioStepInfoAsync(site_code, site_codeSpecified, actor_num, actor_numSpecified, step_num, step_numSpecified, null);
        }
        
        public void getScenarioStepInfoAsync(int site_code, bool site_codeSpecified, int actor_num, bool actor_numSpecified, int step_num, bool step_numSpecified, object userState) {
            if ((this.getScenarioStepInfoOperationCompleted == null)) {
                this.getScenarioStepInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScenarioStepInfoOperationCompleted);
            }
            this.InvokeAsync("getScenarioStepInfo", new object[] {
                        site_code,
                        site_codeSpecified,
                        actor_num,
                        actor_numSpecified,
                        step_num,
                        step_numSpecified}, this.getScenarioStepInfoOperationCompleted, userState);
        }
        
        private void OngetScenarioStepInfoOperationCompleted(object arg) {
            if ((this.getScenarioStepInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScenarioStepInfoCompleted(this, new getScenarioStepInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getScenarioActorInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioActor[] getScenarioActorInfo(int site_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool site_codeSpecified) {
            object[] results = this.Invoke("getScenarioActorInfo", new object[] {
                        site_code,
                        site_codeSpecified});
            return ((ScenarioActor[])(results[0]));
        }
        
        public void getScenarioActorInfoAsync(int site_code, bool site_codeSpecified) {
            this.getScenarioActorInfoAsync(site_code, site_codeSpecified, null);
        }
        
        public void getScenarioActorInfoAsync(int site_code, bool site_codeSpecified, object userState) {
            if ((this.getScenarioActorInfoOperationCompleted == null)) {
                this.getScenarioActorInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScenarioActorInfoOperationCompleted);
            }
            this.InvokeAsync("getScenarioActorInfo", new object[] {
                        site_code,
                        site_codeSpecified}, this.getScenarioActorInfoOperationCompleted, userState);
        }
        
        private void OngetScenarioActorInfoOperationCompleted(object arg) {
            if ((this.getScenarioActorInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScenarioActorInfoCompleted(this, new getScenarioActorInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getScenarioItemInfoWithModelGroup", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioItem[] getScenarioItemInfoWithModelGroup(int site_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool site_codeSpecified, int modelGroupCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool modelGroupCodeSpecified, int step_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool step_numSpecified, int actor_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actor_numSpecified, int device_model_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool device_model_codeSpecified, int item_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool item_numSpecified) {
            object[] results = this.Invoke("getScenarioItemInfoWithModelGroup", new object[] {
                        site_code,
                        site_codeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified,
                        step_num,
                        step_numSpecified,
                        actor_num,
                        actor_numSpecified,
                        device_model_code,
                        device_model_codeSpecified,
                        item_num,
                        item_numSpecified});
            return ((ScenarioItem[])(results[0]));
        }
        
        public void getScenarioItemInfoWithModelGroupAsync(int site_code, bool site_codeSpecified, int modelGroupCode, bool modelGroupCodeSpecified, int step_num, bool step_numSpecified, int actor_num, bool actor_numSpecified, int device_model_code, bool device_model_codeSpecified, int item_num, bool item_numSpecified) {
            this.getScenarioItemInfoWithModelGroupAsync(site_code, site_codeSpecified, modelGroupCode, modelGroupCodeSpecified, step_num, step_numSpecified, actor_num, actor_numSpecified, device_model_code, device_model_codeSpecified, item_num, item_numSpecified, null);
        }
        
        public void getScenarioItemInfoWithModelGroupAsync(int site_code, bool site_codeSpecified, int modelGroupCode, bool modelGroupCodeSpecified, int step_num, bool step_numSpecified, int actor_num, bool actor_numSpecified, int device_model_code, bool device_model_codeSpecified, int item_num, bool item_numSpecified, object userState) {
            if ((this.getScenarioItemInfoWithModelGroupOperationCompleted == null)) {
                this.getScenarioItemInfoWithModelGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScenarioItemInfoWithModelGroupOperationCompleted);
            }
            this.InvokeAsync("getScenarioItemInfoWithModelGroup", new object[] {
                        site_code,
                        site_codeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified,
                        step_num,
                        step_numSpecified,
                        actor_num,
                        actor_numSpecified,
                        device_model_code,
                        device_model_codeSpecified,
                        item_num,
                        item_numSpecified}, this.getScenarioItemInfoWithModelGroupOperationCompleted, userState);
        }
        
        private void OngetScenarioItemInfoWithModelGroupOperationCompleted(object arg) {
            if ((this.getScenarioItemInfoWithModelGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScenarioItemInfoWithModelGroupCompleted(this, new getScenarioItemInfoWithModelGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getScenarioDeviceAppInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioDeviceApp[] getScenarioDeviceAppInfo(int site_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool site_codeSpecified) {
            object[] results = this.Invoke("getScenarioDeviceAppInfo", new object[] {
                        site_code,
                        site_codeSpecified});
            return ((ScenarioDeviceApp[])(results[0]));
        }
        
        public void getScenarioDeviceAppInfoAsync(int site_code, bool site_codeSpecified) {
            this.getScenarioDeviceAppInfoAsync(site_code, site_codeSpecified, null);
        }
        
        public void getScenarioDeviceAppInfoAsync(int site_code, bool site_codeSpecified, object userState) {
            if ((this.getScenarioDeviceAppInfoOperationCompleted == null)) {
                this.getScenarioDeviceAppInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScenarioDeviceAppInfoOperationCompleted);
            }
            this.InvokeAsync("getScenarioDeviceAppInfo", new object[] {
                        site_code,
                        site_codeSpecified}, this.getScenarioDeviceAppInfoOperationCompleted, userState);
        }
        
        private void OngetScenarioDeviceAppInfoOperationCompleted(object arg) {
            if ((this.getScenarioDeviceAppInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScenarioDeviceAppInfoCompleted(this, new getScenarioDeviceAppInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:deleteSiteScenarioVariableValues", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteSiteScenarioVariableValues(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int variableCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool variableCodeSpecified, int equipCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool equipCodeSpecified, out int @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("deleteSiteScenarioVariableValues", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableCode,
                        variableCodeSpecified,
                        equipCode,
                        equipCodeSpecified});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        public void deleteSiteScenarioVariableValuesAsync(int siteCode, bool siteCodeSpecified, int variableCode, bool variableCodeSpecified, int equipCode, bool equipCodeSpecified) {
            this.deleteSiteScenarioVariableValuesAsync(siteCode, siteCodeSpecified, variableCode, variableCodeSpecified, equipCode, equipCodeSpecified, null);
        }
        
        public void deleteSiteScenarioVariableValuesAsync(int siteCode, bool siteCodeSpecified, int variableCode, bool variableCodeSpecified, int equipCode, bool equipCodeSpecified, object userState) {
            if ((this.deleteSiteScenarioVariableValuesOperationCompleted == null)) {
                this.deleteSiteScenarioVariableValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteSiteScenarioVariableValuesOperationCompleted);
            }
            this.InvokeAsync("deleteSiteScenarioVariableValues", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableCode,
                        variableCodeSpecified,
                        equipCode,
                        equipCodeSpecified}, this.deleteSiteScenarioVariableValuesOperationCompleted, userState);
        }
        
        private void OndeleteSiteScenarioVariableValuesOperationCompleted(object arg) {
            if ((this.deleteSiteScenarioVariableValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteSiteScenarioVariableValuesCompleted(this, new deleteSiteScenarioVariableValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inupScenarioStepInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string inupScenarioStepInfo(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int actorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actorNumSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScenarioStep scenarioStep) {
            object[] results = this.Invoke("inupScenarioStepInfo", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        actorNum,
                        actorNumSpecified,
                        scenarioStep});
            return ((string)(results[0]));
        }
        
        public void inupScenarioStepInfoAsync(int scenarioCode, bool scenarioCodeSpecified, int actorNum, bool actorNumSpecified, ScenarioStep scenarioStep) {
            this.inupScenarioStepInfoAsync(scenarioCode, scenarioCodeSpecified, actorNum, actorNumSpecified, scenarioStep, null);
        }
        
        public void inupScenarioStepInfoAsync(int scenarioCode, bool scenarioCodeSpecified, int actorNum, bool actorNumSpecified, ScenarioStep scenarioStep, object userState) {
            if ((this.inupScenarioStepInfoOperationCompleted == null)) {
                this.inupScenarioStepInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OninupScenarioStepInfoOperationCompleted);
            }
            this.InvokeAsync("inupScenarioStepInfo", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        actorNum,
                        actorNumSpecified,
                        scenarioStep}, this.inupScenarioStepInfoOperationCompleted, userState);
        }
        
        private void OninupScenarioStepInfoOperationCompleted(object arg) {
            if ((this.inupScenarioStepInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inupScenarioStepInfoCompleted(this, new inupScenarioStepInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:backupScenario", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string backupScenario(int site_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool site_codeSpecified, int actor_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actor_numSpecified, int device_model, [System.Xml.Serialization.XmlIgnoreAttribute()] bool device_modelSpecified) {
            object[] results = this.Invoke("backupScenario", new object[] {
                        site_code,
                        site_codeSpecified,
                        actor_num,
                        actor_numSpecified,
                        device_model,
                        device_modelSpecified});
            return ((string)(results[0]));
        }
        
        public void backupScenarioAsync(int site_code, bool site_codeSpecified, int actor_num, bool actor_numSpecified, int device_model, bool device_modelSpecified) {
            this.backupScenarioAsync(site_code, site_codeSpecified, actor_num, actor_numSpecified, device_model, device_modelSpecified, null);
        }
        
        public void backupScenarioAsync(int site_code, bool site_codeSpecified, int actor_num, bool actor_numSpecified, int device_model, bool device_modelSpecified, object userState) {
            if ((this.backupScenarioOperationCompleted == null)) {
                this.backupScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupScenarioOperationCompleted);
            }
            this.InvokeAsync("backupScenario", new object[] {
                        site_code,
                        site_codeSpecified,
                        actor_num,
                        actor_numSpecified,
                        device_model,
                        device_modelSpecified}, this.backupScenarioOperationCompleted, userState);
        }
        
        private void OnbackupScenarioOperationCompleted(object arg) {
            if ((this.backupScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.backupScenarioCompleted(this, new backupScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:addSiteScenarioVariableValues", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void addSiteScenarioVariableValues(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int variableCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool variableCodeSpecified, int equipCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool equipCodeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string variableValue, out int @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("addSiteScenarioVariableValues", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableCode,
                        variableCodeSpecified,
                        equipCode,
                        equipCodeSpecified,
                        variableValue});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        public void addSiteScenarioVariableValuesAsync(int siteCode, bool siteCodeSpecified, int variableCode, bool variableCodeSpecified, int equipCode, bool equipCodeSpecified, string variableValue) {
            this.addSiteScenarioVariableValuesAsync(siteCode, siteCodeSpecified, variableCode, variableCodeSpecified, equipCode, equipCodeSpecified, variableValue, null);
        }
        
        public void addSiteScenarioVariableValuesAsync(int siteCode, bool siteCodeSpecified, int variableCode, bool variableCodeSpecified, int equipCode, bool equipCodeSpecified, string variableValue, object userState) {
            if ((this.addSiteScenarioVariableValuesOperationCompleted == null)) {
                this.addSiteScenarioVariableValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddSiteScenarioVariableValuesOperationCompleted);
            }
            this.InvokeAsync("addSiteScenarioVariableValues", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableCode,
                        variableCodeSpecified,
                        equipCode,
                        equipCodeSpecified,
                        variableValue}, this.addSiteScenarioVariableValuesOperationCompleted, userState);
        }
        
        private void OnaddSiteScenarioVariableValuesOperationCompleted(object arg) {
            if ((this.addSiteScenarioVariableValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addSiteScenarioVariableValuesCompleted(this, new addSiteScenarioVariableValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getScenarioInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Scenario[] getScenarioInfo(int site_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool site_codeSpecified) {
            object[] results = this.Invoke("getScenarioInfo", new object[] {
                        site_code,
                        site_codeSpecified});
            return ((Scenario[])(results[0]));
        }
        
        public void getScenarioInfoAsync(int site_code, bool site_codeSpecified) {
            this.getScenarioInfoAsync(site_code, site_codeSpecified, null);
        }
        
        public void getScenarioInfoAsync(int site_code, bool site_codeSpecified, object userState) {
            if ((this.getScenarioInfoOperationCompleted == null)) {
                this.getScenarioInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScenarioInfoOperationCompleted);
            }
            this.InvokeAsync("getScenarioInfo", new object[] {
                        site_code,
                        site_codeSpecified}, this.getScenarioInfoOperationCompleted, userState);
        }
        
        private void OngetScenarioInfoOperationCompleted(object arg) {
            if ((this.getScenarioInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScenarioInfoCompleted(this, new getScenarioInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getSiteScenarioVariables", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public SiteScenarioVariable[] getSiteScenarioVariables(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified) {
            object[] results = this.Invoke("getSiteScenarioVariables", new object[] {
                        siteCode,
                        siteCodeSpecified});
            return ((SiteScenarioVariable[])(results[0]));
        }
        
        public void getSiteScenarioVariablesAsync(int siteCode, bool siteCodeSpecified) {
            this.getSiteScenarioVariablesAsync(siteCode, siteCodeSpecified, null);
        }
        
        public void getSiteScenarioVariablesAsync(int siteCode, bool siteCodeSpecified, object userState) {
            if ((this.getSiteScenarioVariablesOperationCompleted == null)) {
                this.getSiteScenarioVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSiteScenarioVariablesOperationCompleted);
            }
            this.InvokeAsync("getSiteScenarioVariables", new object[] {
                        siteCode,
                        siteCodeSpecified}, this.getSiteScenarioVariablesOperationCompleted, userState);
        }
        
        private void OngetSiteScenarioVariablesOperationCompleted(object arg) {
            if ((this.getSiteScenarioVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSiteScenarioVariablesCompleted(this, new getSiteScenarioVariablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:removeScenarioItemWithModelGroup", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string removeScenarioItemWithModelGroup(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int modelGroupCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool modelGroupCodeSpecified, int deviceModel, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceModelSpecified, int virtualDeviceModel, [System.Xml.Serialization.XmlIgnoreAttribute()] bool virtualDeviceModelSpecified, int actorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actorNumSpecified, int stepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stepNumSpecified, int itemNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool itemNumSpecified) {
            object[] results = this.Invoke("removeScenarioItemWithModelGroup", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified,
                        deviceModel,
                        deviceModelSpecified,
                        virtualDeviceModel,
                        virtualDeviceModelSpecified,
                        actorNum,
                        actorNumSpecified,
                        stepNum,
                        stepNumSpecified,
                        itemNum,
                        itemNumSpecified});
            return ((string)(results[0]));
        }
        
        public void removeScenarioItemWithModelGroupAsync(int scenarioCode, bool scenarioCodeSpecified, int modelGroupCode, bool modelGroupCodeSpecified, int deviceModel, bool deviceModelSpecified, int virtualDeviceModel, bool virtualDeviceModelSpecified, int actorNum, bool actorNumSpecified, int stepNum, bool stepNumSpecified, int itemNum, bool itemNumSpecified) {
            this.removeScenarioItemWithModelGroupAsync(scenarioCode, scenarioCodeSpecified, modelGroupCode, modelGroupCodeSpecified, deviceModel, deviceModelSpecified, virtualDeviceModel, virtualDeviceModelSpecified, actorNum, actorNumSpecified, stepNum, stepNumSpecified, itemNum, itemNumSpecified, null);
        }
        
        public void removeScenarioItemWithModelGroupAsync(int scenarioCode, bool scenarioCodeSpecified, int modelGroupCode, bool modelGroupCodeSpecified, int deviceModel, bool deviceModelSpecified, int virtualDeviceModel, bool virtualDeviceModelSpecified, int actorNum, bool actorNumSpecified, int stepNum, bool stepNumSpecified, int itemNum, bool itemNumSpecified, object userState) {
            if ((this.removeScenarioItemWithModelGroupOperationCompleted == null)) {
                this.removeScenarioItemWithModelGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveScenarioItemWithModelGroupOperationCompleted);
            }
            this.InvokeAsync("removeScenarioItemWithModelGroup", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified,
                        deviceModel,
                        deviceModelSpecified,
                        virtualDeviceModel,
                        virtualDeviceModelSpecified,
                        actorNum,
                        actorNumSpecified,
                        stepNum,
                        stepNumSpecified,
                        itemNum,
                        itemNumSpecified}, this.removeScenarioItemWithModelGroupOperationCompleted, userState);
        }
        
        private void OnremoveScenarioItemWithModelGroupOperationCompleted(object arg) {
            if ((this.removeScenarioItemWithModelGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeScenarioItemWithModelGroupCompleted(this, new removeScenarioItemWithModelGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inupScenarioStepInfowithoutActorNum", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string inupScenarioStepInfowithoutActorNum(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScenarioStep scenarioStep) {
            object[] results = this.Invoke("inupScenarioStepInfowithoutActorNum", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        scenarioStep});
            return ((string)(results[0]));
        }
        
        public void inupScenarioStepInfowithoutActorNumAsync(int scenarioCode, bool scenarioCodeSpecified, ScenarioStep scenarioStep) {
            this.inupScenarioStepInfowithoutActorNumAsync(scenarioCode, scenarioCodeSpecified, scenarioStep, null);
        }
        
        public void inupScenarioStepInfowithoutActorNumAsync(int scenarioCode, bool scenarioCodeSpecified, ScenarioStep scenarioStep, object userState) {
            if ((this.inupScenarioStepInfowithoutActorNumOperationCompleted == null)) {
                this.inupScenarioStepInfowithoutActorNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OninupScenarioStepInfowithoutActorNumOperationCompleted);
            }
            this.InvokeAsync("inupScenarioStepInfowithoutActorNum", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        scenarioStep}, this.inupScenarioStepInfowithoutActorNumOperationCompleted, userState);
        }
        
        private void OninupScenarioStepInfowithoutActorNumOperationCompleted(object arg) {
            if ((this.inupScenarioStepInfowithoutActorNumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inupScenarioStepInfowithoutActorNumCompleted(this, new inupScenarioStepInfowithoutActorNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:selectSiteScenarioThresholdSet", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public site_threshold_set[] selectSiteScenarioThresholdSet(int site_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool site_codeSpecified, int step_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool step_numSpecified) {
            object[] results = this.Invoke("selectSiteScenarioThresholdSet", new object[] {
                        site_code,
                        site_codeSpecified,
                        step_num,
                        step_numSpecified});
            return ((site_threshold_set[])(results[0]));
        }
        
        public void selectSiteScenarioThresholdSetAsync(int site_code, bool site_codeSpecified, int step_num, bool step_numSpecified) {
            this.selectSiteScenarioThresholdSetAsync(site_code, site_codeSpecified, step_num, step_numSpecified, null);
        }
        
        public void selectSiteScenarioThresholdSetAsync(int site_code, bool site_codeSpecified, int step_num, bool step_numSpecified, object userState) {
            if ((this.selectSiteScenarioThresholdSetOperationCompleted == null)) {
                this.selectSiteScenarioThresholdSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnselectSiteScenarioThresholdSetOperationCompleted);
            }
            this.InvokeAsync("selectSiteScenarioThresholdSet", new object[] {
                        site_code,
                        site_codeSpecified,
                        step_num,
                        step_numSpecified}, this.selectSiteScenarioThresholdSetOperationCompleted, userState);
        }
        
        private void OnselectSiteScenarioThresholdSetOperationCompleted(object arg) {
            if ((this.selectSiteScenarioThresholdSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.selectSiteScenarioThresholdSetCompleted(this, new selectSiteScenarioThresholdSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:delScenarioModelGroup", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string delScenarioModelGroup(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int modelGroupCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool modelGroupCodeSpecified) {
            object[] results = this.Invoke("delScenarioModelGroup", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified});
            return ((string)(results[0]));
        }
        
        public void delScenarioModelGroupAsync(int siteCode, bool siteCodeSpecified, int modelGroupCode, bool modelGroupCodeSpecified) {
            this.delScenarioModelGroupAsync(siteCode, siteCodeSpecified, modelGroupCode, modelGroupCodeSpecified, null);
        }
        
        public void delScenarioModelGroupAsync(int siteCode, bool siteCodeSpecified, int modelGroupCode, bool modelGroupCodeSpecified, object userState) {
            if ((this.delScenarioModelGroupOperationCompleted == null)) {
                this.delScenarioModelGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OndelScenarioModelGroupOperationCompleted);
            }
            this.InvokeAsync("delScenarioModelGroup", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified}, this.delScenarioModelGroupOperationCompleted, userState);
        }
        
        private void OndelScenarioModelGroupOperationCompleted(object arg) {
            if ((this.delScenarioModelGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.delScenarioModelGroupCompleted(this, new delScenarioModelGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:insertSiteScenarioThresholdSet", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string insertSiteScenarioThresholdSet([System.Xml.Serialization.XmlElementAttribute("site_threshol_sets", IsNullable=true)] site_threshold_set[] site_threshol_sets) {
            object[] results = this.Invoke("insertSiteScenarioThresholdSet", new object[] {
                        site_threshol_sets});
            return ((string)(results[0]));
        }
        
        public void insertSiteScenarioThresholdSetAsync(site_threshold_set[] site_threshol_sets) {
            this.insertSiteScenarioThresholdSetAsync(site_threshol_sets, null);
        }
        
        public void insertSiteScenarioThresholdSetAsync(site_threshold_set[] site_threshol_sets, object userState) {
            if ((this.insertSiteScenarioThresholdSetOperationCompleted == null)) {
                this.insertSiteScenarioThresholdSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertSiteScenarioThresholdSetOperationCompleted);
            }
            this.InvokeAsync("insertSiteScenarioThresholdSet", new object[] {
                        site_threshol_sets}, this.insertSiteScenarioThresholdSetOperationCompleted, userState);
        }
        
        private void OninsertSiteScenarioThresholdSetOperationCompleted(object arg) {
            if ((this.insertSiteScenarioThresholdSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertSiteScenarioThresholdSetCompleted(this, new insertSiteScenarioThresholdSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getScenarioInfoByCompanyCode", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Scenario[] getScenarioInfoByCompanyCode([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string company_code, int site_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool site_codeSpecified) {
            object[] results = this.Invoke("getScenarioInfoByCompanyCode", new object[] {
                        company_code,
                        site_code,
                        site_codeSpecified});
            return ((Scenario[])(results[0]));
        }
        
        public void getScenarioInfoByCompanyCodeAsync(string company_code, int site_code, bool site_codeSpecified) {
            this.getScenarioInfoByCompanyCodeAsync(company_code, site_code, site_codeSpecified, null);
        }
        
        public void getScenarioInfoByCompanyCodeAsync(string company_code, int site_code, bool site_codeSpecified, object userState) {
            if ((this.getScenarioInfoByCompanyCodeOperationCompleted == null)) {
                this.getScenarioInfoByCompanyCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScenarioInfoByCompanyCodeOperationCompleted);
            }
            this.InvokeAsync("getScenarioInfoByCompanyCode", new object[] {
                        company_code,
                        site_code,
                        site_codeSpecified}, this.getScenarioInfoByCompanyCodeOperationCompleted, userState);
        }
        
        private void OngetScenarioInfoByCompanyCodeOperationCompleted(object arg) {
            if ((this.getScenarioInfoByCompanyCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScenarioInfoByCompanyCodeCompleted(this, new getScenarioInfoByCompanyCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:insertComponentItem", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioComponent insertComponentItem([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string componentName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScenarioItem item) {
            object[] results = this.Invoke("insertComponentItem", new object[] {
                        componentName,
                        item});
            return ((ScenarioComponent)(results[0]));
        }
        
        public void insertComponentItemAsync(string componentName, ScenarioItem item) {
            this.insertComponentItemAsync(componentName, item, null);
        }
        
        public void insertComponentItemAsync(string componentName, ScenarioItem item, object userState) {
            if ((this.insertComponentItemOperationCompleted == null)) {
                this.insertComponentItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertComponentItemOperationCompleted);
            }
            this.InvokeAsync("insertComponentItem", new object[] {
                        componentName,
                        item}, this.insertComponentItemOperationCompleted, userState);
        }
        
        private void OninsertComponentItemOperationCompleted(object arg) {
            if ((this.insertComponentItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertComponentItemCompleted(this, new insertComponentItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inupSiteScenarioVariables", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public SiteScenarioVariable inupSiteScenarioVariables(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string variableName, bool isEncrypted, [System.Xml.Serialization.XmlIgnoreAttribute()] bool isEncryptedSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string description, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string defaultValue, int variableCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool variableCodeSpecified) {
            object[] results = this.Invoke("inupSiteScenarioVariables", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableName,
                        isEncrypted,
                        isEncryptedSpecified,
                        description,
                        defaultValue,
                        variableCode,
                        variableCodeSpecified});
            return ((SiteScenarioVariable)(results[0]));
        }
        
        public void inupSiteScenarioVariablesAsync(int siteCode, bool siteCodeSpecified, string variableName, bool isEncrypted, bool isEncryptedSpecified, string description, string defaultValue, int variableCode, bool variableCodeSpecified) {
            this.inupSiteScenarioVariablesAsync(siteCode, siteCodeSpecified, variableName, isEncrypted, isEncryptedSpecified, description, defaultValue, variableCode, variableCodeSpecified, null);
        }
        
        public void inupSiteScenarioVariablesAsync(int siteCode, bool siteCodeSpecified, string variableName, bool isEncrypted, bool isEncryptedSpecified, string description, string defaultValue, int variableCode, bool variableCodeSpecified, object userState) {
            if ((this.inupSiteScenarioVariablesOperationCompleted == null)) {
                this.inupSiteScenarioVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OninupSiteScenarioVariablesOperationCompleted);
            }
            this.InvokeAsync("inupSiteScenarioVariables", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableName,
                        isEncrypted,
                        isEncryptedSpecified,
                        description,
                        defaultValue,
                        variableCode,
                        variableCodeSpecified}, this.inupSiteScenarioVariablesOperationCompleted, userState);
        }
        
        private void OninupSiteScenarioVariablesOperationCompleted(object arg) {
            if ((this.inupSiteScenarioVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inupSiteScenarioVariablesCompleted(this, new inupSiteScenarioVariablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:selectScenarioJson", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string selectScenarioJson(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int deviceModelCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceModelCodeSpecified, int actorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actorNumSpecified, int pair_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pair_codeSpecified, int equip_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool equip_codeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ondemandServer, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileServer) {
            object[] results = this.Invoke("selectScenarioJson", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified,
                        actorNum,
                        actorNumSpecified,
                        pair_code,
                        pair_codeSpecified,
                        equip_code,
                        equip_codeSpecified,
                        ondemandServer,
                        fileServer});
            return ((string)(results[0]));
        }
        
        public void selectScenarioJsonAsync(int scenarioCode, bool scenarioCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified, int actorNum, bool actorNumSpecified, int pair_code, bool pair_codeSpecified, int equip_code, bool equip_codeSpecified, string ondemandServer, string fileServer) {
            this.selectScenarioJsonAsync(scenarioCode, scenarioCodeSpecified, deviceModelCode, deviceModelCodeSpecified, actorNum, actorNumSpecified, pair_code, pair_codeSpecified, equip_code, equip_codeSpecified, ondemandServer, fileServer, null);
        }
        
        public void selectScenarioJsonAsync(int scenarioCode, bool scenarioCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified, int actorNum, bool actorNumSpecified, int pair_code, bool pair_codeSpecified, int equip_code, bool equip_codeSpecified, string ondemandServer, string fileServer, object userState) {
            if ((this.selectScenarioJsonOperationCompleted == null)) {
                this.selectScenarioJsonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnselectScenarioJsonOperationCompleted);
            }
            this.InvokeAsync("selectScenarioJson", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified,
                        actorNum,
                        actorNumSpecified,
                        pair_code,
                        pair_codeSpecified,
                        equip_code,
                        equip_codeSpecified,
                        ondemandServer,
                        fileServer}, this.selectScenarioJsonOperationCompleted, userState);
        }
        
        private void OnselectScenarioJsonOperationCompleted(object arg) {
            if ((this.selectScenarioJsonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.selectScenarioJsonCompleted(this, new selectScenarioJsonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:moveCommonModelScenarioItem", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioItem[] moveCommonModelScenarioItem(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int actorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actorNumSpecified, int modelGroupCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool modelGroupCodeSpecified, int deviceModelCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceModelCodeSpecified, int stepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stepNumSpecified) {
            object[] results = this.Invoke("moveCommonModelScenarioItem", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        actorNum,
                        actorNumSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified,
                        stepNum,
                        stepNumSpecified});
            return ((ScenarioItem[])(results[0]));
        }
        
        public void moveCommonModelScenarioItemAsync(int siteCode, bool siteCodeSpecified, int actorNum, bool actorNumSpecified, int modelGroupCode, bool modelGroupCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified, int stepNum, bool stepNumSpecified) {
            this.moveCommonModelScenarioItemAsync(siteCode, siteCodeSpecified, actorNum, actorNumSpecified, modelGroupCode, modelGroupCodeSpecified, deviceModelCode, deviceModelCodeSpecified, stepNum, stepNumSpecified, null);
        }
        
        public void moveCommonModelScenarioItemAsync(int siteCode, bool siteCodeSpecified, int actorNum, bool actorNumSpecified, int modelGroupCode, bool modelGroupCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified, int stepNum, bool stepNumSpecified, object userState) {
            if ((this.moveCommonModelScenarioItemOperationCompleted == null)) {
                this.moveCommonModelScenarioItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmoveCommonModelScenarioItemOperationCompleted);
            }
            this.InvokeAsync("moveCommonModelScenarioItem", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        actorNum,
                        actorNumSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified,
                        stepNum,
                        stepNumSpecified}, this.moveCommonModelScenarioItemOperationCompleted, userState);
        }
        
        private void OnmoveCommonModelScenarioItemOperationCompleted(object arg) {
            if ((this.moveCommonModelScenarioItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.moveCommonModelScenarioItemCompleted(this, new moveCommonModelScenarioItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:selectScenarioJsonFromStep", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string selectScenarioJsonFromStep(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int startStepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startStepNumSpecified, int endStepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool endStepNumSpecified, int deviceModelCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceModelCodeSpecified, int actorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actorNumSpecified, int pair_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pair_codeSpecified, int equip_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool equip_codeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ondemandServer, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileServer) {
            object[] results = this.Invoke("selectScenarioJsonFromStep", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        startStepNum,
                        startStepNumSpecified,
                        endStepNum,
                        endStepNumSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified,
                        actorNum,
                        actorNumSpecified,
                        pair_code,
                        pair_codeSpecified,
                        equip_code,
                        equip_codeSpecified,
                        ondemandServer,
                        fileServer});
            return ((string)(results[0]));
        }
        
        public void selectScenarioJsonFromStepAsync(int scenarioCode, bool scenarioCodeSpecified, int startStepNum, bool startStepNumSpecified, int endStepNum, bool endStepNumSpecified, int deviceModelCode, bool deviceModelCodeSpecified, int actorNum, bool actorNumSpecified, int pair_code, bool pair_codeSpecified, int equip_code, bool equip_codeSpecified, string ondemandServer, string fileServer) {
            this.selectScenarioJsonFromStepAsync(scenarioCode, scenarioCodeSpecified, startStepNum, startStepNumSpecified, endStepNum, endStepNumSpecified, deviceModelCode, deviceModelCodeSpecified, actorNum, actorNumSpecified, pair_code, pair_codeSpecified, equip_code, equip_codeSpecified, ondemandServer, fileServer, null);
        }
        
        public void selectScenarioJsonFromStepAsync(int scenarioCode, bool scenarioCodeSpecified, int startStepNum, bool startStepNumSpecified, int endStepNum, bool endStepNumSpecified, int deviceModelCode, bool deviceModelCodeSpecified, int actorNum, bool actorNumSpecified, int pair_code, bool pair_codeSpecified, int equip_code, bool equip_codeSpecified, string ondemandServer, string fileServer, object userState) {
            if ((this.selectScenarioJsonFromStepOperationCompleted == null)) {
                this.selectScenarioJsonFromStepOperationCompleted = new System.Threading.SendOrPostCallback(this.OnselectScenarioJsonFromStepOperationCompleted);
            }
            this.InvokeAsync("selectScenarioJsonFromStep", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        startStepNum,
                        startStepNumSpecified,
                        endStepNum,
                        endStepNumSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified,
                        actorNum,
                        actorNumSpecified,
                        pair_code,
                        pair_codeSpecified,
                        equip_code,
                        equip_codeSpecified,
                        ondemandServer,
                        fileServer}, this.selectScenarioJsonFromStepOperationCompleted, userState);
        }
        
        private void OnselectScenarioJsonFromStepOperationCompleted(object arg) {
            if ((this.selectScenarioJsonFromStepCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.selectScenarioJsonFromStepCompleted(this, new selectScenarioJsonFromStepCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:insertScenarioRefSound", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void insertScenarioRefSound([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string file_name, out int @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("insertScenarioRefSound", new object[] {
                        file_name});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        public void insertScenarioRefSoundAsync(string file_name) {
            this.insertScenarioRefSoundAsync(file_name, null);
        }
        
        public void insertScenarioRefSoundAsync(string file_name, object userState) {
            if ((this.insertScenarioRefSoundOperationCompleted == null)) {
                this.insertScenarioRefSoundOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertScenarioRefSoundOperationCompleted);
            }
            this.InvokeAsync("insertScenarioRefSound", new object[] {
                        file_name}, this.insertScenarioRefSoundOperationCompleted, userState);
        }
        
        private void OninsertScenarioRefSoundOperationCompleted(object arg) {
            if ((this.insertScenarioRefSoundCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertScenarioRefSoundCompleted(this, new insertScenarioRefSoundCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:deleteOndemandSchedule", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string deleteOndemandSchedule([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScenarioSchedule schedule) {
            object[] results = this.Invoke("deleteOndemandSchedule", new object[] {
                        schedule});
            return ((string)(results[0]));
        }
        
        public void deleteOndemandScheduleAsync(ScenarioSchedule schedule) {
            this.deleteOndemandScheduleAsync(schedule, null);
        }
        
        public void deleteOndemandScheduleAsync(ScenarioSchedule schedule, object userState) {
            if ((this.deleteOndemandScheduleOperationCompleted == null)) {
                this.deleteOndemandScheduleOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteOndemandScheduleOperationCompleted);
            }
            this.InvokeAsync("deleteOndemandSchedule", new object[] {
                        schedule}, this.deleteOndemandScheduleOperationCompleted, userState);
        }
        
        private void OndeleteOndemandScheduleOperationCompleted(object arg) {
            if ((this.deleteOndemandScheduleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteOndemandScheduleCompleted(this, new deleteOndemandScheduleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:restoreBackupScenario", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string restoreBackupScenario(int site_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool site_codeSpecified, int actor_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actor_numSpecified, int device_model, [System.Xml.Serialization.XmlIgnoreAttribute()] bool device_modelSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string backup_date) {
            object[] results = this.Invoke("restoreBackupScenario", new object[] {
                        site_code,
                        site_codeSpecified,
                        actor_num,
                        actor_numSpecified,
                        device_model,
                        device_modelSpecified,
                        backup_date});
            return ((string)(results[0]));
        }
        
        public void restoreBackupScenarioAsync(int site_code, bool site_codeSpecified, int actor_num, bool actor_numSpecified, int device_model, bool device_modelSpecified, string backup_date) {
            this.restoreBackupScenarioAsync(site_code, site_codeSpecified, actor_num, actor_numSpecified, device_model, device_modelSpecified, backup_date, null);
        }
        
        public void restoreBackupScenarioAsync(int site_code, bool site_codeSpecified, int actor_num, bool actor_numSpecified, int device_model, bool device_modelSpecified, string backup_date, object userState) {
            if ((this.restoreBackupScenarioOperationCompleted == null)) {
                this.restoreBackupScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrestoreBackupScenarioOperationCompleted);
            }
            this.InvokeAsync("restoreBackupScenario", new object[] {
                        site_code,
                        site_codeSpecified,
                        actor_num,
                        actor_numSpecified,
                        device_model,
                        device_modelSpecified,
                        backup_date}, this.restoreBackupScenarioOperationCompleted, userState);
        }
        
        private void OnrestoreBackupScenarioOperationCompleted(object arg) {
            if ((this.restoreBackupScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.restoreBackupScenarioCompleted(this, new restoreBackupScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:addDeviceModelToScenarioModelGroup", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string addDeviceModelToScenarioModelGroup(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int modelGroupCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool modelGroupCodeSpecified, int deviceModelCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceModelCodeSpecified) {
            object[] results = this.Invoke("addDeviceModelToScenarioModelGroup", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified});
            return ((string)(results[0]));
        }
        
        public void addDeviceModelToScenarioModelGroupAsync(int siteCode, bool siteCodeSpecified, int modelGroupCode, bool modelGroupCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified) {
            this.addDeviceModelToScenarioModelGroupAsync(siteCode, siteCodeSpecified, modelGroupCode, modelGroupCodeSpecified, deviceModelCode, deviceModelCodeSpecified, null);
        }
        
        public void addDeviceModelToScenarioModelGroupAsync(int siteCode, bool siteCodeSpecified, int modelGroupCode, bool modelGroupCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified, object userState) {
            if ((this.addDeviceModelToScenarioModelGroupOperationCompleted == null)) {
                this.addDeviceModelToScenarioModelGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddDeviceModelToScenarioModelGroupOperationCompleted);
            }
            this.InvokeAsync("addDeviceModelToScenarioModelGroup", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified}, this.addDeviceModelToScenarioModelGroupOperationCompleted, userState);
        }
        
        private void OnaddDeviceModelToScenarioModelGroupOperationCompleted(object arg) {
            if ((this.addDeviceModelToScenarioModelGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addDeviceModelToScenarioModelGroupCompleted(this, new addDeviceModelToScenarioModelGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getMemoGroupList", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public memo_group[] getMemoGroupList([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string company_code) {
            object[] results = this.Invoke("getMemoGroupList", new object[] {
                        company_code});
            return ((memo_group[])(results[0]));
        }
        
        public void getMemoGroupListAsync(string company_code) {
            this.getMemoGroupListAsync(company_code, null);
        }
        
        public void getMemoGroupListAsync(string company_code, object userState) {
            if ((this.getMemoGroupListOperationCompleted == null)) {
                this.getMemoGroupListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMemoGroupListOperationCompleted);
            }
            this.InvokeAsync("getMemoGroupList", new object[] {
                        company_code}, this.getMemoGroupListOperationCompleted, userState);
        }
        
        private void OngetMemoGroupListOperationCompleted(object arg) {
            if ((this.getMemoGroupListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMemoGroupListCompleted(this, new getMemoGroupListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getDeviceModelList", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioDeviceModel[] getDeviceModelList(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int modelGroupCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool modelGroupCodeSpecified) {
            object[] results = this.Invoke("getDeviceModelList", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified});
            return ((ScenarioDeviceModel[])(results[0]));
        }
        
        public void getDeviceModelListAsync(int siteCode, bool siteCodeSpecified, int modelGroupCode, bool modelGroupCodeSpecified) {
            this.getDeviceModelListAsync(siteCode, siteCodeSpecified, modelGroupCode, modelGroupCodeSpecified, null);
        }
        
        public void getDeviceModelListAsync(int siteCode, bool siteCodeSpecified, int modelGroupCode, bool modelGroupCodeSpecified, object userState) {
            if ((this.getDeviceModelListOperationCompleted == null)) {
                this.getDeviceModelListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDeviceModelListOperationCompleted);
            }
            this.InvokeAsync("getDeviceModelList", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified}, this.getDeviceModelListOperationCompleted, userState);
        }
        
        private void OngetDeviceModelListOperationCompleted(object arg) {
            if ((this.getDeviceModelListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDeviceModelListCompleted(this, new getDeviceModelListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getNewStepNum", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getNewStepNum(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, out int @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("getNewStepNum", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        public void getNewStepNumAsync(int scenarioCode, bool scenarioCodeSpecified) {
            this.getNewStepNumAsync(scenarioCode, scenarioCodeSpecified, null);
        }
        
        public void getNewStepNumAsync(int scenarioCode, bool scenarioCodeSpecified, object userState) {
            if ((this.getNewStepNumOperationCompleted == null)) {
                this.getNewStepNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNewStepNumOperationCompleted);
            }
            this.InvokeAsync("getNewStepNum", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified}, this.getNewStepNumOperationCompleted, userState);
        }
        
        private void OngetNewStepNumOperationCompleted(object arg) {
            if ((this.getNewStepNumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNewStepNumCompleted(this, new getNewStepNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:removeDeviceModelFromScenarioModelGroup", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string removeDeviceModelFromScenarioModelGroup(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int modelGroupCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool modelGroupCodeSpecified, int deviceModelCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceModelCodeSpecified) {
            object[] results = this.Invoke("removeDeviceModelFromScenarioModelGroup", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified});
            return ((string)(results[0]));
        }
        
        public void removeDeviceModelFromScenarioModelGroupAsync(int siteCode, bool siteCodeSpecified, int modelGroupCode, bool modelGroupCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified) {
            this.removeDeviceModelFromScenarioModelGroupAsync(siteCode, siteCodeSpecified, modelGroupCode, modelGroupCodeSpecified, deviceModelCode, deviceModelCodeSpecified, null);
        }
        
        public void removeDeviceModelFromScenarioModelGroupAsync(int siteCode, bool siteCodeSpecified, int modelGroupCode, bool modelGroupCodeSpecified, int deviceModelCode, bool deviceModelCodeSpecified, object userState) {
            if ((this.removeDeviceModelFromScenarioModelGroupOperationCompleted == null)) {
                this.removeDeviceModelFromScenarioModelGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveDeviceModelFromScenarioModelGroupOperationCompleted);
            }
            this.InvokeAsync("removeDeviceModelFromScenarioModelGroup", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        modelGroupCode,
                        modelGroupCodeSpecified,
                        deviceModelCode,
                        deviceModelCodeSpecified}, this.removeDeviceModelFromScenarioModelGroupOperationCompleted, userState);
        }
        
        private void OnremoveDeviceModelFromScenarioModelGroupOperationCompleted(object arg) {
            if ((this.removeDeviceModelFromScenarioModelGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeDeviceModelFromScenarioModelGroupCompleted(this, new removeDeviceModelFromScenarioModelGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inupScenarioItemInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string inupScenarioItemInfo(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int stepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stepNumSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ScenarioItem item) {
            object[] results = this.Invoke("inupScenarioItemInfo", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        stepNum,
                        stepNumSpecified,
                        item});
            return ((string)(results[0]));
        }
        
        public void inupScenarioItemInfoAsync(int scenarioCode, bool scenarioCodeSpecified, int stepNum, bool stepNumSpecified, ScenarioItem item) {
            this.inupScenarioItemInfoAsync(scenarioCode, scenarioCodeSpecified, stepNum, stepNumSpecified, item, null);
        }
        
        public void inupScenarioItemInfoAsync(int scenarioCode, bool scenarioCodeSpecified, int stepNum, bool stepNumSpecified, ScenarioItem item, object userState) {
            if ((this.inupScenarioItemInfoOperationCompleted == null)) {
                this.inupScenarioItemInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OninupScenarioItemInfoOperationCompleted);
            }
            this.InvokeAsync("inupScenarioItemInfo", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        stepNum,
                        stepNumSpecified,
                        item}, this.inupScenarioItemInfoOperationCompleted, userState);
        }
        
        private void OninupScenarioItemInfoOperationCompleted(object arg) {
            if ((this.inupScenarioItemInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inupScenarioItemInfoCompleted(this, new inupScenarioItemInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:selectSiteOndemandSchedule", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioSchedule[] selectSiteOndemandSchedule(int onDemandTimes, [System.Xml.Serialization.XmlIgnoreAttribute()] bool onDemandTimesSpecified, [System.Xml.Serialization.XmlElementAttribute("pariCodeList")] int[] pariCodeList) {
            object[] results = this.Invoke("selectSiteOndemandSchedule", new object[] {
                        onDemandTimes,
                        onDemandTimesSpecified,
                        pariCodeList});
            return ((ScenarioSchedule[])(results[0]));
        }
        
        public void selectSiteOndemandScheduleAsync(int onDemandTimes, bool onDemandTimesSpecified, int[] pariCodeList) {
            this.selectSiteOndemandScheduleAsync(onDemandTimes, onDemandTimesSpecified, pariCodeList, null);
        }
        
        public void selectSiteOndemandScheduleAsync(int onDemandTimes, bool onDemandTimesSpecified, int[] pariCodeList, object userState) {
            if ((this.selectSiteOndemandScheduleOperationCompleted == null)) {
                this.selectSiteOndemandScheduleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnselectSiteOndemandScheduleOperationCompleted);
            }
            this.InvokeAsync("selectSiteOndemandSchedule", new object[] {
                        onDemandTimes,
                        onDemandTimesSpecified,
                        pariCodeList}, this.selectSiteOndemandScheduleOperationCompleted, userState);
        }
        
        private void OnselectSiteOndemandScheduleOperationCompleted(object arg) {
            if ((this.selectSiteOndemandScheduleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.selectSiteOndemandScheduleCompleted(this, new selectSiteOndemandScheduleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getScenarioItemInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioItem[] getScenarioItemInfo(int site_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool site_codeSpecified, int step_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool step_numSpecified, int actor_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actor_numSpecified, int device_model_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool device_model_codeSpecified, int item_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool item_numSpecified) {
            object[] results = this.Invoke("getScenarioItemInfo", new object[] {
                        site_code,
                        site_codeSpecified,
                        step_num,
                        step_numSpecified,
                        actor_num,
                        actor_numSpecified,
                        device_model_code,
                        device_model_codeSpecified,
                        item_num,
                        item_numSpecified});
            return ((ScenarioItem[])(results[0]));
        }
        
        public void getScenarioItemInfoAsync(int site_code, bool site_codeSpecified, int step_num, bool step_numSpecified, int actor_num, bool actor_numSpecified, int device_model_code, bool device_model_codeSpecified, int item_num, bool item_numSpecified) {
            this.getScenarioItemInfoAsync(site_code, site_codeSpecified, step_num, step_numSpecified, actor_num, actor_numSpecified, device_model_code, device_model_codeSpecified, item_num, item_numSpecified, null);
        }
        
        public void getScenarioItemInfoAsync(int site_code, bool site_codeSpecified, int step_num, bool step_numSpecified, int actor_num, bool actor_numSpecified, int device_model_code, bool device_model_codeSpecified, int item_num, bool item_numSpecified, object userState) {
            if ((this.getScenarioItemInfoOperationCompleted == null)) {
                this.getScenarioItemInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScenarioItemInfoOperationCompleted);
            }
            this.InvokeAsync("getScenarioItemInfo", new object[] {
                        site_code,
                        site_codeSpecified,
                        step_num,
                        step_numSpecified,
                        actor_num,
                        actor_numSpecified,
                        device_model_code,
                        device_model_codeSpecified,
                        item_num,
                        item_numSpecified}, this.getScenarioItemInfoOperationCompleted, userState);
        }
        
        private void OngetScenarioItemInfoOperationCompleted(object arg) {
            if ((this.getScenarioItemInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScenarioItemInfoCompleted(this, new getScenarioItemInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:selectComponentItems", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioComponent[] selectComponentItems([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string appPackageName) {
            object[] results = this.Invoke("selectComponentItems", new object[] {
                        appPackageName});
            return ((ScenarioComponent[])(results[0]));
        }
        
        public void selectComponentItemsAsync(string appPackageName) {
            this.selectComponentItemsAsync(appPackageName, null);
        }
        
        public void selectComponentItemsAsync(string appPackageName, object userState) {
            if ((this.selectComponentItemsOperationCompleted == null)) {
                this.selectComponentItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnselectComponentItemsOperationCompleted);
            }
            this.InvokeAsync("selectComponentItems", new object[] {
                        appPackageName}, this.selectComponentItemsOperationCompleted, userState);
        }
        
        private void OnselectComponentItemsOperationCompleted(object arg) {
            if ((this.selectComponentItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.selectComponentItemsCompleted(this, new selectComponentItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getScenarioDeviceModelInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getScenarioDeviceModelInfoResponse", Namespace="http://webservice.m.argos.beltero.net")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return")]
        public ScenarioDeviceModel[] getScenarioDeviceModelInfo() {
            object[] results = this.Invoke("getScenarioDeviceModelInfo", new object[0]);
            return ((ScenarioDeviceModel[])(results[0]));
        }
        
        public void getScenarioDeviceModelInfoAsync() {
            this.getScenarioDeviceModelInfoAsync(null);
        }
        
        public void getScenarioDeviceModelInfoAsync(object userState) {
            if ((this.getScenarioDeviceModelInfoOperationCompleted == null)) {
                this.getScenarioDeviceModelInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScenarioDeviceModelInfoOperationCompleted);
            }
            this.InvokeAsync("getScenarioDeviceModelInfo", new object[0], this.getScenarioDeviceModelInfoOperationCompleted, userState);
        }
        
        private void OngetScenarioDeviceModelInfoOperationCompleted(object arg) {
            if ((this.getScenarioDeviceModelInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScenarioDeviceModelInfoCompleted(this, new getScenarioDeviceModelInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:removeScenario", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string removeScenario(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified) {
            object[] results = this.Invoke("removeScenario", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified});
            return ((string)(results[0]));
        }
        
        public void removeScenarioAsync(int scenarioCode, bool scenarioCodeSpecified) {
            this.removeScenarioAsync(scenarioCode, scenarioCodeSpecified, null);
        }
        
        public void removeScenarioAsync(int scenarioCode, bool scenarioCodeSpecified, object userState) {
            if ((this.removeScenarioOperationCompleted == null)) {
                this.removeScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveScenarioOperationCompleted);
            }
            this.InvokeAsync("removeScenario", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified}, this.removeScenarioOperationCompleted, userState);
        }
        
        private void OnremoveScenarioOperationCompleted(object arg) {
            if ((this.removeScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeScenarioCompleted(this, new removeScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:removeScenarioItem", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string removeScenarioItem(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int deviceModel, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceModelSpecified, int actorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actorNumSpecified, int stepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stepNumSpecified, int itemNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool itemNumSpecified) {
            object[] results = this.Invoke("removeScenarioItem", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        deviceModel,
                        deviceModelSpecified,
                        actorNum,
                        actorNumSpecified,
                        stepNum,
                        stepNumSpecified,
                        itemNum,
                        itemNumSpecified});
            return ((string)(results[0]));
        }
        
        public void removeScenarioItemAsync(int scenarioCode, bool scenarioCodeSpecified, int deviceModel, bool deviceModelSpecified, int actorNum, bool actorNumSpecified, int stepNum, bool stepNumSpecified, int itemNum, bool itemNumSpecified) {
            this.removeScenarioItemAsync(scenarioCode, scenarioCodeSpecified, deviceModel, deviceModelSpecified, actorNum, actorNumSpecified, stepNum, stepNumSpecified, itemNum, itemNumSpecified, null);
        }
        
        public void removeScenarioItemAsync(int scenarioCode, bool scenarioCodeSpecified, int deviceModel, bool deviceModelSpecified, int actorNum, bool actorNumSpecified, int stepNum, bool stepNumSpecified, int itemNum, bool itemNumSpecified, object userState) {
            if ((this.removeScenarioItemOperationCompleted == null)) {
                this.removeScenarioItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveScenarioItemOperationCompleted);
            }
            this.InvokeAsync("removeScenarioItem", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        deviceModel,
                        deviceModelSpecified,
                        actorNum,
                        actorNumSpecified,
                        stepNum,
                        stepNumSpecified,
                        itemNum,
                        itemNumSpecified}, this.removeScenarioItemOperationCompleted, userState);
        }
        
        private void OnremoveScenarioItemOperationCompleted(object arg) {
            if ((this.removeScenarioItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeScenarioItemCompleted(this, new removeScenarioItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:insertOndemandTest", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string insertOndemandTest(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int equipPairCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool equipPairCodeSpecified, int onDemandTimes, [System.Xml.Serialization.XmlIgnoreAttribute()] bool onDemandTimesSpecified) {
            object[] results = this.Invoke("insertOndemandTest", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        equipPairCode,
                        equipPairCodeSpecified,
                        onDemandTimes,
                        onDemandTimesSpecified});
            return ((string)(results[0]));
        }
        
        public void insertOndemandTestAsync(int scenarioCode, bool scenarioCodeSpecified, int equipPairCode, bool equipPairCodeSpecified, int onDemandTimes, bool onDemandTimesSpecified) {
            this.insertOndemandTestAsync(scenarioCode, scenarioCodeSpecified, equipPairCode, equipPairCodeSpecified, onDemandTimes, onDemandTimesSpecified, null);
        }
        
        public void insertOndemandTestAsync(int scenarioCode, bool scenarioCodeSpecified, int equipPairCode, bool equipPairCodeSpecified, int onDemandTimes, bool onDemandTimesSpecified, object userState) {
            if ((this.insertOndemandTestOperationCompleted == null)) {
                this.insertOndemandTestOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertOndemandTestOperationCompleted);
            }
            this.InvokeAsync("insertOndemandTest", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        equipPairCode,
                        equipPairCodeSpecified,
                        onDemandTimes,
                        onDemandTimesSpecified}, this.insertOndemandTestOperationCompleted, userState);
        }
        
        private void OninsertOndemandTestOperationCompleted(object arg) {
            if ((this.insertOndemandTestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertOndemandTestCompleted(this, new insertOndemandTestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getLastestBundleInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public bundle_info getLastestBundleInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string bundle_name) {
            object[] results = this.Invoke("getLastestBundleInfo", new object[] {
                        bundle_name});
            return ((bundle_info)(results[0]));
        }
        
        public void getLastestBundleInfoAsync(string bundle_name) {
            this.getLastestBundleInfoAsync(bundle_name, null);
        }
        
        public void getLastestBundleInfoAsync(string bundle_name, object userState) {
            if ((this.getLastestBundleInfoOperationCompleted == null)) {
                this.getLastestBundleInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLastestBundleInfoOperationCompleted);
            }
            this.InvokeAsync("getLastestBundleInfo", new object[] {
                        bundle_name}, this.getLastestBundleInfoOperationCompleted, userState);
        }
        
        private void OngetLastestBundleInfoOperationCompleted(object arg) {
            if ((this.getLastestBundleInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLastestBundleInfoCompleted(this, new getLastestBundleInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:copyScenarioInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string copyScenarioInfo(int srcSiteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool srcSiteCodeSpecified, int dstSiteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool dstSiteCodeSpecified, int srcDeviceModel, [System.Xml.Serialization.XmlIgnoreAttribute()] bool srcDeviceModelSpecified, int dstDeviceModel, [System.Xml.Serialization.XmlIgnoreAttribute()] bool dstDeviceModelSpecified, int srcActorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool srcActorNumSpecified, int dstActorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool dstActorNumSpecified, int srcStepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool srcStepNumSpecified, int dstStepNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool dstStepNumSpecified) {
            object[] results = this.Invoke("copyScenarioInfo", new object[] {
                        srcSiteCode,
                        srcSiteCodeSpecified,
                        dstSiteCode,
                        dstSiteCodeSpecified,
                        srcDeviceModel,
                        srcDeviceModelSpecified,
                        dstDeviceModel,
                        dstDeviceModelSpecified,
                        srcActorNum,
                        srcActorNumSpecified,
                        dstActorNum,
                        dstActorNumSpecified,
                        srcStepNum,
                        srcStepNumSpecified,
                        dstStepNum,
                        dstStepNumSpecified});
            return ((string)(results[0]));
        }
        
        public void copyScenarioInfoAsync(int srcSiteCode, bool srcSiteCodeSpecified, int dstSiteCode, bool dstSiteCodeSpecified, int srcDeviceModel, bool srcDeviceModelSpecified, int dstDeviceModel, bool dstDeviceModelSpecified, int srcActorNum, bool srcActorNumSpecified, int dstActorNum, bool dstActorNumSpecified, int srcStepNum, bool srcStepNumSpecified, int dstStepNum, bool dstStepNumSpecified) {
            this.copyScenarioInfoAsync(srcSiteCode, srcSiteCodeSpecified, dstSiteCode, dstSiteCodeSpecified, srcDeviceModel, srcDeviceModelSpecified, dstDeviceModel, dstDeviceModelSpecified, srcActorNum, srcActorNumSpecified, dstActorNum, dstActorNumSpecified, srcStepNum, srcStepNumSpecified, dstStepNum, dstStepNumSpecified, null);
        }
        
        public void copyScenarioInfoAsync(int srcSiteCode, bool srcSiteCodeSpecified, int dstSiteCode, bool dstSiteCodeSpecified, int srcDeviceModel, bool srcDeviceModelSpecified, int dstDeviceModel, bool dstDeviceModelSpecified, int srcActorNum, bool srcActorNumSpecified, int dstActorNum, bool dstActorNumSpecified, int srcStepNum, bool srcStepNumSpecified, int dstStepNum, bool dstStepNumSpecified, object userState) {
            if ((this.copyScenarioInfoOperationCompleted == null)) {
                this.copyScenarioInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyScenarioInfoOperationCompleted);
            }
            this.InvokeAsync("copyScenarioInfo", new object[] {
                        srcSiteCode,
                        srcSiteCodeSpecified,
                        dstSiteCode,
                        dstSiteCodeSpecified,
                        srcDeviceModel,
                        srcDeviceModelSpecified,
                        dstDeviceModel,
                        dstDeviceModelSpecified,
                        srcActorNum,
                        srcActorNumSpecified,
                        dstActorNum,
                        dstActorNumSpecified,
                        srcStepNum,
                        srcStepNumSpecified,
                        dstStepNum,
                        dstStepNumSpecified}, this.copyScenarioInfoOperationCompleted, userState);
        }
        
        private void OncopyScenarioInfoOperationCompleted(object arg) {
            if ((this.copyScenarioInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.copyScenarioInfoCompleted(this, new copyScenarioInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getDevicePairInfoForScenarioEditor", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public DevicePairInfo[] getDevicePairInfoForScenarioEditor([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pairCode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pairName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipCode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string macAddress) {
            object[] results = this.Invoke("getDevicePairInfoForScenarioEditor", new object[] {
                        pairCode,
                        pairName,
                        equipName,
                        equipCode,
                        macAddress});
            return ((DevicePairInfo[])(results[0]));
        }
        
        public void getDevicePairInfoForScenarioEditorAsync(string pairCode, string pairName, string equipName, string equipCode, string macAddress) {
            this.getDevicePairInfoForScenarioEditorAsync(pairCode, pairName, equipName, equipCode, macAddress, null);
        }
        
        public void getDevicePairInfoForScenarioEditorAsync(string pairCode, string pairName, string equipName, string equipCode, string macAddress, object userState) {
            if ((this.getDevicePairInfoForScenarioEditorOperationCompleted == null)) {
                this.getDevicePairInfoForScenarioEditorOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDevicePairInfoForScenarioEditorOperationCompleted);
            }
            this.InvokeAsync("getDevicePairInfoForScenarioEditor", new object[] {
                        pairCode,
                        pairName,
                        equipName,
                        equipCode,
                        macAddress}, this.getDevicePairInfoForScenarioEditorOperationCompleted, userState);
        }
        
        private void OngetDevicePairInfoForScenarioEditorOperationCompleted(object arg) {
            if ((this.getDevicePairInfoForScenarioEditorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDevicePairInfoForScenarioEditorCompleted(this, new getDevicePairInfoForScenarioEditorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getLoginUserInfo", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public LoginUserInfo getLoginUserInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string password) {
            object[] results = this.Invoke("getLoginUserInfo", new object[] {
                        userid,
                        password});
            return ((LoginUserInfo)(results[0]));
        }
        
        public void getLoginUserInfoAsync(string userid, string password) {
            this.getLoginUserInfoAsync(userid, password, null);
        }
        
        public void getLoginUserInfoAsync(string userid, string password, object userState) {
            if ((this.getLoginUserInfoOperationCompleted == null)) {
                this.getLoginUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLoginUserInfoOperationCompleted);
            }
            this.InvokeAsync("getLoginUserInfo", new object[] {
                        userid,
                        password}, this.getLoginUserInfoOperationCompleted, userState);
        }
        
        private void OngetLoginUserInfoOperationCompleted(object arg) {
            if ((this.getLoginUserInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLoginUserInfoCompleted(this, new getLoginUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getBackupList", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string[] getBackupList(int site_code, [System.Xml.Serialization.XmlIgnoreAttribute()] bool site_codeSpecified, int actor_num, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actor_numSpecified, int device_model, [System.Xml.Serialization.XmlIgnoreAttribute()] bool device_modelSpecified) {
            object[] results = this.Invoke("getBackupList", new object[] {
                        site_code,
                        site_codeSpecified,
                        actor_num,
                        actor_numSpecified,
                        device_model,
                        device_modelSpecified});
            return ((string[])(results[0]));
        }
        
        public void getBackupListAsync(int site_code, bool site_codeSpecified, int actor_num, bool actor_numSpecified, int device_model, bool device_modelSpecified) {
            this.getBackupListAsync(site_code, site_codeSpecified, actor_num, actor_numSpecified, device_model, device_modelSpecified, null);
        }
        
        public void getBackupListAsync(int site_code, bool site_codeSpecified, int actor_num, bool actor_numSpecified, int device_model, bool device_modelSpecified, object userState) {
            if ((this.getBackupListOperationCompleted == null)) {
                this.getBackupListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBackupListOperationCompleted);
            }
            this.InvokeAsync("getBackupList", new object[] {
                        site_code,
                        site_codeSpecified,
                        actor_num,
                        actor_numSpecified,
                        device_model,
                        device_modelSpecified}, this.getBackupListOperationCompleted, userState);
        }
        
        private void OngetBackupListOperationCompleted(object arg) {
            if ((this.getBackupListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBackupListCompleted(this, new getBackupListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:createComponent", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioComponent createComponent([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string componentName) {
            object[] results = this.Invoke("createComponent", new object[] {
                        componentName});
            return ((ScenarioComponent)(results[0]));
        }
        
        public void createComponentAsync(string componentName) {
            this.createComponentAsync(componentName, null);
        }
        
        public void createComponentAsync(string componentName, object userState) {
            if ((this.createComponentOperationCompleted == null)) {
                this.createComponentOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateComponentOperationCompleted);
            }
            this.InvokeAsync("createComponent", new object[] {
                        componentName}, this.createComponentOperationCompleted, userState);
        }
        
        private void OncreateComponentOperationCompleted(object arg) {
            if ((this.createComponentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createComponentCompleted(this, new createComponentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:polqaTest", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public MVoipResult polqaTest([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string refFileStr, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string dstFileStr, int polqaMode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool polqaModeSpecified) {
            object[] results = this.Invoke("polqaTest", new object[] {
                        refFileStr,
                        dstFileStr,
                        polqaMode,
                        polqaModeSpecified});
            return ((MVoipResult)(results[0]));
        }
        
        public void polqaTestAsync(string refFileStr, string dstFileStr, int polqaMode, bool polqaModeSpecified) {
            this.polqaTestAsync(refFileStr, dstFileStr, polqaMode, polqaModeSpecified, null);
        }
        
        public void polqaTestAsync(string refFileStr, string dstFileStr, int polqaMode, bool polqaModeSpecified, object userState) {
            if ((this.polqaTestOperationCompleted == null)) {
                this.polqaTestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpolqaTestOperationCompleted);
            }
            this.InvokeAsync("polqaTest", new object[] {
                        refFileStr,
                        dstFileStr,
                        polqaMode,
                        polqaModeSpecified}, this.polqaTestOperationCompleted, userState);
        }
        
        private void OnpolqaTestOperationCompleted(object arg) {
            if ((this.polqaTestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.polqaTestCompleted(this, new polqaTestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:deleteSiteScenarioVariables", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteSiteScenarioVariables(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int variableCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool variableCodeSpecified, out int @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("deleteSiteScenarioVariables", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableCode,
                        variableCodeSpecified});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        public void deleteSiteScenarioVariablesAsync(int siteCode, bool siteCodeSpecified, int variableCode, bool variableCodeSpecified) {
            this.deleteSiteScenarioVariablesAsync(siteCode, siteCodeSpecified, variableCode, variableCodeSpecified, null);
        }
        
        public void deleteSiteScenarioVariablesAsync(int siteCode, bool siteCodeSpecified, int variableCode, bool variableCodeSpecified, object userState) {
            if ((this.deleteSiteScenarioVariablesOperationCompleted == null)) {
                this.deleteSiteScenarioVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteSiteScenarioVariablesOperationCompleted);
            }
            this.InvokeAsync("deleteSiteScenarioVariables", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableCode,
                        variableCodeSpecified}, this.deleteSiteScenarioVariablesOperationCompleted, userState);
        }
        
        private void OndeleteSiteScenarioVariablesOperationCompleted(object arg) {
            if ((this.deleteSiteScenarioVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteSiteScenarioVariablesCompleted(this, new deleteSiteScenarioVariablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:removeScenarioActorNum", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string removeScenarioActorNum(int scenarioCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool scenarioCodeSpecified, int actorNum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actorNumSpecified) {
            object[] results = this.Invoke("removeScenarioActorNum", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        actorNum,
                        actorNumSpecified});
            return ((string)(results[0]));
        }
        
        public void removeScenarioActorNumAsync(int scenarioCode, bool scenarioCodeSpecified, int actorNum, bool actorNumSpecified) {
            this.removeScenarioActorNumAsync(scenarioCode, scenarioCodeSpecified, actorNum, actorNumSpecified, null);
        }
        
        public void removeScenarioActorNumAsync(int scenarioCode, bool scenarioCodeSpecified, int actorNum, bool actorNumSpecified, object userState) {
            if ((this.removeScenarioActorNumOperationCompleted == null)) {
                this.removeScenarioActorNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveScenarioActorNumOperationCompleted);
            }
            this.InvokeAsync("removeScenarioActorNum", new object[] {
                        scenarioCode,
                        scenarioCodeSpecified,
                        actorNum,
                        actorNumSpecified}, this.removeScenarioActorNumOperationCompleted, userState);
        }
        
        private void OnremoveScenarioActorNumOperationCompleted(object arg) {
            if ((this.removeScenarioActorNumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeScenarioActorNumCompleted(this, new removeScenarioActorNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getModelGroupList", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public ScenarioModelGroup[] getModelGroupList(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified) {
            object[] results = this.Invoke("getModelGroupList", new object[] {
                        siteCode,
                        siteCodeSpecified});
            return ((ScenarioModelGroup[])(results[0]));
        }
        
        public void getModelGroupListAsync(int siteCode, bool siteCodeSpecified) {
            this.getModelGroupListAsync(siteCode, siteCodeSpecified, null);
        }
        
        public void getModelGroupListAsync(int siteCode, bool siteCodeSpecified, object userState) {
            if ((this.getModelGroupListOperationCompleted == null)) {
                this.getModelGroupListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetModelGroupListOperationCompleted);
            }
            this.InvokeAsync("getModelGroupList", new object[] {
                        siteCode,
                        siteCodeSpecified}, this.getModelGroupListOperationCompleted, userState);
        }
        
        private void OngetModelGroupListOperationCompleted(object arg) {
            if ((this.getModelGroupListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getModelGroupListCompleted(this, new getModelGroupListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
