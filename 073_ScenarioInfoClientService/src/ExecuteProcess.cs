using ScenarioInfoClientService.PCScenarioService;
using System;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 PROCESS인 경우 사용되는 파라미터===============================
    public class ExecuteProcess : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string executeFilePath { get; set; }//실행할 프로세스 경로
    }
}
