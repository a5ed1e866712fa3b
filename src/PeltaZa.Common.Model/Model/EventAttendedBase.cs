/*
 * Describes a meeting participant: type, name, mail, confirmation, rights and an optional
 * MeetingId.
 */
namespace PeltaZa.Common.Model.Model;

public abstract class EventAttendedBase : BaseEntityBase
{

    public TypeAttended TypeAttended { get; set; }
    public string? Mail { get; set; }
    public string FirstName { get; set; } = null!;
    public string? LastName { get; set; } = null!;

    /// <summary>
    /// Computed on each read as last name, then first name. For example, a null LastName and a
    /// FirstName of "Ana" give " Ana".
    /// </summary>
    public string? FullName => LastName + " " + FirstName;
    public int? SourceId { get; set; }
    public Confirmation Confirmation { get; set; }

    public AttendedRight AttendedRight { get; set; }
    public int? MeetingId { get; set; }
}
