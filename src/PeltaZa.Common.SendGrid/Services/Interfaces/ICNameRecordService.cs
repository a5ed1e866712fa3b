using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.CNameRecord;
using System.Threading.Tasks;

namespace PeltaZa.Common.SendGrid.Services.Interfaces
{
    /// <summary>
    /// https://docs.sendgrid.com/api-reference
    /// </summary>
    public interface ICNameRecordService : ISendGridServiceBase
    {
        /// <summary>
        /// Use this endpoint to send the DNS records of an authenticated domain and a branded link to a coworker by mail.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<SendGridResult<bool>> CreateAsync(CNameRecordRequest request);
    }
}
