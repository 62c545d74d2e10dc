using System;
using System.Collections.Generic;
using System.Linq;

using UserVariableControl;
using net.beltero.pc.scenarioeditorUtils;
using CommonComponent;
using PlugInModule;

using Newtonsoft.Json;
using net.beltero.bsl.utils;

namespace ScenarioInfoClientService.PCScenarioService {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://scenario.v3.pc.mirelor.beltero.net/xsd")]
    public class Scenario : System.ICloneable {
        private readonly double CURRENT_SCENARIO_EDITOR_CLASS_VERSION = 50;
        private readonly double CURRENT_SCENARIO_UI_VERSION = 1;

        public int toSelectOperationIndex;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SSList<ScenarioStep> stepList;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SSList<ScenarioStep> functionList;

        [Newtonsoft.Json.JsonIgnore]
        public string imagePath;
        public SiteScenarioVariable[] variables;
        public List<VariableDefaultValue> VariableDefaultValue = new List<VariableDefaultValue>();
        public bool useTimeOut { get; set; } = true;

        public List<UserStructer> userVariableList = new List<UserStructer>();
        public List<String> userVariableGroupList = new List<String>();
        public List<memo_group> memoGroupList;

        public List<FailureHandler> failureHandlerList = new List<FailureHandler>();

        public BreadCrumbManager breadCrumbManager;

        private ScenarioActor[] actorsField;
        private string codeField;
        private string companyField;
        private string descriptionField;
        private string hashKeyField;
        private int? measureIntervalField;
        private bool measureIntervalFieldSpecified;
        private string nameField;
        private bool? pauseField;
        private bool pauseFieldSpecified;
        private bool? readOnlyField;
        private bool readOnlyFieldSpecified;
        private int? resourceCountField;
        private bool resourceCountFieldSpecified;
        private string scenarioGroupField;
        private string scenarioJsonField;
        private string scenarioVersionField;
        private string siteTypeField;
        private string siteUrlField;
        private int? site_codeField;
        private bool site_codeFieldSpecified;
        private ScenarioStep[] stepsField;
        private int? timeOutField;
        private bool timeOutFieldSpecified;
        private object actorListField;
        private object ghostStepListField;

        public Scenario() {
            stepList = new SSList<ScenarioStep>();
            functionList = new SSList<ScenarioStep>();
            stepList.added += new SSList<ScenarioStep>.Added(stepList_added);
            stepList.addedRange += new SSList<ScenarioStep>.AddedRange(stepList_addedRange);
            functionList.added += new SSList<ScenarioStep>.Added(functionList_added);
            functionList.addedRange += new SSList<ScenarioStep>.AddedRange(functionList_addedRange);

            scenarioGroup = "GeneralApp";
            imagePath = Options.imagePath;
            code = "001";
            scenarioVersion = "V3";
            siteType = "Web";
            measureIntervalDS = "10";
            timeOutDS = "120000";

            breadCrumbManager = new BreadCrumbManager();
        }

        //=====================================
        public object Clone() {
            var obj = (Scenario)MemberwiseClone();

            if (stepList != null) {
                obj.stepList = new SSList<ScenarioStep>();
                for (int i = 0; i < stepList.Count; i++) {
                    obj.stepList.Add((ScenarioStep)stepList[i].Clone(cloneImages));
                }
            }

            if (functionList != null) {
                obj.functionList = new SSList<ScenarioStep>();
                for (int i = 0; i < functionList.Count; i++) {
                    obj.functionList.Add((ScenarioStep)functionList[i].Clone(cloneImages));
                }
            }

            if (failureHandlerList != null) {
                obj.failureHandlerList = new SSList<FailureHandler>();
                for (int i = 0; i < failureHandlerList.Count; i++) {
                    obj.failureHandlerList.Add((FailureHandler)failureHandlerList[i].Clone());
                }
            }

            // 아래 코드가 필요한 이유는 clone 된 scenario에 대한 add method 가 각각의 오버라이딩 된 trigger 받도록 하기 위해서인듯
            obj.stepList.added += new SSList<ScenarioStep>.Added(stepList_added);
            obj.stepList.addedRange += new SSList<ScenarioStep>.AddedRange(stepList_addedRange);
            obj.functionList.added += new SSList<ScenarioStep>.Added(functionList_added);
            obj.functionList.addedRange += new SSList<ScenarioStep>.AddedRange(functionList_addedRange);

