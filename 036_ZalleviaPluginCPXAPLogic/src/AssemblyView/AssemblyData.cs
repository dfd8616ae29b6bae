/*
 * Describes one process-data assembly whose values are fixed when it is built. The constructor
 * stores the type and entries, then sets the byte size, then formats a display name. The name is
 * built from Size, so GetSize has to run before CreateAssemblyName.
 */
using System.Collections.Generic;
using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;

namespace Zallevia.Plugin.CPX_AP.Logic.AssemblyView
{
    public class AssemblyData : IAssemblyData
    {
        public string AssemblyName { get; }
        public AssemblyType Type { get; }
        public uint Size { get; }
        public IEnumerable<IAssemblyEntry> Entries { get; }

        public AssemblyData(AssemblyType type, IEnumerable<IAssemblyEntry> entries, uint size)
        {
            Entries = entries;
            Type = type;
            Size = GetSize(size);
            AssemblyName = CreateAssemblyName();
        }

        private string CreateAssemblyName()
        {
            // With padding above 1 the name also shows how many units of the padding width fit
            // into Size. For example, padding 2 and Size 8 give "(4 INT/ 8 Bytes)".
            if (Type.Padding > 1)
            {
                var typeSize = Size / Type.Padding;
                return $"{Type.Id} - {Type.Name} ({typeSize} {GetTypeUnit()}/ {Size} Bytes)";
            }

            return $"{Type.Id} - {Type.Name} ({Size} Bytes)";
        }

        /// <summary>
        /// For the listed type ids, the passed size is divided by 8 with integer division, so 36
        /// gives 4. Every other id ignores the argument and uses the type's own fixed Size.
        /// </summary>
        private uint GetSize(uint calculatedSize)
        {
            switch (Type.Id)
            {
                case 100:
                case 101:
                case 102:
                case 103:
                case 104:
                case 105:
                case 129:
                case 131:
                case 132:
                case 133: return calculatedSize / 8;
                default: return Type.Size;
            }
        }

        private string GetTypeUnit()
        {
            switch (Type.Padding)
            {
                case 1: return "SINT";
                case 2: return "INT";
                case 4: return "DINT";
                // A padding other than 1, 2 or 4 gives an empty unit, which leaves just the count
                // before the slash.
                default: return string.Empty;
            }
        }
    }
}
