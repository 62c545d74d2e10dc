/*
 * Holds the scroll parameters of a mouse scroll step as strings, each set to "0" by the
 * constructor rather than left null; Clone returns a memberwise copy.
 */
using ScenarioInfoClientService.PCScenarioService;
using System;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 MOUSESCROLL인 경우 사용되는 파라미터===========================
    public class MouseScroll : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public MouseScroll()
        {
            this.scrollX = "0";
            this.scrollY = "0";
            this.scrollLines = "0";
        }

        public string scrollX { get; set; }
        public string scrollY { get; set; }
        public string scrollLines { get; set; }
    }
}
