using PeltaZa.Common.SendGrid.Model;
using PeltaZa.Common.SendGrid.Model.SubUser;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PeltaZa.Common.SendGrid.Services.Interfaces
{
    /// <summary>
    /// Sub-account operations; most of them identify the subuser by name, not by a numeric ID.
    /// </summary>
    public interface ISubUserService : ISendGridServiceBase
    {
        /// <summary>
        /// Use this endpoint to create a new subuser for your account. You can also set the IP address that this subuser will send mail from.
        /// </summary>
        /// <param name="subUser"></param>
        /// <returns></returns>
        Task<SendGridResult<SubUserCreateResponse>> CreateAsync(SubUserCreateRequest subUser);

        /// <summary>
        /// Use this endpoint to retrieve a list of statistics for a specific subuser or all subusers over a given date range.
        /// Note : This endpoint returns data only for users created via the addSubuser endpoint.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        Task<SendGridResult<List<SubUserListResponse>>> GetAllAsync(SubUserListRequest query);

        /// <summary>
        /// Use this endpoint to retrieve a list of subusers based on any part of their name.
        /// Note: This endpoint exists to provide an easy way to list all of the subusers being created.
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        Task<SendGridResult<List<SubUserListResponse>>> GetByUserNameAsync(string userName);

        /// <summary>
        /// Use this endpoint to enable a subuser. You can enable a subuser if you need to resume sending from that subuser.
        /// </summary>
        /// <param name="subUserName"></param>
        /// <returns></returns>
        Task<SendGridResult<string>> EnableAsync(string subUserName);

        /// <summary>
        /// Use this endpoint to disable a subuser account. You can disable a subuser to pause sending with that account without deleting it.
        /// </summary>
        /// <param name="subUserName"></param>
        /// <returns></returns>
        Task<SendGridResult<string>> DisableAsync(string subUserName);

        /// <summary>
        /// Use this endpoint to delete a subuser.
        /// </summary>
        /// <param name="subUserName"></param>
        /// <returns></returns>
        Task<SendGridResult<string>> DeleteAsync(string subUserName);

        /// <summary>
        /// Use this endpoint to update the IPs assigned to a particular subuser.
        /// </summary>
        /// <param name="subUserName"></param>
        /// <param name="ips"></param>
        /// <returns></returns>
        Task<SendGridResult<IpList>> UpdateIps(string subUserName, List<string> ips);
    }
}
