/*
 * Abstract base for component payloads, giving them a name, product catalog, engineering
 * components, connections and a main engineering component. None of the lists is initialised, so
 * each is null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public abstract class ComponentDataBase : ItemData
    {
        protected ComponentDataBase()
        {
        }

        protected ComponentDataBase(Guid id)
            : base(id)
        {
        }

        public LocalizedString Name { get; set; }
        public List<EngineeringProductData> EngineeringProductCatalog { get; set; }
        public List<EngineeringComponentData> EngineeringComponents { get; set; }
        public List<ConnectionData> Connections { get; set; }

        /// <summary>
        /// Stored on its own, apart from EngineeringComponents; nothing here requires it to be one
        /// of that list's entries.
        /// </summary>
        public EngineeringComponentData MainEngineeringComponent { get; set; }
    }
}
