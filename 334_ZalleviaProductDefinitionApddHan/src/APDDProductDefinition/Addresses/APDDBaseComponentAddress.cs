using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using System;
using Zallevia.ProductDefinition.Addresses;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses
{
    /// <summary>
    /// Base class for component addresses.
    /// </summary>
    [Serializable]
    public abstract class APDDBaseComponentAddress : BaseAddress, IAPDDComponentAddress
    {
        /// <inheritdoc />
        public abstract LocalizedString GetSegmentName(int index);

        /// <inheritdoc />
        public abstract LocalizedString GetSegmentName(string key);
    }
}
