namespace net.jalbevio.forms
{
    /// <summary>
    /// Where the PAM status form stands on the screen (the tray keeps its own copy for its setting).
    /// </summary>
    public enum PamStatusFormLocation : int
    {
        None,
        TopLeft,
        TopCenter,
        TopRight,
        LeftCenter,
        Center,
        RightCenter,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}
