/*
 * Four languages, implicitly 0 (French) to 3 (English); French is the default.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum Language
    {
        French,
        Dutch,
        German,
        English
    }
}
