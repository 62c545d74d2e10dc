using ScenarioInfoClientService.PCScenarioService;
using System;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 DELETE_FILE인 경우 사용되는 파라미터=============================
    public class DeleteFile : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string filePath { get; set; }//삭제할 파일 경로
    }
}
