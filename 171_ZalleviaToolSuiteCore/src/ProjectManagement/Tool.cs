/*
 * Obsolete project element of type "Tools" that carries a Guid and its own resource provider,
 * created with an empty string.
 */
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;

using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    [Obsolete]
    public class Tool : ProjectElement
    {
        public override string ElementType => "Tools";

        public Guid Guid
        {
            get { return _guid; }
            set
            {
                // Assigning the same Guid again leaves IsDirty untouched.
                if (_guid == value)
                {
                    return;
                }
                _guid = value;
                IsDirty = true;
            }
        }

        private Guid _guid;

        public override ResourceProvider ResourceProvider { get; } = new ResourceProvider(string.Empty);
    }
}
