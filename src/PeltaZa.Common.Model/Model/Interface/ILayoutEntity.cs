/*
 * Contract for entities that produce a PDF and track its generation status and error.
 */
namespace PeltaZa.Common.Model.Model.Interface
{
    public interface ILayoutEntity
    {
        string PdfUrl { get; set; }
        string PdfPath { get; set; }

        ProcessingStatus ProcessingStatus { get; set; }
        string PdfGenerationError { get; set; }
    }
}
