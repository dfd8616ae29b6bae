/*
 * Tests whether the first operand's string equals an entry of the reserved-identifier collection
 * passed as the second operand.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    public class IsReservedIdentifier : FunctionCalc
    {
        protected override Variant Calculate()
        {
            string user = base.Operands[0].Var.Value.StringValue;
            CMXRC2VarsT.RuntimeT.IReservedIdentifiersT reservedIdentifiers = (CMXRC2VarsT.RuntimeT.IReservedIdentifiersT)base.Operands[1].Var;
            // The calculator always compares case-sensitively; only direct callers of
            // IsArrayContainingName can ask for case-insensitive matching.
            return IsArrayContainingName(reservedIdentifiers, user, false);
        }

        /// <summary>
        /// Scans the collection in order and stops at the first equal entry, so an empty collection
        /// yields false; with ignoreCasing both sides are lowercased with the current culture
        /// before the ordinal string comparison.
        /// </summary>
        public static bool IsArrayContainingName(CMXRC2VarsT.RuntimeT.IReservedIdentifiersT reservedIdentifiers, string name, bool ignoreCasing)
        {
            if (ignoreCasing)
            {
                name = name.ToLower();
            }

            foreach (CMXRC2VarsT.RuntimeT.ReservedIdentifiersT.IdentifierT identifier in reservedIdentifiers)
            {
                string str = ignoreCasing ? identifier.Value.ToLower() : identifier.Value;
                if (name == str) { return true; }
            }
            return false;
        }

        protected override string Operation
        {
            get { return "IsReservedIdentifier"; }
        }

        protected override int RequiredOperands
        {
            get { return 2; }
        }

        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }
    }
}
