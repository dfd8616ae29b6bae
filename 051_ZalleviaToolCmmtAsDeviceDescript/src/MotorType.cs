/*
 * Defines seven motor-type entries with values 0 to 6, starting with an undefined type at 0, each
 * a static get-only property set once in the static constructor. The constructor builds an empty
 * list and the EnumDefinition around it. It then constructs every entry with that list and
 * definition and appends it, so entry order in the list follows the values.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static class MotorType
        {
            public static EnumEntry MotorTypeUndefined { get; }
            public static EnumEntry MotorTypeStepper { get; }
            public static EnumEntry MotorTypeServo { get; }
            public static EnumEntry MotorTypeMtrDci { get; }
            public static EnumEntry MotorTypeLinear { get; }
            public static EnumEntry MotorTypeEmca { get; }
            public static EnumEntry MotorTypeMaxonEc { get; }

            public static EnumDefinition Definition { get; }

#pragma warning disable S3963
            /// <summary>
            /// Get-only static auto-properties can be assigned only during static initialization,
            /// so the entries and Definition are fixed once this constructor finishes.
            /// </summary>
            static MotorType()
#pragma warning restore S3963
   {
                var enumEntries = new System.Collections.Generic.List<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>();
                Definition = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumDefinition(enumEntries, 10576, "MotorType", 1, false, null);
                // The zero value belongs to the undefined entry, not to any named motor type.
                MotorTypeUndefined = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(0, "MotorTypeUndefined", enumEntries, Definition);
                enumEntries.Add(MotorTypeUndefined);
                MotorTypeStepper = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(1, "MotorTypeStepper", enumEntries, Definition);
                enumEntries.Add(MotorTypeStepper);
                MotorTypeServo = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(2, "MotorTypeServo", enumEntries, Definition);
                enumEntries.Add(MotorTypeServo);
                MotorTypeMtrDci = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(3, "MotorTypeMtrDci", enumEntries, Definition);
                enumEntries.Add(MotorTypeMtrDci);
                MotorTypeLinear = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(4, "MotorTypeLinear", enumEntries, Definition);
                enumEntries.Add(MotorTypeLinear);
                MotorTypeEmca = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(5, "MotorTypeEmca", enumEntries, Definition);
                enumEntries.Add(MotorTypeEmca);
                MotorTypeMaxonEc = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(6, "MotorTypeMaxonEc", enumEntries, Definition);
                enumEntries.Add(MotorTypeMaxonEc);
            }

        }
    }
}
