namespace PlugInModule
{
    /// <summary>
    /// How a parameter differs between two versions of a plugin spec (Plugin.compareChangePoint).
    /// </summary>
    public enum PluginChangeType
    {
        Add,
        Remove
    }
}
