/*
 * Redirection kinds; unnumbered, so Link is 0 and the default.
 */
namespace PeltaZa.Common.Model.Model.Interface
{
    public enum RedirectionType
    {
        Link,
        File
    }
}
