/*
 * Describes a connection as a type, a description text reference, a symbol string, a list of
 * product references and nine separate wire slots. The constructor creates only the product
 * reference list. Every other member starts at its type's default, so the wire slots stay null
 * until they are assigned. The wire slots are independent properties rather than a collection, so
 * code that visits every wire has to read Wire1 through Wire9 one by one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class ConnectionT
    {
        private string connectionSymbolField;
        private TextRefT descriptionField;
        /// <summary>
        /// Starts as an empty list from the constructor, so references can be added without any
        /// prior setup.
        /// </summary>
        private System.Collections.Generic.List<ProductRefT> productRefField;
        private ConnectionType typeField;
        /// <summary>
        /// Nine fields, one per wire slot; there is no index-based access to them.
        /// </summary>
        private WireT wire1Field;
        private WireT wire2Field;
        private WireT wire3Field;
        private WireT wire4Field;
        private WireT wire5Field;
        private WireT wire6Field;
        private WireT wire7Field;
        private WireT wire8Field;
        private WireT wire9Field;
        public ConnectionT()
        {
            this.ProductRef = new System.Collections.Generic.List<ProductRefT>();
        }

        public System.Collections.Generic.List<ProductRefT> ProductRef
        {
            get
            {
                return productRefField;
            }
            // Accepts null; after that, calling Add on ProductRef would throw a
            // NullReferenceException.
            set
            {
                productRefField = value;
            }
        }

        /// <summary>
        /// The constructor does not set this, so it holds the default of ConnectionType until it is
        /// assigned.
        /// </summary>
        public ConnectionType Type
        {
            get
            {
                return typeField;
            }
            set
            {
                typeField = value;
            }
        }

        public TextRefT Description
        {
            get
            {
                return descriptionField;
            }
            set
            {
                descriptionField = value;
            }
        }

        /// <summary>
        /// All nine wire properties follow this pattern: null until assigned, with any value, null
        /// included, stored as given.
        /// </summary>
        public WireT Wire1
        {
            get
            {
                return wire1Field;
            }
            set
            {
                wire1Field = value;
            }
        }

        public WireT Wire2
        {
            get
            {
                return wire2Field;
            }
            set
            {
                wire2Field = value;
            }
        }

        public WireT Wire3
        {
            get
            {
                return wire3Field;
            }
            set
            {
                wire3Field = value;
            }
        }

        public WireT Wire4
        {
            get
            {
                return wire4Field;
            }
            set
            {
                wire4Field = value;
            }
        }

        public WireT Wire5
        {
            get
            {
                return wire5Field;
            }
            set
            {
                wire5Field = value;
            }
        }

        public WireT Wire6
        {
            get
            {
                return wire6Field;
            }
            set
            {
                wire6Field = value;
            }
        }

        public WireT Wire7
        {
            get
            {
                return wire7Field;
            }
            set
            {
                wire7Field = value;
            }
        }

        public WireT Wire8
        {
            get
            {
                return wire8Field;
            }
            set
            {
                wire8Field = value;
            }
        }

        public WireT Wire9
        {
            get
            {
                return wire9Field;
            }
            set
            {
                wire9Field = value;
            }
        }

        /// <summary>
        /// A free string with no format check; it is null when never set.
        /// </summary>
        public string ConnectionSymbol
        {
            get
            {
                return connectionSymbolField;
            }
            set
            {
                connectionSymbolField = value;
            }
        }
    }
}
