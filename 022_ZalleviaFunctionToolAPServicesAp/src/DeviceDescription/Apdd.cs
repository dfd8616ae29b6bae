/*
 * Parses a device description from raw bytes into a product definition through a shared factory.
 * It then copies identity data, such as order code, part number, family, vendor and module code,
 * into read-only properties. The constructor throws a ParsingException when it finds no default
 * variant, no order code or a zero part number, so every constructed instance has all three. The
 * release date comes from the product definition, or else from a direct JSON scan of the same
 * bytes. The kept product definition is later enumerated to list variants deduplicated by part
 * number and the module codes of their addresses.
 */
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Common.Contract.IO;
using Zallevia.FunctionTool.APServices.ApddHandling.Exceptions;
using Zallevia.FunctionTool.APServices.ApddHandling.Extensions;
using Zallevia.FunctionTool.APServices.ApddHandling.IO;
using Zallevia.FunctionTool.APServices.ApddHandling.Properties;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Factories;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription
{
    /// <summary>
    /// A apdd object representing a device description.
    /// </summary>
    public class Apdd
    {
        /// <summary>
        /// The field is static, so one factory instance serves every Apdd built in the process.
        /// </summary>
        private static readonly APDDProductDefinitionFactory ApddProductDefinitionFactory = new APDDProductDefinitionFactory();

        /// <summary>
        /// Initializes a new instance of the <see cref="Apdd"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="fileName">The name of the file.</param>
        /// <param name="source">The source.</param>
        /// <exception cref="System.ArgumentNullException">data</exception>
        public Apdd(byte[] data, string fileName = null, FileSource source = FileSource.Default)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            // File keeps the raw bytes under the given name, which is null when the caller passes
            // none.
            this.File = new MemoryFileInfo(fileName, data);

            var dataContainerBuffer = new DataContainerBuffer(fileName, data);
            // The factory parses the buffer. The default variant, order code and part number
            // checks below run in that order, so the first missing item decides which
            // ParsingException is thrown.
            var productDefinition = ApddProductDefinitionFactory.Create(dataContainerBuffer);

            var variantDefinition = productDefinition.GetDefaultVariantDefinition();
            if (variantDefinition == null)
            {
                throw new ParsingException();
            }

            this.OrderCode = variantDefinition.GetOrderCode();
            if (string.IsNullOrWhiteSpace(this.OrderCode))
            {
                throw new ParsingException(string.Format(Resources.Ap_NoOrderCodeFound, fileName));
            }

            this.PartNumber = variantDefinition.GetPartNumber();
            // A part number of zero counts as missing.
            if (this.PartNumber == default)
            {
                throw new ParsingException(string.Format(Resources.Ap_NoPartNumberFound, fileName));
            }

            var propertyIdentificationDefinitions = productDefinition.GetProductPropertyIdentificationDefinitions();
            this.ProductFamily = propertyIdentificationDefinitions.IdentificationDefinition.ProductFamily;
            // A null product category is stored as 0.
            this.ProductsCategory = propertyIdentificationDefinitions.IdentificationDefinition.ProductCategory ?? 0;
            this.VendorId = propertyIdentificationDefinitions.IdentificationDefinition.VendorId;
            this.ModuleCode = propertyIdentificationDefinitions.IdentificationDefinition.DefaultModuleCode;
            this.FileVersion = productDefinition.GetDeviceDescriptionFileVersion();
            this.Culture = productDefinition.GetMetaInfoCultureOrDefault();

            this.ReleaseDate = productDefinition.GetReleaseDate();
            if (!this.ReleaseDate.HasValue)
            {
                // fallback in case release date can't be retrieved
                using var memoryStream = new MemoryStream(data);
                // DateParseHandling.None keeps the date as a raw string token, so
                // DateTime.TryParse below decides how it is read, using the current culture,
                // instead of the JSON reader.
                var jsonReader = new JsonTextReader(new StreamReader(memoryStream)) { DateParseHandling = DateParseHandling.None };
                while (jsonReader.Read())
                {
                    // The path matches only the FileVersionDate property directly under a
                    // top-level Description object. The reader goes token by token, so the whole
                    // document is scanned when the property is absent.
                    if (jsonReader.TokenType == JsonToken.PropertyName && jsonReader.Path == "Description.FileVersionDate")
                    {
                        // Only a string value that parses is taken; otherwise scanning goes on and
                        // ReleaseDate stays null.
                        if (jsonReader.Read() && jsonReader.TokenType == JsonToken.String && DateTime.TryParse((string)jsonReader.Value, out var releaseDate))
                        {
                            this.ReleaseDate = releaseDate;
                            break;
                        }
                    }
                }
            }

            this.ProductDefinition = productDefinition;
            this.Source = source;
        }

        public IFileInfo File { get; }

        public IProductDefinition ProductDefinition { get; }

        public FileSource Source { get; }

        public string OrderCode { get; }

        public uint PartNumber { get; }

        public string ProductFamily { get; }

        public ushort ProductsCategory { get; }

        public int VendorId { get; }

        public uint ModuleCode { get; }

        public int FileVersion { get; }

        public DateTime? ReleaseDate { get; }

        public CultureInfo Culture { get; }

        /// <summary>
        /// Gets all variants as <see cref="IVariantDefinition"/>. Variants may
        /// be part of more than one module. Each variant is only returned once
        /// here.
        /// </summary>
        /// <returns>All the Apdd distinct variants</returns>
        public IEnumerable<IVariantDefinition> GetDistinctVariants()
        {
            // This is a lazy iterator, so each enumeration of the result starts with a new, empty
            // set. The first variant with a given part number wins: for part numbers 5, 7, 5 only
            // the first two variants are yielded.
            HashSet<uint> partNumbers = new HashSet<uint>();
            foreach (var variant in this.ProductDefinition.GetVariantDefinitions())
            {
                var partNumber = variant.GetPartNumber();
                if (partNumbers.Add(partNumber))
                {
                    yield return variant;
                }
            }
        }

        /// <summary>
        /// Gets all the module codes given by the variants in the Apdd.
        /// </summary>
        /// <returns>The variant module codes</returns>
        public IEnumerable<uint> GetVariantModuleCodes() =>
            this.ProductDefinition.GetVariantDefinitions()
                .Select(v => v.Address)
                .OfType<APDDVariantAddress>()
                .Select(a => a.ModuleCode);
    }
}
