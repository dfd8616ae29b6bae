/*
 * Forms the root of the data type hierarchy. Each type carries a string id, can be shallow-cloned
 * and offers a virtual equivalence test that derived types extend.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    using System;

    /// <remarks />
    public abstract class DatatypeT : System.ICloneable
    {
        #region Members

        private String id;

        #endregion // Members
        #region Construction

        public DatatypeT()
        {
        }

        public DatatypeT(String id)
        {
            this.id = id;
        }

        #endregion // Construction
        #region Properties

        public String Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        #endregion // Properties
        #region ICloneable

        public virtual object Clone()
        {
            // Shallow copy: reference-type fields, including any collections in derived types,
            // stay shared with the original.
            return (DatatypeT)MemberwiseClone();
        }

        #endregion // ICloneable
        #region Overloadable methods

        public virtual bool IsEquivalentTo(DatatypeT other)
        {
            // Ids compare by string value. Two instances with equal ids, or both ids null, and the
            // same exact runtime type are equivalent.
            return (other != null) && (id == other.Id) && (GetType() == other.GetType());
        }

        #endregion // Overloadable methods
    }
}
