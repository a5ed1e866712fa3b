/*
 * Holds a contact person as plain settable values: code and names, a professional and a private
 * address block, phone and mail details, identity-document data and optional ids of related
 * records. The only computed member is FullName, which joins LastName, a space and FirstName.
 * Since string concatenation treats null as empty, LastName "X" with FirstName null yields "X "
 * with a trailing space. The three metadata methods are redeclared abstract, so every concrete
 * contact type must supply them.
 */
using System;
using System.Collections.Generic;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.Model
{
    public abstract class ContactBase : BaseEntityBase, IPerson
    {
        public string Code { get; set; }
        public string LastName { get; set; }

        public string FirstName { get; set; }

        /// <summary>
        /// Proprité calculée Nom Prénom
        /// </summary>
        public string FullName => LastName + " " + FirstName;

        /// <summary>
        /// The private block below mirrors this one field for field; both country ids are nullable,
        /// so a country is optional.
        /// </summary>
        public string ProfessionalAddressStreet { get; set; }
        public string ProfessionalAddressHouseNumber { get; set; }
        public string ProfessionalAddressBox { get; set; }
        public string ProfessionalAddressZip { get; set; }
        public string ProfessionalAddressCity { get; set; }
        public int? ProfessionalCountryId { get; set; }

        public string PrivateAddressStreet { get; set; }
        public string PrivateAddressHouseNumber { get; set; }
        public string PrivateAddressBox { get; set; }
        public string PrivateAddressZip { get; set; }
        public string PrivateAddressCity { get; set; }
        public int? PrivateCountryId { get; set; }
        /// <summary>
        /// Coordinates are nullable and stored apart from the street fields; nothing here updates
        /// them when an address changes.
        /// </summary>
        public double? PrivateAddressLatitude { get; set; }
        public double? PrivateAddressLongitude { get; set; }
        public double? ProfessionalAddressLatitude { get; set; }
        public double? ProfessionalAddressLongitude { get; set; }
        public string PhoneNumber { get; set; }

        public string MobilePhoneNumber { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Function { get; set; }
        public string Profession { get; set; }
        public Sex Sex { get; set; }
        public string Comment { get; set; }
        public DateTime? BirthDate { get; set; }
        public string BirthPlace { get; set; }
        public bool IsProvidedFacilityContact { get; set; }
        public string NationalRegisterNumber { get; set; }
        public string RepertoryNumber { get; set; }
        public string IdentityDocumentNumber { get; set; }
        public IdentificationType IdentificationType { get; set; }
        /// <summary>
        /// Both validity dates are optional, and no check here keeps the start before the end.
        /// </summary>
        public DateTime? IdentityDocumentValidFromDate { get; set; }
        public DateTime? IdentityDocumentValidUntilDate { get; set; }
        public Language Language { get; set; }
        public int? TitleId { get; set; }
        public int? TitleCompanyId { get; set; }
        public int? PartnerId { get; set; }
        public string IdentityCardPictureUrl { get; set; }
        public string IdentityCardPicturePath { get; set; }


        public abstract override Dictionary<Type, List<Relation>> GetRelations();

        public abstract override List<EFIndex> GetIndexes();

        public abstract override List<TranslatedField> GetTranslatedFields();
    }
}
