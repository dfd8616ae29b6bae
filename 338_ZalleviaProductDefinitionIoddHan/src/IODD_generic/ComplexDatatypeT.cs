/*
 * Adds a subindex-access flag, on by default, to the data type base and includes it in
 * equivalence. Two complex types match only when id, exact runtime type and flag all agree.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public abstract class ComplexDatatypeT : DatatypeT
    {
        #region Members

        private bool subindexAccessSupported;

        #endregion // Members
        #region Construction

        public ComplexDatatypeT()
        {
            // New instances allow subindex access until a caller clears the flag.
            this.subindexAccessSupported = true;
        }

        #endregion // Construction
        #region Properties

        public bool SubindexAccessSupported
        {
            get
            {
                return this.subindexAccessSupported;
            }

            set
            {
                this.subindexAccessSupported = value;
            }
        }

        #endregion // Properties
        #region Overloadable methods

        public override bool IsEquivalentTo(DatatypeT other)
        {
            if (base.IsEquivalentTo(other))
            {
                // The base check already demands identical runtime types, so other is a
                // ComplexDatatypeT when this line is reached.
                ComplexDatatypeT dataType = other as ComplexDatatypeT;
                if (dataType != null)
                {
                    return dataType.SubindexAccessSupported == subindexAccessSupported;
                }
            }

            return false;
        }

        #endregion
    }
}
