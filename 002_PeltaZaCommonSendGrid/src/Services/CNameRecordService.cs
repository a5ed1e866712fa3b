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
        /// Always reports true; the post's own result is discarded, so a rejected request does not
        /// show up here.
        /// </summary>
        public async Task<SendGridResult<bool>> CreateAsync(CNameRecordRequest request)
        {
            await PostAsync<dynamic>(EndPoint, request);
            return new SendGridResult<bool>(true);
        }
    }
}
