/*
 * Sending states; unnumbered, so New is 0 and the default.
 */
namespace PeltaZa.Common.Model.Model.Interface
{
    public enum SendingStatus
    {
        New,
        Error,
        Queued,
        Processed
    }
}
