/*
 * Builds fixed sets of named integer values. Each set is a nested static class whose static
 * constructor creates one InternalEnumDefinition with a numeric identifier and a name, then
 * creates one EnumEntry per value through AddEntry. Each entry receives the same list it is added
 * to and the set's Definition, so the entries, their list and their definition all refer to one
 * another. A nested class is initialized the first time any of its static members is touched, and
 * its getter-only properties cannot change after that. CalculationStatus differs from the others:
 * it holds plain Int32 constants, with no EnumEntry objects and no Definition.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Only a container. Each nested class builds its own entries independently, so touching one
    /// set does not initialize the others.
    /// </summary>
    public static class InternalEnumerations
    {
        /// <summary>
        /// Creates an entry from the value and the name and passes it both the shared list and the
        /// definition. It then appends the entry to that list and returns it, so the caller can
        /// keep it in a property. The list order follows the order of the calls, not the numeric
        /// values. Nothing here checks for a repeated value or name.
        /// </summary>
        private static EnumEntry AddEntry(List<EnumEntry> entries, InternalEnumDefinition definition, int value, string name)
        {
            var entry = new EnumEntry(value, name, entries, definition);
            entries.Add(entry);
            return entry;
        }

        public static class RoleList
        {
            public static EnumEntry Not_Assigned { get; }
            public static EnumEntry Nobody { get; }
            public static EnumEntry Observer { get; }
            public static EnumEntry Operator { get; }
            public static EnumEntry Engineer { get; }
            public static EnumEntry SafetyEngineer { get; }
            public static EnumEntry Administrator { get; }
            public static EnumEntry Production { get; }

            /// <summary>
            /// This one definition is shared by every entry of the set. It is getter-only, so it is
            /// fixed once the static constructor has run.
            /// </summary>
            public static InternalEnumDefinition Definition { get; }

            /// <summary>
            /// Definition is assigned before any AddEntry call because each entry receives
            /// Definition as an argument. Moving the assignment below the calls would hand the
            /// entries a null definition. The same order holds in every set below.
            /// </summary>
            static RoleList()
            {
                // Each set gets one list, which is handed to the definition first and then filled.
                // A new entry for a set must be added to that set's list through AddEntry and
                // stored in its own property.
                var entries = new List<EnumEntry>();
                Definition = new InternalEnumDefinition(entries, 18u, "RoleList");
                Not_Assigned = AddEntry(entries, Definition, 0, "Not_Assigned");
                // Values step by 10 from 0 to 70, so a list index is not the value. For example,
                // Observer is at index 2 in the list but has value 20.
                Nobody = AddEntry(entries, Definition, 10, "Nobody");
                Observer = AddEntry(entries, Definition, 20, "Observer");
                Operator = AddEntry(entries, Definition, 30, "Operator");
                Engineer = AddEntry(entries, Definition, 40, "Engineer");
                SafetyEngineer = AddEntry(entries, Definition, 50, "SafetyEngineer");
                Administrator = AddEntry(entries, Definition, 60, "Administrator");
                Production = AddEntry(entries, Definition, 70, "Production");
            }
        }
        /// <summary>
        /// Ok through Defaults take the values 0 to 5 in declaration order, so here each value
        /// equals the entry's position in the list.
        /// </summary>
        public static class SimulationResult
        {
            public static EnumEntry Ok { get; }
            public static EnumEntry InvalidData { get; }
            public static EnumEntry UnsupportedConfiguration { get; }
            public static EnumEntry Simulationerror { get; }
            /// <summary>
            /// This Openshaft is a different object from SimulationCondition.Openshaft even though
            /// the names match. Each belongs to its own definition, with identifiers 19 and 20.
            /// </summary>
            public static EnumEntry Openshaft { get; }
            public static EnumEntry Defaults { get; }

            public static InternalEnumDefinition Definition { get; }

            static SimulationResult()
            {
                var entries = new List<EnumEntry>();
                Definition = new InternalEnumDefinition(entries, 19u, "SimulationResult");
                Ok = AddEntry(entries, Definition, 0, "Ok");
                InvalidData = AddEntry(entries, Definition, 1, "InvalidData");
                UnsupportedConfiguration = AddEntry(entries, Definition, 2, "UnsupportedConfiguration");
                Simulationerror = AddEntry(entries, Definition, 3, "Simulationerror");
                Openshaft = AddEntry(entries, Definition, 4, "Openshaft");
                Defaults = AddEntry(entries, Definition, 5, "Defaults");
            }
        }
        public static class SimulationCondition
        {
            public static EnumEntry DefaultValues { get; }
            public static EnumEntry DefaultValuesManuallyChanged { get; }
            public static EnumEntry CalculatedValues { get; }
            public static EnumEntry CalculatedValuesManuallyChanged { get; }
            public static EnumEntry OnlineOptimizedValues { get; }
            public static EnumEntry OnlineOptimizedValuesManuallyChanged { get; }
            public static EnumEntry Openshaft { get; }
            public static EnumEntry OpenshaftsManuallyChanged { get; }
            public static EnumEntry UnsupportedValues { get; }
            public static EnumEntry UnsupportedValuesManuallyChanged { get; }
            public static EnumEntry InvalidValues { get; }
            public static EnumEntry CopiedFromRecord { get; }

            public static InternalEnumDefinition Definition { get; }

            /// <summary>
            /// Twelve entries take the values 0 to 11 in declaration order. Most states are
            /// followed by an entry whose name adds ManuallyChanged and whose value is one higher.
            /// For example, CalculatedValues is 2 and CalculatedValuesManuallyChanged is 3.
            /// InvalidValues and CopiedFromRecord have no such partner.
            /// </summary>
            static SimulationCondition()
            {
                var entries = new List<EnumEntry>();
                Definition = new InternalEnumDefinition(entries, 20u, "SimulationCondition");
                DefaultValues = AddEntry(entries, Definition, 0, "DefaultValues");
                DefaultValuesManuallyChanged = AddEntry(entries, Definition, 1, "DefaultValuesManuallyChanged");
                CalculatedValues = AddEntry(entries, Definition, 2, "CalculatedValues");
                CalculatedValuesManuallyChanged = AddEntry(entries, Definition, 3, "CalculatedValuesManuallyChanged");
                OnlineOptimizedValues = AddEntry(entries, Definition, 4, "OnlineOptimizedValues");
                OnlineOptimizedValuesManuallyChanged = AddEntry(entries, Definition, 5, "OnlineOptimizedValuesManuallyChanged");
                Openshaft = AddEntry(entries, Definition, 6, "Openshaft");
                OpenshaftsManuallyChanged = AddEntry(entries, Definition, 7, "OpenshaftsManuallyChanged");
                UnsupportedValues = AddEntry(entries, Definition, 8, "UnsupportedValues");
                UnsupportedValuesManuallyChanged = AddEntry(entries, Definition, 9, "UnsupportedValuesManuallyChanged");
                InvalidValues = AddEntry(entries, Definition, 10, "InvalidValues");
                CopiedFromRecord = AddEntry(entries, Definition, 11, "CopiedFromRecord");
            }
        }
        public static class HwSwitchConfiguration
        {
            public static EnumEntry NoFunction { get; }
            public static EnumEntry LimitNegativeNO { get; }
            public static EnumEntry LimitNegativeNC { get; }
            public static EnumEntry LimitPositiveNO { get; }
            public static EnumEntry LimitPositiveNC { get; }

            public static InternalEnumDefinition Definition { get; }

            static HwSwitchConfiguration()
            {
                var entries = new List<EnumEntry>();
                Definition = new InternalEnumDefinition(entries, 21u, "HwSwitchConfiguration");
                // The values are 10, 81, 82, 91 and 92, so neither list position nor a simple
                // count gives the value. NoFunction is 10 here but 1 in HomingSwitchConfiguration.
                // Entries with the same name in different sets are distinct and must be told apart
                // by their definition.
                NoFunction = AddEntry(entries, Definition, 10, "NoFunction");
                LimitNegativeNO = AddEntry(entries, Definition, 81, "LimitNegativeNO");
                LimitNegativeNC = AddEntry(entries, Definition, 82, "LimitNegativeNC");
                LimitPositiveNO = AddEntry(entries, Definition, 91, "LimitPositiveNO");
                LimitPositiveNC = AddEntry(entries, Definition, 92, "LimitPositiveNC");
            }
        }
        public static class HomingSwitchConfiguration
        {
            public static EnumEntry NoFunction { get; }
            public static EnumEntry HomingNO { get; }
            public static EnumEntry HomingNC { get; }

            public static InternalEnumDefinition Definition { get; }

            static HomingSwitchConfiguration()
            {
                var entries = new List<EnumEntry>();
                Definition = new InternalEnumDefinition(entries, 22u, "HomingSwitchConfiguration");
                // Values start at 1, so no entry in this set holds 0. The same is true of both
                // MountingPosition sets.
                NoFunction = AddEntry(entries, Definition, 1, "NoFunction");
                HomingNO = AddEntry(entries, Definition, 2, "HomingNO");
                HomingNC = AddEntry(entries, Definition, 3, "HomingNC");
            }
        }
        public static class LimitSwitchesConfiguration
        {
            public static EnumEntry Invalid { get; }
            public static EnumEntry NotUsed { get; }
            public static EnumEntry NormallyOpen { get; }
            public static EnumEntry NormallyClosed { get; }

            public static InternalEnumDefinition Definition { get; }

            static LimitSwitchesConfiguration()
            {
                var entries = new List<EnumEntry>();
                Definition = new InternalEnumDefinition(entries, 23u, "LimitSwitchesConfiguration");
                // Here 0 is an actual entry named Invalid, whereas the numbering in
                // HomingSwitchConfiguration begins at 1.
                Invalid = AddEntry(entries, Definition, 0, "Invalid");
                NotUsed = AddEntry(entries, Definition, 1, "NotUsed");
                NormallyOpen = AddEntry(entries, Definition, 2, "NormallyOpen");
                NormallyClosed = AddEntry(entries, Definition, 3, "NormallyClosed");
            }
        }
        public static class EncoderTypeConfiguration
        {
            public static EnumEntry None { get; }
            public static EnumEntry SingleTurn { get; }
            public static EnumEntry MultiTurn { get; }
            public static EnumEntry Relative { get; }

            public static InternalEnumDefinition Definition { get; }

            static EncoderTypeConfiguration()
            {
                var entries = new List<EnumEntry>();
                Definition = new InternalEnumDefinition(entries, 24u, "EncoderTypeConfiguration");
                // None takes 0, and the other three take 1 to 3 in declaration order.
                None = AddEntry(entries, Definition, 0, "None");
                SingleTurn = AddEntry(entries, Definition, 1, "SingleTurn");
                MultiTurn = AddEntry(entries, Definition, 2, "MultiTurn");
                Relative = AddEntry(entries, Definition, 3, "Relative");
            }
        }
        
        public static class DataTriggerMode
        {
            public static EnumEntry Userdefined { get; }
            public static EnumEntry BitmaskAND { get; }
            public static EnumEntry BitmaskOR { get; }
            public static EnumEntry Threshold { get; }
            
            public static InternalEnumDefinition Definition { get; }

            static DataTriggerMode()
            {
                var entries = new List<EnumEntry>();
                // Identifier 27 comes after 24 from EncoderTypeConfiguration. The identifiers in
                // this file are 18 to 24, 27, 110 and 111, so they are written out for each set
                // rather than derived from the set's position.
                Definition = new InternalEnumDefinition(entries, 27u, "DataTriggerMode");
                Userdefined = AddEntry(entries, Definition, 0, "Userdefined");
                BitmaskAND = AddEntry(entries, Definition, 1, "BitmaskAND");
                BitmaskOR = AddEntry(entries, Definition, 2, "BitmaskOR");
                Threshold = AddEntry(entries, Definition, 3, "Threshold");
            }
        }
        
        public static class MountingPositionFourPossibilitiesConfiguration
        {
            public static EnumEntry UpperLeft { get; }
            public static EnumEntry LowerLeft { get; }
            public static EnumEntry UpperRight { get; }
            public static EnumEntry LowerRight { get; }

            public static InternalEnumDefinition Definition { get; }

            static MountingPositionFourPossibilitiesConfiguration()
            {
                var entries = new List<EnumEntry>();
                // Identifier 110 has entries 1 to 4 in declaration order: UpperLeft 1, LowerLeft
                // 2, UpperRight 3, LowerRight 4. Both left positions therefore come before the
                // right ones.
                Definition = new InternalEnumDefinition(entries, 110u, "MountingPositionFourPossibilitiesConfiguration");
                UpperLeft = AddEntry(entries, Definition, 1, "UpperLeft");
                LowerLeft = AddEntry(entries, Definition, 2, "LowerLeft");
                UpperRight = AddEntry(entries, Definition, 3, "UpperRight");
                LowerRight = AddEntry(entries, Definition, 4, "LowerRight");
            }
        }
        
        public static class MountingPositionTwoPossibilitiesConfiguration
        {
            public static EnumEntry Right { get; }
            public static EnumEntry Left { get; }
            
            public static InternalEnumDefinition Definition { get; }

            static MountingPositionTwoPossibilitiesConfiguration()
            {
                var entries = new List<EnumEntry>();
                // Right is 1 and Left is 2. This is the reverse of the four-position set, where
                // the left entries take the lower numbers.
                Definition = new InternalEnumDefinition(entries, 111u, "MountingPositionTwoPossibilitiesConfiguration");
                Right = AddEntry(entries, Definition, 1, "Right");
                Left = AddEntry(entries, Definition, 2, "Left");
            }
        }

        /// <summary>
        /// The states of a calculation and their "edited by the user" variants, which the calculation status formula of
        /// the logic switches on as Int32. The values are chosen because no file names them.
        /// </summary>
        public static class CalculationStatus
        {
            /// <summary>
            /// These are compile-time constants, so C# copies their values into each calling
            /// assembly at build time. Changing a number here means those callers must be rebuilt.
            /// The values run from 0 to 9 in declaration order. Because they are plain ints,
            /// nothing ties a value to this class at run time, and any Int32 can be passed where
            /// these are expected.
            /// </summary>
            public const int Initializing = 0;
            public const int InitializingFinished = 1;
            public const int InitializingError = 2;
            public const int ProjectIsEditedByUser = 3;
            public const int ProjectIsEditedByUserAfterInitializingFinished = 4;
            public const int ProjectIsEditedByUserAfterInitializingError = 5;
            public const int OnlineValueEditedByUser = 6;
            public const int OnlineValueEditedByUserError = 7;
            public const int OnlineValueEditedByUserAndProjectIsEditedByUser = 8;
            public const int OnlineValueEditedByUserAndProjectIsEditedByUserError = 9;
        }
    }
}
