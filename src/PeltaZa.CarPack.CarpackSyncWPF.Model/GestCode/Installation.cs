/*
 * Holds one installation record as plain settable properties: licence, type and customer ids,
 * dates, version strings, user and company counts, demo and blocked flags, host and database
 * names, and remarks.
 */
#pragma warning disable 1591
#pragma warning disable 8019
namespace PeltaZa.CarPack.CarpackSyncWPF.Model.GestCode
{
    using System;
    

    public class Installation
    {
        #pragma warning restore 1591
        /// <summary>
        /// The null! initializer only silences nullable warnings, so this and every other string
        /// property still starts as null until it is assigned.
        /// </summary>
        public string NomLicence { get; set; } = null!;
        public int InstallationTypeId { get; set; }
        public int CustomerId { get; set; }
        public string Code { get; set; } = null!;
        /// <summary>
        /// Nullable, so a record may have no end date or no recorded download.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public DateTime? LastDownloadDate { get; set; }
        public string LastVersion { get; set; } = null!;
        public string MaxAuthorizedVersion { get; set; } = null!;
        public short UsersCount { get; set; }
        public bool IsDemo { get; set; }
        public short CompanyCount { get; set; }
        public string SerialNumber { get; set; } = null!;
        public string IpHost { get; set; } = null!;
        public string NameDB { get; set; } = null!;
        public string UserDB { get; set; } = null!;
        public bool IsBlocked { get; set; }
        public string Remarks { get; set; } = null!;
    }
}