            if (breadCrumbManager != null) {
                obj.breadCrumbManager = (BreadCrumbManager)breadCrumbManager.Clone();
            }

            return obj;
        }
        private bool cloneImages = true;
        public object Clone(bool cloneImages) {
            this.cloneImages = cloneImages;
            try {
                return Clone();
            } finally {
                this.cloneImages = true;
            }
        }

        private void functionList_addedRange(IEnumerable<ScenarioStep> addedItemList) {
            foreach (ScenarioStep item in addedItemList) {
                item.isFunction = true;
            }
        }

        private void functionList_added(ScenarioStep addedItem) {
            addedItem.isFunction = true;
        }

        public void stepList_addedRange(IEnumerable<ScenarioStep> addedItemList) {
            foreach (ScenarioStep item in addedItemList) {
                item.isFunction = false;
            }
        }

        public void stepList_added(ScenarioStep addedItem) {
            addedItem.isFunction = false;
        }

        public bool isThisEditorOlderThanOpenedScenario() // 열린 스크립트가 현재 편집기보다 새 버전에서 저장된 경우 true 리턴
        {
            
            Console.WriteLine("test" + this.scenarioClassVersion.ToString() + " > " + this.CURRENT_SCENARIO_EDITOR_CLASS_VERSION.ToString() + (this.scenarioClassVersion > this.CURRENT_SCENARIO_EDITOR_CLASS_VERSION).ToString());
            return this.scenarioClassVersion > this.CURRENT_SCENARIO_EDITOR_CLASS_VERSION;
        }

        public void setCurrentScenarioClassVersion() {
            this.scenarioClassVersion = this.CURRENT_SCENARIO_EDITOR_CLASS_VERSION;
        }
        public void setCurrentScenarioUIVersion() {
            this.scenarioUIVersion = this.CURRENT_SCENARIO_UI_VERSION;
        }

        // scenario.functionList, scenario.stepList 의 호출 관계를 정리해서 step(function) 의 childIndexList, parentIndexList를 채운다.
        public void arrangeFunctionRelation() {
            // step 순환하면서 function 을 call 하는 item 을 찾는다.
            // 콜 하는 function 과 콜 당하는 step 에 child, parnet 순서대로 번호를 채운다.
            if(functionList != null) {
                foreach (ScenarioStep function in functionList) {
                    if (function != null) {
                        function.childIndexList.Clear();
                        function.parentIndexList.Clear();
                    }
                }
            }
            if(stepList != null) {
                foreach (ScenarioStep step in stepList) {
                    if (step != null && step.items != null) {
                        step.childIndexList.Clear();
                        step.parentIndexList.Clear();
                        foreach (ScenarioItem item in step.items) {
                            if (item.eventType == EventType.CallFunction.ToString() && item.callFunction != null) {
                                ScenarioStep function = functionList.Find(delegate (ScenarioStep x) { return x.indexDS == item.callFunction.functionIndex; });
                                if (function == null) {
                                    item.callFunction.functionIndex = -1;
                                    item.isValidated = false;
                                } else {
                                    step.childIndexList.Add(item.callFunction.functionIndex);
                                    function.parentIndexList.Add(step.indexDS);
                                    step.childIndexList = step.childIndexList.Distinct().ToList();
                                    function.parentIndexList = function.parentIndexList.Distinct().ToList();
                                }
                            }
                        }
                    }
                }
            }
            if(functionList != null) {
                foreach (ScenarioStep step in functionList) {
                    if (step != null && step.items != null) {
                        foreach (ScenarioItem item in step.items) {
                            if (item.eventType == EventType.CallFunction.ToString() && item.callFunction != null) {
                                ScenarioStep function = functionList.Find(delegate (ScenarioStep x) { return x.indexDS == item.callFunction.functionIndex; });
                                if (function == null) {
                                    item.callFunction.functionIndex = -1;
                                    item.isValidated = false;
                                } else if (step == function) {
                                    item.callFunction.functionIndex = -1;
                                    item.isValidated = false;
                                } else {
                                    step.childIndexList.Add(item.callFunction.functionIndex);
                                    function.parentIndexList.Add(step.indexDS);
                                    step.childIndexList = step.childIndexList.Distinct().ToList();
                                    function.parentIndexList = function.parentIndexList.Distinct().ToList();
                                }
                            }
                        }
                    }
                }
            }
        }

