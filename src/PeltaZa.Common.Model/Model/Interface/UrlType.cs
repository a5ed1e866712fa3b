/*
 * Url kinds; unnumbered, so Storage is 0 and the default.
 */
namespace PeltaZa.Common.Model.Model.Interface
{
    public enum UrlType
    {
        Storage,
        Redirection
    }
}
