namespace net.beltero.pc.scenarioeditorUtils
{
    /// <summary>
    /// Name of a History entry; Current marks the snapshot of the state being edited.
    /// </summary>
    public enum HistoryType
    {
        Current
    }
}
