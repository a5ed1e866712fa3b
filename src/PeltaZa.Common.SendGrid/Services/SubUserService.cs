/*
 * Manages subusers over HTTP. Each method builds a path under "subusers" and passes it, with a
 * query or body object, to an inherited GetAsync, PostAsync, PatchAsync, PutAsync or DeleteAsync,
 * then returns that call's SendGridResult. Query objects supply the URL tail through
 * ToQueryString.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.SubUser;
using PeltaZa.Common.SendGrid.Services.Interfaces;

namespace PeltaZa.Common.SendGrid.Services
{
    public class SubUserService : SendGridServiceBase, ISubUserService
    {
        public SubUserService(HttpClient client) : base(client)
        {
            EndPoint = "subusers";
        }

        public Task<SendGridResult<SubUserCreateResponse>> CreateAsync(SubUserCreateRequest subUser)
        {
            return PostAsync<SubUserCreateResponse>(EndPoint, subUser);
        }

        public Task<SendGridResult<List<SubUserListResponse>>> GetAllAsync(SubUserListRequest query)
        {
            return GetAsync<List<SubUserListResponse>>(EndPoint, query);
        }

        public async Task<SendGridResult<List<SubUserListResponse>>> GetByUserNameAsync(string userName)
        {
            // Example: "alice" gives the query "?username=alice&limit=1&offset=0", so at most one
            // match is asked for.
            var query = new SubUserListRequest
            {
                Limit = 1,
                Offset = 0,
                UserName = userName
            };
            return await GetAsync<List<SubUserListResponse>>(EndPoint, query);
        }

        public async Task<SendGridResult<string>> EnableAsync(string subUserName)
        {
            // QueryUrlParameter turns "alice" into "/alice", and the body sets "disabled" to
            // false. DisableAsync below differs only in sending true.
            return await PatchAsync<string>(EndPoint, new Model.QueryUrlParameter(subUserName), new SubUserEnableOrDisableRequest(false));
        }

        public async Task<SendGridResult<string>> DisableAsync(string subUserName)
        {
            return await PatchAsync<string>(EndPoint, new Model.QueryUrlParameter(subUserName), new SubUserEnableOrDisableRequest(true));
        }

        public async Task<SendGridResult<IpList>> UpdateIps(string subUserName, List<string> ips)
        {
            // Example: "alice" gives "subusers/alice/ips". The list is sent as it is, not wrapped
            // in IpList, while the reply is read as IpList.
            var url = EndPoint + "/" + subUserName + "/ips";
            return await PutAsync<IpList>(url, ips);
        }

        public async Task<SendGridResult<string>> DeleteAsync(string subUserName)
        {
            return await DeleteAsync<string>(EndPoint, new Model.QueryUrlParameter(subUserName));
        }
    }
}
