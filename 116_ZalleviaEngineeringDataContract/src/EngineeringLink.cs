using System;

namespace Zallevia.EngineeringData.Contract
{
    /// <summary>
    /// Describes a link between two products or components.
    /// </summary>
    /// <typeparam name="TItem">The type of the items in this link.</typeparam>
    /// <remarks>
    /// Methods using this as an argument or return type must also use 
    /// the <see cref="System.Runtime.Serialization.DataContractAttribute"/>
    /// and the <see cref="System.Runtime.Serialization.DataMemberAttribute"/>.
    /// Use the <see cref="Zallevia.IoT.Contract.Serialization.EngineeringDataSerializer"/>
    /// to serialize/deserialize this structure to/from XML.
    /// </remarks>
    [Serializable]
    public struct EngineeringLink<TItem>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="itemA">Item A.</param>
        /// <param name="itemAExternalInterface">Item A's external interface.</param>
        /// <param name="itemB">Item B.</param>
        /// <param name="itemBExternalInterface">Item B's external interface.</param>
        public EngineeringLink(
            string name,
            TItem itemA,
            string itemAExternalInterface,
            TItem itemB,
            string itemBExternalInterface)
        {
            // TItem is either EngineeringComponent or EngineeringProduct. ItemA and ItemB are
            // stored as full copies, so a link embeds both ends rather than holding references to
            // them.
            Name = name;
            ItemA = itemA;
            // The interface fields are plain strings, which presumably name an entry in the item's
            // external interfaces. They are not typed as EngineeringExternalInterface, so no
            // consistency check is possible here.
            ItemAExternalInterface = itemAExternalInterface;
            ItemB = itemB;
            // RemoveLinkAsync receives the whole link value, so the fields set here are what
            // identifies the link to remove.
            ItemBExternalInterface = itemBExternalInterface;
        }

        /// <summary>
        /// Gets or sets the name of the link.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the first item referenced by this link.
        /// </summary>
        public TItem ItemA { get; set; }

        /// <summary>
        /// Gets or sets the external interface of the first item referenced by this link.
        /// </summary>
        public string ItemAExternalInterface { get; set; }

        /// <summary>
        /// Gets or sets the second item referenced by this link.
        /// </summary>
        public TItem ItemB { get; set; }

        /// <summary>
        /// Gets or sets the external interface of the second item referenced by this link.
        /// </summary>
        public string ItemBExternalInterface { get; set; }
    }
}
