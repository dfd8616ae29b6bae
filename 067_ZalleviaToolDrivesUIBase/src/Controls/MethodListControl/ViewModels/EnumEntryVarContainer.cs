// VarContainer's factory builds it for a method variable with an enum definition.
using System.Linq;

using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Controls.MethodListControl.ViewModels
{
    /// <summary>
    /// Holds one enum variable of a device method; its range is the first to the last entry of the enum.
    /// </summary>
    public class EnumEntryVarContainer : VarContainer<EnumEntry>
    {
        public EnumEntryVarContainer(IMethodDefinition methodDefinition
                                   , IMethodVarDefinition methodVarDefinition
                                   , EnumEntry value
                                   , int? index
                                   , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }

        /// <summary>The entry's index in hex, e.g. "0xA" for index 10.</summary>
        public override string ValueTextInHex => Value == null ? null : "0x" + Value.Index.ToString("X");
        public override EnumEntry Default => Value?.Possibilities?.FirstOrDefault();
        public override EnumEntry DefaultMaximum => Value?.Possibilities?.LastOrDefault();
        public override EnumEntry DefaultMinimum => Value?.Possibilities?.FirstOrDefault();
        public override uint? MaxStringLength => null;
    }
}
