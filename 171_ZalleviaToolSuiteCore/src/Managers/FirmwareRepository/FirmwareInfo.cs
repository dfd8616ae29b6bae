using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.ToolSuite.Core.Managers.FirmwareRepository
{
    /// <summary>
    /// Extension of DocumentInfo class with added FirmwareProductsGroup property.  This serves as the underlying model for items displayed in the Firmware store. 
    /// </summary>
    public class FirmwareInfo : DocumentInfo, IComparable<FirmwareInfo>
    {
        /// <summary>
        /// list of FirmwarProductIdentifier 
        /// </summary>
        public readonly IList<FirmwareProductIdentifier> ProductIdentifier = new List<FirmwareProductIdentifier>();

        /// <summary>
        /// Create FirmwareInfo using a DocumentInfo and a list of ProductInfo.   
        /// </summary>
        /// <param name="documentInfo"></param>
        /// <param name="productInfos"></param>
        public FirmwareInfo(DocumentInfo documentInfo, IList<ProductInfo> productInfos)
        {
            // A null document or one without product identifiers leaves every inherited field at
            // its default and ProductIdentifier empty.
            if (documentInfo?.ProductIdentifiers == null)
            {
                return;
            }

            Id = documentInfo.Id;
            Timestamp = documentInfo.Timestamp;
            Language = documentInfo.Language;
            Title = documentInfo.Title;
            SubTitle = documentInfo.SubTitle;
            Description = documentInfo.Description;
            TypeString = documentInfo.TypeString;
            TypeId = documentInfo.TypeId;
            Name = documentInfo.Name;
            Url = documentInfo.Url;
            Version = documentInfo.Version;
            Size = documentInfo.Size;
            CheckSum = documentInfo.CheckSum;
            DateTime = documentInfo.DateTime;
            GroupId = documentInfo.GroupId;
            DocumentInfoLocation = documentInfo.DocumentInfoLocation;
            IsDeveloperVersion = documentInfo.IsDeveloperVersion;
            // Redundant with the IsLocal getter, which derives from DocumentInfoLocation;
            // assigning true or false here only rewrites the Local bit it already holds.
            IsLocal = (DocumentInfoLocation & ItemLocationType.Local) == ItemLocationType.Local;
            ProductIdentifiers = documentInfo.ProductIdentifiers;
            // One FirmwareProductIdentifier is added per source identifier, in the same order, so
            // the two lists stay index-aligned.
            foreach (ProductIdentifier productIdentifier in documentInfo.ProductIdentifiers)
            {
                // ProductGroup stays null when no ProductInfo has a matching PartNumber; with
                // several matches the first one in productInfos wins.
                FirmwareProductIdentifier firmwareProductIdentifier = new FirmwareProductIdentifier
                {
                    PartNumber = productIdentifier.PartNumber,
                    TypeCode = productIdentifier.TypeCode,
                    ProductGroup = productInfos.FirstOrDefault(p => p.PartNumber == productIdentifier.PartNumber)
                        ?.ProductGroup
                };
                ProductIdentifier.Add(firmwareProductIdentifier);
            }
        }

        /// <summary>
        /// Get the ReleaseNotes of firmware file.
        /// </summary>
        public string ReleaseNotes => Description;

        /// <summary>
        /// Gets or sets the value indicating if this Firmware is locally present.
        /// </summary>
        public bool IsLocal
        {
            // Location is a flag set, so a file can be Local and Remote at once; this tests only
            // the Local bit.
            get => (DocumentInfoLocation & ItemLocationType.Local) == ItemLocationType.Local;
            set
            {
                if (value)
                {
                    DocumentInfoLocation |= ItemLocationType.Local;
                }
                else
                {
                    // Clears only the Local bit, leaving Remote and any other flags as they were.
                    DocumentInfoLocation &= ~ItemLocationType.Local;
                }
            }
        }

        /// <summary>
        /// Gets the value indicating if this Firmware is available remotely (via cloud).
        /// </summary>
        public bool IsRemote => (DocumentInfoLocation & ItemLocationType.Remote) == ItemLocationType.Remote;

        #region IComparable

        /// <summary>
        /// CompareTo method for IComparable.  
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(FirmwareInfo other)
        {
            // Takes the first dotted run of digits, e.g. "FW 2.10.3-beta" yields "2.10.3", so
            // numeric parts compare as numbers and 2.10 sorts after 2.9.
            Regex regex = new Regex(@"((\d+)(\.{1}\d+)*)");
            string firstVersion = regex.Match(Version ?? string.Empty).ToString();
            string secondVersion = regex.Match(other.Version ?? string.Empty).ToString();
            //Checks if version is in the format of 1.2 otherwise performs ordinal comparison.
            if (System.Version.TryParse(firstVersion, out System.Version version1) &&
                System.Version.TryParse(secondVersion, out System.Version version2))
            {
                return version1.CompareTo(version2);
            }

            // Ordinal comparison uses the full version strings, not the extracted numbers.
            return string.CompareOrdinal(Version, other.Version);
        }

        #endregion
    }
}
