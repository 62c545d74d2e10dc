// Stand-in for the center's PCScenarioEditorService (SOAP, 073's proxy): the site scenario variables the PC editor's
// site-variable form (010 VariableValueControl) edits, and the company's devices, under STUServiceHost (/api/STU/services/…).
// It answers from the data folder:
//   devices/<companyCode>.json          equip_info[]                 (given) getCompanyDeviceList
//   sitevars/<siteCode>.json            SiteScenarioVariable[]       get/inup/deleteSiteScenarioVariables
//   sitevalues/<siteCode>.json          SiteScenarioVariableValue[]  get/add/deleteSiteScenarioVariableValues
// A new variable (sent without a code) gets the next free code; a value is kept per (variable, device).
using System.Collections.Generic;
using System.Linq;
using ScenarioInfoClientService.PCScenarioService;
using SiteScenarioVariable = AppScenarioInfoClientService.ScenarioEditorService.SiteScenarioVariable;

namespace CenterServer
{
    static partial class Program
    {
        static void AddSiteVariables() =>
            Routes["POST /api/STU/services/PCScenarioEditorService.PCScenarioEditorServiceHttpSoap11Endpoint"] = r => SoapCall(r, typeof(PCScenarioEditorService), typeof(SiteVariableSoap));

        static class SiteVariableSoap
        {
            static List<SiteScenarioVariable> Variables(int site) => (Load<SiteScenarioVariable[]>("sitevars", site + ".json") ?? new SiteScenarioVariable[0]).ToList();
            static List<SiteScenarioVariableValue> Values(int site) => (Load<SiteScenarioVariableValue[]>("sitevalues", site + ".json") ?? new SiteScenarioVariableValue[0]).ToList();

            static equip_info[] getCompanyDeviceList(string companyCode) => Load<equip_info[]>("devices", companyCode + ".json");

            static SiteScenarioVariable[] getSiteScenarioVariables(int siteCode, bool siteCodeSpecified) => Variables(siteCode).ToArray();

            static SiteScenarioVariableValue[] getSiteScenarioVariableValues(string[] companyCodes, int siteCode, bool siteCodeSpecified) => Values(siteCode).ToArray();

            static SiteScenarioVariable inupSiteScenarioVariables(int siteCode, bool siteCodeSpecified, string variableName, bool isEncrypted, bool isEncryptedSpecified,
                string description, string defaultValue, int variableCode, bool variableCodeSpecified)
            {
                var list = Variables(siteCode);
                if (!variableCodeSpecified) variableCode = list.Select(v => v.variableCode ?? 0).DefaultIfEmpty(0).Max() + 1;
                list.RemoveAll(v => v.variableCode == variableCode);
                var variable = new SiteScenarioVariable { siteCode = siteCode, siteCodeSpecified = true, variableName = variableName, description = description,
                    defaultValue = defaultValue, isEncrypted = isEncrypted, isEncryptedSpecified = true, variableCode = variableCode, variableCodeSpecified = true };
                list.Add(variable);
                Save(list, "sitevars", siteCode + ".json");
                return variable;
            }

            static void deleteSiteScenarioVariables(int siteCode, bool siteCodeSpecified, int variableCode, bool variableCodeSpecified, ref int @return, ref bool returnSpecified)
            {
                var list = Variables(siteCode);
                @return = list.RemoveAll(v => v.variableCode == variableCode);
                returnSpecified = true;
                Save(list, "sitevars", siteCode + ".json");
                var values = Values(siteCode);
                values.RemoveAll(v => v.variableCode == variableCode);
                Save(values, "sitevalues", siteCode + ".json");
            }

            static void addSiteScenarioVariableValues(int siteCode, bool siteCodeSpecified, int variableCode, bool variableCodeSpecified, int equipCode, bool equipCodeSpecified,
                string variableValue, ref int @return, ref bool returnSpecified)
            {
                var values = Values(siteCode);
                values.RemoveAll(v => v.variableCode == variableCode && v.equipCode == equipCode);
                values.Add(new SiteScenarioVariableValue { siteCodeDS = siteCode, variableCodeDS = variableCode, equipCodeDS = equipCode, variableValueDS = variableValue });
                Save(values, "sitevalues", siteCode + ".json");
                @return = 1;
                returnSpecified = true;
            }

            static void deleteSiteScenarioVariableValues(int siteCode, bool siteCodeSpecified, int variableCode, bool variableCodeSpecified, int equipCode, bool equipCodeSpecified,
                ref int @return, ref bool returnSpecified)
            {
                var values = Values(siteCode);
                @return = values.RemoveAll(v => v.variableCode == variableCode && v.equipCode == equipCode);
                returnSpecified = true;
                Save(values, "sitevalues", siteCode + ".json");
            }
        }
    }
}
