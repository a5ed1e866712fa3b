/*
 * Carries a calendar meeting's planning, description, recurrence, client, address and facility
 * data as settable properties with no logic of its own. StartDate, EndDate, IsAllDay,
 * OwnerEmployeeId and IsPrivate are value types. When unset they hold DateTime.MinValue, false or
 * 0, while the other fields stay null.
 */
using System;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.Model;

public abstract class EventMeetingBase : BaseEntityBase, IEventCalendar
{
    //----Planning
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }

    //----Description
    public string? Title { get; set; }
    public string? Description { get; set; }
    public string? StartTimezone { get; set; }
    public string? Color { get; set; }
    public bool IsAllDay { get; set; }

    //----Récurrence
    public string? RecurrenceRule { get; set; }
    public DateTime? RecurrenceEndDate { get; set; }

    // Client
    public int? ContactId { get; set; }
    public int? CustomerId { get; set; }
    public string? CustomerName { get; set; }
    public string? ContactName { get; set; }
    /// <summary>
    /// Stored as its own value here, unlike the computed FullName on EventAttendedBase.
    /// </summary>
    public string? FullName { get; set; }

    // Address
    public string? AddressStreet { get; set; }
    public string? AddressHouseNumber { get; set; }
    public string? AddressZip { get; set; }
    public string? AddressCity { get; set; }
    public string? CountryIso { get; set; }
    
    
    //Installation
    public int? FacilityId { get; set; }
    public int OwnerEmployeeId { get; set; }
    
    //notifications
    public bool IsPrivate { get; set; }
}
