using SendGrid;
using System.Collections.Generic;
using System.Threading.Tasks;
using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.Mail;
using PeltaZa.Common.SendGrid.Model.VisualObject;

namespace PeltaZa.Common.SendGrid.Services.Interfaces
{
    /// <summary>
    /// Contract for sending mail; it also extracts image references from HTML bodies.
    /// </summary>
    public interface IMailService : ISendGridServiceBase
    {
        /// <summary>
        /// Khong su dung voi ham nay. SendMail se khong co click tracking.
        /// This endpoint allows you to send email over SendGrid’s v3 Web API, the most recent version of our API.
        /// </summary>
        /// <returns></returns>
        Task<SendGridResult<Response>> SendAsync();
        /// <summary>
        /// Sends the mail described by a prepared data object instead of one already held by the
        /// service.
        /// </summary>
        Task<SendGridResult<Response>> SendAsync(VoMailData data);
        /// <summary>
        /// The optional key defaults to an empty string, so callers that pass no key rely on the
        /// service's own choice of key.
        /// </summary>
        Task<SendGridResult<Response>> SendAsync(EmailCommon email, Dictionary<string, string> trackingData, string apiKey = "");
        /// <summary>
        /// Returns the image references found in the given HTML string as a list of strings.
        /// </summary>
        List<string> GetImagesInHtmlString(string htmlString);
    }
}
