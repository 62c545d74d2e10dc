/*
 * Builds the JSON parameter specs that a web UI shows for a scenario item, and blanks them again
 * in a spec object. Each public builder fills a Specification object with Argument entries made by
 * the private make helpers and converts it through objectToJToken. It then merges in the
 * common_parameters section from getJTokenItemCommonUiSpec, so one JObject carries both the step
 * section and the shared operation name. Arguments refer to one another through input_group
 * strings, such as a showwhen rule on another argument's name. JTokenToObject turns edited JSON
 * back into a typed object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Resource;
using ScenarioInfoClientService.PCScenarioService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;


namespace ScenarioInfoClientService
{
    public class SpecificationManagerForWebUi
    {
        /// <summary>
        /// JSON keys under which the plugin return and common parameter sections are stored and
        /// later looked up by the clear methods.
        /// </summary>
        public const string KEY_PROCESS_PLUGIN_RETURN = "process_plugin_return";
        public const string KEY_COMMON_PARAMETERS = "common_parameters";

        public string languageFilePath = string.Empty;

        public SpecificationManagerForWebUi()
        {
        }


        #region 플러그인 리턴값 설정 (common_parameters의 object_name 설정에 필요함)
        /// <summary>
        /// WebUi에 설정된 플러그인 리턴값과 공통 파라미터를 제거한다.
        /// </summary>
        public void clearProcessPluginReturnValueUiSpec(JObject dumpspec)
        {
            // The plugin return section is blanked only if present. The common section is then
            // cleared too, because getJTokenProcessPluginReturnValueUiSpec adds both.
            if (dumpspec[KEY_PROCESS_PLUGIN_RETURN] != null)
                dumpspec[KEY_PROCESS_PLUGIN_RETURN] = null;
            clearItemCommonUiSpec(dumpspec);
        }

        /// <summary>
        /// 플러그인 리턴값 설정을 위해 웹 UI에 보여줄 형태의 JSON으로 변환한다.
        /// </summary>
        public JToken getJTokenProcessPluginReturnValueUiSpec(ScenarioItem item)
        {
            Specification.ProcessPluginReturnValue spec = new Specification.ProcessPluginReturnValue();
            spec.parameters = new List<Specification.Structure.Argument>();
            // The four arguments share one group box. The group string names the box and, for
            // three of them, adds a showwhen rule on the result type. For example, pt gets
            // "<box>;groupbox+showwhen:<ResultType>=File", so the file path appears only for File,
            // the group name only for CSV and the variable for String or File.
            Specification.Structure.Argument rt = makeComboBox(TextLib.ResultType, new string[] { "String", "CSV", "File" }, item.pluginResultType);
            rt.input_group = string.Format("{0};groupbox",TextLib.PluginResultGroupBoxName);
            spec.parameters.Add(rt);
            Specification.Structure.Argument pt = makeTextBox(TextLib.FilePath, Specification.Structure.Argument.InputMethod.File, item.pluginResultFilePath);
            pt.input_group = string.Format("{0};groupbox+showwhen:{1}=File",TextLib.PluginResultGroupBoxName, TextLib.ResultType);
            spec.parameters.Add(pt);
            Specification.Structure.Argument gn = makeTextBox(TextLib.GroupName, Specification.Structure.Argument.InputMethod.EditBox, item.pluginResultGroupName);
            gn.input_group = string.Format("{0};groupbox+showwhen:{1}=CSV", TextLib.PluginResultGroupBoxName,TextLib.ResultType);
            spec.parameters.Add(gn);
            // A missing result variable is replaced with an empty UserStructer so the variable box
            // always has a value to show.
            Specification.Structure.Argument vn = makeVariableComboBox(TextLib.VariableName, item.pluginResultVariable == null ? new UserVariableControl.UserStructer() : item.pluginResultVariable);
            vn.input_group = string.Format("{0};groupbox+showwhen:{1}=String,File", TextLib.PluginResultGroupBoxName,TextLib.ResultType);
            spec.parameters.Add(vn);
           
            JObject uiSpec = new JObject();
            uiSpec[KEY_PROCESS_PLUGIN_RETURN] = objectToJToken(spec);
            // Merge adds the common_parameters key beside process_plugin_return in the same
            // object.
            uiSpec.Merge(getJTokenItemCommonUiSpec(item));
            return uiSpec;
        }
        #endregion

        #region 공통 파라미터
        /// <summary>
        /// WebUi에 설정된 공통 파라미터를 제거한다.
        /// </summary>
        public void clearItemCommonUiSpec(JObject dumpspec)
        {
            // Blanks the section only when the key exists, so a spec without it is left as it is.
            if (dumpspec[KEY_COMMON_PARAMETERS] != null)
                dumpspec[KEY_COMMON_PARAMETERS] = null;
        }

        /// <summary>
        /// 공통 파라미터를 웹 UI에 보여줄 형태의 JSON으로 변환한다.
        /// </summary>
        public JToken getJTokenItemCommonUiSpec(ScenarioItem item)
        {
            Specification.ItemCommon spec = new Specification.ItemCommon();
            spec.parameters = new List<Specification.Structure.Argument>();
            // The only common argument is the operation name text box, filled from itemNameEx.
            spec.parameters.Add(makeTextBox(TextLib.OperationName, Specification.Structure.Argument.InputMethod.EditBox, item.itemNameEx));
            JObject uiSpec = new JObject();
            uiSpec[KEY_COMMON_PARAMETERS] = objectToJToken(spec);
            return uiSpec;
        }
        #endregion

        /// <summary>
        /// Action-Beep을 위한 Parameter를 구성한다.
        /// </summary>
        public JToken getJTokenInteractiveBeep(ScenarioItem item, string[] verifyActionType, JToken stepDisplayNameArray)
        {
            // Parameters are added in a fixed order: beep sound (0), duration (1), then branchUI's
            // next action (2), count (3), item number (4) and step (5). That order makes index 5
            // below the step combo box, whose null choices are replaced with the step names found
            // under the Step key of stepDisplayNameArray. A null beep fills every value with an
            // empty string.
            Specification.SpecificationObject spec = new Specification.SpecificationObject();
            spec.parameters = new List<Specification.Structure.Argument>();
            Specification.Structure.Argument bp = makeComboBox(TextLib.Beep, new string[] { "Beep", "Siren" }, item.beep != null ? item.beep.beepSound : "");
            spec.parameters.Add(bp);
            Specification.Structure.Argument du = makeTextBox(TextLib.Duration_sec, Specification.Structure.Argument.InputMethod.EditBox, item.beep != null ? item.beep.duration.ToString() : "");
            spec.parameters.Add(du);
            branchUI(item, null, verifyActionType, spec);
            JToken uiSpec = objectToJToken(spec);

            uiSpec["parameters"][5]["choices"] = stepDisplayNameArray[TextLib.Step];
            ((JObject)uiSpec).Merge(getJTokenItemCommonUiSpec(item));
            return uiSpec;
        }

        /// <summary>
        /// Adds the branching arguments for the beep item. Count and item number both edit
        /// nextActionValue but appear for different actions: count for Jump or BackJump, item
        /// number for Goto, and the step list for StepJump. Values fall back to empty strings when
        /// item.beep is null.
        /// </summary>
        private void branchUI(ScenarioItem item, object choices, string[] verifyActionType, Specification.SpecificationObject spec)
        {
            Specification.Structure.Argument rt = makeComboBox(TextLib.NextAction, verifyActionType, item.beep != null ? item.beep.nextActionType : "");
            spec.parameters.Add(rt);
            Specification.Structure.Argument pt = makeTextBox(TextLib.Count, Specification.Structure.Argument.InputMethod.EditBox, item.beep != null ? item.beep.nextActionValue : "");
            pt.input_group = string.Format("showwhen:{0}={1},{2}",
                TextLib.NextAction,
                StringEnum.GetStringValue(VerifyActionType.Jump),
                StringEnum.GetStringValue(VerifyActionType.BackJump)
                );
            spec.parameters.Add(pt);
            Specification.Structure.Argument gn = makeTextBox(TextLib.ItemNumber, Specification.Structure.Argument.InputMethod.EditBox, item.beep != null ? item.beep.nextActionValue : "");
            gn.input_group = string.Format("showwhen:{0}={1}",
                TextLib.NextAction,
                StringEnum.GetStringValue(VerifyActionType.Goto));
            spec.parameters.Add(gn);
            Specification.Structure.Argument vn = makeDynamicComboBox(TextLib.Step, choices, item.beep != null ? item.beep.stepDisplayName : "");
            vn.input_group = string.Format("showwhen:{0}={1}",
                TextLib.NextAction,
                StringEnum.GetStringValue(VerifyActionType.StepJump)
                );
            spec.parameters.Add(vn);
        }


        /// <summary>
        /// 주어진 언어 텍스트 리소스를 읽어 반환한다.
        /// </summary>
        private JToken getEnglishLanguage(LangType lang)
        {
            // Chooses the Korean, Japanese or default resource file from the application base
            // directory, then turns each data element into a name and a trimmed value, returned as
            // a JSON array of such objects. A data element without its name attribute or value
            // element throws.
            string xml = string.Empty;
            if (lang == LangType.ko)
                xml = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "TextLib.ko-KR.resx");
            else if (lang == LangType.jp)
                xml = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "TextLib.ja-JP.resx");
            else
                xml = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "Textlib.resx");
            var mapping = (from el in XElement.Parse(xml).Elements("data")
                           select new
                           {
                               name = el.Attribute("name").Value,
                               value = el.Element("value").Value.Trim()
                           })
                                                            .ToList();
            return objectToJToken(mapping);
        }

        /// <summary>
        /// Each make helper sets store, visible and show_default, with display_name equal to name.
        /// They differ in type and in whether choices are set, and only this one sets input_method.
        /// </summary>
        private Specification.Structure.Argument makeTextBox(string name, Specification.Structure.Argument.InputMethod inputMethod, object value, object defaultValue = null)
        {
            return new Specification.Structure.Argument
            {
                name = name,
                @default = defaultValue,
                input_method = inputMethod.ToString(),
                action = "store",
                type = Specification.Structure.Argument.TypeType.Text.ToString(),
                is_visible = true,
                show_default = true,
                value = value,
                display_name = name,
            };
        }

        private Specification.Structure.Argument makeComboBox(string name, string[] choices, string value, string defaultValue = "")
        {
            return new Specification.Structure.Argument
            {
                name = name,
                @default = defaultValue,
                action = "store",
                type = Specification.Structure.Argument.TypeType.Text.ToString(),
                choices = choices,
                is_visible = true,
                show_default = true,
                value = value,
                display_name = name,
            };
        }

        private Specification.Structure.Argument makeVariableComboBox(string name, UserVariableControl.UserStructer value, UserVariableControl.UserStructer defaultValue = null)
        {
            return new Specification.Structure.Argument
            {
                name = name,
                @default = defaultValue,
                action = "store",
                type = Specification.Structure.Argument.TypeType.Variable.ToString(),
                is_visible = true,
                show_default = true,
                value = value,
                display_name = name,
            };
        }

        /// <summary>
        /// The choices are an arbitrary object; branchUI passes null and the JSON is filled in
        /// afterwards.
        /// </summary>
        private Specification.Structure.Argument makeDynamicComboBox(string name, object choices, string value, string defaultValue = null)
        {
            return new Specification.Structure.Argument
            {
                name = name,
                @default = defaultValue,
                action = "store",
                type = Specification.Structure.Argument.TypeType.DynamicComboBox.ToString(),
                choices = choices,
                is_visible = true,
                show_default = true,
                value = value,
                display_name = name,
            };
        }

        /// <summary>
        /// Returns null for a null object and also when serialisation throws, after logging the
        /// error with the type name, so callers must handle a null result.
        /// </summary>
        public JToken objectToJToken<T>(T obj)
        {
            JToken t = null;
            try
            {
                if (obj == null)
                    return t;

                t = JToken.FromObject(obj);
                return t;
            }
            catch (Exception ex)
            {
                net.beltero.bsl.utils.Logger.Info("objectToJToken<{1}>  Error => {0}", ex.ToString(), typeof(T));
                return t;
            }
        }

        /// <summary>
        /// Same as the generic overload, without the type name in the log.
        /// </summary>
        public JToken objectToJToken(object obj)
        {
            JToken t = null;
            try
            {
                if (obj == null)
                    return t;

                t = JToken.FromObject(obj);
                return t;
            }
            catch (Exception ex)
            {
                net.beltero.bsl.utils.Logger.Info("objectToJToken  Error => {0}", ex.ToString());
                return t;
            }
        }

        /// <summary>
        /// Returns default(T) both for a null token and for a failed conversion, logging the
        /// failure, so a default result does not tell the two cases apart.
        /// </summary>
        public T JTokenToObject<T>(JToken token)
        {
            try
            {
                if (token == null)
                    return default(T);

                return token.ToObject<T>();
            }
            catch (Exception ex)
            {
                net.beltero.bsl.utils.Logger.Info("JTokenToObject  Error => {0}", ex.ToString());
                return default(T);
            }
        }

        /// <summary>
        /// en is 0, and its file is also the one read for any value other than ko and jp.
        /// </summary>
        private enum LangType
        {
            en = 0,
            ko,
            jp
        }
    }
}
