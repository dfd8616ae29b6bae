/*
 * Model for a document entry, inheriting its Guid Id and creation timestamp from ModelBase and
 * adding product identifiers, language, texts, type, file name, URL, version and size. Tags and
 * DocumentInfoLocation carry JsonIgnore, so Newtonsoft.Json neither writes nor reads them.
 * ToString renders the fields as a labelled, multi-line text block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Newtonsoft.Json;

namespace Zallevia.Cloud.Interfaces
{
    public class DocumentInfo : ModelBase
    {
        public DocumentInfo()
        {
            // Allocating the list here keeps ToString and QueryDocumentInfo's FirstOrDefault from
            // meeting null, unless a caller assigns null later.
            ProductIdentifiers = new List<ProductIdentifier>();
        }

        public IList<ProductIdentifier> ProductIdentifiers { get; set; }

        public CultureInfo Language { get; set; }

        public string Title { get; set; }

        public string SubTitle { get; set; }

        public string Description { get; set; }

        public string TypeString { get; set; }

        public Guid TypeId { get; set; }

        public string Name { get; set; }

        public Uri Url { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// An int byte count, so sizes above int.MaxValue (about 2 GiB) cannot be held.
        /// </summary>
        public int Size { get; set; }

        public string CheckSum { get; set; }

        public DateTime DateTime { get; set; }

        public Guid GroupId { get; set; }

        public string Hash { get; set; }

        [JsonIgnore]
        public string Tags { get; set; }

        /// <summary>
        /// Whether the document is in the suite's local firmware repository, in the cloud or both. Kept locally only.
        /// </summary>
        [JsonIgnore]
        public ItemLocationType DocumentInfoLocation { get; set; }

        /// <summary>
        /// A developer build of the document (firmware) rather than a release.
        /// </summary>
        public bool IsDeveloperVersion { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            // Writes one pair of lines per identifier, and an empty list writes none.
            foreach (var productInfo in ProductIdentifiers)
            {
                sb.Append("PartNumber    ").AppendLine(productInfo.PartNumber);
                sb.Append("TypeCode:     ").AppendLine(productInfo.TypeCode);
            }
            // Language must be set, because Language.Name is read without a null check and throws
            // NullReferenceException when it is null.
            sb.Append("Language:     ").AppendLine(Language.Name);
            sb.Append("Title:        ").AppendLine(Title);
            sb.Append("Subtitle:     ").AppendLine(SubTitle);
            sb.Append("Description:  ").AppendLine(Description);
            sb.Append("Documenttype: ").AppendLine(TypeString);
            sb.Append("Filename:    ").Append(Name).AppendLine();
            sb.Append("Version:     ").Append(Version).AppendLine();
            // The DateTime is formatted with the current culture's default pattern.
            sb.Append("From:        ").Append(DateTime).AppendLine();
            // Bytes are divided by 1024 twice and shown with two decimals, so 3,145,728 prints
            // 3.00 and 1,572,864 prints 1.50. The decimal separator follows the current culture.
            sb.Append("Size (MB):   ").Append($"{(Size / 1024.0 / 1024.0):#0.00}").AppendLine();
            sb.Append("applies to:  ");
            sb.AppendLine().AppendLine();
            return sb.ToString();
        }
    }
}
