/*
 * Wraps the scenario editor and file server REST endpoints. Each public method puts its request
 * fields in a dictionary and adds an Authorization header of "bearer " plus Options.accessToken.
 * It then sends the call through RestRequestClient to Options.STUServiceHost and parses the reply
 * as a JObject. The reply counts as a success only when its status field is between 200 and 299.
 * On success the data field is deserialized into the result type, or returned as text for the
 * upload. Otherwise the method logs the reply and throws. Options.accessToken is read again on
 * every call.
 */
using ScenarioInfoClientService.PCScenarioService;
using net.beltero.pc.scenarioeditorUtils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using net.beltero.bsl.utils;

namespace RestRequestClient
{
    public class ScenarioApi
    {
        /// <summary>
        /// Path prefixes added after Options.STUServiceHost, with the endpoint name appended, e.g.
        /// /PCScenarioEditorService/listScenario.
        /// </summary>
        const string PC_SCENARIO_EDITOR_SERVICE = "/PCScenarioEditorService";
        const string FILE_SERVER_SERVICE = "/FileServerService";

        /// <summary>
        /// listScenario
        /// </summary>
        public static ScenarioInfoResult listScenario(string companyCode, out JToken orgResponseData)
        {
            // The company code is the only request parameter.
            Dictionary<String, object> reqParams = new Dictionary<String, object>();
            reqParams.Add("companyCode", companyCode);
            Dictionary<String, String> header = new Dictionary<String, string>();
            header.Add("Authorization", "bearer " + Options.accessToken);

            try
            {
                // A reply that is not JSON makes JObject.Parse throw, and the catch below turns
                // that into the generic list error.
                JObject response = JObject.Parse(new RestRequestClient().getReqeust(Options.STUServiceHost, PC_SCENARIO_EDITOR_SERVICE + "/listScenario", reqParams, header));
                // load했는데 200이 아니면 예외를 던진다.
                if (response["status"] != null && (int)response["status"] >= 200 && (int)response["status"] < 300)
                {
                    // Reached only when status is present and within 200..299: e.g. 200 or 204
                    // passes, while 300 or a missing status does not. orgResponseData receives the
                    // raw data token alongside the typed result. On every failure path the method
                    // throws, so the out value is never seen.
                    orgResponseData = (JToken)response["data"];
                    return JsonConvert.DeserializeObject<ScenarioInfoResult>(response["data"].ToString());
                }
                else
                {
                    // The exception thrown next is inside the try, so the catch below catches it
                    // too. The reply is logged here, logged again as an exception, and the caller
                    // gets a new Exception with the same message.
                    Logger.Error("error listScenario => {0}", response);
                    throw new Exception("An error occurred while loading the scenario list.");
                }
            }
            catch (Exception e)
            {
                // Every failure ends here and is replaced by a plain Exception with a fixed
                // message, so the caller sees neither the original type nor an inner exception.
                // Failures include network errors, parse errors, a status that cannot be cast to
                // int, deserialization errors and the throw above.
                Logger.Error("error listScenario => {0}", e.ToString());
                throw new Exception("An error occurred while loading the scenario list.");
            }
        }

        /// <summary>
        /// loadScenario
        /// </summary>
        public static ScenarioInfoResult loadScenario(string hashKey)
        {
            // The hash key is sent under the parameter name scenarioHashKey.
            Dictionary<String, object> reqParams = new Dictionary<String, object>();
            reqParams.Add("scenarioHashKey", hashKey);
            Dictionary<String, String> header = new Dictionary<String, string>();
            header.Add("Authorization", "bearer " + Options.accessToken);

            try
            {
                JObject response = JObject.Parse(new RestRequestClient().getReqeust(Options.STUServiceHost, PC_SCENARIO_EDITOR_SERVICE + "/loadScenario", reqParams, header));
                // load했는데 200이 아니면 예외를 던진다.
                if (response["status"] != null && (int)response["status"] >= 200 && (int)response["status"] < 300)
                {
                    // Uses the same 200..299 test as listScenario. If the data field is absent,
                    // response["data"] is null and ToString throws, which lands in the catch.
                    return JsonConvert.DeserializeObject<ScenarioInfoResult>(response["data"].ToString());
                }
                else
                {
                    Logger.Error("error loadScenario => {0}", response);
                    throw new Exception("An error occurred while loading.");
                }
            }
            catch (Exception e)
            {
                // Logs and rethrows as a new Exception with a fixed message, following the same
                // pattern as listScenario.
                Logger.Error("error loadScenario => {0}", e.ToString());
                throw new Exception("An error occurred while loading.");
            }
        }

