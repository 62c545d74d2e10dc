/*
 * Loads scenarios from JSON into the public scenarios list, either from a file holding one JSON
 * object per non-blank line or from a single JSON text. IsExistScenario and GetFirstScenario read
 * that list. Loads append rather than replace, and only ResetScenario empties it.
 */
using net.beltero.bsl.utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace net.beltero.ScenarioLoader
{
    public class ScenarioLoader
    {
        public bool IsExistScenario
        {
            get
            {
                if (scenarios.Count <= 0) return false;
                return true;
            }
        }

        public ScenarioEditorInfo.Scenario GetFirstScenario
        {
            get
            {
                if (!IsExistScenario) return null;

                return scenarios.ElementAt(0);
            }
        }

        public List<ScenarioEditorInfo.Scenario> scenarios = new List<ScenarioEditorInfo.Scenario>();

        public ScenarioLoader()
        {
            ResetScenario();
        }

        public bool IsScenarioOpen(string jsonFilePath)
        {
            // An empty path returns false without opening anything; otherwise the parsed scenarios
            // are added to whatever is already loaded.
            if (jsonFilePath.Length > 0 && OpenScenarioFile(jsonFilePath)) return true;
            return false;
        }

        public void ResetScenario()
        {
            // The old list is emptied before it is replaced, so code still holding the previous
            // public list sees it cleared.
            if (scenarios.Count > 0) scenarios.RemoveRange(0, scenarios.Count);
            scenarios = new List<ScenarioEditorInfo.Scenario>();
        }

        public void OpenScenarioDB()
        {
        }


        public void OpenScenarioJsonText(string jsonText)
        {
            scenarios.Add(jsonToScenario(jsonText));
        }

        private bool OpenScenarioFile(string jsonFilePath)
        {
            StreamReader sr = null;
            bool result = false;
            try
            {
                // Reads as UTF-16 unless a byte order mark in the file names another encoding.
                sr = new StreamReader(jsonFilePath, Encoding.Unicode, true);

                string strLine = string.Empty;
                while (!sr.EndOfStream)
                {
                    strLine = sr.ReadLine();
                    if (string.IsNullOrWhiteSpace(strLine)) continue;

                    scenarios.Add(jsonToScenario(strLine));
                    // True once any non-blank line is seen, even if its JSON failed to parse; a
                    // file of only blank lines returns false.
                    if (!result) result = true;
                }

                return result;
            }
            catch (Exception e)
            {
                // Scenarios added before the failure stay in the list although false is returned.
                Logger.Info("OpenScenarioFile Exception : {0}", e.ToString());
                return false;
            }
            finally
            {
                if (sr != null) sr.Close();
            }
        }

        /// <summary>
        /// On a parse failure this logs and returns null, and callers add that null to the list, so
        /// IsExistScenario counts it and GetFirstScenario can return it.
        /// </summary>
        private ScenarioEditorInfo.Scenario jsonToScenario(string json)
        {
            ScenarioEditorInfo.Scenario scenario = null;
            try
            {
                scenario = JsonConvert.DeserializeObject<ScenarioEditorInfo.Scenario>(json);
            }
            catch (Exception e)
            {
                Logger.Info("jsonToScenario Exception : {0}", e.ToString());
            }
            return scenario;
        }
    }
}
