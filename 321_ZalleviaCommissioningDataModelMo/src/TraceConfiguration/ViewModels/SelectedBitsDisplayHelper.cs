/*
 * Shows selected bits as binary text, with the lowest bit on the right, a space between groups of
 * four, 1 for selected indexes and 0 otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration.ViewModels
{
    public static class SelectedBitsDisplayHelper
    {
        public static string GetObjectValueAsBitString(IDataTypeDefinition dataTypeDefinition, IEnumerable<byte> selectedBitIndexes)
        {
            // Turned into a list so that each Contains call does not enumerate the source again.
            selectedBitIndexes = selectedBitIndexes?.ToList();

            var bitLength = dataTypeDefinition?.BitCount ?? 0;

            var sb = new StringBuilder();

            // Each character is put at the front: for BitCount 8 and indexes {0, 5} the result is
            // "0010 0001". A null definition gives an empty string.
            for (byte i = 0; i < bitLength; i++)
            {
                if (i != 0 && (i % 4) == 0)
                {
                    sb.Insert(0, " ");
                }

                if (selectedBitIndexes != null && selectedBitIndexes.Contains(i))
                {
                    sb.Insert(0, '1');
                }
                else
                {
                    sb.Insert(0, '0');
                }
            }

            return sb.ToString();
        }
    }
}
