namespace PeltaZa.Common.Model.MicroService {
    /// <summary>
    /// Marks a record queued for one of the micro services.
    /// </summary>
    public interface IBaseMicroService {
    }
}
