/*
 * Flat record for an app entry: Guid identity and type, the product identifiers it applies to,
 * texts, version, size, checksum and hash, download URL, and a set of AppInfo-prefixed strings. It
 * has no behaviour, and every property has a public setter. The Guid and the int Id are separate
 * keys, and the comment on Id ties that one to the portal database.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    public class AppInfo
    {
        public Guid Guid { get; set; }

        /// <summary>
        /// No constructor allocates this list, so it is null until assigned and callers must check
        /// it before iterating.
        /// </summary>
        public List<ProductIdentifier> ProductIdentifiers { get; set; }

        public string Name { get; set; }

        public Guid TypeId { get; set; }

        public string Language { get; set; }

        public string Title { get; set; }

        public string SubTitle { get; set; }

        public string Description { get; set; }

        public string TypeString { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// A 64-bit byte count, unlike DocumentInfo.Size, which is an int.
        /// </summary>
        public Int64 Size { get; set; }

        public string CheckSum { get; set; }

        public DateTime DateTime { get; set; }

        public Guid GroupId { get; set; }

        public string Url { get; set; }

        public string Hash { get; set; }

        public string AppInfoManufacturer { get; set; }

        public string AppInfoName { get; set; }

        public string AppInfoVersion { get; set; }

        public string AppInfominFirmwareVersion { get; set; }

        public string AppInfoTarget { get; set; }

        public string AppInfoIdentifier { get; set; }

        public string AppInfoLicenseType { get; set; }

        public string HashForFas { get; set; }

        /// <summary>
        /// Global Id to identify the appinfo in the portal database
        /// </summary>
        public int Id { get; set; }
    }

}
