using ScenarioInfoClientService.PCScenarioService;
using System;
using Newtonsoft.Json;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 HTMLACTION인 경우 사용되는 파라미터============================

    public class HTMLAction : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }
               
        public HTMLAction()
        {
            this.attName = FindElementAttributeNameType.@class.ToString();
            this.actionType = FindElementActionType.check.ToString();
            this.findType = FindElementFindType.Tag.ToString();
            this.xPathType = FindElementXPathType.XPath.ToString();
        }


        public string attName { get; set; }    //FindEleementAttribute
        public string frameName { get; set; }
        public string findType { get; set; }    //FindElementFindType type
        public string xPath { get; set; }
        public string tagName { get; set; }
        public string xPathType { get; set; }    //FindElementXPathType type

        public string attValue { get; set; }
        /// <summary>
        /// The DS properties only alias attName and actionType for display and are left out of JSON
        /// so the values are not written twice.
        /// </summary>
        [JsonIgnore]
        public string attNameDS
        {
            get { return this.attName; }
            set { this.attName = value; }
        }
        [JsonIgnore]

        public string actionTypeDS
        {
            get { return this.actionType; }
            set { this.actionType  = value; }
        }
        public string actionType { get; set; }    //FindElementActionType
        public string sendValue { get; set; }
        public string attNameToGetValue { get; set; }
        public UserVariableControl.UserStructer getValueVariable { get; set; }
        // [SCENARIOEDITOR-466] 시나리오 편집기 HTML Action에서 추출한 속성을 사용할 수 없는 문제 - add begin -
        public string extractedIFrameName { get; set; } // 타겟 요소가 존재하는 iframe 이름
        public string extractedAbsoluteXPath { get; set; } // 요소에 대한 xpath 추출
        public string extractedAbsoluteXPathCount { get; set; } // 요소에 대한 xpath 추출 - 일치하는 요소 수 
        public string extractedRelativeXPath { get; set; }
        public string extractedRelativeXPathCount { get; set; } // 요소에 대한 상대방 xpath에서 추출 - 일치하는 요소 수
        public string extractedCssSelector { get; set; }
        public string extractedCssSelectorCount { get; set; } // 요소에 대한 CSS Selecor에서 추출 - 일치하는 요소 수
        public string extractedOuterHTML { get; set; }
        // [SCENARIOEDITOR-466] 시나리오 편집기 HTML Action에서 추출한 속성을 사용할 수 없는 문제 - add end -

        public string expectedConditions { get; set; }

        /// <summary>
        /// 로딩 바(Synchronization 카테고리) 텍스트
        /// </summary>
        public string waitElementText { get; set; }

        /// <summary>
        /// 로딩 바(Synchronization 카테고리) 체크박스
        /// </summary>
        public bool waitElementBool { get; set; }
    }
}
