/*
 * Builds fixed, numbered value sets for device description enumerations, with each set held in a
 * static class that exposes one EnumEntry per value plus one EnumDefinition. Each static
 * constructor creates an empty list and passes it to a new EnumDefinition along with a numeric id,
 * the set's name and a further unsigned value. It then creates every entry with its value, name,
 * the same list and the definition, and appends each entry right after creating it. The language
 * runs a static constructor once, before the first access to any static member, so callers read
 * ready entries without calling any setup. In both sets built here, entries are appended in
 * ascending value order with no gaps, so list position equals numeric value.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static partial class DcLinkPrechargeState
        {
            /// <summary>
            /// Runs once per type, before DcLinkPrechargeState's first static member is read, so
            /// every entry and Definition are set together.
            /// </summary>
            static DcLinkPrechargeState()
            {
                // The list is still empty when EnumDefinition's constructor runs; items arrive
                // only afterwards, so that constructor cannot see any entries at that point.
                var entries = new List<EnumEntry>();
                // Definition must be assigned before any entry is built, because each EnumEntry
                // call reads it. If this line moved below, every entry would receive null, the
                // auto-property's default. The id 1069U differs from the 1070U used for the next
                // set.
                Definition = new EnumDefinition(entries, 1069U, "DcLinkPrechargeState", 4U);

                // Each entry is created and then appended. Values run 0 to 5 without gaps, so
                // entries[n] has value n; for example, entries[4] is RelaisOn. An entry that is
                // created but never added stays reachable through its property yet is missing from
                // the shared list.
                RelaisOff = new EnumEntry(0, "RelaisOff", entries, Definition);
                entries.Add(RelaisOff);
                WaitForDcVoltage = new EnumEntry(1, "WaitForDcVoltage", entries, Definition);
                entries.Add(WaitForDcVoltage);
                WaitForZeroCrossing = new EnumEntry(2, "WaitForZeroCrossing", entries, Definition);
                entries.Add(WaitForZeroCrossing);
                WaitForRelay = new EnumEntry(3, "WaitForRelay", entries, Definition);
                entries.Add(WaitForRelay);
                RelaisOn = new EnumEntry(4, "RelaisOn", entries, Definition);
                entries.Add(RelaisOn);
                // Last value in this set; a new state placed after it would take 6 to keep
                // position equal to value.
                WaitForPrechargeTime = new EnumEntry(5, "WaitForPrechargeTime", entries, Definition);
                entries.Add(WaitForPrechargeTime);
            }
        }

        /// <summary>
        /// All members are get-only static auto-properties, so only this type's static constructor
        /// can assign them, and the set cannot change after type initialization.
        /// </summary>
        public static class AutotuningMeasurementChannel
        {
            /// <summary>
            /// The first forty properties form eight numbered groups of five, and each group uses
            /// the same five base names with suffixes _1 to _8.
            /// </summary>
            public static EnumEntry fftReal_1 { get; }
            public static EnumEntry fftImag_1 { get; }
            public static EnumEntry fftAbsValue_1 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_1 { get; }
            public static EnumEntry vectorActualVelocity_1 { get; }
            public static EnumEntry fftReal_2 { get; }
            public static EnumEntry fftImag_2 { get; }
            public static EnumEntry fftAbsValue_2 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_2 { get; }
            public static EnumEntry vectorActualVelocity_2 { get; }
            public static EnumEntry fftReal_3 { get; }
            public static EnumEntry fftImag_3 { get; }
            public static EnumEntry fftAbsValue_3 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_3 { get; }
            public static EnumEntry vectorActualVelocity_3 { get; }
            public static EnumEntry fftReal_4 { get; }
            public static EnumEntry fftImag_4 { get; }
            public static EnumEntry fftAbsValue_4 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_4 { get; }
            public static EnumEntry vectorActualVelocity_4 { get; }
            public static EnumEntry fftReal_5 { get; }
            public static EnumEntry fftImag_5 { get; }
            public static EnumEntry fftAbsValue_5 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_5 { get; }
            public static EnumEntry vectorActualVelocity_5 { get; }
            public static EnumEntry fftReal_6 { get; }
            public static EnumEntry fftImag_6 { get; }
            public static EnumEntry fftAbsValue_6 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_6 { get; }
            public static EnumEntry vectorActualVelocity_6 { get; }
            public static EnumEntry fftReal_7 { get; }
            public static EnumEntry fftImag_7 { get; }
            public static EnumEntry fftAbsValue_7 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_7 { get; }
            public static EnumEntry vectorActualVelocity_7 { get; }
            public static EnumEntry fftReal_8 { get; }
            public static EnumEntry fftImag_8 { get; }
            public static EnumEntry fftAbsValue_8 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_8 { get; }
            public static EnumEntry vectorActualVelocity_8 { get; }
            /// <summary>
            /// These six properties follow the eight groups and take values 40 to 45 in the static
            /// constructor.
            /// </summary>
            public static EnumEntry kpp { get; }
            public static EnumEntry kpv { get; }
            public static EnumEntry kiv { get; }
            public static EnumEntry fftRealMiddle { get; }
            public static EnumEntry fftImagMiddle { get; }
            public static EnumEntry fftAbsValMiddle { get; }
            /// <summary>
            /// Built from the same list that every entry below receives, and assigned before any
            /// entry is created.
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Creates 46 entries with values 0 to 45, in the same create-then-append pattern as
            /// the precharge states.
            /// </summary>
            static AutotuningMeasurementChannel()
            {
                var entries = new List<EnumEntry>();
                // Passes 1U as the last argument, where the precharge set passes 4U; what that
                // argument means is decided inside EnumDefinition.
                Definition = new EnumDefinition(entries, 1070U,
                    "AutotuningMeasurementChannel", 1U);

                // Within group n, value = 5*(n-1)+k, with k = 0 to 4 for fftReal, fftImag,
                // fftAbsValue, vectorSetpointCurrentVelocity and vectorActualVelocity. For
                // example, fftAbsValue_3 = 5*2+2 = 12 and vectorActualVelocity_8 = 5*7+4 = 39.
                fftReal_1 = new EnumEntry(0, "fftReal_1", entries, Definition);
                entries.Add(fftReal_1);
                fftImag_1 = new EnumEntry(1, "fftImag_1", entries, Definition);
                entries.Add(fftImag_1);
                fftAbsValue_1 = new EnumEntry(2, "fftAbsValue_1", entries, Definition);
                entries.Add(fftAbsValue_1);
                vectorSetpointCurrentVelocity_1 =
                    new EnumEntry(3, "vectorSetpointCurrentVelocity_1", entries, Definition);
                entries.Add(vectorSetpointCurrentVelocity_1);
                vectorActualVelocity_1 =
                    new EnumEntry(4, "vectorActualVelocity_1", entries, Definition);
                entries.Add(vectorActualVelocity_1);

                // Group 2 starts at 5*(2-1) = 5, directly after group 1's last value 4.
                fftReal_2 = new EnumEntry(5, "fftReal_2", entries, Definition);
                entries.Add(fftReal_2);
                fftImag_2 = new EnumEntry(6, "fftImag_2", entries, Definition);
                entries.Add(fftImag_2);
                fftAbsValue_2 = new EnumEntry(7, "fftAbsValue_2", entries, Definition);
                entries.Add(fftAbsValue_2);
                vectorSetpointCurrentVelocity_2 =
                    new EnumEntry(8, "vectorSetpointCurrentVelocity_2", entries, Definition);
                entries.Add(vectorSetpointCurrentVelocity_2);
                vectorActualVelocity_2 =
                    new EnumEntry(9, "vectorActualVelocity_2", entries, Definition);
                entries.Add(vectorActualVelocity_2);

                // Group 3 covers 10 to 14; group numbers and values must stay in step, or two
                // entries could share a number.
                fftReal_3 = new EnumEntry(10, "fftReal_3", entries, Definition);
                entries.Add(fftReal_3);
                fftImag_3 = new EnumEntry(11, "fftImag_3", entries, Definition);
                entries.Add(fftImag_3);
                fftAbsValue_3 = new EnumEntry(12, "fftAbsValue_3", entries, Definition);
                entries.Add(fftAbsValue_3);
                vectorSetpointCurrentVelocity_3 =
                    new EnumEntry(13, "vectorSetpointCurrentVelocity_3", entries, Definition);
                entries.Add(vectorSetpointCurrentVelocity_3);
                vectorActualVelocity_3 =
                    new EnumEntry(14, "vectorActualVelocity_3", entries, Definition);
                entries.Add(vectorActualVelocity_3);

                fftReal_4 = new EnumEntry(15, "fftReal_4", entries, Definition);
                entries.Add(fftReal_4);
                fftImag_4 = new EnumEntry(16, "fftImag_4", entries, Definition);
                entries.Add(fftImag_4);
                fftAbsValue_4 = new EnumEntry(17, "fftAbsValue_4", entries, Definition);
                entries.Add(fftAbsValue_4);
                vectorSetpointCurrentVelocity_4 =
                    new EnumEntry(18, "vectorSetpointCurrentVelocity_4", entries, Definition);
                entries.Add(vectorSetpointCurrentVelocity_4);
                vectorActualVelocity_4 =
                    new EnumEntry(19, "vectorActualVelocity_4", entries, Definition);
                entries.Add(vectorActualVelocity_4);

                fftReal_5 = new EnumEntry(20, "fftReal_5", entries, Definition);
                entries.Add(fftReal_5);
                fftImag_5 = new EnumEntry(21, "fftImag_5", entries, Definition);
                entries.Add(fftImag_5);
                fftAbsValue_5 = new EnumEntry(22, "fftAbsValue_5", entries, Definition);
                entries.Add(fftAbsValue_5);
                vectorSetpointCurrentVelocity_5 =
                    new EnumEntry(23, "vectorSetpointCurrentVelocity_5", entries, Definition);
                entries.Add(vectorSetpointCurrentVelocity_5);
                vectorActualVelocity_5 =
                    new EnumEntry(24, "vectorActualVelocity_5", entries, Definition);
                entries.Add(vectorActualVelocity_5);

                fftReal_6 = new EnumEntry(25, "fftReal_6", entries, Definition);
                entries.Add(fftReal_6);
                fftImag_6 = new EnumEntry(26, "fftImag_6", entries, Definition);
                entries.Add(fftImag_6);
                fftAbsValue_6 = new EnumEntry(27, "fftAbsValue_6", entries, Definition);
                entries.Add(fftAbsValue_6);
                vectorSetpointCurrentVelocity_6 =
                    new EnumEntry(28, "vectorSetpointCurrentVelocity_6", entries, Definition);
                entries.Add(vectorSetpointCurrentVelocity_6);
                vectorActualVelocity_6 =
                    new EnumEntry(29, "vectorActualVelocity_6", entries, Definition);
                entries.Add(vectorActualVelocity_6);

                fftReal_7 = new EnumEntry(30, "fftReal_7", entries, Definition);
                entries.Add(fftReal_7);
                fftImag_7 = new EnumEntry(31, "fftImag_7", entries, Definition);
                entries.Add(fftImag_7);
                fftAbsValue_7 = new EnumEntry(32, "fftAbsValue_7", entries, Definition);
                entries.Add(fftAbsValue_7);
                vectorSetpointCurrentVelocity_7 =
                    new EnumEntry(33, "vectorSetpointCurrentVelocity_7", entries, Definition);
                entries.Add(vectorSetpointCurrentVelocity_7);
                vectorActualVelocity_7 =
                    new EnumEntry(34, "vectorActualVelocity_7", entries, Definition);
                entries.Add(vectorActualVelocity_7);

                // Group 8 spans 35 to 39, leaving 40 as the next free value for the entries that
                // follow.
                fftReal_8 = new EnumEntry(35, "fftReal_8", entries, Definition);
                entries.Add(fftReal_8);
                fftImag_8 = new EnumEntry(36, "fftImag_8", entries, Definition);
                entries.Add(fftImag_8);
                fftAbsValue_8 = new EnumEntry(37, "fftAbsValue_8", entries, Definition);
                entries.Add(fftAbsValue_8);
                vectorSetpointCurrentVelocity_8 =
                    new EnumEntry(38, "vectorSetpointCurrentVelocity_8", entries, Definition);
                entries.Add(vectorSetpointCurrentVelocity_8);
                vectorActualVelocity_8 =
                    new EnumEntry(39, "vectorActualVelocity_8", entries, Definition);
                entries.Add(vectorActualVelocity_8);

                // The three non-FFT entries take 40, 41 and 42, in the same append order as their
                // values.
                kpp = new EnumEntry(40, "kpp", entries, Definition);
                entries.Add(kpp);
                kpv = new EnumEntry(41, "kpv", entries, Definition);
                entries.Add(kpv);
                kiv = new EnumEntry(42, "kiv", entries, Definition);
                entries.Add(kiv);
                // The three Middle entries take 43 to 45, so the list ends with 46 items, and the
                // last position (45) equals the last value.
                fftRealMiddle = new EnumEntry(43, "fftRealMiddle", entries, Definition);
                entries.Add(fftRealMiddle);
                fftImagMiddle = new EnumEntry(44, "fftImagMiddle", entries, Definition);
                entries.Add(fftImagMiddle);
                fftAbsValMiddle =
                    new EnumEntry(45, "fftAbsValMiddle", entries, Definition);
                entries.Add(fftAbsValMiddle);
            }
        }

        public static partial class ECE_Source
        {
            /// <summary>
            /// Get-only static auto-property: only a static constructor or initializer of
            /// ECE_Source can assign it, and it reads null until then.
            /// </summary>
            public static EnumEntry ECE_EncoderPrimary { get; }

            /// <summary>
            /// Same rule as ECE_EncoderPrimary; it holds no value until ECE_Source's static
            /// initialization assigns it.
            /// </summary>
            public static EnumEntry ECE_EncoderSecondary { get; }

            /// <summary>
            /// Same rule as ECE_EncoderPrimary; ECE_Source's static initialization must assign it,
            /// or it stays null.
            /// </summary>
            public static EnumEntry ECE_PositionReference { get; }

            /// <summary>
            /// As in the other sets, the definition has to be assigned before its entries are
            /// built, because each entry takes the definition as an argument.
            /// </summary>
            public static EnumDefinition Definition { get; }
        }
    }
}
