/*
 * Abstract entity shape for a dated entry with a title, content, optional customer and facility
 * links, a colour, visibility flags and a recurrence setting typed by the nested enum. Subclasses
 * supply the metadata lists.
 */
using PeltaZa.Common.Model.Model;
using System.Collections.Generic;
using System;

namespace PeltaZa.Common.Model.Model
{
    public abstract class AgendaBase : BaseEntityBase
    {
        public abstract override Dictionary<Type, List<Relation>> GetRelations();
		public abstract override List<EFIndex> GetIndexes();
		public abstract override List<TranslatedField> GetTranslatedFields();

        /// <summary>
        /// Null means the entry has no customer id; CustomerName is a separate string and does not
        /// follow from it.
        /// </summary>
        public int? CustomerId { get; set; } 
        public string CustomerName { get; set; } 
        public DateTime StartDayDate { get; set; } 
        public DateTime EndDayDate { get; set; } 
        public string Title { get; set; } 
        public string Content { get; set; } 
        public int? FacilityId { get; set; } 
        public int? ProvidedFacilityId { get; set; }

        public RecurrenceType Recurrence { get; set; }
        public DayOfWeek RecurrenceDay { get; set; } 
        public string BackgroundColor { get; set; } 
        public bool IsExternal { get; set; } 
        public bool IsPrivate { get; set; } 
        public string GoogleId { get; set; }
        
        protected AgendaBase()
        { 
        }

        /// <summary>
        /// The first member, None, is the enum's zero value, so a newly built entry has no
        /// recurrence until Recurrence is set.
        /// </summary>
        public enum RecurrenceType
        {
            None,
            Daily,
            Weekly,
            FirstDayOfTheMonth,
            LastDayOfTheMonth,
        }
    }
}
