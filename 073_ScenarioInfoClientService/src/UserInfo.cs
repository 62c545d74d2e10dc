/*
 * Records a userId together with the UTC time the record was made. Clone returns a shallow copy.
 */
using System;

namespace ScenarioInfoClientService
{
    public class UserInfo : ICloneable
    {
        public object Clone()
        {
            return (UserInfo)MemberwiseClone();
        }

        /// <summary>
        /// Leaves userInfoGenerateTimeUtc at default(DateTime), so only the userId constructor
        /// stamps the time.
        /// </summary>
        public UserInfo() { }

        public UserInfo(string userId) : this()
        {
            this.userId = userId;
            userInfoGenerateTimeUtc = DateTime.UtcNow;
        }

        public string userId
        {
            get;
            set;
        }

        public DateTime userInfoGenerateTimeUtc
        {
            get;
            set;
        }
    }
}
