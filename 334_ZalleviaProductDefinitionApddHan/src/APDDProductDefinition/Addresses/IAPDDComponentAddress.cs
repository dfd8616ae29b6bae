/*
 * Address of a component whose segment names can be looked up either by position or by string key.
 * Both lookups return a localized string.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses
{
    public interface IAPDDComponentAddress
    {
        LocalizedString GetSegmentName(int index);

        LocalizedString GetSegmentName(string key);
    }
}
