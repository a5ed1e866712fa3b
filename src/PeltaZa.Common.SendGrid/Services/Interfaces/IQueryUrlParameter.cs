/*
 * Lets a request object render itself as a URL query string.
 */
namespace PeltaZa.Common.SendGrid.Services.Interfaces
{
    public interface IQueryUrlParameter
    {
        public string ToQueryString();
    }
}
