/*
 * Holds two string constants, Desktop and Html, for screenshot type values.
 */
namespace net.beltero.bsl.collector.webclient.Argos
{
    public class ScreenshotType
    {
        public const string Desktop = "Desktop";
        public const string Html = "Html";
    }
}
