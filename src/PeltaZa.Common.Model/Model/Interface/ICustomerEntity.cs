/*
 * Contract for any entity that carries a non-nullable integer CustomerId.
 */
namespace PeltaZa.Common.Model.Model.Interface
{
    public interface ICustomerEntity
    {
        int CustomerId { get; set; }

    }
}
