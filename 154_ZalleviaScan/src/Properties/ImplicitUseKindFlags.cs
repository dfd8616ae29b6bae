/*
 * Lists bit flags for kinds of implicit use.
 */
using System;

namespace Zallevia.Scan.Properties
{
    [Flags]
    // ReSharper disable once InconsistentNaming
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default combines 1, 2 and 4 into 7 and leaves out 8; it can name members declared after
        /// it because enum values are constants.
        /// </summary>
        Default                                = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access                                 = 1,
        Assign                                 = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature   = 8,
    }
}
