/*
 * File kinds: Image is 0 and the default, Document is 1.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum FileType
    {
        Image,
        Document
    }
}
