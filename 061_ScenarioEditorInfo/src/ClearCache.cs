/*
 * Holds two boolean flags, both false until set.
 */
namespace ScenarioEditorInfo
{
    public class ClearCache
    {
        public bool bClearInternetTemp { get; set; }
        public bool bClearCookie { get; set; }
    }
}
