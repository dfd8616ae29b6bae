/*
 * Attribute for a constructor or class that keeps the address strings passed to it as params
 * arguments and returns that array through AddressStrings.
 */
using System;

namespace Zallevia.Tool.Drives.LogicBase.Attributes
{
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Class)]
    public class EssentialForLogicModuleAddressStringsAttribute : Attribute
    {
        private readonly string[] _addressStrings;

        public EssentialForLogicModuleAddressStringsAttribute(params string[] addressStrings)
        {
            _addressStrings = addressStrings;
        }

        public string[] AddressStrings => _addressStrings;
    }
}
