using Zallevia.ToolSuite.Core.ProjectManagement.Resources;

using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    /// <summary>
    /// A component stored in the project under "Components", named by the device tool's Guid and the component's instance Guid.
    /// </summary>
    public class Component : ProjectElement
    {
        private Guid _guid;

        private string _description;

        public override string ElementType => "Components";

        public Guid Guid
        {
            get { return _guid; }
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

        public Guid InstanceGuid { get; set; }

        public string Description
        {
            get { return _description; }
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

        public override ResourceProvider ResourceProvider { get; } = new ResourceProvider(string.Empty);
    }
}
