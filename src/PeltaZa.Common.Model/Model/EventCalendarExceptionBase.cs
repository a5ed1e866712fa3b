/*
 * Links a single StartDate to the event identified by EventId.
 */
using System;

namespace PeltaZa.Common.Model.Model;

public abstract class EventCalendarExceptionBase : BaseEntityBase
{
    public int EventId { get; set; }
    public DateTime StartDate { get; set; }
}