        /// <summary>
        /// deleteScenario
        /// </summary>
        public static ScenarioInfoResult deleteScenario(long siteCode)
        {
            // siteCode is a long here and is passed unchanged through the object-valued parameter
            // dictionary.
            Dictionary<String, object> reqParams = new Dictionary<String, object>();
            reqParams.Add("siteCode", siteCode);
            Dictionary<String, String> header = new Dictionary<String, string>();
            header.Add("Authorization", "bearer " + Options.accessToken);

            try
            {
                // Sends the call with deleteRequest instead of getReqeust. Parsing and the status
                // test are the same as for the other endpoints.
                JObject response = JObject.Parse(new RestRequestClient().deleteRequest(Options.STUServiceHost, PC_SCENARIO_EDITOR_SERVICE + "/deleteScenario", reqParams, header));
                if (response["status"] != null && (int)response["status"] >= 200 && (int)response["status"] < 300)
                {
                    return JsonConvert.DeserializeObject<ScenarioInfoResult>(response["data"].ToString());
                }
                else
                {
                    Logger.Error("error deleteScenario => {0}", response);
                    throw new Exception("An error occurred while deleting.");
                }
            }
            catch (Exception e)
            {
                Logger.Error("error deleteScenario => {0}", e.ToString());
                // A non-2xx reply is logged twice, once above and once here, before this generic
                // delete error reaches the caller.
                throw new Exception("An error occurred while deleting.");
            }
        }

        /// <summary>
        /// checkScenarioHashKey
        /// </summary>
        public static CheckHashKeyResult checkScenarioHashKey(string hashKey)
        {
            // Sends the same scenarioHashKey parameter as loadScenario, but to
            // checkScenarioHashKey.
            Dictionary<String, object> reqParams = new Dictionary<String, object>();
            reqParams.Add("scenarioHashKey", hashKey);
            Dictionary<String, String> header = new Dictionary<String, string>();
            header.Add("Authorization", "bearer " + Options.accessToken);

            try
            {
                JObject response = JObject.Parse(new RestRequestClient().getReqeust(Options.STUServiceHost, PC_SCENARIO_EDITOR_SERVICE + "/checkScenarioHashKey", reqParams, header));
                // check했는데 200이 아니면 예외를 던진다.
                if (response["status"] != null && (int)response["status"] >= 200 && (int)response["status"] < 300)
                {
                    // The data field maps onto the public fields isExist, companyCode and name of
                    // CheckHashKeyResult.
                    return JsonConvert.DeserializeObject<CheckHashKeyResult>(response["data"].ToString());
                }
                else
                {
                    Logger.Error("error checkScenarioHashKey => {0}", response);
                    throw new Exception("An error occurred while saving.");
                }
            }
            catch (Exception e)
            {
                Logger.Error("error checkScenarioHashKey => {0}", e.ToString());
                throw new Exception("An error occurred while saving.");
            }
        }

        /// <summary>
        /// saveScenario
        /// </summary>
        public static ScenarioInfoResult saveScenario(Scenario scenario)
        {
            // parameter
            Dictionary<String, String> header = new Dictionary<String, string>();
            // This request has no parameters. The header carries only the bearer token.
            header.Add("Authorization", "bearer " + Options.accessToken);

            try
            {
                // No parameters or files are sent, and the body is the JSON from scenarioToJson.
                // That call runs inside the try, so a null scenario reaches the caller as the
                // generic saving error, not as "Scenario is null".
                JObject response = JObject.Parse(new RestRequestClient().postFormRequest(Options.STUServiceHost, PC_SCENARIO_EDITOR_SERVICE + "/saveScenario", null, null, scenarioToJson(scenario), header));
                // save했는데 200이 아니면 예외를 던진다.
                if (response["status"] != null && (int)response["status"] >= 200 && (int)response["status"] < 300)
                {
                    // The data of the reply is read as a ScenarioInfoResult, the same type that
                    // loadScenario returns.
                    return JsonConvert.DeserializeObject<ScenarioInfoResult>(response["data"].ToString());
                }
                else
                {
                    Logger.Error("error saveScenario => {0}", response);
                    throw new Exception("An error occurred while saving.");
                }
            }
            catch (Exception e)
            {
                Logger.Error("error saveScenario => {0}", e.ToString());
                throw new Exception("An error occurred while saving.");
            }
        }

