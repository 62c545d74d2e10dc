/*
 * Holds the parameters of a stop-process step. The constructor sets the kill type to the Forcibly
 * name string, and Clone returns a memberwise copy, which is complete because all four properties
 * are strings or bools.
 */
using ScenarioInfoClientService.PCScenarioService;
using System;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 STOP_PROCESS인 경우 사용되는 파라미터==========================
    public class StopProcess : ICloneable
    {
        public string processName { get; set; }//종료할 프로세스 이름(EventItem에서는 사용안함)
        public string processKillType { get; set; }//kill 타입
        public bool isTraceKill { get; set; }
        public bool useAltF4 { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public StopProcess()
        {
            this.processKillType = ProcessKillType.Forcibly.ToString();
        }
    }
}
