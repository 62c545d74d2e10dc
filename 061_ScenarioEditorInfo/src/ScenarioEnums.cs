namespace ScenarioEditorInfo
{
    // Kinds of an operation and of its parameters. The JSON holds the member names as text.
    // SystemCall and DebugReport: the editor's kinds for the items SystemcallRun and DebugReportRun execute.
    public enum ItemDivisionType { Operation, Verification, Function, GetScenario, Plugin, B, D, E, P, SystemCall, DebugReport }
    public enum EventType { MouseDrag, MouseClickText, MouseDoubleClickText, MouseRightClickText, MouseHoverText, Delay, CollectContentValue, CollectContentValueFail, CollectContentValueError,
        // The operations the editor (073) writes under these names.
        MouseClick, Navigate, InputKey, TypeKeys, HTMLAction, BrowserScript, Repeat, Goto, GotoStep, CallFunction, SetVariable, EndStep, EndScenario, CSV, Excel, SendEmail, RunScenario,
        Scroll, OtherWindow, ReadImageText, ReadMessageFinal, ClearCache, BlockInputPFhdSdk, CaseEvent, SearchImage }
    // The editor (073) writes CompareImage, Component, Condition (011 CompareText) and WaitingHTML for the same verifications.
    public enum VerifyType { ChangeImage, CompareVariable, ComponentDownload, DesktopScreenshot, Document, Frame, ImageMatch, TextMatch, WaitingHtml, WaitingPopup, WindowScreenshot, CompareImage = ImageMatch, Component = ComponentDownload, WaitingHTML = WaitingHtml, Condition = CompareVariable }
    public enum SystemCallType { ClosePopup, DeleteFile, ExecuteProcess, StopProcess }
    public enum DebugReportType { Beep, PopupInteraction, UserInputPopup, ViewVariables, SiteStatusCheck, SiteLoadSpeedCheck }
    public enum VerifyActionType { BackJump, Error, Filter, FinishScenario, FinishStep, Go, Goto, Jump, Restart, FunctionError, StepJump, None }
    public enum K_VerifyBranchKind { Continue, F }
    // The editor writes Times for a repeat by count.
    public enum RepeatType { Count, Time, Times = Count }
    public enum TypeTextType { Property, SavedText, UserVariable }
    // The editor (013) saves a typed value as "Text": the same as Value.
    public enum SetVariableType { Clipboard, GlobalVariable, Date, Value, Clear, Text = Value }
    public enum PluginReturnType { Variable, File, LastLineToVariable }
    public enum ImageIndexScanDirection { LeftToRightUpper, LeftToRightLower, RightToLeftUpper, RightToLeftLower, TopToBottomLeft, TopToBottomRight, BottomToTopLeft, BottomToTopRight }
    public enum OcrLibType { Uix_Robot }
    public enum ProcessKillType { Kill }
    public enum FindElementFindType { XPath }
    public enum FindElementXPathType { XPath2 }
    public enum BaseAreaType { Browser }
    public enum ClickType { Left }
    public enum ClickMotionType { DownAndUP }
}
