/*
 * Holds the parameters of a window object step: a library type, an xPath for that library, action
 * and click type names, text to enter and a location point. Clone returns a memberwise copy, which
 * is complete because Point is a value type.
 */
using ScenarioInfoClientService.PCScenarioService;
using System;
using System.Drawing;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 WINDOW_OBJECT인 경우 사용되는 파라미터==========================
    public class WindowObject : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string libraryType { get; set; }   //ObjectRecognitionLibraryType
        public string xPath { get; set; } //ObjectRecognitionLibraryType에 따른 xPath값
        public string actionType { get; set; }    //WindowObjectActionType
        public string clickType { get; set; }    //ObjectRecognitionLibraryType
        public string TextInputValue { get; set; }    //입력할 값
        public Point location { get; set; }
    }
}
