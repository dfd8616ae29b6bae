/*
 * Marks a class with a list of address strings, given in any number to the constructor and exposed
 * unchanged through Addresses.
 */
namespace Zallevia.Tool.Drives.CommunicationBase.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public class EssentialAddressesForMessage : Attribute
    {
        public string[] Addresses { get; }

        public EssentialAddressesForMessage(params string[] addresses)
        {
            this.Addresses = addresses;
        }
    }
}
