// The editor's step and operation of a scenario and the kinds they are made of. Saved as JSON (.bot and the
// STU service); the runner (061 ScenarioEditorInfo) reads the same names, so the JSON members and the enum
// member names written as text are the ones the runner reads (where the runner has its own name for the same
// kind, 061 takes the editor's: Event, Forcibly, Times, CompareImage, Component, WaitingHTML).
using System;
using System.Collections.Generic;
using BeepActionControl;
using Newtonsoft.Json;
using PopupInteractionActionControl;
using UserVariableControl;

namespace ScenarioInfoClientService.PCScenarioService
{
    public enum ItemDivisionType { Event, Verification, Verify, SystemCall, DebugReport, DebugAndReport, Plugin }
    public enum EventType
    {
        BlockInputPFhdSdk, BrowserScript, CSV, CallFunction, CaseEvent, ClearCache, CropImageEvent, DataFunc, Delay, EndScenario, EndStep,
        Excel, Goto, GotoStep, HTMLAction, InputKey, MouseClick, Navigate, OCR, OtherWindow, ReadImageText, ReadMessageFinal, Repeat,
        RunModule, RunScenario, Scroll, SearchImage, SendEmail, SetProfile, SetVariable, Touch, TransitionScreen, TypeKeys, UserInput,
        UserModule, WindowObject
    }
    public enum VerifyType { CompareImage, Component, Condition, Document, Frame, ImageCount, TextMatch, WaitingHTML, WaitingPopup, Without }
    public enum SystemCallType { ClosePopup, DeleteFile, ExecuteProcess, StopProcess }
    public enum DebugReportType { Beep, Popup, PopupInteraction, UserInputPopup, ViewVariables }
    public enum VerifyActionType
    {
        Go, Error, StepJump, FinishStep, Jump, BackJump, Goto, callSub, callexternal, gotoitem, jump, expectExist, expectNonExist,
        expectTrue, expectFalse, AI_ROUTINEBBACK_CLICK, END, END_PASS, FAIL, FIXMOVE, JUMP_STEP, MOVE, M_CONNECTION_END, NONE, PAUSE,
        PLAY, PROCESS_RESTART, REPLAY, SOUNDSOURCEPLAY, SUCCESS, S_CONNECTION_END, ui_OBJECT_CLICK, ui_OBJECT_SELECTED_ITEM_NUMBER_SAVE,
        ui_SLEEP
    }
    public enum OcrLibType { GoogleVisionAPI, Uix_Robot, EasyOCR }
    public enum CompareImageOperator { High }
    public enum ClickType { Left }
    public enum ClickMotionType { DownAndUP }
    public enum BaseAreaType { FullScreen }
    public enum RepeatType { Times, Time }
    public enum ProcessKillType { Forcibly }
    public enum TypeTextType { Text }
    public enum OcrActionType { ReadText }
    public enum FindElementAttributeNameType { @class }
    public enum FindElementActionType { check }
    public enum FindElementFindType { Tag, XPath }
    public enum FindElementXPathType { XPath, XPath2 }

    /// <summary>
    /// A step, or a function when it sits in the scenario's functionList. childIndexList / parentIndexList hold the
    /// indexes of the functions it calls and of the steps that call it (Scenario.arrangeFunctionRelation).
    /// </summary>
    public class ScenarioStep : ICloneable
    {
        public int index { get; set; }
        public int order { get; set; }
        public string name { get; set; }
        public List<ScenarioItem> items { get; set; } = new List<ScenarioItem>();
        public int timeOut { get; set; }
        public bool useTimeOut { get; set; }
        public string timeoutActionType { get; set; } = "Stop";
        public List<int> childIndexList { get; set; } = new List<int>();
        public List<int> parentIndexList { get; set; } = new List<int>();
        public bool isFunction { get; set; }

