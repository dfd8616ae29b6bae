/*
 * Models a boolean data type that can carry a list of named boolean single values, together with
 * the single value type itself. BooleanT exposes its list through the base single-value hooks and
 * copies the list when cloned. BooleanValueT adds a comparison of the stored bool to the base
 * equivalence check.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    using System;
    using System.Collections.Generic;

    /// <remarks />
    public class BooleanT : SimpleDatatypeT
    {
        #region Construction

        public BooleanT()
        {
            // Starts with an empty list, so HasSingleValues is false until entries are added.
            SingleValue = new List<BooleanValueT>();
        }

        #endregion // Construction

        #region Properties

        public List<BooleanValueT> SingleValue
        {
            get;
            set;
        }

        #endregion // Properties

        #region Overloadable methods

        public override bool HasSingleValues()
        {
            return (SingleValue != null) && (SingleValue.Count > 0);
        }

        public override IEnumerable<SingleValueT> GetSingleValues()
        {
            // Covariance lets the list convert to IEnumerable<SingleValueT>. The base result is
            // used only when SingleValue has been set to null.
            IEnumerable<SingleValueT> singleValues = SingleValue;
            return singleValues ?? base.GetSingleValues();
        }

        #endregion // Overloadable methods
        #region ICloneable

        public override object Clone()
        {
            BooleanT boolT = (BooleanT)base.Clone();
            // Copies the list so the clone can add or remove entries on its own. The BooleanValueT
            // items themselves stay shared.
            boolT.SingleValue = boolT.SingleValue == null ? null : new List<BooleanValueT>(boolT.SingleValue);
            return boolT;
        }

        #endregion // ICloneable
    }

    /// <remarks />
    [System.Diagnostics.DebuggerDisplay("{Name.TextId}: {Value}")]
    public class BooleanValueT : SingleValueT
    {
        #region Construction
        public BooleanValueT()
        {
        }

        public BooleanValueT(bool value)
        {
            this.Value = value;
        }

        #endregion // Construction
        #region Properties

        public bool Value
        {
            get;
            set;
        }

        #endregion // Properties
        #region Overloadable methods

        public override bool IsEquivalentTo(AbstractValueT other)
        {
            // The cast relies on the base check having confirmed that other is a BooleanValueT,
            // since AbstractValueT requires identical runtime types.
            return base.IsEquivalentTo(other) && (Value == ((BooleanValueT)other).Value);
        }

        public override object GetValue()
        {
            // Boxes the bool so callers can read any single value as object.
            return Value;
        }

        #endregion // Overloadable methods
    }
}
