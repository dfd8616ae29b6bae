/*
 * Declares a generic contract whose Clone method returns a value typed T.
 */
using System;

namespace Zallevia.Drives.Configuration.Domain
{
    public interface ICloneable<T>
    {
        T Clone();
    }
}
