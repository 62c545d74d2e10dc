/*
 * Sends error reports to a REST service whose base address is passed to each call.
 * sendErrorReporting posts the report object as a JSON body. sendErrorReportingFile posts the
 * user, file type and report time together with a file from disk. Each call builds its own
 * RestClient; any reply other than 200 OK is written to the console and raised as an Exception
 * carrying the error message and response body.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Net;

namespace com.jalbevio.rpa.utils.reporting
{
    public class ReportingClient
    {
        /// <summary>
        /// Relative paths resolved against the restDomain passed to each method.
        /// </summary>
        private const string errorReportingPath = "/report/openapi/v1/error";
        private const string errorReportingFilePath = "/report/openapi/v1/error/file/upload";

        public void sendErrorReporting(string restDomain, ErrorReportingData reportingData)
        {
            var errorreport = new RestClient(restDomain);
            var request = new RestRequest(errorReportingPath, Method.POST);

            request.AddJsonBody(reportingData);

            var response = errorreport.Execute(request);
            // Any status but 200 throws, including other 2xx codes and a failed connection that
            // yields no HTTP status.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                var responseContent = response.Content;
                Console.WriteLine("sendErrorReporting : {0}, {1}", response.ErrorMessage, responseContent);
                throw new Exception(String.Format("sendErrorReporting : {0}, {1}", response.ErrorMessage, responseContent));
            }
        }

        public void sendErrorReportingFile(string restDomain, ErrorReportingFile reportingData, string filePath)
        {
            var errorReport = new RestClient(restDomain);
            var request = new RestRequest(errorReportingFilePath, Method.POST);

            request.RequestFormat = DataFormat.Json;

            // Because a file is attached, these values go out as form fields beside it rather than
            // in a JSON body.
            request.AddParameter("userId", reportingData.userId);
            request.AddParameter("fileType", reportingData.fileType);
            request.AddParameter("reportTime", reportingData.reportTime);


            // add file to upload
            request.AddFile("file", filePath);

            var response = errorReport.Execute(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                var responseContent = response.Content;
                Console.WriteLine("sendErrorReporting : {0}, {1}", response.ErrorMessage, responseContent);
                throw new Exception(String.Format("sendErrorReporting : {0}, {1}", response.ErrorMessage, responseContent));
            }
        }
    }
}