        public Dictionary<ScenarioItem, ScenarioStep> getOperationListReferenceFunction(ScenarioStep _function, bool isClear) {
            Dictionary<ScenarioItem, ScenarioStep> refDic = new Dictionary<ScenarioItem, ScenarioStep>();
            if(stepList != null) {
                foreach (var step in this.stepList) {
                    if(step != null && step.items != null && _function != step) {
                        foreach (var item in step.items) {
                            if(item != null) {
                                if (item.eventType == EventType.CallFunction.ToString() && item.callFunction != null && item.callFunction.functionIndex == _function.indexDS) {
                                    if (isClear) {
                                        item.callFunction.functionIndex = -1;
                                        item.isValidated = false;
                                    } else {
                                        refDic.Add(item, step);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if(functionList != null) {
                foreach (var step in this.functionList) {
                    if (step != null && step.items != null && _function != step) {
                        foreach (var item in step.items) {
                            if (item != null) {
                                if (item.eventType == EventType.CallFunction.ToString() && item.callFunction != null && item.callFunction.functionIndex == _function.indexDS) {
                                    if (isClear) {
                                        item.callFunction.functionIndex = -1;
                                        item.isValidated = false;
                                    } else {
                                        refDic.Add(item, step);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return refDic;
        }

        public Dictionary<ScenarioItem, ScenarioStep> getOperationListReferenceStep(ScenarioStep _step, bool isClear) {
            Dictionary<ScenarioItem, ScenarioStep> refDic = new Dictionary<ScenarioItem, ScenarioStep>();
            if (stepList != null) {
                foreach (var step in this.stepList) {
                    if (step != null && step.items != null && _step != step) {
                        foreach (var item in step.items) {
                            if(item != null) {
                                if (item.itemDivisionType == ItemDivisionType.Event.ToString()) {
                                    if (item.eventType == EventType.Goto.ToString() && item.gotoAction != null) {
                                        if (item.gotoAction.stepNum == _step.indexDS) {
                                            if (isClear) {
                                                item.gotoAction.stepNum = -1;
                                                item.gotoAction.itemNum = -1;
                                                item.isValidated = false;
                                            } else {
                                                refDic.Add(item, step);
                                            }
                                        }
                                        continue;
                                    }
                                }
                                if (item.itemDivisionType == ItemDivisionType.Verification.ToString() && item.verifyResultAction != null ||
                                    item.itemDivisionType == ItemDivisionType.Event.ToString() && (item.eventType == EventType.CallFunction.ToString() && item.verifyResultAction != null)) {
                                    if (item.verifyResultAction.successActionType == VerifyActionType.StepJump.ToString() && item.verifyResultAction.successStepNum == _step.indexDS) {
                                        if(isClear) {
                                            item.verifyResultAction.successActionType = VerifyActionType.Go.ToString();
                                            item.verifyResultAction.successStepNum = -1;
                                        } else {
                                            refDic.Add(item, step);
                                        }
                                    }
                                    if (item.verifyResultAction.failActionType == VerifyActionType.StepJump.ToString() && item.verifyResultAction.failStepNum == _step.indexDS) {
                                        if(isClear) {
                                            item.verifyResultAction.failActionType = VerifyActionType.Error.ToString();
                                            item.verifyResultAction.failStepNum = -1;
                                        } else {
                                            if(!refDic.ContainsKey(item))
                                                refDic.Add(item, step);
                                        }
                                    }
                                } else {
                                    if (item.itemDivisionType == ItemDivisionType.DebugReport.ToString()) {
                                        if (item.debugReportType == DebugReportType.Beep.ToString() && item.beep != null) {
                                            if (item.beep.nextActionType == VerifyActionType.StepJump.ToString() && item.beep.stepNum == _step.indexDS) {
                                                if (isClear) {
                                                    item.beep.nextActionType = VerifyActionType.Go.ToString();
                                                    item.beep.stepNum = -1;
                                                } else {
                                                    refDic.Add(item, step);
                                                }
                                            }
                                            continue;
                                        }
                                    }
                                    if (item.itemDivisionType == ItemDivisionType.DebugReport.ToString()) {
                                        if (item.debugReportType == DebugReportType.PopupInteraction.ToString() && item.popupInteraction != null) {
                                            if (item.popupInteraction.secondButtonAction == VerifyActionType.StepJump.ToString() && item.popupInteraction.secondButtonStepNum == _step.indexDS) {
                                                if (isClear) {
                                                    item.popupInteraction.secondButtonAction = VerifyActionType.FinishStep.ToString();
                                                    item.popupInteraction.secondButtonStepNum = -1;
                                                } else {
                                                    refDic.Add(item, step);
                                                }
                                            }
                                            if (item.popupInteraction.thirdButtonAction == VerifyActionType.StepJump.ToString() && item.popupInteraction.thirdButtonStepNum == _step.indexDS) {
                                                if (isClear) {
                                                    item.popupInteraction.thirdButtonAction = "Disuse";
                                                    item.popupInteraction.thirdButtonStepNum = -1;
                                                } else {
                                                    if(!refDic.ContainsKey(item))
                                                        refDic.Add(item, step);
                                                }
                                            }
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return refDic;
        }

        public List<ScenarioStep> getUnavailableFunctionList(ScenarioStep currentStepOrFunction, out Dictionary<ScenarioStep,object> functionDic) {
            if(stepList.Contains(currentStepOrFunction)) {
                functionDic = new Dictionary<ScenarioStep, object>();
                functionDic.Add(currentStepOrFunction, new List<object>());
                return new List<ScenarioStep>();
            }

            List<ScenarioStep> unavailableFunctionList = new List<ScenarioStep>();
            unavailableFunctionList.Add(currentStepOrFunction);
            functionDic = new Dictionary<ScenarioStep, object>();
            findParentFunction(currentStepOrFunction, ref unavailableFunctionList, functionDic);
            List<ScenarioStep> newList = new List<ScenarioStep>();
            newList.AddRange(unavailableFunctionList);
            newList = newList.Distinct().ToList();

            return newList;
        }

        // function 의 child function 중 parentFunctionList 의 function 을 call 하는 function 을 찾는다.
        private void findFunctionListReferringToParentList(ScenarioStep function, List<ScenarioStep> parentFunctionList, ref List<ScenarioStep> functionListReferringToParentList) {
            if (function == null || function.items.Count == 0) {
                return;
            }
            foreach (int childIndex in function.childIndexList) {
                var childFunction = functionList.Find(delegate (ScenarioStep x) { return x.indexDS == childIndex; });
                if (childFunction != null) {
                    foreach (var item in childFunction.items) {
                        if (item.eventType == EventType.CallFunction.ToString() && item.callFunction != null && parentFunctionList.Find(delegate (ScenarioStep x) { return x.indexDS == item.callFunction.functionIndex; }) != null) {
                            functionListReferringToParentList.Add(childFunction);
                            break;
                        }
                    }
                }
            }
        }

        // function 을 call 하는 function 이 있는 지 찾는다.
        // parentIndexList 를 따라 재귀적으로 찾고, 호출 관계를 functionDic 에 담는다.
        private void findParentFunction(ScenarioStep function, ref List<ScenarioStep> parentFunctionList, Dictionary<ScenarioStep, object> functionDic) {
            if (function == null || function.items.Count == 0) {
                return;
            }
            
            if (stepList.Contains(function) || function.parentIndexList.Count == 0) {
                if(!functionDic.ContainsKey(function)) {
                    functionDic.Add(function, new List<object>());
                }
                return;
            }
            foreach (int parentIndex in function.parentIndexList) {
                var parentFunction = functionList.Find(delegate (ScenarioStep x) { return x.indexDS == parentIndex; });
                if (parentFunction != null) {
                    Dictionary<ScenarioStep, object> childFunctionDic = new Dictionary<ScenarioStep, object>();
                    if (functionDic.ContainsKey(function)) {
                        ((List<object>)functionDic[function]).Add(childFunctionDic);
                    } else {
                        functionDic.Add(function, new List<object>() { childFunctionDic});
                    }
                    parentFunctionList.Add(parentFunction);
                    findParentFunction(parentFunction, ref parentFunctionList, childFunctionDic);
                } else {
                    parentFunction = stepList.Find(delegate (ScenarioStep x) { return x.indexDS == parentIndex; });
                    if (parentFunction != null) {
                        Dictionary<ScenarioStep, object> childFunctionDic = new Dictionary<ScenarioStep, object>();
                        if (functionDic.ContainsKey(function)) {
                            ((List<object>)functionDic[function]).Add(childFunctionDic);
                        } else {
                            functionDic.Add(function, new List<object>() { childFunctionDic });
                        }
                        findParentFunction(parentFunction, ref parentFunctionList, childFunctionDic);
                    }
                }
            }
        }

        public DateTime dateTime { get; set; }
        public List<PluginNameVerion> pluginVersion { get; set; } // 일단 serialize 대상에 포함된다.

        // 클립보드에 카피된 플러그인 아이템의 내부 버전 정보는 구 버전 이므로 덤프스펙 변경사항(dumpspecModel)을갱신한다.
        public void updateDumpspec(PluginManager pm) {
            if (stepList != null || functionList != null) {
                List<ScenarioStep> allList = new List<ScenarioStep>();
                if (stepList != null) {
                    allList.AddRange(stepList);
                }
                if (functionList != null) {
                    allList.AddRange(functionList);
                }
                foreach (ScenarioStep step in allList) {
                    if (step != null && step.items != null) {
                        foreach (ScenarioItem item in step.items) {
                            if(item != null) {
                                if(item.itemDivisionType == ItemDivisionType.Plugin.ToString() && item.pluginDumpspec != null) {
                                    string newDumpspec = pm.updateDumpspecCurrentPluginListVersion(item.pluginDumpspec);
                                    if(!string.IsNullOrEmpty(newDumpspec)) {
                                        item.pluginDumpspec = newDumpspec;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public List<ScenarioItem> findItemLIstWithPlugin(PlugInModule.Plugin plugin, ScenarioItem excludeItem) {
            List<ScenarioItem> itemList = new List<ScenarioItem>();
            if(plugin == null) {
                return itemList;
            }
            if (stepList != null || functionList != null) {
                List<ScenarioStep> allList = new List<ScenarioStep>();
                if (stepList != null) {
                    allList.AddRange(stepList);
                }
                if (functionList != null) {
                    allList.AddRange(functionList);
                }
                foreach (ScenarioStep step in allList) {
                    if (step != null && step.items != null) {
                        foreach (ScenarioItem item in step.items) {
                            if (item != null && item != excludeItem) {
                                if (item.itemDivisionType == ItemDivisionType.Plugin.ToString() && item.pluginDumpspec != null) {
                                    PlugInModule.PluginJsonParser pluginJsonParser = new PlugInModule.PluginJsonParser(item.pluginDumpspec);
                                    if (pluginJsonParser != null && pluginJsonParser.getPlugin() != null
                                        && pluginJsonParser.getPlugin().name == plugin.name
                                        && pluginJsonParser.getPlugin().plugin_version == plugin.plugin_version) {
                                        item.stepName = step.displayName;
                                        itemList.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return itemList;
        }

        // 시나리오에 포함된 플러그인 목록을 정리 한다. 윈도우 작업 or 저장 시
        public void setPluginVerionList(PluginManager pm, bool checkNonePluginVersion = false) {
            List<PluginNameVerion> pluginVersion = new List<PluginNameVerion>();
            if (stepList != null || functionList != null) {
                List<ScenarioStep> allList = new List<ScenarioStep>();
                if (stepList != null) {
                    allList.AddRange(stepList);
                }
                if (functionList != null) {
                    allList.AddRange(functionList);
                }
                foreach (ScenarioStep step in allList) {
                    if (step != null && step.items != null) {
                        foreach (ScenarioItem item in step.items) {
                            if (item != null) {
                                if (item.itemDivisionType == ItemDivisionType.Plugin.ToString() && item.pluginDumpspec != null) {
                                    PluginJsonParser pluginJsonParser = new PluginJsonParser(item.pluginDumpspec);
                                    PluginNameVerion verInfo = pluginVersion.Find(delegate (PluginNameVerion x) { return x.name == pluginJsonParser.getPlugin().orgName; });
                                    if (verInfo != null) {
                                        try {
                                            if (pm.comparePluginVerion(verInfo.version, pluginJsonParser.getPlugin().plugin_version) < 0) {
                                                pluginVersion.Remove(verInfo);
                                            } else {
                                                continue;
                                            }
                                        } catch {
                                            continue;
                                        }
                                    }
                                    var newVerInfo = new PluginNameVerion();
                                    newVerInfo.name = pluginJsonParser.getPlugin().orgName;
                                    newVerInfo.version = pluginJsonParser.getPlugin().plugin_version;

                                    if(checkNonePluginVersion) {
                                        List<string> versionList = null;
                                        try {
                                            versionList = pm.getVersionList(newVerInfo.name);
                                        } catch (SsException) {
                                        }
                                        if (versionList != null && versionList.Count() > 0) {
                                            string checkVersion = newVerInfo.version;
                                            if(!versionList.Contains(checkVersion)) {
                                                for(int ii=versionList.Count()-1; ii>=0; ii--) {
                                                    if(pm.comparePluginVerion(checkVersion, versionList[ii]) < 0) {
                                                        checkVersion = versionList[ii];
                                                        break;
                                                    }
                                                }
                                                if(!versionList.Contains(checkVersion)) {
                                                    checkVersion = versionList[0];
                                                }
                                            }
                                            newVerInfo.version = checkVersion;
                                        }
                                    }
                                    
                                    pluginVersion.Add(newVerInfo);
                                } else {
                                    // 혹시 플러그인 타입이 변경된 경우 플러그인 타입 아닌 곳의 덤프스펙은 널로
                                    if (item.itemDivisionType != ItemDivisionType.Plugin.ToString()) {
                                        if (!string.IsNullOrEmpty(item.pluginDumpspec)) {
                                            item.pluginDumpspec = null;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            this.pluginVersion = pluginVersion;
        }

        // 스크립트 편집을 다시 시작할 때, 혹시 체크여부가 남아 있는 item 이 있으면 체크를 해제해준다.
        public void clearItemSelection() {
            if (stepList != null || functionList != null) {
                List<ScenarioStep> allList = new List<ScenarioStep>();
                if (stepList != null) {
                    allList.AddRange(stepList);
                }
                if (functionList != null) {
                    allList.AddRange(functionList);
                }
                foreach (ScenarioStep step in allList) {
                    if (step != null && step.items != null) {
                        foreach (ScenarioItem item in step.items) {
                            if (item != null) {
                                item.isChecked = false;
                            }
                        }
                    }
                }
            }
        }

        public ScenarioStep findStepByItem(ScenarioItem item) {
            if (stepList != null) {
                foreach (var step in stepList) {
                    if (step.items != null) {
                        if (step.items.Contains(item)) {
                            return step;
                        }
                    }
                }
            }
            return null;
        }

        public ScenarioStep findFunctionByItem(ScenarioItem item) {
            if (functionList != null) {
                foreach (var function in functionList) {
                    if (function.items != null) {
                        if (function.items.Contains(item)) {
                            return function;
                        }
                    }
                }
            }
            return null;
        }

        public int findFunctionOrderByItem(ScenarioItem item) {
            if (functionList != null) {
                for(int ii=0; ii<functionList.Count; ii++) {
                    if(functionList[ii].items != null) {
                        if(functionList[ii].items.Contains(item)) {
                            return ii + 1;
                        }
                    }
                }
            }
            return 0;
        }

        public string getOperationNamesGoogleOcrJalbeVioCredential() {
            string ret = string.Empty;
            if (stepList != null) {
                foreach (var step in stepList) {
                    if (step.items != null) {
                        foreach (ScenarioItem item in step.items) {
                            if(isOcrOperation(item)) {
                                ret += step.displayName +" - "+ item.displayName + Environment.NewLine;
                            }
                        }
                    }
                }
            }
            if (functionList != null) {
                foreach (var step in functionList) {
                    if (step.items != null) {
                        foreach (ScenarioItem item in step.items) {
                            if (isOcrOperation(item)) {
                                ret += step.displayName + " - " + item.displayName + Environment.NewLine;
                            }
                        }
                    }
                }
            }
            return ret;
        }

        private bool isOcrOperation(ScenarioItem item) {
            if(item.itemDivisionType == ItemDivisionType.Event.ToString()) {
                if(item.eventType == EventType.ReadImageText.ToString() && item.imageMatch != null) {
                    if(item.imageMatch.ocrLib == OcrLibType.GoogleVisionAPI.ToString() && !item.imageMatch.isNewGoogleOcr) {
                        return true;
                    }
                }
            }
            if(item.itemDivisionType == ItemDivisionType.Verification.ToString()) {
                if (item.verifyType == VerifyType.TextMatch.ToString() && item.imageMatch != null) {
                    if (item.imageMatch.ocrLib == OcrLibType.GoogleVisionAPI.ToString() && !item.imageMatch.isNewGoogleOcr) {
                        return true;
                    }
                }
            }
            return false;
        }

        

        // site_scenario set type
        public int pamType { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public UserInfo ebotCreateUserInfo { get; set; }

        public double scenarioClassVersion { get; set; }
        public double scenarioUIVersion { get; set; }
        [JsonIgnore]
        public string timeOutDS { get => timeOut.ToString(); set { try { timeOut = int.Parse(value); } catch { timeOut = null; } timeOutSpecified = true; } }
        public string memo { get; set; }
        public int siteCode {
            get {
                return site_code == null ? 0 : site_code.Value;
            }
        }
        public string scenarioType { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string[] stepDisplayNameArray {
            get {
                List<string> arrayList = new List<string>();
                if (stepList != null) {
                    foreach (ScenarioStep step in this.stepList) {
                        arrayList.Add(step.displayName);
                    }
                }
                return arrayList.ToArray();
            }
        }
        [JsonIgnore]
        public string measureIntervalDS { get => measureInterval.ToString(); set { try { measureInterval = int.Parse(value); } catch { measureInterval = 20; } measureIntervalSpecified = true; } }
        [JsonIgnore]
        public string resourceCountDS { get => resourceCount.ToString(); set { int resourceCount = 0; if (Int32.TryParse(value, out resourceCount)) { this.resourceCount = resourceCount; } else { this.resourceCount = 100; } resourceCountSpecified = true; } }
        [JsonIgnore]
        public string displayMember { get => "[" + String.Format("{0,10}", site_code) + "] " + name; }
        [JsonIgnore]
        public bool readOnlyDS { get => readOnly == null ? false : Convert.ToBoolean(readOnly.Value); set { readOnly = value; readOnlySpecified = true; } }
        public string serverImagePath { get; set; }
        public string baseDirectory { get; set;  }
        public string workingDirectory { get;set; }
        public string browserType { get; set; }
        [JsonIgnore]
        public string displayName { get { return "(" + this.site_code.ToString() + ") " + this.name; } }

        public override string ToString() {
            return this.displayName;
        }

        [System.Xml.Serialization.XmlElementAttribute("actors", IsNullable = true)]
        public ScenarioActor[] actors {
            get { return this.actorsField; }
            set { this.actorsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string code {
            get { return this.codeField; }
            set { this.codeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string company {
            get { return this.companyField; }
            set { this.companyField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string description {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string hashKey {
            get { return this.hashKeyField; }
            set { this.hashKeyField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? measureInterval {
            get { return this.measureIntervalField; }
            set { this.measureIntervalField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool measureIntervalSpecified {
            get { return this.measureIntervalFieldSpecified; }
            set { this.measureIntervalFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? pause {
            get { return this.pauseField; }
            set { this.pauseField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseSpecified {
            get { return this.pauseFieldSpecified; }
            set { this.pauseFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? readOnly {
            get { return this.readOnlyField; }
            set { this.readOnlyField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readOnlySpecified {
            get { return this.readOnlyFieldSpecified; }
            set { this.readOnlyFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? resourceCount {
            get { return this.resourceCountField; }
            set { this.resourceCountField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resourceCountSpecified {
            get { return this.resourceCountFieldSpecified; }
            set { this.resourceCountFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string scenarioGroup {
            get { return this.scenarioGroupField; }
            set { this.scenarioGroupField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string scenarioJson {
            get { return this.scenarioJsonField; }
            set { this.scenarioJsonField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string scenarioVersion {
            get { return this.scenarioVersionField; }
            set { this.scenarioVersionField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string siteType {
            get { return this.siteTypeField; }
            set { this.siteTypeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string siteUrl {
            get { return this.siteUrlField; }
            set { this.siteUrlField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? site_code {
            get { return this.site_codeField; }
            set { this.site_codeField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool site_codeSpecified {
            get { return this.site_codeFieldSpecified; }
            set { this.site_codeFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("steps", IsNullable = true)]
        public ScenarioStep[] steps {
            get { return this.stepsField; }
            set { this.stepsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? timeOut {
            get { return this.timeOutField; }
            set { this.timeOutField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeOutSpecified {
            get { return this.timeOutFieldSpecified; }
            set { this.timeOutFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public object actorList {
            get { return this.actorListField; }
            set { this.actorListField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public object ghostStepList {
            get { return this.ghostStepListField; }
            set { this.ghostStepListField = value; }
        }
    }
}
