namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Kind of absence a day off stands for.
    /// </summary>
    public enum AbsenceType
    {
    }
}
