using ScenarioInfoClientService.PCScenarioService;
using System;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 Navigate인 경우 사용되는 파라미터==============================
    
   public class Navigate : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public bool isCloseBrowserAutomatically { get; set; } = true;
        public string URL { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsChageSize { get; set; }
        public bool IsRemoveAutomationMessage { get; set; }

        // [SCENARIOEDITOR-468] Legacy Engine의 브라우저 처리 방식 변경 - add begin -
        public string closeBrowserAutomaticallyForLegacy { get; set; }
        public bool useUserAgent { get; set; }
        public string userAgent { get; set; }
        public bool IsCloseBrowserBeforeStarting { get; set; }
        // [SCENARIOEDITOR-468] Legacy Engine의 브라우저 처리 방식 변경 - add end -
        public bool IsMaximize { get; set; } 
        public bool IsAdditionalArguments { get; set; } 
        public string AdditionalArguments { get; set; } 
    }
}
