/*
 * Contract for any entity that carries a non-nullable integer EmployeeId.
 */
namespace PeltaZa.Common.Model.Model.Interface
{
    public interface IEmployeeEntity
    {
        int EmployeeId { get; set; }

    }
}
