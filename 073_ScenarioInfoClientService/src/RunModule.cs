using ScenarioInfoClientService.PCScenarioService;
using System;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 RUN_MODULE인 경우 사용되는 파라미터=============================
    public class RunModule : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string searchText { get; set; }//시나리오 검색어
    }
}
