/*
 * Email record contract; through IAnyEntity it also brings the id, audit, soft-delete and relation
 * members, and it adds content, sender, reply-to and delivery tracking.
 */
using System;

namespace PeltaZa.Common.Model.Model.Interface
{
    public interface IEmail : IAnyEntity
    {
        string Subject { get; set; }
        string BodyHtml { get; set; }
        string BodyText { get; set; }
        string FromName { get; set; }
        string FromEmailAddress { get; set; }
        string ReplyToName { get; set; }
        string ReplyToEmailAddress { get; set; }
        int? EmployeeId { get; set; }

        string SourceEntity { get; set; }

        int? EntityId { get; set; }

        string ProviderReference { get; set; }

        /// <summary>
        /// Status is a raw int kept alongside the SendingStatus and ProcessingStatus enums, and
        /// nothing here links their values.
        /// </summary>
        int Status { get; set; }
        string StatusText { get; set; }

        string Response { get; set; }

        DateTime? DeliveryDate { get; set; }

        SendingStatus SendingStatus { get; set; }

        ProcessingStatus ProcessingStatus { get; set; }
        string ProcessingError { get; set; }
    }
}
