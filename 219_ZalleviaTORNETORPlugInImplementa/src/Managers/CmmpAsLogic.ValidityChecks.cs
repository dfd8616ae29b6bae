using System.IO;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    public partial class CmmpAsLogic
    {
        /// <summary>Whether the name (with its extension) can be the file name of a user-defined motor.</summary>
        public static bool IsValidXMLFilename(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            return Path.GetFileNameWithoutExtension(fileName).Trim().Length > 0;
        }

        /// <summary>
        /// Whether the entry the user chose in a trace channel's numeric signal box is the freely selectable communication
        /// object (the box lists the entries of its variable that its filter shows).
        /// </summary>
        public static bool IsTraceComboBoxItemFreeSelectableCO(Zallevia.EditorSDK.Forms.ComboBox comboBox, int channel, IEditorServiceProvider serviceProvider)
        {
            if (comboBox.ValueVarLink == null || comboBox.ValueVarLink.EnumEntries == null || comboBox.SelectedIndex < 0)
            {
                return false;
            }
            int index = 0;
            foreach (ParaEnumEntry entry in comboBox.ValueVarLink.EnumEntries)
            {
                if (comboBox.ComboBoxFilter != null && !comboBox.ComboBoxFilter.EnumEntryVisible(entry))
                {
                    continue;
                }
                if (index == comboBox.SelectedIndex)
                {
                    return entry.Value == (int)CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject;
                }
                index++;
            }
            return false;
        }

        /// <summary>
        /// Whether the input can take the second encoder: X2A and X2B are the motor's own encoder inputs (X2A the resolver's,
        /// X2B the encoder's), so the one the motor uses is not free; X10 is free unless the synchronisation reads its
        /// master from it.
        /// </summary>
        public static bool IsValidSecondEncoderInput(bool isResolver, bool isEncoder, bool synchronisationUsed, CMMPASVarsT.SecondEncoderInputEnum input)
        {
            switch (input)
            {
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2A:
                    return !isResolver;
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2B:
                    return !isEncoder;
                case CMMPASVarsT.SecondEncoderInputEnum.Entry10:
                    return !synchronisationUsed;
                default:
                    return false;
            }
        }
    }
}
