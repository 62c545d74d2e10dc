/*
 * String constants naming launch modes (test, scenario run, shortcut, license check, ebot, API
 * shortcut and offline bot) plus a marker for an invalid license. No parsing happens here.
 */
namespace net.beltero.BrowserManager
{
    public class RunArgument
    {
        public const string COMMAND_FROM_TEST = "test";
        public const string COMMAND_FROM_CENTER = "scenario_run";
        public const string COMMAND_FROM_SHORT = "shortcut";
        public const string COMMAND_FROM_EXE = "--license_check";
        public const string COMMAND_FROM_NO_LICENSE = "INVALID_LICENSE";
        public const string COMMAND_FROM_EBOT = "ebot";
        public const string COMMAND_FROM_API_CALL = "shortcutapi";
        public const string COMMAND_FROM_OFFLINE_BOT = "ofb";
    }
}
