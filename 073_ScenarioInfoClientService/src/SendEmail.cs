namespace ScenarioInfoClientService
{
    /// <summary>
    /// The mail a SendEmail operation sends through an SMTP server (the runner's 061 SendEmail: the same JSON members).
    /// The address and attachment lists are each one string.
    /// </summary>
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
