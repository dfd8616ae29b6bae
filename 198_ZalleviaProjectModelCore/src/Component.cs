/*
 * Holds a component's device tool Guid, instance Guid and description. Guid and Description mark
 * the element dirty only when the new value differs, while changing InstanceGuid never sets
 * IsDirty.
 */
using System;
using Zallevia.ProjectModel.Core.Resources;

namespace Zallevia.ProjectModel.Core
{
    public class Component : ProjectElement
    {
        private Guid _guid;

        private string _description;

        public override string ElementType => "Components";

        public Guid Guid
        {
            get => _guid;
            set
            {
                if (_guid == value)
                {
                    return;
                }

                _guid = value;
                IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the instance Guid.
        /// </summary>
        public Guid InstanceGuid { get; set; }

        public string Description
        {
            get => _description;
            set
            {
                if (_description == value)
                {
                    return;
                }

                _description = value;
                IsDirty = true;
            }
        }

        /// <summary>
        /// Each component builds its own provider from an empty string, whereas Project passes
        /// "Resources".
        /// </summary>
        public override ResourceProivder ResourceProvider { get; } = new ResourceProivder(string.Empty);
    }
}
