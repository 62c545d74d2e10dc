/*
 * Holds SMTP connection settings, credentials, sender, receiver, subject and body. The attachment,
 * cc and bcc lists are each a single string, and smtpPort stays 0 until it is set.
 */
namespace ScenarioEditorInfo

{
    public class SendEmail
    {
        public string smtpHost { get; set; }
        public int smtpPort { get; set; }
        public bool useSsl { get; set; }
        public string smtpId { get; set; }
        public string smtpPassword { get; set; }
        public string senderMailAddress { get; set; }
        public string receiverMailAddress { get; set; }
        public string mailTitle { get; set; }
        public string mailContent { get; set; }
        public string attachFileList { get; set; }
        public string bccList { get; set; }
        public string ccList { get; set; }
        
    }
}
