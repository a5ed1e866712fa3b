/*
 * Time units Day, Month and Year, implicitly valued 0 to 2.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum TimeUnit
    {
        Day,
        Month,
        Year
    }
}
