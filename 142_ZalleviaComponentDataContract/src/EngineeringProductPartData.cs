/*
 * Flat part of an engineering product that carries the same identification fields as the product
 * itself: name, description, vendor, order and part numbers, and supported roles.
 */
using System;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class EngineeringProductPartData : ItemData
    {
        public EngineeringProductPartData()
        {
        }

        public EngineeringProductPartData(Guid id)
            : base(id)
        {
        }

        public LocalizedString Name { get; set; }
        public LocalizedString Description { get; set; }
        public LocalizedString Vendor { get; set; }
        public string OrderCode { get; set; }
        public string PartNumber { get; set; }
        public string[] SupportedRoles { get; set; }
    }
}
