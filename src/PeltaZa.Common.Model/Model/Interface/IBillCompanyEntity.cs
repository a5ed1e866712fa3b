/*
 * Contract for any entity that carries an integer BillCompanyId.
 */
namespace PeltaZa.Common.Model.Model.Interface
{
    public interface IBillCompanyEntity
    {
        int BillCompanyId { get; set; }
        
    }
}