        [JsonIgnore]
        public int indexDS { get => index; set => index = value; }
        [JsonIgnore]
        public int orderDS { get => order; set => order = value; }
        [JsonIgnore]
        public string displayName { get => name; set => name = value; }

        public object Clone()
        {
            return Clone(true);
        }

        /// <summary>Copies the step with copies of its operations (and of their image files when cloneImages).</summary>
        public object Clone(bool cloneImages)
        {
            ScenarioStep step = (ScenarioStep)MemberwiseClone();
            step.childIndexList = new List<int>(childIndexList);
            step.parentIndexList = new List<int>(parentIndexList);
            if (items != null)
            {
                step.items = new List<ScenarioItem>();
                foreach (ScenarioItem item in items)
                {
                    step.items.Add((ScenarioItem)item.Clone(cloneImages));
                }
            }
            return step;
        }

        public override string ToString()
        {
            return displayName;
        }
    }

    /// <summary>
    /// One operation: its kind is itemDivisionType plus eventType, verifyType, systemCallType, debugReportType or
    /// pluginType (enum member names as text); its parameters hang off the member of that kind.
    /// </summary>
    public class ScenarioItem : ICloneable
    {
        public int index { get; set; }
        public int order { get; set; }
        public string itemName { get; set; }
        public string description { get; set; }
        public bool Disabled { get; set; }
        public string itemDivisionType { get; set; }
        public string eventType { get; set; }
        public string verifyType { get; set; }
        public string systemCallType { get; set; }
        public string debugReportType { get; set; }
        public string recordType { get; set; }
        public int timeOut { get; set; }
        public int beforeDelayTime { get; set; }
        public string beforeDelayTimeString { get; set; }
        public int failureHandlerIndex { get; set; } = -1;
        public bool isValidated { get; set; } = true;
        /// <summary>
        /// Event kinds only older scenarios hold (they have no operation icon); the operation list
        /// does not offer them.
        /// </summary>
        public static bool isNotUsedEvent(string eventType)
        {
            return eventType == EventType.Goto.ToString() || eventType == EventType.CallFunction.ToString() || eventType == EventType.ReadImageText.ToString();
        }
        [JsonIgnore]
        public bool isChecked { get; set; }
        public string stepName { get; set; }

        public ImageMatch imageMatch { get; set; }
        public MouseClick mouseClick { get; set; }
        public TypeText typeText { get; set; }
        public HTMLAction htmlAction { get; set; }
        public Navigate navigate { get; set; }
        public Repeat repeat { get; set; }
        public CallFunction callFunction { get; set; }
        public GotoAction gotoAction { get; set; }
        public BrowserScript browserScript { get; set; }
        public CaseAction caseAction { get; set; }
        public StopProcess stopProcess { get; set; }
        public DeleteFile deleteFile { get; set; }
        public ExecuteProcess executeProcess { get; set; }
        public Frame frame { get; set; }
        public Component component { get; set; }
        public WindowObject windowObject { get; set; }
        public SelectWindow selectWindow { get; set; }
        public Delay delay { get; set; }
        public MouseScroll mouseScroll { get; set; }
        public ReadMessage readMessage { get; set; }
        public ReadImageText readImageText { get; set; }
        public RunModule runModule { get; set; }
        public ExecuteScenario executeScenario { get; set; }
        public EndStep endStep { get; set; }
        public EndScenario endScenario { get; set; }
        public VerifyResultAction verifyResultAction { get; set; }
        public WaitingPopup watingPopup { get; set; }
        public Document document { get; set; }
        public ResultHandler resultHandler { get; set; }
        public Beep beep { get; set; }
        public PopupInteraction popupInteraction { get; set; }
        public UserInputPopupActionControl.UserInputPopup[] userInputs { get; set; }
        public global::CompareText.CompareText compareText { get; set; }
        public ClearCacheActionControl.ClearCache clearCache { get; set; }
        public EventBlockUserInputActionControl.BlockUserInput blockUserInput { get; set; }
        public TypeKeyCodes.KeyCodeItem typeKeys { get; set; }
        public SetVariable setVariable { get; set; }
        public CsvActionControl.CsvAction csv { get; set; }
        public ExcelActionControl.ExcelAction excel { get; set; }
        public SendEmail sendEmail { get; set; }
        /// <summary>The module of a UserModule or RunModule operation, with its settings (067's UserModuleForm).</summary>
        public ModuleCustomizeForm.ModuleInfo moduleInfo { get; set; }

