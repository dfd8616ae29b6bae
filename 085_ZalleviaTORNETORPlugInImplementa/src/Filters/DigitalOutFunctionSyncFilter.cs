/*
 * Applies the same rule as DigitalOutFunctionFilter to DigitalOutFunctionSyncEnum values:
 * PositioningStarted and AcknowledgeTeach are hidden, every other entry is shown, and a null entry
 * throws.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Forms;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    public class DigitalOutFunctionSyncFilter : ComboBoxFilter
    {
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            if (enumEntry == null)
            {
                throw new ArgumentNullException(nameof(enumEntry));
            }

            // Values other than the two hidden cases leave the switch and reach the final return
            // true.
            switch ((CMMXBaseVarsT.DigitalOutFunctionSyncEnum) enumEntry.Value)
            {
                case CMMXBaseVarsT.DigitalOutFunctionSyncEnum.PositioningStarted:
                case CMMXBaseVarsT.DigitalOutFunctionSyncEnum.AcknowledgeTeach:
                    return false;
            }

            return true;
        }
    }
}
