/*
 * Identity document kinds: NationalCard is 0 and Passport is 1.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum IdentificationType
    {
        NationalCard,
        Passport
    }
}
