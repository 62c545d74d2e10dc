/*
 * Carries the wait time of a delay step, kept as text; Clone returns a memberwise copy of that one
 * string.
 */
using ScenarioInfoClientService.PCScenarioService;
using System;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 DELIY인 경우 사용되는 파라미터==================================
    public class Delay : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string delay { get; set; }//대기시간
    }
}
