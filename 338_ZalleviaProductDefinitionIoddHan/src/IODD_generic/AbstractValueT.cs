/*
 * Serves as the base for named values. It holds a text reference as the name, makes shallow clones
 * and offers a virtual equivalence check that subclasses extend with their own data.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public abstract class AbstractValueT : System.ICloneable
    {
        #region Members

        private TextRefT name;

        #endregion // Members
        #region Construction

        public AbstractValueT()
        {
        }

        public AbstractValueT(TextRefT name)
        {
            this.name = name;
        }

        #endregion // Construction
        #region Properties

        public TextRefT Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        #endregion // Properties
        #region ICloneable

        public virtual object Clone()
        {
            // Shallow copy: the clone shares the same TextRefT name object as the original.
            return MemberwiseClone();
        }

        #endregion // ICloneable

        #region Overloadable methods

        public virtual bool IsEquivalentTo(AbstractValueT other)
        {
            // For a class type, == on Name is reference equality unless TextRefT defines that
            // operator. Requiring the same runtime type lets overrides cast other to their own
            // type.
            return (other != null)
                && (this.Name == other.Name)
                && (GetType() == other.GetType());
        }

        #endregion // Overloadable methods
    }
}
