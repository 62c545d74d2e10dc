/*
 * Carries the URL for a frame step; Clone returns a memberwise copy of that single string
 * property.
 */
using ScenarioInfoClientService.PCScenarioService;
using System;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 FRAME인 경우 사용되는 파라미터==================================
    public class Frame : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string URL { get; set; }//URL
    }
}
