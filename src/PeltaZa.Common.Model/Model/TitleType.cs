/*
 * Title kinds: Civility is 0 and LegalForm is 1.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum TitleType
    {
        Civility,
        LegalForm
    }
}
