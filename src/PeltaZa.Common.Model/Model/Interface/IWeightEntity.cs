/*
 * Weight contract in which every member is nullable, so none must be set.
 */
namespace PeltaZa.Common.Model.Model.Interface
{
    public interface IWeightEntity
    {

        int? WeightUnitId { get; set; }
        string WeightUnitName { get; set; }
        decimal? UnitWeightBaseRatio { get; set; }
        decimal? TotalWeight { get; set; }
    }
}
