using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib.FormulaKnowledge
{
    /// <summary>
    /// Maps a homing-method enum entry to direction and block flags. Each check returns false for a
    /// null entry or one with no parent, and throws for any parent enum other than 1035, so that a
    /// changed enum definition fails loudly rather than being misread.
    /// </summary>
    public static class CommonFormulaKnowledge
    {
        /// <summary>
        /// Is Homing Direction Postive or not
        /// </summary>
        /// <param name="homingMethod">Homing Method</param>
        /// <returns></returns>
        public static bool IsHomingDirectionPositive(EnumEntry homingMethod)
        {
            // A missing entry or parent is treated as "no", not as an error.
            if (homingMethod?.Parent == null)
                return false;
            // Test this function, if the enum value has changed
            if (homingMethod.Parent.Id != 1035u)
                throw new System.NotImplementedException();

            // Compared against the MMHomingMethod entries, not raw indices. Negative-numbered
            // methods 1, 17 and 27 also count as positive here.
            return
                Equals(homingMethod, MMHomingMethod.MM_HOMINGMETHOD_1) ||
                Equals(homingMethod, MMHomingMethod.MM_HOMINGMETHOD_11) ||
                Equals(homingMethod, MMHomingMethod.MM_HOMINGMETHOD_17) ||
                Equals(homingMethod, MMHomingMethod.MM_HOMINGMETHOD_27) ||
                Equals(homingMethod, MMHomingMethod.MM_HOMINGMETHOD_MINUS_27) ||
                Equals(homingMethod, MMHomingMethod.MM_HOMINGMETHOD_MINUS_17) ||
                Equals(homingMethod, MMHomingMethod.MM_HOMINGMETHOD_MINUS_1) ||
                Equals(homingMethod, MMHomingMethod.MM_HOMINGMETHOD_33) ||
                Equals(homingMethod, MMHomingMethod.MM_HOMINGMETHOD_37);
        }

        /// <summary>
        /// Is homing move blocked or not
        /// </summary>
        /// <param name="homingMethod">Homing method</param>
        /// <returns></returns>
        public static bool IsHomingBlocked(EnumEntry homingMethod)
        {
            if (homingMethod?.Parent == null)
                return false;
            // Test this function, if the enum value has changed
            if (homingMethod.Parent.Id != 1035u)
                throw new System.NotImplementedException();

            // Only indices -18, -17, -2 and -1 count as blocked; their positive counterparts do
            // not.
            return
                homingMethod.Index == -18
                || homingMethod.Index == -17
                || homingMethod.Index == -2
                || homingMethod.Index == -1;
        }

        /// <summary>
        /// Returns whether move direction for blocked homing is towards positive.
        /// </summary>
        /// <param name="homingMethod">Homing method</param>
        public static bool IsHomingPositiveToBlock(EnumEntry homingMethod)
        {
            if (homingMethod?.Parent == null)
                return false;
            // Test this function, if the enum value has changed
            if (homingMethod.Parent.Id != 1035u)
                throw new System.NotImplementedException();

            // Both signs of 1 and 17 count, so this is also true for non-blocked methods 1 and 17.
            // Callers should check IsHomingBlocked first.
            return
                homingMethod.Index == 17
                || homingMethod.Index == -17
                || homingMethod.Index == 1
                || homingMethod.Index == -1;
        }

        /// <summary>
        /// Returns whether move direction for blocked homing is towards negative.
        /// </summary>
        /// <param name="homingMethod">Homing method</param>
        public static bool IsHomingNegativeToBlock(EnumEntry homingMethod)
        {
            if (homingMethod?.Parent == null)
                return false;
            // Test this function, if the enum value has changed
            if (homingMethod.Parent.Id != 1035u)
                throw new System.NotImplementedException();

            // This is the mirror of the positive check for 2 and 18. For any given index, at most
            // one of the two direction checks is true.
            return
                homingMethod.Index == 18
                || homingMethod.Index == -18
                || homingMethod.Index == 2
                || homingMethod.Index == -2;
        }
    }
}
