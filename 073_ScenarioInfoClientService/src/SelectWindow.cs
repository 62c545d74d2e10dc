/*
 * Holds window step parameters: a URL, a title, three boolean switches and integer pairs for a
 * click point, a move location and a width and height. Clone returns a memberwise copy, which is
 * complete because every property is a string, bool or int.
 */
using ScenarioInfoClientService.PCScenarioService;
using System;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 SelectWindow인 경우 사용되는 파라미터==========================
   
    public class SelectWindow : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string URL { get; set; }
        public string title { get; set; }
        public bool isClick { get; set; }
        public bool IsMove { get; set; }
        public bool IsChange { get; set; }
       
        public int clickPointX { get; set; }
        public int clickPointY { get; set; }
        public int MoveLocationX { get; set; }
        public int MoveLocationY { get; set; }
        public int ChangeWidth { get; set; }
        public int ChangeHeight { get; set; }

    }
}
