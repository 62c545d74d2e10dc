namespace net.beltero.SharedObject
{
    public enum BrowserEventType
    {
        NewWindow3 = 0,
        NewWindow2,
        OnQuit,
        StatusTextChange,
        NavigateComplete2,
        BeforeNavigate,
        DocumentComplete,
        NavigateError,
        BeforeNavigate2,
        NewWindow,
        NewProcess,
        NewWindow_Temp
    }

    public enum ActionType
    {
        Navigate = 0,
        CallScript,
        MouseClick,
        InputKey,
        ClickImage
    }
}
