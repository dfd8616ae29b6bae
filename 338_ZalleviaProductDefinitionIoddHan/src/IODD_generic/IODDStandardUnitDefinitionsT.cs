/*
 * Top-level holder for standard unit definitions: document info, a unit collection, an external
 * text collection and a stamp. The property setters throw ArgumentNullException on null, but both
 * constructors write the fields directly.
 */
using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class IODDStandardUnitDefinitionsT
    {
        private DocumentInfoT documentInfoField;
        private ExternalTextCollectionT externalTextCollectionField;
        private StampT stampField;
        private UnitCollectionT unitCollectionField;
        /// <summary>
        /// Creates empty unit and text collections, leaving DocumentInfo and Stamp null until they
        /// are set through their properties.
        /// </summary>
        public IODDStandardUnitDefinitionsT()
        {
            this.unitCollectionField = new UnitCollectionT();
            this.externalTextCollectionField = new ExternalTextCollectionT();
        }

        public DocumentInfoT DocumentInfo
        {
            get
            {
                return documentInfoField;
            }
            // Each setter in this class applies the same check and names its own property in the
            // exception.
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("DocumentInfo");
                }
                documentInfoField = value;
            }
        }

        public UnitCollectionT UnitCollection
        {
            get
            {
                return unitCollectionField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("UnitCollection");
                }
                unitCollectionField = value;
            }
        }

        public ExternalTextCollectionT ExternalTextCollection
        {
            get
            {
                return externalTextCollectionField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("ExternalTextCollection");
                }
                externalTextCollectionField = value;
            }
        }

        /// <summary>
        /// A stamp cannot be cleared once set, yet an instance made by the parameterless
        /// constructor starts without one.
        /// </summary>
        public StampT Stamp
        {
            get
            {
                return stampField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Stamp");
                }
                stampField = value;
            }
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so no default collections are
        /// made. Each of the four fields takes its argument as given, null included, without the
        /// setters' checks.
        /// </summary>
        public IODDStandardUnitDefinitionsT(DocumentInfoT documentInfo, UnitCollectionT unitCollection, ExternalTextCollectionT externalTextCollection, StampT stamp)
        {
            this.documentInfoField = documentInfo;
            this.unitCollectionField = unitCollection;
            this.externalTextCollectionField = externalTextCollection;
            this.stampField = stamp;
        }
    }
}
