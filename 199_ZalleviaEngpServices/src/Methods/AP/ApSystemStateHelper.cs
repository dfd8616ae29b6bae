/*
 * Converts a raw ushort AP system state id into the ApSystemState enum, and throws
 * ArgumentException when no enum member has that value instead of casting it blindly.
 */
using System;
using Zallevia.Engp.Contract.Services.Ap;

namespace Zallevia.Engp.Services.Methods.AP
{
    internal static class ApSystemStateHelper
    {
        public static ApSystemState GetApSystemState(ushort apSystemStateId)
        {
            if (!Enum.IsDefined(typeof(ApSystemState), apSystemStateId))
            {
                throw new ArgumentException($"There is no AP System State defined for given id: '{apSystemStateId}'");
            }

            return (ApSystemState) apSystemStateId;
        }
    }
}
