/*
 * Builds the full list of error groups once, in the constructor, from the objects returned by
 * CmmoBaseErrorObjects.ReadErrorObjects, and then serves it by group number or by enumeration. For
 * each object it finds the DeviceError whose Constants.Errors field name contains the number. It
 * takes the default error type from the initialization flags, the minimum and maximum types from
 * the adjustability flags, and the default reaction from a single-bit code. Lookups scan the list
 * from the start.
 */
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// Maps all error groups to group specific data.
    /// </summary>
    public class CmmoBaseErrorGroupMapping : IEnumerable<CmmoBaseErrorGroup>
    {
        /// <summary>
        /// This returns the first group whose Number matches, or null when none does. If the source
        /// holds duplicate numbers, the later groups can't be reached here but still appear when
        /// enumerating.
        /// </summary>
        public CmmoBaseErrorGroup this[int errorGroupNumber]
        {
            get
            {
                foreach (CmmoBaseErrorGroup group in this.errorGroups)
                {
                    if (group.Number == errorGroupNumber)
                    {
                        return group;
                    }
                }

                return null;
            }
        }

        public CmmoBaseErrorGroupMapping()
        {
            List<ErrorhandlerExcelInformation.ErrorObject> errorObjects = CmmoBaseErrorObjects.ReadErrorObjects();
            
            this.errorGroups = new List<CmmoBaseErrorGroup>();

            // Translate data from excel for internal usage!
            foreach (ErrorhandlerExcelInformation.ErrorObject obj in errorObjects)
            {
                // An unknown number falls back to Constants.Errors.Unknown, so every group gets a
                // DeviceError to take its translation key from.
                DeviceError error = GetDeviceError(obj.ErrorNumber);

                // The default type is worked out first because both the minimum and the maximum
                // fall back to it when their flags are off.
                CMMOBaseVarsT.ErrorTypesEnum defaultErrorType = GetErrorTypeEnumValue(obj);
                CMMOBaseVarsT.ErrorTypesEnum minType = GetMinimumErrorType(obj.AdjustabilityErrorWarning, obj.AdjustabilityIgnore, defaultErrorType);
                CMMOBaseVarsT.ErrorTypesEnum maxType = GetMaximumErrorType(obj.AdjustabilityErrorWarning, defaultErrorType);
                CMMOBaseVarsT.ErrorReactionsEnum defaultErrorReaction = GetErrorReactionEnumValue(obj.InitializationErrorReaction);

                // AvailableErrorReactions is passed as null, so only the source's reaction bit sum
                // reaches the group.
                this.errorGroups.Add(new CmmoBaseErrorGroup(
                    obj.Configurable,
                    obj.ErrorNumber,
                    error.TranslationKey,
                    minType,
                    maxType,
                    defaultErrorType,
                    defaultErrorReaction,
                    null,
                    obj.ErrorReactionSum,
                    obj.AdjustabilityDiagnosisSave,
                    obj.InitializationDiagnosisSave,
                    obj.FieldbusDependecy,
                    obj.MinCmmoVersion,
                    obj.MinEmcaVersion,
                    obj.Acknowlegeable));
            }
        }

        public IEnumerator<CmmoBaseErrorGroup> GetEnumerator()
        {
            return this.errorGroups.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.errorGroups.GetEnumerator();
        }

        /// <summary>
        /// This runs the same linear scan as the indexer, so checking Contains and then indexing
        /// scans the list twice.
        /// </summary>
        public bool Contains(int errorGroupNumber)
        {
            return this[errorGroupNumber] != null;
        }

        private static DeviceError GetDeviceError(int errorNumber)
        {
            DeviceError deviceError = Constants.Errors.Unknown;  // Default

            // We get a known value if we can construct the field name from the errornumber.
            System.Type t = typeof(Constants.Errors);
            // For error number 42 this looks for a field named Id42. GetField with only a name
            // finds public fields, and reading it with a null target assumes the field is static.
            System.Reflection.FieldInfo f = t.GetField("Id" + errorNumber);
            if (f != null)
            {
                // The cast throws InvalidCastException if a field with that name holds something
                // other than a DeviceError.
                deviceError = (DeviceError)f.GetValue(null);
            }

            return deviceError;
        }

        private static CMMOBaseVarsT.ErrorTypesEnum GetErrorTypeEnumValue(ErrorhandlerExcelInformation.ErrorObject errorObject)
        {
            // Ignore wins when InitializationIgnore is set. Otherwise InitializationErrorWarning
            // true gives Error and false gives Warning; for example, both flags false gives
            // Warning.
            CMMOBaseVarsT.ErrorTypesEnum retError = CMMOBaseVarsT.ErrorTypesEnum.Ignore;

            if (!errorObject.InitializationIgnore)
            {
                if (errorObject.InitializationErrorWarning)
                {
                    retError = CMMOBaseVarsT.ErrorTypesEnum.Error;
                }
                else
                {
                    retError = CMMOBaseVarsT.ErrorTypesEnum.Warning;
                }
            }

            return retError;
        }

        private static CMMOBaseVarsT.ErrorReactionsEnum GetErrorReactionEnumValue(int reaction)
        {
            CMMOBaseVarsT.ErrorReactionsEnum retError = CMMOBaseVarsT.ErrorReactionsEnum.InvalidEnumEntry;

            // Only the single-bit codes 0x1 to 0x40 map to A through G. Any other value, including
            // 0 or a combination such as 0x3, gives InvalidEnumEntry.
            switch (reaction)
            {
                case 0x1:
                    retError = CMMOBaseVarsT.ErrorReactionsEnum.A;
                    break;
                case 0x2:
                    retError = CMMOBaseVarsT.ErrorReactionsEnum.B;
                    break;
                case 0x4:
                    retError = CMMOBaseVarsT.ErrorReactionsEnum.C;
                    break;
                case 0x8:
                    retError = CMMOBaseVarsT.ErrorReactionsEnum.D;
                    break;
                case 0x10:
                    retError = CMMOBaseVarsT.ErrorReactionsEnum.E;
                    break;
                case 0x20:
                    retError = CMMOBaseVarsT.ErrorReactionsEnum.F;
                    break;
                case 0x40:
                    retError = CMMOBaseVarsT.ErrorReactionsEnum.G;
                    break;
            }

            return retError;
        }

        /// <summary>
        /// Gets minimum error type
        /// </summary>
        /// <param name="errorWarning">If an error / warning limit is configurable.</param>
        /// <param name="ignore">If the limit is ignorable.</param>
        /// <param name="type">The initialization error type.</param>
        /// <returns>The correct error based on the tupel.</returns>
        private static CMMOBaseVarsT.ErrorTypesEnum GetMinimumErrorType(bool errorWarning, bool ignore, CMMOBaseVarsT.ErrorTypesEnum type)
        {
            // Ignore takes precedence when both flags are set. With neither flag set the minimum
            // equals the default, so the type can't be lowered below it.
            if (ignore)
            {
                return CMMOBaseVarsT.ErrorTypesEnum.Ignore;
            }
            else if (errorWarning)
            {
                return CMMOBaseVarsT.ErrorTypesEnum.Warning;
            }
            else
            {
                return type;
            }
        }

        private static CMMOBaseVarsT.ErrorTypesEnum GetMaximumErrorType(bool errorWarning, CMMOBaseVarsT.ErrorTypesEnum type)
        {
            // If the type can be switched between error and warning, the ceiling is Error;
            // otherwise the default is also the maximum. For example, errorWarning true, ignore
            // false and default Warning give the range Warning to Error.
            if (errorWarning)
            {
                return CMMOBaseVarsT.ErrorTypesEnum.Error;
            }
            else
            {
                return type;
            }
        }

        /// <summary>
        /// Only the constructor fills this list; no member adds or removes groups afterwards.
        /// </summary>
        private readonly List<CmmoBaseErrorGroup> errorGroups;
    }
}
