/*
 * Holds the two report payloads: one for an error report with environment and log data, and one
 * describing an uploaded report file. Each payload records when it was created.
 */
using System;

namespace com.jalbevio.rpa.utils.reporting
{
    public class ErrorReportingFile
    {
        public string   userId;
        public string   fileType;

        /// <summary>
        /// Seconds since the Unix epoch in UTC, truncated to int and taken when the object is
        /// created, so a time 90.7 seconds after the epoch gives 90.
        /// </summary>
        public int      reportTime = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;

        public ErrorReportingFile(string userId, string fileType)
        {
            this.userId     = userId;
            this.fileType   = fileType;

        }

    }

    public class ErrorReportingData
    {
        public string   userId;
        public string   envData;
        public string   logData;
        public string   misc;

        public int      reportTime = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;

        public ErrorReportingData(string userId, string envData, string logData, string misc)
        {
            this.userId = userId;
            this.envData = envData;
            this.logData = logData;
            this.misc = misc;
        }

    }
}
