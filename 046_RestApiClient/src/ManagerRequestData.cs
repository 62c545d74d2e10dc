/*
 * Groups the request bodies the client builds as nested classes and structs that hold only public
 * fields and no behaviour. Four of the five request types carry a PamSecurity instance in their se
 * field next to their own payload, while ValidateRequest carries only an authkey string. Nested
 * types are reused across requests, so TaskListRequest sends a list of the same BotVersion shape
 * that TaskRequest sends singly.
 */
using System.Collections.Generic;

namespace RestApiClient
{
    public class ManagerRequestData
    {
        /// <summary>
        /// Shared security block. VERSION_V1 is a const, so it belongs to the type rather than to
        /// any instance, and the version field starts null until a caller assigns it.
        /// </summary>
        public class PamSecurity
        {
            public const string VERSION_V1 = "keww21ae1z";
            public string version;
            public string seed;
            public string secret;
        }

        public class TaskRequest
        {
            public PamSecurity se;
            public BotVersion botVersion;

            public class BotVersion
            {
                public int botId;
                public long timestampVersion;
            }
        }

        public class TaskListRequest
        {
            public PamSecurity se;
            public PamState pamState;
            /// <summary>
            /// Reuses TaskRequest.BotVersion, so changing that class changes both request shapes at
            /// once.
            /// </summary>
            public List<TaskRequest.BotVersion> botVersionList;

            public class PamState
            {
                public long agentTime;
                public string ipAddress;
                public string bundleName;
                public string bundleVersion;
                public int cpuUsage;
                public int freeDisk;
                public int freeMemory;
                public int processes;
                public long bootUpTime;
                public long serviceStartTime;
                public long apiLatencyTime;
                public int sites;
                public int completedSites;
            }
        }

        public class ReportRequest
        {
            public PamSecurity se;
            public string taskId;
            public Result result;
            /// <summary>
            /// Unlike result, these three start null and stay null unless a caller assigns them.
            /// </summary>
            public List<SubResult> subResultList = null;
            public List<PluginStats> pluginStatsList = null;
            public string textResult = null;

            /// <summary>
            /// Result and the nested types below are structs, so result can never be null and
            /// copies are independent. The exception is a reference field such as
            /// PluginStats.resCodeList, whose list is shared between copies.
            /// </summary>
            public struct Result
            {
                public long taskTs;
                public int botId;
                public string status;
                public string taskType;
                public long botStartTs;
                public long botDoneTs;
            }

            public struct PluginResultCode
            {
                public int code;
                public int valueCount;
            }

            public struct PluginStats
            {
                public string pluginName;
                public string version;
                public int run;
                public int success;
                public int fail;
                public List<PluginResultCode> resCodeList;
            }

            public struct SubResult
            {
                public int callOrder;
                public int stepNum;
                public string stepStatus;
                public long stepStartTs;
                public long stepDoneTs;
                public string verifyResult;
                public bool latestStep;
                public int operationOrder;
                public string returnCode;
            }
        }

        public class FileUploadRequest
        {
            public PamSecurity se;
            public string taskReportId;
            public string fileType;
            public string fileName;
        }

        public class ValidateRequest
        {
            public string authkey;
        }
    }
}
