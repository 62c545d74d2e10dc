/*
 * Defines enums for where a form sits on screen and which browser is used, with StringValue tags
 * giving browser display names.
 */
using System;

namespace WebSiteMonitorTray
{
    // Screen Location
    public enum PamStatusFormLocation : int
    {
        /// <summary>
        /// None is 0, so it is the enum's default value.
        /// </summary>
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

    // Browser Type
    public enum BrowserType
    {
        [StringValue("Chrome")]
        CHROME,
        [StringValue("Edge")]
        EDGE,
        [StringValue("IE Mode")]
        IEMODE
    }
}
