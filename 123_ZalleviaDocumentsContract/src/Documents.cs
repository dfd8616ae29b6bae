/*
 * Defines serializable value types that describe documents. DocumentMetaData holds a document's
 * identity, language, titles, type, version, size, checksum, date, group and URL, and the products
 * it belongs to, each named by part number and type code. Document pairs that metadata with a
 * content Stream and closes the stream when it is disposed. DocumentLocationType is a flag set, so
 * a location can be local, remote or both.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.Documents.Contract
{
    [Serializable]
    public struct Document : IDisposable
    {
        public Document(DocumentMetaData documentMetaData, Stream content)
        {
            DocumentMetaData = documentMetaData;
            Content = content;
        }

        public DocumentMetaData DocumentMetaData { get;  }

        public Stream Content { get;  }

        /// <summary>
        /// Because Document is a struct, every copy refers to the same Stream, so disposing any
        /// copy closes the content for all of them; a null Content is skipped.
        /// </summary>
        public void Dispose()
        {
            Content?.Dispose();
        }
    }

    [Serializable]
    public struct ProductIdentifier
    {
        public ProductIdentifier(string partNumber, string typeCode)
        {
            PartNumber = partNumber;
            TypeCode = typeCode;
        }

        public string PartNumber { get;  }
        public string TypeCode { get;  }
    }

    [Serializable]
    public struct DocumentMetaData
    {
        public DocumentMetaData(Guid documentId, DocumentLocationType documentLocation, IEnumerable<ProductIdentifier> associatedProducts, string twoLetterIsoLanguageName, string title, string subTitle, string description, string type, Guid typeId, string name, string version, int size, string checkSum, DateTime creationDate, Guid groupId, Uri url)
        {
            DocumentId = documentId;
            DocumentLocation = documentLocation;
            AssociatedProducts = associatedProducts;
            TwoLetterIsoLanguageName = twoLetterIsoLanguageName;
            Title = title;
            SubTitle = subTitle;
            Description = description;
            Type = type;
            TypeId = typeId;
            Name = name;
            Version = version;
            Size = size;
            CheckSum = checkSum;
            CreationDate = creationDate;
            GroupId = groupId;
            Url = url;
        }

        public Guid DocumentId { get; }
        public DocumentLocationType DocumentLocation { get; }

        /// <summary>
        /// The sequence is kept as passed to the constructor, not copied.
        /// </summary>
        public IEnumerable<ProductIdentifier> AssociatedProducts { get; }

        public string TwoLetterIsoLanguageName { get; }

        public string Title { get; }

        public string SubTitle { get; }

        public string Description { get;  }
        public string Type { get;  }

        public Guid TypeId { get;  }

        public string Name { get;  }
        public string Version { get; }
        /// <summary>
        /// Unlike the members above, Size through Url have setters; as this is a struct, setting
        /// them changes only the copy at hand.
        /// </summary>
        public int Size { get; set; }

        public string CheckSum { get; set; }
        public DateTime CreationDate { get; set; }

        public Guid GroupId { get; set; }

        public Uri Url { get; set; }
    }

    [Flags]
    public enum DocumentLocationType
    {
        /// <summary>
        /// Values are bits: Local | Remote gives 0x03 for both, and Unknown has no bit set.
        /// </summary>
        Unknown = 0x00,
        Local = 0x01,
        Remote = 0x02
    }
}
