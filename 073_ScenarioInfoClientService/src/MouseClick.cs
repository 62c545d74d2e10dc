/*
 * Holds the parameters of a mouse click step as plain properties, with enum choices stored as
 * their name strings. The constructor sets full screen, left button, down-and-up motion and a
 * (0,0) point. Clone is memberwise, so a copy shares the classPath list and its string arrays with
 * the original, and changing one changes both.
 */
using ScenarioInfoClientService.PCScenarioService;
using System.Collections.Generic;
using System;
using System.Drawing;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 MOUSECLICK인 경우 사용되는 파라미터=============================
    public class MouseClick : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public MouseClick()
        {
            this.baseAreaType = BaseAreaType.FullScreen.ToString();
            this.clickType = ClickType.Left.ToString();
            this.clickMotionType = ClickMotionType.DownAndUP.ToString();
            this.clickPoint = new Point();
        }

        public string baseAreaType { get; set; }    //BaseAreaType
        public string clickType { get; set; }       //ClickType
        public string clickMotionType { get; set; } //ClickMotionType
        public Point clickPoint { get; set; }
        public string frameName { get; set; }
        public string tagName { get; set; }
        public string attName { get; set; }
        public string attValue { get; set; }
        public string appName { get; set; }
        public string title { get; set; }
        public bool IsActivvateWindow { get; set; }
        public List<string[]> classPath { get; set; }
        
    }
}
