/*
 * Person contract with names, separate professional and private address sets including optional
 * coordinates and country ids, and phone, mobile, email and fax contacts.
 */
namespace PeltaZa.Common.Model.Model.Interface
{
    public interface IPerson
    {
        string LastName { get; set; }
        string FirstName { get; set; }
        /// <summary>
        /// Get-only, so implementers must derive or set it internally and callers cannot assign it.
        /// </summary>
        string FullName { get; }
        string ProfessionalAddressStreet { get; set; }
        string ProfessionalAddressHouseNumber { get; set; }
        string ProfessionalAddressBox { get; set; }
        string ProfessionalAddressZip { get; set; }
        string ProfessionalAddressCity { get; set; }
        /// <summary>
        /// Coordinates are nullable doubles, so an address may lack a geolocation.
        /// </summary>
        double? ProfessionalAddressLatitude { get; set; }
        double? ProfessionalAddressLongitude { get; set; }
        int? ProfessionalCountryId { get; set; }
        string PrivateAddressStreet { get; set; }
        string PrivateAddressHouseNumber { get; set; }
        string PrivateAddressBox { get; set; }
        string PrivateAddressZip { get; set; }
        string PrivateAddressCity { get; set; }
        int? PrivateCountryId { get; set; }
        double? PrivateAddressLatitude { get; set; }
        double? PrivateAddressLongitude { get; set; }
        string PhoneNumber { get; set; }
        string MobilePhoneNumber { get; set; }
        string Email { get; set; }
        string Fax { get; set; }

    }
}