        /// <summary>
        /// registerNewScenario
        /// </summary>
        public static ScenarioInfoResult registerNewScenario(Scenario scenario)
        {
            // parameter
            Dictionary<String, String> header = new Dictionary<String, string>();
            // Only the bearer header is built, because the whole scenario travels in the body.
            header.Add("Authorization", "bearer " + Options.accessToken);

            try
            {
                // Same request shape as saveScenario, sent to registerNewScenario. scenarioToJson
                // may also set the caller's scenario.scenarioType to "App" before sending.
                JObject response = JObject.Parse(new RestRequestClient().postFormRequest(Options.STUServiceHost, PC_SCENARIO_EDITOR_SERVICE + "/registerNewScenario", null, null, scenarioToJson(scenario), header));
                // save했는데 200이 아니면 예외를 던진다.
                if (response["status"] != null && (int)response["status"] >= 200 && (int)response["status"] < 300)
                {
                    // Success is judged by the same 200..299 status test.
                    return JsonConvert.DeserializeObject<ScenarioInfoResult>(response["data"].ToString());
                }
                else
                {
                    Logger.Error("error registerNewScenario => {0}", response);
                    throw new Exception("An error occurred while saving.");
                }
            }
            catch (Exception e)
            {
                Logger.Error("error registerNewScenario => {0}", e.ToString());
                throw new Exception("An error occurred while saving.");
            }
        }

        /// <summary>
        /// saveScenarioUsingScenarioCode
        /// </summary>
        public static ScenarioInfoResult saveScenarioUsingScenarioCode(Scenario scenario, int targetSiteCode)
        {
            // parameter
            Dictionary<String, object> reqParams = new Dictionary<String, object>();
            // targetSiteCode is sent under the name scenarioCode.
            reqParams.Add("scenarioCode", targetSiteCode);
            Dictionary<String, String> header = new Dictionary<String, string>();
            header.Add("Authorization", "bearer " + Options.accessToken);

            try
            {
                // Sends both the scenarioCode parameter and the scenario JSON body, with no files.
                JObject response = JObject.Parse(new RestRequestClient().postFormRequest(Options.STUServiceHost,
                                                                        PC_SCENARIO_EDITOR_SERVICE + "/saveScenarioUsingScenarioCode",
                                                                        reqParams,
                                                                        null,
                                                                        scenarioToJson(scenario),
                                                                        header));
                // save했는데 200이 아니면 예외를 던진다.
                if (response["status"] != null && (int)response["status"] >= 200 && (int)response["status"] < 300)
                {
                    // Deserializes the data of the reply as a ScenarioInfoResult, like the other
                    // save calls.
                    return JsonConvert.DeserializeObject<ScenarioInfoResult>(response["data"].ToString());
                }
                else
                {
                    Logger.Error("error saveScenarioUsingScenarioCode => {0}", response);
                    throw new Exception("An error occurred while saving.");
                }
            }
            catch (Exception e)
            {
                Logger.Error("error saveScenarioUsingScenarioCode => {0}", e.ToString());
                throw new Exception("An error occurred while saving.");
            }
        }

        /// <summary>
        /// saveThresholdValues
        /// </summary>
        public static ScenarioInfoResult saveThresholdValues(site_threshold_set[] siteThresholdSets)
        {
            // parameter
            Dictionary<String, String> header = new Dictionary<String, string>();
            header.Add("Authorization", "bearer " + Options.accessToken);

            try
            {
                // The array is turned into a JToken and written compactly. Unlike scenarioToJson,
                // null members are kept, because the default serializer settings are used.
                JToken json = JToken.FromObject(siteThresholdSets);
                JObject response = JObject.Parse(new RestRequestClient().postFormRequest(Options.STUServiceHost,
                                                                        PC_SCENARIO_EDITOR_SERVICE + "/saveThresholdValues",
                                                                        null,
                                                                        null,
                                                                        json.ToString(Formatting.None),
                                                                        header));
                // thresholds save했는데 200이 아니면 예외를 던진다.
                if (response["status"] != null && (int)response["status"] >= 200 && (int)response["status"] < 300)
                {
                    // The threshold reply is read into the same ScenarioInfoResult type as the
                    // scenario calls.
                    return JsonConvert.DeserializeObject<ScenarioInfoResult>(response["data"].ToString());
                }
                else
                {
                    Logger.Error("error saveThresholdValues => {0}", response);
                    throw new Exception("An error occurred while saving.");
                }
            }
            catch (Exception e)
            {
                Logger.Error("error saveThresholdValues => {0}", e.ToString());
                throw new Exception("An error occurred while saving.");
            }
        }

