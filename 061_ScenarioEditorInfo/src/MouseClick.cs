/*
 * Holds one mouse click's target and options. A new instance starts as a browser-based left
 * down-and-up click at point (0,0).
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace ScenarioEditorInfo
{
    public class MouseClick 
    {
        /// <summary>
        /// The defaults are stored as enum member names through ToString, not as StringValue texts,
        /// so code reading these strings must parse member names.
        /// </summary>
        public MouseClick()
        {
            baseAreaType = BaseAreaType.Browser.ToString();
            clickType = ClickType.Left.ToString();
            clickMotionType = ClickMotionType.DownAndUP.ToString();
            clickPoint = new Point();
        }

        public string baseAreaType { get; set; }
        public string clickType { get; set; }
        public string clickMotionType { get; set; }
        public Point clickPoint { get; set; }
        public string frameName { get; set; }
        public string tagName { get; set; }
        public string attName { get; set; }
        public string attValue { get; set; }
        public string appName { get; set; }
        public string title { get; set; }

        public bool IsActivvateWindow { get; set; }
        public List<String[]> classPath { get; set; }
    }
}