        public string pluginType { get; set; }
        public string pluginDumpspec { get; set; }
        public int pluginTimeOut { get; set; }
        public string pluginResultType { get; set; }
        public string pluginResultFilePath { get; set; }
        public string pluginResultGroupName { get; set; }
        public bool pluginResultHasHeader { get; set; }
        public UserStructer pluginResultVariable { get; set; }
        public List<PluginResultAction> pluginResultCodeHandlerList { get; set; }
        public bool pluginNotificationYn { get; set; }
        public string pluginNotificationMessage { get; set; }

        /// <summary>Name shown in lists: the item name, or the kind of the operation when it has none.</summary>
        [JsonIgnore]
        public string displayName { get => string.IsNullOrEmpty(itemName) ? itemNameEx : itemName; set => itemName = value; }

        /// <summary>The kind of the operation: the member of its division (or the plug-in name).</summary>
        [JsonIgnore]
        public string itemNameEx
        {
            get
            {
                if (itemDivisionType == ItemDivisionType.Event.ToString()) return eventType;
                if (itemDivisionType == ItemDivisionType.Verification.ToString() || itemDivisionType == ItemDivisionType.Verify.ToString()) return verifyType;
                if (itemDivisionType == ItemDivisionType.SystemCall.ToString()) return systemCallType;
                if (itemDivisionType == ItemDivisionType.Plugin.ToString()) return pluginType;
                return debugReportType;
            }
        }

        public object Clone()
        {
            return Clone(true);
        }

        public object Clone(bool cloneImages)
        {
            ScenarioItem item = (ScenarioItem)MemberwiseClone();
            item.imageMatch = (ImageMatch)imageMatch?.Clone(cloneImages);
            item.callFunction = (CallFunction)callFunction?.Clone();
            item.gotoAction = (GotoAction)gotoAction?.Clone();
            item.verifyResultAction = (VerifyResultAction)verifyResultAction?.Clone();
            item.beep = (Beep)beep?.Clone();
            item.popupInteraction = (PopupInteraction)popupInteraction?.Clone();
            item.compareText = (global::CompareText.CompareText)compareText?.Clone();
            item.clearCache = (ClearCacheActionControl.ClearCache)clearCache?.Clone();
            item.blockUserInput = (EventBlockUserInputActionControl.BlockUserInput)blockUserInput?.Clone();
            item.typeKeys = (TypeKeyCodes.KeyCodeItem)typeKeys?.Clone();
            item.setVariable = (SetVariable)setVariable?.Clone();
            item.csv = (CsvActionControl.CsvAction)csv?.Clone();
            item.excel = (ExcelActionControl.ExcelAction)excel?.Clone();
            item.moduleInfo = (ModuleCustomizeForm.ModuleInfo)moduleInfo?.Clone();
            if (pluginResultCodeHandlerList != null)
            {
                item.pluginResultCodeHandlerList = new List<PluginResultAction>(pluginResultCodeHandlerList);
            }
            return item;
        }

        public override string ToString()
        {
            return displayName;
        }
    }

    /// <summary>Results of the STU scenario service (list, load, save, delete); filled from the reply's data.</summary>
    public class ScenarioInfoResult
    {
        public Scenario scenario;
        public List<Scenario> scenarioList;
        public string hashKey;
        public long siteCode;
    }

    /// <summary>The reply of a test run request (nothing reads its members).</summary>
    public class UserFreeRunMarketingMSG
    {
    }
}