        /// <summary>
        /// callTestRun
        /// </summary>
        public static UserFreeRunMarketingMSG callTestRun(string userEmail, int scenarioCode, string equipMac, string ScenarioHash)
        {
            // parameter
            Dictionary<String, object> reqParams = new Dictionary<String, object>();
            // Four form parameters carry the user email, the scenario code, equipMac and the
            // scenario hash. No files or body are sent.
            reqParams.Add("userEmail", userEmail);
            reqParams.Add("scenarioCode", scenarioCode);
            reqParams.Add("equipMac", equipMac);
            reqParams.Add("scenarioHash", ScenarioHash);

            Dictionary<String, String> header = new Dictionary<String, string>();
            header.Add("Authorization", "bearer " + Options.accessToken);

            try
            {
                JObject response = JObject.Parse(new RestRequestClient().postFormRequest(Options.STUServiceHost, PC_SCENARIO_EDITOR_SERVICE + "/callTestRun", reqParams, null, null, header));
                // The full reply is also written to the console before the status test.
                Console.WriteLine(response.ToString());
                // freerun 했는데 200이 아니면 예외를 던진다.

                if (response["status"] != null && (int)response["status"] >= 200 && (int)response["status"] < 300)
                {
                    // The data field becomes a UserFreeRunMarketingMSG.
                    return JsonConvert.DeserializeObject<UserFreeRunMarketingMSG>(response["data"].ToString());
                }
                else
                {
                    Logger.Error("error callTestRun => {0}", response);
                    throw new Exception("An error occurred while call callTestRun api.");
                }
            }
            catch (Exception e)
            {
                Logger.Error("error callTestRun => {0}", e.ToString());
                // Unlike the other methods, this rethrows the caught exception itself. Callers
                // therefore see its original type and message, including the exception thrown by
                // the else branch above.
                throw e;
            }
        }

        /// <summary>
        /// uploadArgosScenarioFileWithData
        /// </summary>
        public static string uploadArgosScenarioFileWithData(string path, string fileName, string imageFilePath)
        {
            // parameter
            Dictionary<String, object> reqParams = new Dictionary<String, object>();
            // path and fileName are sent as the filePath and fileName parameters, while the
            // uploaded bytes come from imageFilePath.
            reqParams.Add("filePath", path);
            reqParams.Add("fileName", fileName);

            Dictionary<String, String> header = new Dictionary<String, string>();
            header.Add("Authorization", "bearer " + Options.accessToken);

            // Maps the form field name "file" to the stream opened below. The dictionary only
            // references that stream.
            Dictionary<String, FileStream> fsArr = new Dictionary<string, FileStream>();

            try
            {
                // The using block disposes the stream whether the request succeeds or throws. A
                // missing or unreadable file makes OpenRead throw straight into the catch.
                using (FileStream fs = File.OpenRead(imageFilePath))
                {
                    fsArr.Add("file", fs);
                    JObject response = JObject.Parse(new RestRequestClient().postFormRequest(Options.STUServiceHost, FILE_SERVER_SERVICE + "/uploadArgosScenarioFileWithData", reqParams, fsArr, null, header));
                    if (response["status"] != null && (int)response["status"] >= 200 && (int)response["status"] < 300)
                    {
                        // Success returns the data field as text via ToString instead of
                        // deserializing it. A missing data field throws a NullReferenceException
                        // into the catch.
                        var result = response["data"].ToString();
                        Logger.Info("send scenario result => {0}", result);
                        return result;
                    }
                    else
                    {
                        Logger.Error("error uploadArgosScenarioFileWithData => {0}", response);
                        throw new Exception("An error occurred while during callTestRun.");
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("error uploadArgosScenarioFileWithData => {0}", e.ToString());
                // Any failure, including a failed file open, leaves the method as a new Exception
                // with this fixed message.
                throw new Exception("An error occurred while during callTestRun.");
            }
        }

        /// <summary>
        /// scenario json 형식으로 만들어주기
        /// </summary>
        private static string scenarioToJson(Scenario s)
        {
            // Every caller invokes this inside its try, so this message is replaced by that
            // caller's generic error.
            if (s == null)
            {
                throw new Exception("Scenario is null");
            }

            // Set scenario type to App
            if (s.scenarioType == null)
            {
                // This writes to the caller's Scenario object, so after any save or register call
                // a scenarioType that was null reads "App".
                s.scenarioType = "App";
            }
            var serializerSettings = new JsonSerializerSettings();
            // Null properties are left out of the JSON instead of being written as null.
            serializerSettings.NullValueHandling = NullValueHandling.Ignore;

            return JsonConvert.SerializeObject(s, Formatting.None, serializerSettings);
        }
    }
}
