namespace ScenarioEditorInfo
{
    // Kinds of an operation and of its parameters. The JSON holds the member names as text.
    public enum ItemDivisionType { Operation, Verification, Function, GetScenario, Plugin, B, D, E, P }
    public enum EventType { MouseDrag, MouseClickText, MouseDoubleClickText, MouseRightClickText, MouseHoverText, Delay, CollectContentValue, CollectContentValueFail, CollectContentValueError }
    public enum VerifyType { ChangeImage, CompareVariable, ComponentDownload, DesktopScreenshot, Document, Frame, ImageMatch, TextMatch, WaitingHtml, WaitingPopup, WindowScreenshot }
    public enum SystemCallType { ClosePopup, DeleteFile, ExecuteProcess, StopProcess }
    public enum DebugReportType { Beep, PopupInteraction, UserInputPopup, ViewVariables, SiteStatusCheck, SiteLoadSpeedCheck }
    public enum VerifyActionType { BackJump, Error, Filter, FinishScenario, FinishStep, Go, Goto, Jump, Restart, FunctionError, StepJump, None }
    public enum K_VerifyBranchKind { Continue, F }
    public enum RepeatType { Count, Time }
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
