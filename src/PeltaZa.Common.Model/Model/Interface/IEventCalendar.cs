/*
 * Calendar event contract combining time span and recurrence with customer, contact, address and
 * facility details; members are marked public explicitly, which C# allows on interfaces.
 */
using System;

namespace PeltaZa.Common.Model.Model.Interface
{
    public interface IEventCalendar
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Only a start time zone is held; there is no end time zone member.
        /// </summary>
        public string StartTimezone { get; set; }
        public string Color { get; set; }
        public bool IsAllDay { get; set; }
        public string RecurrenceRule { get; set; }
        /// <summary>
        /// Nullable, so a recurring event may have no end date.
        /// </summary>
        public DateTime? RecurrenceEndDate { get; set; }
        public string CustomerName { get; set; }
        public string ContactName { get; set; }
        public string FullName { get; set; }
        public string AddressStreet { get; set; }
        public string AddressHouseNumber { get; set; }
        public string AddressZip { get; set; }
        public string AddressCity { get; set; }
        public string CountryIso { get; set; }
        public bool IsPrivate { get; set; }
        /// <summary>
        /// These links are nullable, so an event may reference no contact, customer or facility.
        /// </summary>
        public int? ContactId { get; set; }
        public int? CustomerId { get; set; }
        public int? FacilityId { get; set; }
    }
}
