/*
 * Event arguments that pair a dynamic parameter creator definition with an appendix string. Both
 * are stored once in the constructor, exposed through get-only properties and not validated, so
 * either may be null.
 */
using System;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;

namespace Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator
{
    public class DictionaryListEventArgs : EventArgs
    {
        public DictionaryListEventArgs(IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, string appendix)
        {
            DynamicParameterCreatorDefinition = dynamicParameterCreatorDefinition;
            Appendix = appendix;
        }

        public IDynamicParameterCreatorDefinition DynamicParameterCreatorDefinition { get; }
        public string Appendix { get; }
    }
}
