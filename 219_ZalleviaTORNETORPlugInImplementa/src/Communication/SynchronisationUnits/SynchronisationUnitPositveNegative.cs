/*
 * A synchronisation unit downloads a checkbox state together with a positive and a negative limit
 * value, and shows the two limits as one range "negative .. positive". The constructor fixes the
 * order checkbox, positive, negative, and both getters depend on that order through indexes 1 and
 * 2. The checkbox value is synchronised but never shown. The label is the positive panel's
 * translation, cut after its first colon.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.SynchronisationUnits
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.EditorSDK.Forms;

    public class SynchronisationUnitPositveNegative : SynchronisationUnit
    {
        public SynchronisationUnitPositveNegative(CheckBox checkBox, ValuePanel positive, ValuePanel negative)
            : base(positive.LabelTranslationKey)
        {
            ShowDetails = false;

            var synchronizedVariables = new List<SynchronizedVariable>();

            // Index 0; only the two value panels pass a unit type.
            synchronizedVariables.Add(new SynchronizedVariable(checkBox.CheckedVar, null, SyncAction.Download));
            synchronizedVariables.Add(
                new SynchronizedVariable(positive.ValueVar, positive.UnitType, SyncAction.Download));
            synchronizedVariables.Add(
                new SynchronizedVariable(negative.ValueVar, negative.UnitType, SyncAction.Download));

            AddSynchronizedVariables(synchronizedVariables.ToArray());
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            SynchronizedVariable[] synchronizedVariables = GetSynchronizedVariables();

            // The negative value at index 2 comes first, e.g. -10 and 10 give "-10 .. 10".
            return string.Format("{0} .. {1}", synchronizedVariables[2].GetDeviceValue(plugin),
                                                synchronizedVariables[1].GetDeviceValue(plugin));
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            SynchronizedVariable[] synchronizedVariables = GetSynchronizedVariables();

            return string.Format("{0} .. {1}", synchronizedVariables[2].GetDisplayValue(plugin),
                                                synchronizedVariables[1].GetDisplayValue(plugin));
        }

        public override string GetTranslation(DrivesPlugin plugin)
        {
            string translation = base.GetTranslation(plugin);
            // Keeps text up to and including the first colon, e.g. "Limit: positive" becomes
            // "Limit:"; text without a colon is returned unchanged.
            int indexOfSeparator = translation.IndexOf(':');
            
            if (indexOfSeparator >= 0)
            {
                return translation.Substring(0, indexOfSeparator + 1);    
            }

            return translation;
        }
    }
}
