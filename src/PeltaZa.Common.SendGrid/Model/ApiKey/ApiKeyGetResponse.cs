namespace PeltaZa.Common.SendGrid.Model.ApiKey
{
    /// <summary>
    /// One key, answered as a "result" list holding only that key.
    /// </summary>
    public class ApiKeyGetResponse : ApiKeyListResponse
    {
    }
}
