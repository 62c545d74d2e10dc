/*
 * Sends HTTP requests through RestSharp and reports timing events to a reporting endpoint. Callers
 * build a Performance object holding one PerformanceBody, and PerfReporting passes it to
 * RestRequestClient.sendPerformanceReporting, which posts it as JSON. The PerfReporting methods
 * read the shared Options settings: sendPerformanceLog turns reporting on or off, and userId and
 * clientId identify the sender. The RestRequestClient methods each create a new RestClient per
 * call. They return the response body as a string and throw when the status code is not one they
 * accept.
 */
using net.beltero.bsl.utils;
using net.beltero.pc.scenarioeditorUtils;
using RestSharp;
using RestSharp.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace RestRequestClient
{
    /// <summary>
    /// One timed step inside a report. RestSharp serializes it with its property names unchanged,
    /// as part of Performance.bodyList.
    /// </summary>
    public class PerformanceBody
    {
        /// <summary>
        /// The caller's DateTime is stored as milliseconds since the Unix epoch, not as a date
        /// value.
        /// </summary>
        public PerformanceBody(string actionName, string actionStep, int actionStepIndex, DateTime actionTime, string misc, string transactionId)
        {
            this.transactionId = transactionId;
            this.actionName = actionName;
            this.actionStep = actionStep;
            this.actionStepIndex = actionStepIndex;
            this.misc = misc;
            // Subtract ignores DateTimeKind, so the result is only epoch time when a UTC value is
            // passed, as every caller here does with DateTime.UtcNow. For example, a time 2.5
            // seconds after the epoch start gives 2500.
            this.actionTime = (long)actionTime.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
        }
        public string transactionId { get; set; }
        public string actionName { get; set; }
        public string actionStep { get; set; }
        public int actionStepIndex { get; set; }
        public long actionTime { get; set; }
        public long additionalTime { get; set; }
        public string misc { get; set; }
    }

    /// <summary>
    /// Request body for one performance report. It carries the sender's identity plus a list of
    /// steps.
    /// </summary>
    public class Performance
    {
        public Performance(string actionName, string actionStep, int actionStepIndex,  DateTime actionTime, string misc, string userId, string clientId)
        {
            this.userId = userId;
            // The clientId value becomes the transactionId of both the report and its first body
            // entry.
            this.transactionId = clientId;
            this.bodyList = new List<PerformanceBody>();
            // The list starts with exactly one entry built from the same arguments. Callers that
            // use the second sendPerfReporting overload can add more entries before sending.
            bodyList.Add(new PerformanceBody(actionName, actionStep, actionStepIndex, actionTime, misc, clientId));
        }
        public string pamMac { get; set; }
        public string transactionId { get; set; }
        public string userId { get; set; }
        public List<PerformanceBody> bodyList { get; set; }
    }

    /// <summary>
    /// Entry points that gate reporting on Options.sendPerformanceLog. They turn errors into return
    /// values or log entries instead of throwing.
    /// </summary>
    public class PerfReporting
    {

        /// <summary>
        /// Returns "OK", the name of HttpStatusCode.OK, both when the report was sent and when
        /// reporting is turned off, so the result cannot tell those two cases apart.
        /// </summary>
        public static string sendPerfReporting(string apiHost, string actionName, string actionStep, int actionStepIndex, string misc)
        {
            // When reporting is off, no Performance object is built and no request is made.
            if (!Options.sendPerformanceLog)
            {
                return HttpStatusCode.OK.ToString();
            }

            try
            {
                Performance perfData = new Performance(actionName, actionStep, actionStepIndex, DateTime.UtcNow, misc, Options.userId, Options.clientId);
                RestRequestClient restApiClient = new RestRequestClient();
                restApiClient.sendPerformanceReporting(apiHost, perfData);
                return HttpStatusCode.OK.ToString();
            }
            catch (Exception ex)
            {
                // Any failure is reported through the return value, not rethrown. This includes
                // network errors, non-200 responses, and the exceptions thrown by
                // sendPerformanceReporting.
                return ex.Message;
            }
        }

        /// <summary>
        /// Same as the overload above, but for a Performance the caller built, which may hold
        /// several bodyList entries.
        /// </summary>
        public static string sendPerfReporting(string apiHost, Performance perfReportingData)
        {
            if (!Options.sendPerformanceLog)
            {
                return HttpStatusCode.OK.ToString();
            }

            try
            {
                RestRequestClient restApiClient = new RestRequestClient();
                restApiClient.sendPerformanceReporting(apiHost, perfReportingData);
                return HttpStatusCode.OK.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Captures the timestamp on the calling thread before the work is moved off it. Only log
        /// lines show the outcome, so nothing is returned to the caller.
        /// </summary>
        public static async Task sendPerfReportingAsync(string apiHost, string actionName, string actionStep, int actionStepIndex, string misc)
        {
            if (!Options.sendPerformanceLog)
            {
                return;
            }

            try
            {
                Performance perfData = new Performance(actionName, actionStep, actionStepIndex, DateTime.UtcNow, misc, Options.userId, Options.clientId);
                Logger.Info("start sendPerfReporting actionName = {0}, actionStep = {1}, actionStepIndex = {2}", actionName, actionStep, actionStepIndex);
                // Runs the synchronous overload on the thread pool. That overload already catches
                // send errors, so failures arrive here as the result string, not as an exception.
                string result = await Task.Run(()=>sendPerfReporting(apiHost, perfData));
                Logger.Info("sendPerfReporting actionName = {0}, actionStep = {1}, actionStepIndex = {2}, result => {3}", actionName, actionStep, actionStepIndex, result);

            }
            catch (Exception ex)
            {
                // Reached only for errors outside the send itself, such as building the
                // Performance or writing the log.
                Logger.Error("error sendPerfReporting actionName = {0}, actionStep = {1}, actionStepIndex = {2} => {3}", actionName, actionStep, actionStepIndex, ex.ToString());
            }
        }
    }


    /// <summary>
    /// Thin wrappers over RestSharp. Each call makes a new RestClient for restDomain and a
    /// RestRequest for path.
    /// </summary>
    public class RestRequestClient
    {
        /// <summary>
        /// Posts parameters, files, an optional JSON body and headers. It returns the body of a 200
        /// response and throws on any other status or a null response.
        /// </summary>
        public string postFormRequest(string restDomain,
                                            string path, 
                                            Dictionary<string, object> paramDic,
                                            Dictionary<string, FileStream> attachFile,
                                            string requestBody   = null,
                                            Dictionary<string, string> headerDic = null)
        {
            // This sets the process-wide ServicePointManager limit, so it also affects every other
            // HTTP connection the process opens after this call.
            ServicePointManager.DefaultConnectionLimit = 10;
            var client = new RestClient(restDomain);

            var request = new RestRequest(path, Method.POST);

            if(requestBody != null)
            {
                // The JSON body is added before the form parameters and files; with a JSON body
                // RestSharp sends no form parameters, so they then go in the query string.
                request.AddJsonBody(requestBody);
            }

            if (paramDic != null)
            {
                foreach (string key in paramDic.Keys)
                {
                    // Without a JSON body, GetOrPost lets RestSharp send these as form fields in
                    // the POST body, alongside any files.
                    request.AddParameter(key, paramDic[key], requestBody != null ? ParameterType.QueryString : ParameterType.GetOrPost);
                }
            }

            if(attachFile != null)
            {
                foreach(string key in attachFile.Keys)
                {
                    if (attachFile[key] != null)
                    {
                        // The whole stream is read into memory, starting from its current
                        // position. The stream is not closed or rewound, so the caller keeps
                        // ownership of it. Entries whose stream is null are skipped.
                        byte[] fileBytes = new byte[attachFile[key].Length];
                        attachFile[key].Read(fileBytes, 0, (int)attachFile[key].Length);
                        // Only the file name part of the stream's path is sent. For example,
                        // C:\data\a.png is sent as a.png.
                        string fileName = Path.GetFileName(attachFile[key].Name);
                        request.AddFile(key, fileBytes, fileName);

                    }
                }
            }

            if(headerDic != null)
            {
                foreach(string key in headerDic.Keys)
                {
                    request.AddHeader(key, headerDic[key]);
                }
            }


            // Execute does not throw on transport failures. RestSharp reports those with
            // StatusCode 0 and an ErrorMessage, and the check below turns that case into an
            // exception.
            IRestResponse response = client.Execute(request);

            if (response == null)
            {
                Logger.Error("postRequest error => response is null");
                throw new Exception("postRequest exception");
            }
            // Only 200 counts as success here. A 201 or 204 response still throws, with the
            // response body in the message.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                string errorMsg = response.Content;
                Logger.Info("postRequest : {0}, {1}", response.ErrorMessage, errorMsg);
                throw new Exception(string.Format("postRequest : {0}, {1}", response.ErrorMessage, errorMsg));
            }

            return response.Content;
        }

        /// <summary>
        /// Same inputs and checks as postFormRequest, but it sends PUT. Files and parameters are
        /// added before the JSON body, and parameters always use RestSharp's default parameter
        /// type.
        /// </summary>
        public string putFormRequest(string restDomain,
                                           string path,
                                           Dictionary<string, object> paramDic,
                                           Dictionary<string, FileStream> attachFile,
                                           string requestBody = null,
                                           Dictionary<string, string> headerDic = null)
        {
            var client = new RestClient(restDomain);

            var request = new RestRequest(path, Method.PUT);

            if (attachFile != null)
            {
                foreach (string key in attachFile.Keys)
                {
                    if (attachFile[key] != null)
                    {
                        byte[] fileBytes = new byte[attachFile[key].Length];
                        attachFile[key].Read(fileBytes, 0, (int)attachFile[key].Length);
                        string fileName = Path.GetFileName(attachFile[key].Name);
                        request.AddFile(key, fileBytes, fileName);
                    }
                }
            }

            if (paramDic != null)
            {
                foreach (string key in paramDic.Keys)
                {
                    request.AddParameter(key, paramDic[key]);
                }
            }

            if (requestBody != null)
            {
                request.AddJsonBody(requestBody);
            }

            if (headerDic != null)
            {
                foreach (string key in headerDic.Keys)
                {
                    request.AddHeader(key, headerDic[key]);
                }
            }


            IRestResponse response = client.Execute(request);

            if (response == null)
            {
                Logger.Error("putFormRequest error => response is null");
                throw new Exception("putFormRequest exception");
            }
            if (response.StatusCode != HttpStatusCode.OK)
            {
                string errorMsg = response.Content;
                Logger.Info("postRequest : {0}, {1}", response.ErrorMessage, errorMsg);
                throw new Exception(string.Format("postRequest : {0}, {1}", response.ErrorMessage, errorMsg));
            }

            return response.Content;
        }


        /// <summary>
        /// Runs a GET and returns the response body. A 204 response returns its empty content
        /// instead of throwing.
        /// </summary>
        public string getReqeust(string restDomain, string path, Dictionary<string, object> paramDic = null, Dictionary<string,string> headerDic = null)
        {
            var client = new RestClient(restDomain);

            var request = new RestRequest(path, Method.GET);

            if (paramDic != null)
            {
                foreach (string key in paramDic.Keys)
                {
                    // For a GET, RestSharp sends GetOrPost parameters in the query string. For
                    // example, {"id": 5} becomes ?id=5.
                    request.AddParameter(key, paramDic[key]);
                }
            }

            if (headerDic != null)
            {
                foreach(string key in headerDic.Keys)
                {
                    request.AddHeader(key, headerDic[key]);
                }
            }

            IRestResponse response = client.Execute(request);
          

            if (response == null)
            {
                Logger.Error("getReqeust error => response is null");
                throw new Exception("getReqeust exception");
            }
            if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.NoContent)
            {
                string errorMsg = response.Content;
                Logger.Info("getRequest : {0}, {1}", response.ErrorMessage, errorMsg);
                throw new Exception(string.Format("getRequest : {0}, {1}", response.ErrorMessage, errorMsg));
            }

            return response.Content;
        }

        /// <summary>
        /// Sends a DELETE using the same parameter and header handling as getReqeust.
        /// </summary>
        public string deleteRequest(string restDomain, string path, Dictionary<string, object> paramDic = null, Dictionary<string, string> headerDic = null)
        {
            var client = new RestClient(restDomain);

            var request = new RestRequest(path, Method.DELETE);

            if (paramDic != null)
            {
                foreach (string key in paramDic.Keys)
                {
                    request.AddParameter(key, paramDic[key]);
                }
            }

            if (headerDic != null)
            {
                foreach (string key in headerDic.Keys)
                {
                    request.AddHeader(key, headerDic[key]);
                }
            }

            // Delete is RestSharp's helper that runs the request with the DELETE method.
            IRestResponse response = client.Delete(request);

            if (response == null)
            {
                Logger.Error("deleteRequest error. response is null");
                throw new Exception("deleteRequest exception");
            }
            // A 204 No Content reply is accepted, as in getReqeust.
            if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.NoContent)
            {
                string errorMsg = response.Content;
                Logger.Info("deleteRequest : {0}, {1}", response.ErrorMessage, errorMsg);
                throw new Exception(string.Format("deleteRequest : {0}, {1}", response.ErrorMessage, errorMsg));
            }

            return response.Content;
        }

        /// <summary>
        /// Posts the report to a fixed path under restDomain. It returns nothing on success and
        /// throws on a null response or any status other than 200.
        /// </summary>
        public void sendPerformanceReporting(string restDomain, Performance perfData)
        {
            string path = "/report/openapi/v1/perf";
            var client = new RestClient(restDomain);
            var request = new RestRequest(path, Method.POST);
            // RestSharp serializes the Performance object to JSON, including its bodyList entries.
            request.AddJsonBody(perfData);
            IRestResponse response = client.Execute(request);

            if (response == null)
            {
                Logger.Error("sendPerformanceReporting error => response is null");
                throw new Exception("sendPerformanceReporting exception");
            }

            if (response.StatusCode != HttpStatusCode.OK)
            {
                string errorMsg = response.Content;
                Logger.Info("sendErrorReporting : {0}, {1}", response.ErrorMessage, errorMsg);
                throw new Exception(string.Format("sendErrorReporting : {0}, {1}", response.ErrorMessage, errorMsg));
            }
        }

        /// <summary>
        /// Downloads the whole response into memory, then writes it to the file at saveAs.
        /// </summary>
        public async Task downloadDataAsync(string restDomain, string path, string saveAs)
        {
            var client = new RestClient(restDomain);
            var request = new RestRequest(path, Method.GET);

            // download and save file
            var response = await client.ExecuteTaskAsync(request);
            // A failed download throws without the status or body, so callers only learn that it
            // did not succeed.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new Exception("Unable to download file");
            }

            // SaveAs comes from RestSharp.Extensions and writes the raw bytes to that file path.
            response.RawBytes.SaveAs(saveAs);
        }
    }
}
