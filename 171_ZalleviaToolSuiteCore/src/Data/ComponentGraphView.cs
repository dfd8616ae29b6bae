/*
 * Binds the generic suite graph view to SuiteComponent and SuiteConnection, accepts only a
 * ComponentGraph as source and forwards the component id and optional connection type to the base.
 */
using System;
using Zallevia.ToolSuite.Graph;

namespace Zallevia.ToolSuite.Core.Data
{
    public class ComponentGraphView : SuiteComponentGraphView<SuiteComponent, SuiteConnection>
    {
        public ComponentGraphView(ComponentGraph source, Guid componentId) : base(source, componentId)
        {
        }

        public ComponentGraphView(ComponentGraph source, Guid componentId, Guid connectionType) : base(source, componentId, connectionType)
        {
        }
    }
}
