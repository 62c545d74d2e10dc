/*
 * Declares the response bodies the client reads back, nested inside a static container that cannot
 * be instantiated. Most of them derive from CommonResponse, which supplies message, status, error
 * and an untyped data field. Each subclass redeclares data with new and gives it a concrete type,
 * such as a struct, a string or a list. OauthTokenRespones stands alone, with snake_case token
 * fields and no common envelope, while OauthTokenErrorResponse keeps the envelope and adds a
 * timestamp. TaskListResponse reuses TaskResponse.BotInfo for its bot list.
 */
using System;
using System.Collections.Generic;

namespace RestApiClient
{
    public static class ManagerResponseData
    {
        public class CommonResponse
        {
            public string message;
            public int status;
            public string error;
            public object data;
        }

        public class RegistPamResponse : CommonResponse
        {
            /// <summary>
            /// new hides the base field rather than overriding it. The object keeps both fields,
            /// and code that holds the instance as a CommonResponse reads the untyped base data,
            /// not this one.
            /// </summary>
            new public RegistPamData data;
            public struct RegistPamData
            {
                public string pamAuthKey;
                public string encPublicKeyBase64;
                public List<UserInfo> registeredUserList;
            }

            public struct UserInfo
            {
                public String userId;
            }
        }

        public class QueryUserByPamResponse : CommonResponse
        {
            public class RegisteredUser
            {
                public String userId;
            }

            new public List<RegisteredUser> data;
        }

        public class QueryRegStatusByPamResponse : CommonResponse
        {
            new public String data;
        }

        public class ValidateResponse : CommonResponse
        {
            new public String data;
        }

        public class OauthTokenRespones
        {
            public String access_token;
            public String token_type;
            public String refresh_token;
            public int expires_in;
            public String scope;
        }

        public class TaskResponse : CommonResponse
        {
            public class BotInfo
            {
                public int botId;
                public string name;
                public string text;
                public string uri;
                public long modifyTime;
                public string hashKey;
            }

            new public BotInfo data;
        }

        public class TaskListResponse : CommonResponse
        {
            public class TaskListData
            {
                public String taskType;
                public List<TaskSchedule> taskScheduleList;
                /// <summary>
                /// Uses the same BotInfo type that TaskResponse returns singly, so the two
                /// responses change together.
                /// </summary>
                public List<TaskResponse.BotInfo> botInfoList;
                public List<TaskScheduleFilter> taskScheduleFilterList;
            }
            public class TaskSchedule
            {
                public int botId;
                public string cronText;
                public long startTime;
                public long endTime;
                public long updateTs;
            }
            /// <summary>
            /// A struct, unlike TaskSchedule, so an element read out of taskScheduleFilterList is a
            /// copy and editing that copy leaves the list unchanged.
            /// </summary>
            public struct TaskScheduleFilter
            {
                public int botId;
                public string filterType;
                public string cronText;
                public long startTime;
                public long endTime;
                public int pause;
            }

            new public TaskListData data;
        }

        public class ReportResponse : CommonResponse
        {
            new public ReportData data;
            public struct ReportData
            {
                public String taskReportId;
            }
        }

        public class OauthTokenErrorResponse : CommonResponse
        {
            public DateTime timestamp;
            public new LoginFailInfo data;
            public class LoginFailInfo
            {
                public int IP_login_attempts;
                public int login_attempts;
            }
        }
    }
}
