/*
 * A UI reference to a variable that can be copied and compared by value. The copy constructor
 * builds a new ButtonT from the source button's fields and copies gradient, offset and access
 * restriction only when their Specified flags are set. Equals and GetHashCode use the same seven
 * members, so equal objects hash alike in hashed collections.
 */
using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class UIVariableRefT : UIDataItemRefT, IEquatable<UIVariableRefT>
    {
        public UIVariableRefT()
        {
        }

        public UIVariableRefT(UIVariableRefT source)
        {
            // A null source button leaves Button unset on the copy.
            if (source.Button != null)
                Button = new ButtonT(source.Button.Description, source.Button.ActionStartedMessage,
                    source.Button.ButtonValue);

            VariableId = source.VariableId;

            // When a flag is unset, the copy keeps its own default for that member.
            if (source.GradientSpecified)
                Gradient = source.Gradient;

            if (source.OffsetSpecified)
                Offset = source.Offset;

            UnitCode = source.UnitCode;

            if (source.AccessRightRestrictionSpecified)
                AccessRightRestriction = source.AccessRightRestriction;

            DisplayFormat = source.DisplayFormat;
        }

        #region IEquatable<UIVariableRefT> Members

        public bool Equals(UIVariableRefT other)
        {
            // With a null other, each other?.X is null, so the result can be true only if all
            // seven members here are null too.
            return
                Equals(other?.VariableId, VariableId) &&
                Equals(other?.Gradient, Gradient) &&
                Equals(other?.Offset, Offset) &&
                Equals(other?.UnitCode, UnitCode) &&
                Equals(other?.AccessRightRestriction, AccessRightRestriction) &&
                Equals(other?.DisplayFormat, DisplayFormat) &&
                Equals(other?.Button, Button);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as UIVariableRefT);
        }

        public override int GetHashCode()
        {
            // Combines the same seven members that Equals compares, so equal references produce
            // equal hashes.
            return Zallevia.Commissioning.Common.HashCode.Combine(new object[] { VariableId, Gradient, Offset, UnitCode,
                AccessRightRestriction, DisplayFormat, Button });
        }

        #endregion
    }
}
