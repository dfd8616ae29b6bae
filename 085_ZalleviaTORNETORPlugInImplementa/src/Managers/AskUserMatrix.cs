using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// The AskUserMatrix class holds all information regarding which ResetDataItems
    /// are affected when a different ChangingItem is changed.
    /// There are methods included to retrieve the information stored.
    /// </summary>
    public class AskUserMatrix
    {
        /// <summary>
        /// Each ChangingItem maps to the ResetDataItems whose settings are reset when it changes.
        /// Registration throws on a repeated key, so each ChangingItem may be registered only once.
        /// </summary>
        private readonly Dictionary<ChangingItems, List<ResetDataItems>> _affectedResetDataItems = new Dictionary<ChangingItems, List<ResetDataItems>>();
        /// <summary>
        /// Maps each ResetDataItem to a translation key ID, not to the translated text. The dialog
        /// side looks the text up from the key.
        /// </summary>
        private readonly Dictionary<ResetDataItems, String> _resetDataTranslations = new Dictionary<ResetDataItems, String>();

        /// <summary>
        /// The AskUserMatrix Constructor is responsible for registering:
        /// All AffectedResetDataItems depending on a ChangingItem.
        /// All TranslationKeys of the ResetDataItems that should be shown in the upcoming AskUserDialog.
        /// </summary>
        /// <param name="serviceProvider"> Gives access to the CMMXBase translation table</param>
        public AskUserMatrix(IEditorServiceProvider serviceProvider)
        {
            #region Register Affected ResetData
           
            // X1  : X10 : X9 : X7
            // Note: when the affected planes are changed in EFFB, then do not forget to change it in the matrix!
            RegisterAffectedResetDataItems(ChangingItems.OptionSlot,new ResetDataItems[]{ResetDataItems.ControlInterface,
                ResetDataItems.OperationModes,
                ResetDataItems.SetpointSelection,
                ResetDataItems.Fieldbus,//X10
                ResetDataItems.IoDigitalMode,//X9
                ResetDataItems.Synchronization,//X9
                ResetDataItems.EncoderEmulation});//X7
            
            // ControlInterface lists the OptionSlot entries minus those tied to X9 sync and X7
            // emulation. A control interface change therefore leaves Synchronization and
            // EncoderEmulation alone.
            RegisterAffectedResetDataItems(ChangingItems.ControlInterface,new ResetDataItems[]{ResetDataItems.OperationModes,
                ResetDataItems.SetpointSelection,
                ResetDataItems.Fieldbus,
                ResetDataItems.IoDigitalMode});
            
            // The Motor order puts MotorData first. Lookups keep this order, so it is the order
            // the user sees.
            RegisterAffectedResetDataItems(ChangingItems.Motor,new ResetDataItems[]{ResetDataItems.MotorData,ResetDataItems.AxisData,ResetDataItems.ClosedLoopSettings,ResetDataItems.Homing});

            // Axis, ParallelMount and ExternalGear share one list that also includes Defaults. The
            // AxisSetup, mounting kit and shaft entries use the same list without Defaults.
            RegisterAffectedResetDataItems(ChangingItems.Axis,new ResetDataItems[]{ResetDataItems.AxisData,
                ResetDataItems.MotorData,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing,
                ResetDataItems.Defaults,
                ResetDataItems.AnalogIo,
                ResetDataItems.DirectMode,
                ResetDataItems.JogMode});

            // Kept identical to the Axis list. A change to one list is not carried over to the
            // other.
            RegisterAffectedResetDataItems(ChangingItems.ParallelMount,new ResetDataItems[]{ResetDataItems.AxisData,
                ResetDataItems.MotorData,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing,
                ResetDataItems.Defaults,
                ResetDataItems.AnalogIo,
                ResetDataItems.DirectMode,
                ResetDataItems.JogMode});

            // Unlike Axis, this list has no Defaults, so the profile defaults survive an axis
            // setup change.
            RegisterAffectedResetDataItems(ChangingItems.AxisSetup,new ResetDataItems[]{ResetDataItems.MotorData,
                ResetDataItems.AxisData,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing,
                ResetDataItems.AnalogIo, 
                ResetDataItems.DirectMode,
                ResetDataItems.JogMode});

            RegisterAffectedResetDataItems(ChangingItems.MountingKit,new ResetDataItems[]{ResetDataItems.MotorData,
                ResetDataItems.AxisData,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing,
                ResetDataItems.AnalogIo,    
                ResetDataItems.DirectMode,
                ResetDataItems.JogMode});
	    
            RegisterAffectedResetDataItems(ChangingItems.MountingKitConnectionShaft,new ResetDataItems[]{
                ResetDataItems.MotorData,
                ResetDataItems.AxisData,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing,
                ResetDataItems.AnalogIo,    
                ResetDataItems.DirectMode,
                ResetDataItems.JogMode});

            RegisterAffectedResetDataItems(ChangingItems.ConnectionShaftLength,new ResetDataItems[]{ResetDataItems.MotorData,
                ResetDataItems.AxisData,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing,
                ResetDataItems.AnalogIo,    
                ResetDataItems.DirectMode,
                ResetDataItems.JogMode});

            // InternalGear and BrakeInstalled reset only the drive-side data (motor, axis, closed
            // loop, homing). They leave Defaults and the operating mode pages alone.
            RegisterAffectedResetDataItems(ChangingItems.InternalGear,new ResetDataItems[]{ResetDataItems.MotorData,
                ResetDataItems.AxisData,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing});
        
            RegisterAffectedResetDataItems(ChangingItems.BrakeInstalled,new ResetDataItems[]{ResetDataItems.MotorData,
                ResetDataItems.AxisData,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing});

	    RegisterAffectedResetDataItems(ChangingItems.ExternalGear,new ResetDataItems[]{ResetDataItems.AxisData,
                ResetDataItems.MotorData,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing,
                ResetDataItems.Defaults,
                ResetDataItems.AnalogIo,    
                ResetDataItems.DirectMode,
                ResetDataItems.JogMode});

            // WorkingStroke is the only mechanical item that also resets SoftwareLimits, because
            // the limits depend on the usable stroke.
            RegisterAffectedResetDataItems(ChangingItems.WorkingStroke,new ResetDataItems[]{ResetDataItems.ClosedLoopSettings,
                ResetDataItems.AxisData,
                ResetDataItems.MotorData,
                ResetDataItems.Homing,
                ResetDataItems.Defaults,
                ResetDataItems.SoftwareLimits});

            // FeedConstant omits MotorData, unlike the other mechanical items.
            RegisterAffectedResetDataItems(ChangingItems.FeedConstant,new ResetDataItems[]{ResetDataItems.ClosedLoopSettings,
                ResetDataItems.AxisData,
                ResetDataItems.Homing,
                ResetDataItems.Defaults});

            // Both homing items also reset SoftwareLimits, since the limits depend on the homing
            // reference. The manager shows an extra hint for these two items.
            RegisterAffectedResetDataItems(ChangingItems.HomingDestination,new ResetDataItems[]{ResetDataItems.Homing,ResetDataItems.SoftwareLimits});
        
            RegisterAffectedResetDataItems(ChangingItems.HomingDirection,new ResetDataItems[]{ResetDataItems.Homing,ResetDataItems.SoftwareLimits});

            // Only SetpointSelection is registered here. The manager adds the other profile mode's
            // key at call time when the control interface is analog input or digital I/O.
            RegisterAffectedResetDataItems(ChangingItems.ProfileVelocityMode,new ResetDataItems[]{ResetDataItems.SetpointSelection});

            RegisterAffectedResetDataItems(ChangingItems.ProfileTorqueMode,new ResetDataItems[]{ResetDataItems.SetpointSelection});
            
            // The enum name is spelled this way. Callers must use the same spelling.
            RegisterAffectedResetDataItems(ChangingItems.X10Synchronication,new ResetDataItems[]{ResetDataItems.Synchronization});

            RegisterAffectedResetDataItems(ChangingItems.X10EncoderEmulation,new ResetDataItems[]{ResetDataItems.EncoderEmulation});

            // LoadVoltage is the only item besides TotalLoad that resets Limits.
            RegisterAffectedResetDataItems(ChangingItems.LoadVoltage, new ResetDataItems[] { 
                ResetDataItems.Limits,
                ResetDataItems.MotorData,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing});

            RegisterAffectedResetDataItems(ChangingItems.HomingModeUsed,new ResetDataItems[]{ResetDataItems.Homing});

            RegisterAffectedResetDataItems(ChangingItems.FlyingMeasureUsed,new ResetDataItems[]{ResetDataItems.IoDigitalMode});

            RegisterAffectedResetDataItems(ChangingItems.TotalLoad, new ResetDataItems[] { ResetDataItems.Limits, ResetDataItems.AxisData });

            RegisterAffectedResetDataItems(ChangingItems.AnalogOutputFunction, new ResetDataItems[]{ResetDataItems.AnalogOutputScaling});

            RegisterAffectedResetDataItems(ChangingItems.DefaultsAcceleration,new ResetDataItems[]{ResetDataItems.ProfileDefaults});

            RegisterAffectedResetDataItems(ChangingItems.DefaultsJerk,new ResetDataItems[]{ResetDataItems.ProfileDefaults});

            RegisterAffectedResetDataItems(ChangingItems.DefaultsVelocity, new ResetDataItems[] { ResetDataItems.ProfileDefaults });

            // new ResetDataItems[0] is an empty array. The lookup therefore returns nothing for
            // this item.
            RegisterAffectedResetDataItems(ChangingItems.FieldReductionEnable, new ResetDataItems[0]);
           
            #endregion

            #region Register Translations
            
            // The cast throws InvalidCastException if the provider's TransTable is not a
            // CMMXBaseTranslationTable.
            CMMXBaseTranslationTable translation = (CMMXBaseTranslationTable) serviceProvider.TransTable;

            RegisterResetDataTranslation(ResetDataItems.ControlInterface,translation.ResetDataControlInterface.ID);
            RegisterResetDataTranslation(ResetDataItems.OperationModes,translation.ResetDataOperationModes.ID);
            RegisterResetDataTranslation(ResetDataItems.SetpointSelection,translation.ResetDataSetpointSelection.ID);
            // ProfileVelocityMode and ProfileTorqueMode have translations but no matrix entry
            // lists them. The manager appends their keys by hand.
            RegisterResetDataTranslation(ResetDataItems.ProfileVelocityMode, translation.ResetDataProfileVelocityMode.ID);
            RegisterResetDataTranslation(ResetDataItems.ProfileTorqueMode, translation.ResetDataProfileForceTorqueMode.ID);
            RegisterResetDataTranslation(ResetDataItems.MotorData,translation.ResetDataMotorData.ID);
            RegisterResetDataTranslation(ResetDataItems.AxisData,translation.ResetDataAxisData.ID);
            RegisterResetDataTranslation(ResetDataItems.ClosedLoopSettings,translation.ResetDataClosedLoopSettings.ID);
            RegisterResetDataTranslation(ResetDataItems.SoftwareLimits,translation.ResetDataSoftwareLimits.ID);
            RegisterResetDataTranslation(ResetDataItems.Synchronization,translation.ResetDataSynchronization.ID);
            RegisterResetDataTranslation(ResetDataItems.EncoderEmulation,translation.ResetDataEncoderEmulation.ID);
            RegisterResetDataTranslation(ResetDataItems.Fieldbus,translation.ResetDataFieldBus.ID);
            RegisterResetDataTranslation(ResetDataItems.IoDigitalMode,translation.ResetDataIoDigitalMode.ID);
            RegisterResetDataTranslation(ResetDataItems.Limits,translation.ResetDataLimits.ID);
            RegisterResetDataTranslation(ResetDataItems.Homing,translation.ResetDataHoming.ID);
            RegisterResetDataTranslation(ResetDataItems.DirectMode,translation.ResetDataDirectMode.ID);
            RegisterResetDataTranslation(ResetDataItems.JogMode,translation.ResetDataJogMode.ID);
            RegisterResetDataTranslation(ResetDataItems.AnalogIo,translation.ResetDataAnalogIo.ID);
            RegisterResetDataTranslation(ResetDataItems.Defaults,translation.ResetDataDefaults.ID);
            // ProfileDefaults reuses the Defaults key, so both items show the same text in the
            // dialog.
            RegisterResetDataTranslation(ResetDataItems.ProfileDefaults,translation.ResetDataDefaults.ID);
            RegisterResetDataTranslation(ResetDataItems.AnalogOutputScaling,translation.ResetDataAnalogOutputScaling.ID);
            #endregion
        }
        /// <summary>
        /// Returns the translation that was registered for a ResetDataItem.
        /// </summary>
        /// <param name="item"> ResetDataItem for which the corresponding translation is to be returned</param>
        /// <returns> Returns a string containing the translation</returns>
        public String GetResetDataTranslation(ResetDataItems item)
        {
            // Throws KeyNotFoundException for an item with no registered translation. The
            // list-based lookup falls back to the enum name instead.
            return _resetDataTranslations[item];
        }

        /// <summary>
        /// Returns a list containing all ResetDataItems which models are affected by a change to a ChangingItems.
        /// </summary>
        /// <param name="item"> ChangingItems for which the affected ResetDataItems are to be determined</param>
        /// <returns> Returns a list containing the affected ResetDataitems</returns>
        public List<ResetDataItems> GetAffectedResetDataItems(ChangingItems item)
        {
            // Wraps the single item so both overloads share one code path for ordering and
            // deduplication.
            return GetAffectedResetDataItems(new List<ChangingItems> { item });       
        }

        /// <summary>
        /// Returns a list containing all ResetDataItems which models are affected by a change to a number of ChangingItems.
        /// </summary>
        /// <param name="items"> List containing the ChangingItems for which the affected ResetDataitems are to be determined</param>
        /// <returns> Returns a list containing the affected ResetDataitems</returns>
        public List<ResetDataItems> GetAffectedResetDataItems(List<ChangingItems> items)
        {
            // The result keeps first-seen order across the items and drops duplicates. For
            // example, Motor followed by HomingDirection gives MotorData, AxisData,
            // ClosedLoopSettings, Homing, SoftwareLimits, with Homing listed once.
            List<ResetDataItems> result = new List<ResetDataItems>();
            foreach (ChangingItems item in items )
            {
                
                // Items that were never registered add nothing. An empty input list returns an
                // empty list, not null.
                if (_affectedResetDataItems.ContainsKey(item)) 
                {
                    foreach (ResetDataItems resetDataItem in _affectedResetDataItems[item])
                    {
                        // The linear Contains makes this quadratic, which is acceptable for the
                        // few dozen enum values involved.
                        if (result.Contains(resetDataItem))
                        {
                        }
                        else
                        { 
                            result.Add(resetDataItem);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a list containing the translation keys of all ResetDataItems affected by a change to a specific ChangingItems
        /// </summary>
        /// <param name="item"> ChangingItems for which the translation keys of the affected ResetDataItems are to be determined</param>
        /// <returns> Returns a list containing the translation keys</returns>
        public List<String> GetAffectedResetDataTranslationKeys(ChangingItems item)
        {
            // The returned list is a new instance, so callers may append extra keys to it without
            // touching the matrix.
            return GetAffectedResetDataTranslationKeys(new List<ChangingItems> { item });
        }

        /// <summary>
        /// Returns a list containing the translation keys of all ResetDataItems affected by a change to a number of ChangingItems
        /// </summary>
        /// <param name="items"> List containing the ChangingItems for which the translation keys of the affected ResetDataItems are to be determined</param>
        /// <returns> Returns a list containing the translation keys</returns>
        public List<String> GetAffectedResetDataTranslationKeys(List<ChangingItems> items)
        {
            // Keys come out in the same deduplicated order as the items. Two items that share a
            // key, such as Defaults and ProfileDefaults, can still yield that key twice.
            List<ResetDataItems> affectedResetDataItems = GetAffectedResetDataItems(items);
            List<String> affectedTranslationItems = new List<string>();
            foreach(ResetDataItems item in affectedResetDataItems)
            {
                if (_resetDataTranslations.ContainsKey(item))
                {
                    affectedTranslationItems.Add(_resetDataTranslations[item]);
                }
                else
                {
                    // Falls back to the enum name so an untranslated item still shows up in the
                    // dialog instead of throwing.
                    affectedTranslationItems.Add(item.ToString());
                }
            }
            return affectedTranslationItems;
        }

        private void RegisterResetDataTranslation(ResetDataItems resetData, string resetDataTranslationKey)
        {
            _resetDataTranslations.Add(resetData, resetDataTranslationKey);
        }

        private void RegisterAffectedResetDataItems(ChangingItems item, params ResetDataItems[] resetDataItems)
        {
            // Copies the array into a new list so the stored list is not shared with the caller's
            // params array.
            _affectedResetDataItems.Add(item, new List<ResetDataItems>(resetDataItems));
        }
    }
}
