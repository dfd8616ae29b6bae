/*
 * Converts a raw system-state id into ApSystemState, throwing ArgumentException with the id in the
 * message when no enum member has that value.
 */
using System;

namespace Zallevia.Engp.Methods.AP
{
    internal static class ApSystemStateHelper
    {
        public static ApSystemState GetApSystemState(ushort apSystemStateId)
        {
            if (!Enum.IsDefined(typeof(ApSystemState), apSystemStateId))
            {
                throw new ArgumentException(string.Format("There is no AP System State defined for given id: '{0}'",
                    apSystemStateId));
            }

            return (ApSystemState) apSystemStateId;
        }
    }
}
