/*
 * Wraps a DocumentInfo contract in a bindable object. Every property raises PropertyChanged
 * through BindableBase, so a view can bind to the values and later edits are announced. The public
 * constructor copies each field of the contract into these properties. A null contract throws
 * ArgumentNullException before anything is copied. Any exception during copying is logged as fatal
 * and rethrown, so a partly filled instance never reaches the caller. The internal parameterless
 * constructor leaves every property at its default value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK;
using log4net;

namespace Zallevia.ToolSuite.ViewModels
{
    /// <summary>
    /// This VM contains properties for all Zallevia.Cloud.Interfaces.DocumentInfo contracts. Additional properties can be added if needed
    /// </summary>
    public class DocumentInfoViewModel : BindableBase
    {
        /// <summary>
        /// Shared logger, used only on the constructor's failure path.
        /// </summary>
        private static readonly Log Log = new Log("DocumentInfoViewModel");

        private Guid id;
        private Guid typeId;
        private string documentType;
        private string name;
        private CultureInfo language;
        private string description;
        private Uri url;
        private string version;
        private int size;
        private string checkSum;
        private DateTime dateTime;
        private IEnumerable<ProductIdentifier> productIdentifiers;

        /// <summary>
        /// Leaves every field at its default: empty Guids, null references, a Size of zero and
        /// DateTime.MinValue.
        /// </summary>
        internal DocumentInfoViewModel() { }

        /// <summary>
        /// Initializes a DocumentInfoViewModel with given documentInfo contract
        /// </summary>
        /// <param name="documentInfo"></param>
        public DocumentInfoViewModel(DocumentInfo documentInfo)
        {
            if (documentInfo == null)
            {
                throw new ArgumentNullException(nameof(documentInfo));
            }

            // The try covers every read from the contract, so a getter that throws is logged with
            // its exception text before it propagates.
            try
            {
                Id = documentInfo.Id;
                TypeId = documentInfo.TypeId;
                // DocumentType holds the text form of the type id, while TypeId holds the id
                // itself.
                DocumentType = documentInfo.TypeId.ToString();
                Name = documentInfo.Name;
                Language = documentInfo.Language;
                Description = documentInfo.Description;
                Url = documentInfo.Url;
                Version = documentInfo.Version;
                Size = documentInfo.Size;
                CheckSum = documentInfo.CheckSum;
                DateTime = documentInfo.DateTime;
                ProductIdentifiers = documentInfo.ProductIdentifiers;
            }
            catch (Exception ex)
            {
                Log.Fatal($"{nameof(DocumentInfoViewModel)}({nameof(DocumentInfo)}) - {ex}.");
                // A bare throw rethrows the same exception and keeps its original stack trace.
                throw;
            }
        }

        #region Properties
        /// <summary>
        /// Each setter below stores the value and always raises PropertyChanged under its own name,
        /// even when the new value equals the old one.
        /// </summary>
        public Guid Id
        {
            get { return id; }
            set
            {
                id = value;
                // The string passed must match the property name exactly, or bindings to the
                // property will not refresh.
                OnPropertyChanged("Id");
            }
        }

        public string DocumentType
        {
            get { return documentType; }
            set
            {
                documentType = value;
                OnPropertyChanged("DocumentType");
            }
        }

        public string Name
        {
            get { return name;}
            set
            {
                name = value;
                OnPropertyChanged("Name");
            }
        }

        public CultureInfo Language
        {
            get { return language; }
            set
            {
                language = value;
                OnPropertyChanged("Language");
            }
        }

        public string Description
        {
            get { return description; }
            set
            {
                description = value;
                OnPropertyChanged("Description");
            }
        }

        public Uri Url
        {
            get { return url; }
            set
            {
                url = value;
                OnPropertyChanged("Url");
            }
        }

        public string Version
        {
            get { return version; }
            set
            {
                version = value;
                OnPropertyChanged("Version");
            }
        }

        /// <summary>
        /// Size is stored as given with no range check, so a negative value passes through
        /// unchanged.
        /// </summary>
        public int Size
        {
            get { return size; }
            set
            {
                size = value;
                OnPropertyChanged("Size");
            }
        }

        public string CheckSum
        {
            get { return checkSum; }
            set
            {
                checkSum = value;
                OnPropertyChanged("CheckSum");
            }
        }  

        public DateTime DateTime
        {
            get { return dateTime; }
            set
            {
                dateTime = value;
                OnPropertyChanged("DateTime");
            }
        }

        /// <summary>
        /// Holds whatever sequence the contract supplied; nothing is materialized, so the view
        /// enumerates that same sequence.
        /// </summary>
        public IEnumerable<ProductIdentifier> ProductIdentifiers
        {
            get { return productIdentifiers; }
            set
            {
                productIdentifiers = value;
                OnPropertyChanged("ProductIdentifiers");
            }
        }

        /// <summary>
        /// The constructor derives DocumentType from TypeId, but the two setters are independent;
        /// setting TypeId later does not update DocumentType.
        /// </summary>
        public Guid TypeId
        {
            get { return typeId; }
            set
            {
                typeId = value;
                OnPropertyChanged("TypeId");
            }
        }

        #endregion Properties
    }
}
