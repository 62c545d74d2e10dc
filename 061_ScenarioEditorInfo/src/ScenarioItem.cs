using System.Collections.Generic;

namespace ScenarioEditorInfo
{
    /// <summary>
    /// One operation of a step. Its kind is itemDivisionType plus eventType, verifyType, systemCallType,
    /// debugReportType or pluginType (enum member names as text); its parameters hang off the member of that kind.
    /// </summary>
    public class ScenarioItem
    {
        public int index { get; set; }
        public int order { get; set; }
        public string itemName { get; set; }
        public string description { get; set; }
        public bool Disabled { get; set; }
        // The editor (073) writes Event for what the runner calls Operation (the eventType kinds).
        public string itemDivisionType { get => division; set => division = value == "Event" ? ItemDivisionType.Operation.ToString() : value; }
        private string division;
        public string eventType { get; set; }
        public string verifyType { get; set; }
        public string systemCallType { get; set; }
        public string debugReportType { get; set; }
        public string recordType { get; set; }
        public int timeOut { get; set; }
        public int beforeDelayTime { get; set; }
        public string beforeDelayTimeString { get; set; }
        public int failureHandlerIndex { get; set; }

        public ImageMatch imageMatch { get; set; }
        public HTMLAction htmlAction { get; set; }
        public TypeText typeText { get; set; }
        public Frame frame { get; set; }
        public Component component { get; set; }
        public WaitingPopup watingPopup { get; set; }
        public CompareText compareText { get; set; }
        public DeleteFile deleteFile { get; set; }
        public ExecuteProcess executeProcess { get; set; }
        public StopProcess stopProcess { get; set; }
        public Beep beep { get; set; }
        public PopupInteraction popupInteraction { get; set; }
        public UserInputPopup[] userInputs { get; set; }
        public CSV csv { get; set; }
        public Excel excel { get; set; }
        public SendEmail sendEmail { get; set; }
        public ExecuteScenario executeScenario { get; set; }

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
        public MouseClick mouseClick { get; set; }
        public Navigate navigate { get; set; }
        public TypeKeys typeKeys { get; set; }
        public BrowserScript browserScript { get; set; }
        public Delay delay { get; set; }
        public Repeat repeat { get; set; }
        public GotoAction gotoAction { get; set; }
        public CallFunction callFunction { get; set; }
        public SetVariable setVariable { get; set; }
        public EndStep endStep { get; set; }
        public MouseScroll mouseScroll { get; set; }
        public SelectWindow selectWindow { get; set; }
        public ReadMessage readMessage { get; set; }
        public ReadImageText readImageText { get; set; }
        public ClearCache clearCache { get; set; }
        public BlockUserInput blockUserInput { get; set; }
        public VerifyResultAction verifyResultAction { get; set; }
        public CaseAction caseAction { get; set; }
    }

    public class WaitingPopup
    {
        public string URL { get; set; }
        public string title { get; set; }
    }

    public class StopProcess
    {
        public string processName { get; set; }
        // The editor writes Forcibly for the forced kill the runner calls Kill.
        public string processKillType { get => killType; set => killType = value == "Forcibly" ? ProcessKillType.Kill.ToString() : value; }
        private string killType;
        public bool isTraceKill { get; set; }
        public bool useAltF4 { get; set; }
    }

    public class UserInputPopup
    {
        public string title { get; set; }
        public string message { get; set; }
        public string groupName { get; set; }
        public string variableName { get; set; }
        public string description { get; set; }
        public string defaultValue { get; set; }
        public bool UseSelector { get; set; }
        public UserStructer selectorVariable { get; set; }
        public bool IsAlwaysDefaultValue { get; set; }
    }

    public class VerifyResultAction
    {
        public string successActionType { get; set; }
        public int successActionValue { get; set; }
        public int successStepNum { get; set; } = -1;
        public string failActionType { get; set; }
        public int failActionValue { get; set; }
        public int failStepNum { get; set; } = -1;
    }
}
