namespace PeltaZa.Common.SendGrid.Services
{
    using PeltaZa.Common.SendGrid.Model;
    using PeltaZa.Common.SendGrid.Model.CNameRecord;
    using PeltaZa.Common.SendGrid.Services.Interfaces;
    using System.Net.Http;
    using System.Threading.Tasks;

    public class CNameRecordService : SendGridServiceBase, ICNameRecordService
    {
        public CNameRecordService(HttpClient client) : base(client)
        {
            EndPoint = "whitelabel/dns/email";
        }

        /// <summary>
        /// Reports true once the records are sent; a rejected request comes back failed with the
        /// reply's message.
        /// </summary>
        public async Task<SendGridResult<bool>> CreateAsync(CNameRecordRequest request)
        {
            var result = await PostAsync<dynamic>(EndPoint, request);
            return result.IsSuccess ? new SendGridResult<bool>(true) : new SendGridResult<bool>(false, result.Message);
        }
    }
}
