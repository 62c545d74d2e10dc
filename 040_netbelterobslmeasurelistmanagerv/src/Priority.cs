namespace net.beltero.bsl.measurelistmanager.v3
{
    /// <summary>
    /// Queue priority of a scenario (site.measure_priority_lv): the queue takes lower values first.
    /// </summary>
    public enum Priority
    {
        top = 1,
        ondemand = 2,
        normal = 3
    }
}
