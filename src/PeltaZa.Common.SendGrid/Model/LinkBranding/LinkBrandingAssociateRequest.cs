/*
 * Request body carrying the single "username" field. The empty constructor allows
 * object-initializer use and deserialization, and the other constructor sets UserName at once.
 */
using Newtonsoft.Json;

namespace PeltaZa.Common.SendGrid.Model.LinkBranding
{
    public class LinkBrandingAssociateRequest
    {
        public LinkBrandingAssociateRequest()
        {

        }

        public LinkBrandingAssociateRequest(string userName)
        {
            UserName = userName;
        }

        [JsonProperty("username")]
        public string UserName { get; set; }
    }
}
