namespace net.beltero.bsl.utils
{
    /// <summary>
    /// What ServiceManager is asked to do with a service; On and Off are the tray's names for Start and Stop.
    /// </summary>
    public enum K_ServiceControl
    {
        Start,
        Stop,
        Restart,
        On = Start,
        Off = Stop,
    }
}
