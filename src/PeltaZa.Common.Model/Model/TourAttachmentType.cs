/*
 * Tour attachment kinds: Picture is 0 and Comment is 1.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum TourAttachmentType
    {
        Picture,
        Comment
    }
}
