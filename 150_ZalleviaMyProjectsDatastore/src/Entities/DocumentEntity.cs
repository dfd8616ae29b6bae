/*
 * Holds a document's metadata, its product identifiers and its per-language texts, and converts
 * between this entity and the DocumentInfo model. The DocumentInfo constructor copies scalar
 * fields, builds a keyed child for each product identifier and stores four texts as localised
 * strings under the info's language. LoadDocument fills the inherited Content from a file or a
 * stream. ToModel builds one DocumentInfo for a culture, with extra tags from the location and
 * developer flags, and ToModels does this for each stored culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore.Helpers;
using Zallevia.MyProjects.Datastore.Repositories;
using Zallevia.ToolSuite.SDK.Data;


namespace Zallevia.MyProjects.Datastore.Entities
{
	public class DocumentEntity : ContentEntity
	{
        private const string TagLocal       = "Local";
        private const string TagRemote      = "Remote";
        private const string TagDeveloper   = "Developer";

        public DocumentEntity()
		{
		    ProductIdentifiers = new HashSet<ProductIdentifierEntity>();       
		}

	    public DocumentEntity(DocumentInfo documentInfo)
            : this()
	    {
            GroupId     = documentInfo.GroupId.ToString();
            // Id must be set before the loops below, because each identifier key and each
            // localised string key copies this.Id when it is built.
            Id          = documentInfo.Id.ToString();
            TypeId      = documentInfo.TypeId.ToString();
            CheckSum    = documentInfo.CheckSum;
            DateTime    = documentInfo.DateTime;
	        Filename    = documentInfo.Name;
            Size        = documentInfo.Size;
            Version     = documentInfo.Version;
	        Url         = documentInfo.Url?.ToString();
	        // These two are not read from the info, so ToModel adds no location or developer tag
	        // for a freshly converted document.
	        DocumentLocation = ItemLocationType.Unknown;
            IsDeveloperVersion = false;
            Hash        = documentInfo.Hash;
            Tags        = documentInfo.Tags;

            // set product identifiers
		    foreach (var pn in documentInfo.ProductIdentifiers)
		    {
		        var productIdentifierEntity = new ProductIdentifierEntity()
		        {
		            DocumentId = new ProductIdentifierCompositeKey()
		            {
		                DocumentId = this.Id,
                        PartNumber = pn.PartNumber
		            },
		            TypeCode   = pn.TypeCode
		        };
                ProductIdentifiers.Add(productIdentifierEntity);
		    }

            // set localised strings
            AddLocalisedString(documentInfo.Language, "Title", documentInfo.Title);
            AddLocalisedString(documentInfo.Language, "SubTitle", documentInfo.SubTitle);
            AddLocalisedString(documentInfo.Language,"Description", documentInfo.Description);
            AddLocalisedString(documentInfo.Language, "TypeString", documentInfo.TypeString);

        }

        public virtual ISet<ProductIdentifierEntity> ProductIdentifiers { get; set; }
        public virtual string   TypeId { get; set; }
        public virtual string   GroupId { get; set; }
        public virtual string   Url { get; set; }
        public virtual ItemLocationType DocumentLocation { get; set; }
        public virtual bool     IsDeveloperVersion { get; set; }
        public virtual string   Tags { get; set; }

        /// <summary>
        /// A missing file only logs a warning and leaves Content unchanged; any failure while
        /// opening or buffering becomes a FileLoadException naming the file, with the cause as
        /// inner exception.
        /// </summary>
        public virtual void LoadDocument(FileInfo fileToLoad)
        {
            if (!fileToLoad.Exists)
            {
                Log.Warn("Could not locate the file '" + fileToLoad.Name + "'.");
                return;
            }
            try
            {
                // The using block disposes the file stream once the TempFileBuffer constructor
                // returns.
                using (var fs = File.OpenRead(fileToLoad.FullName))
                {
                    Content = new TempFileBuffer(fs, true);
                }
            }
            catch (Exception ex)
            {
                throw new FileLoadException("Unable to load file '" + fileToLoad.Name + "'.", ex);
            }
        }

        /// <summary>
        /// The caller's stream is not disposed here; a failure becomes a FileLoadException naming
        /// Filename.
        /// </summary>
        public virtual void LoadDocument(Stream stream)
        {
            try
            {
                Content = new TempFileBuffer(stream, true);
            }
            catch (Exception ex)
            {
                throw new FileLoadException("Unable to load stream '" + Filename + "'.", ex);
            }
        }

        /// <summary>
        /// Ignores case ordinally, so a stored 'AB-1' matches 'ab-1'; an empty set gives false.
        /// </summary>
        public virtual bool ContainsPartNumber(string partNumber)
        {
            return ProductIdentifiers.Any(pn => string.Equals(pn.DocumentId.PartNumber, partNumber, StringComparison.OrdinalIgnoreCase));
        }

        public virtual bool ContainsTypeCode(string typeCode)
        {
            return ProductIdentifiers.Any(pn => string.Equals(pn.TypeCode, typeCode, StringComparison.OrdinalIgnoreCase));
        }

	    /// <summary>
	    /// Compares two-letter ISO codes only, so a de-AT request is met by de-DE text; language
	    /// must be non-null whenever any localised string exists.
	    /// </summary>
	    public virtual bool HasLanguage(CultureInfo language)
	    {
	        return LocalisedStrings.Any(ls => ls.Id.Language.TwoLetterISOLanguageName.Equals(language.TwoLetterISOLanguageName));
	    }

	    /// <summary>
	    /// Also true when English text exists: a fr request on a document with only en text gives
	    /// true.
	    /// </summary>
	    public virtual bool HasLanguageOrDefault(CultureInfo language)
	    {
            return  LocalisedStrings.Any(ls => ls.Id.Language.TwoLetterISOLanguageName.Equals(language.TwoLetterISOLanguageName) ||
                                                ls.Id.Language.TwoLetterISOLanguageName.Equals("en"));
	    }

	    public virtual void AddProductIdentifier(ProductIdentifierEntity productIdentifier)
	    {       
	        // The duplicate check runs before a missing key is filled in below, so it compares the
	        // key the caller passed in.
	        if (ProductIdentifiers.Contains(productIdentifier))
	        {
	            return;
	        }
            // Gives the incoming entity an empty key only when it has none, keeping its document
            // id and part number.
            productIdentifier.DocumentId   =  productIdentifier.DocumentId ?? new ProductIdentifierCompositeKey();
            ProductIdentifiers.Add(productIdentifier);
	    }

	    /// <summary>
	    /// Returns null when any argument is blank. Matching is case-sensitive on all three values,
	    /// unlike ContainsPartNumber, so 'AB-1' is not found for 'ab-1'; entries without a type
	    /// code are skipped.
	    /// </summary>
	    public virtual ProductIdentifierEntity  GetProductIdentifier(string documentId, string partNumber, string typeCode)
	    {
	        if (string.IsNullOrWhiteSpace(documentId)    ||
	            string.IsNullOrWhiteSpace(partNumber)    ||
	            string.IsNullOrWhiteSpace(typeCode))
	        {
	            return null;
	        }

	        return ProductIdentifiers.FirstOrDefault(entity => entity.TypeCode != null && entity.TypeCode.Equals(typeCode) && 
	                                                            entity.DocumentId.PartNumber.Equals(partNumber) && entity.DocumentId.DocumentId.Equals(documentId));
	    }

	    /// <summary>
	    /// Adds the identifier only when no exact case-sensitive match exists; the result is true
	    /// only when it was added.
	    /// </summary>
	    public virtual bool  AddProductIdentifier(string documentId, string partNumber, string typeCode)
	    {
	        if (string.IsNullOrWhiteSpace(documentId)  ||
	            string.IsNullOrWhiteSpace(partNumber)  ||
	            string.IsNullOrWhiteSpace(typeCode))
	        {
	            return false;
	        }

	        // This case-sensitive check lets a part number that differs only in case through,
	        // although ProductIdentifierCompositeKey.Equals calls such keys equal.
	        if (ProductIdentifiers.FirstOrDefault(entity => entity.TypeCode != null 
	                                                            && entity.TypeCode.Equals(typeCode)
                                                                && entity.DocumentId.PartNumber.Equals(partNumber) 
                                                                && entity.DocumentId.DocumentId.Equals(documentId)) == null)
	        {
	            var productIdentifierEntity = new ProductIdentifierEntity()
	            {
	                DocumentId = new ProductIdentifierCompositeKey()
	                {
	                    DocumentId = documentId,
	                    PartNumber = partNumber
	                },
	                TypeCode = typeCode
	            };
                ProductIdentifiers.Add(productIdentifierEntity);
                return true;
            }
	        return false;
	    }

	    /// <summary>
	    /// Id, TypeId and GroupId must hold GUID strings or the parse throws. Texts are matched by
	    /// two-letter language; with no language each text comes from the first entry with that key
	    /// in any culture.
	    /// </summary>
	    public override ModelBase     ToModel(CultureInfo language = null)
	    {
	        var documentInfo = new DocumentInfo()
	        {
	            Id           = new Guid(Id),
	            TypeString   = GetLocalisedString("TypeString", language),
                Title        = GetLocalisedString("Title", language),
                SubTitle     = GetLocalisedString("SubTitle", language),
                Description  = GetLocalisedString("Description", language),
	            Version      = Version,
	            Name         = Filename,
                Url          = (Url == null) ? null : new Uri(Url),
                DateTime     = DateTime,
	            TypeId       = new Guid(TypeId),
	            CheckSum     = CheckSum,
	            GroupId      = new Guid(GroupId),
                Size         = Size,
	            Hash         = Hash,
	            Tags         = Tags
	        };
            // The helper gets a setter and a getter over documentInfo.Tags, so each Add below
            // writes into the model's tag string that was copied from the entity.
            var tag = new Tags(s => documentInfo.Tags = s, () => documentInfo.Tags);

	        if (IsDeveloperVersion)
	        {
	            tag.Add(TagDeveloper);
	        }

            if (DocumentLocation != ItemLocationType.Unknown)
            {
                // Tested as bit flags, so a location carrying both Local and Remote adds both
                // tags.
                if ((DocumentLocation & ItemLocationType.Local) == ItemLocationType.Local)
                {
                    tag.Add(TagLocal);
                }
                if ((DocumentLocation & ItemLocationType.Remote) == ItemLocationType.Remote)
                {
                    tag.Add(TagRemote);
                }
            }

            if (language != null)
	        {
	            // Here the culture must match exactly: for a de-AT request with only de-DE text,
	            // the texts are filled through the two-letter lookup but Language stays null.
	            documentInfo.Language = LocalisedStrings.FirstOrDefault(item => item.Id.Language.Equals(language))?.Id.Language;
	        }
            else
            {
                // Without a language the first entry's culture is used, as the set's enumeration
                // order gives it; no entries gives null.
                documentInfo.Language = LocalisedStrings.FirstOrDefault()?.Id.Language;
            }

            // Only part number and type code reach the model; the key's document id is not copied.
            foreach (var pn in ProductIdentifiers)
	        {
	            var productIdentifier = new ProductIdentifier()
	            {
	                PartNumber = pn.DocumentId.PartNumber,
	                TypeCode   = pn.TypeCode
	            };
                documentInfo.ProductIdentifiers.Add(productIdentifier);
	        }

	        return documentInfo;
	    }

	    /// <summary>
	    /// Builds one model per distinct culture by CultureInfo equality: text in en and de yields
	    /// two models, and no localised strings yields an empty list.
	    /// </summary>
	    public override IList<ModelBase> ToModels()
	    {
	        var languages = LocalisedStrings.Select(loc => loc.Id.Language).Distinct();
	        var modelList = new List<ModelBase>();
	        foreach (var language in languages)
	        {
	           modelList.Add(ToModel(language));
	        }
	        return modelList;
	    }
	}
}
