/*
 * Email address and display name pair, with no JSON mappings.
 */
namespace PeltaZa.Common.SendGrid.Model.VisualObject
{
    public class VoEmailAddress
    {
        public string Email { get; set; }
        public string Name { get; set; }
    }
}
