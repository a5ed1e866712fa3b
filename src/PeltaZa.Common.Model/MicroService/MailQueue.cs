/*
 * Holds one queued mail job. It carries the requesting app, user and email ids, the status and
 * response reported by the mail provider, and this service's own sending status and error text.
 */
using System;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.MicroService {
    public class MailQueue : IBaseMicroService {
        public int Id { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string SerialNumber { get; set; }
        // Data from Mailer Provider
        public string AppName { get; set; }
        public string UrlData { get; set; }
        public int UserId { get; set; }
        public int EmailId { get; set; }
        public int? Status { get; set; }
        public string StatusText { get; set; }
        public string Response { get; set; }
        public int StatusProvider { get; set; }
        public string StatusProviderText { get; set; }

        public SendingStatus StatusMail { get; set; }
        public string ProcessingError { get; set; }
        public string ProviderApiKey { get; set; }

        /// <summary>
        /// Sets the enum and its text together, so StatusText reads "Error". Status, StatusProvider
        /// and Response are left as they were.
        /// </summary>
        public void SetError(string msg) {
            ProcessingError = msg;
            StatusMail      = SendingStatus.Error;
            StatusText      = SendingStatus.Error.ToString();
        }
    }
}
