/*
 * Holds compile-time Default, Minimum and Maximum constants for a set of named parameters, one
 * nested class per parameter. Every parameter class except PositionValues nests four variants,
 * LinearMetric, LinearImperial, RotativeMetric and RotativeImperial, and within each such
 * parameter the four variants carry identical values. PositionValues declares only LinearMetric.
 * Values are typed int, uint, string or double per parameter, so a caller must use the matching
 * type when reading or comparing them. Nothing here runs or keeps state, and no call order
 * applies: callers read a value by its full type path, for example
 * CMAXParameters.DiagnosticCode.LinearMetric.Maximum gives 255.
 */
using Zallevia.EditorSDK.Protocol;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute]
    public partial class CMAXParameters
    {
        /// <summary>
        /// The constructor does nothing and the class has no instance fields. Every value lives in
        /// nested const members, which C# reaches only through the type name and never through an
        /// instance, so creating a CMAXParameters object gives access to nothing extra. The same
        /// holds for the empty constructor of each nested class below.
        /// </summary>
        public CMAXParameters()
        {
        }

        /// <summary>
        /// ManufacturerHardwareVersion starts at its floor. Default and Minimum are both 256, so
        /// the default is the lowest value the range admits, and a smaller value such as 255 falls
        /// outside it. The ceiling 39321 also appears in VersionFHPP,
        /// SoftwareVersionsMinimumVersion and SoftwareVersionsRecommendedVersion, but each class
        /// holds its own copy, so editing one range leaves the others unchanged.
        /// </summary>
        public class ManufacturerHardwareVersion
        {
            public ManufacturerHardwareVersion()
            {
            }

            public class LinearMetric
            {
                /// <summary>
                /// These are public const fields, and C# compiles a const's value into every
                /// assembly that reads it. After a number here changes, each referencing assembly
                /// must be rebuilt, or it keeps the old value.
                /// </summary>
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }

            /// <summary>
            /// The imperial variant repeats the metric one value for value. Each variant is its own
            /// class with its own constants, so editing LinearMetric alone leaves LinearImperial,
            /// RotativeMetric and RotativeImperial at the old numbers, and the four no longer
            /// agree.
            /// </summary>
            public class LinearImperial
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }

            public class RotativeMetric
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }

            public class RotativeImperial
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }
        }

        /// <summary>
        /// The firmware version shares Default and Minimum 256 with the hardware version but allows
        /// a much higher top, 2040109465. That value still fits in an int, since it is 107374182
        /// below int.MaxValue (2147483647). BootloaderVersion and ProjectFirmwareVersion use the
        /// same ceiling.
        /// </summary>
        public class ManufacturerFirmwareVersion
        {
            public ManufacturerFirmwareVersion()
            {
            }

            public class LinearMetric
            {
                public const int Default = 256;
                public const int Minimum = 256;
                /// <summary>
                /// With Minimum 256 and Maximum 2040109465 inclusive, the range holds 2040109465 −
                /// 256 + 1 = 2040109210 values. Because the Maximum is below int.MaxValue, adding 1
                /// to it cannot overflow an int.
                /// </summary>
                public const int Maximum = 2040109465;
            }

            public class LinearImperial
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 2040109465;
            }

            public class RotativeMetric
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 2040109465;
            }

            public class RotativeImperial
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 2040109465;
            }
        }

        /// <summary>
        /// VersionFHPP is the one version parameter here whose Default does not sit on its Minimum.
        /// The default 257 is one above the floor 256, so 256 stays a valid value below the
        /// default. The ceiling 39321 matches ManufacturerHardwareVersion.
        /// </summary>
        public class VersionFHPP
        {
            public VersionFHPP()
            {
            }

            public class LinearMetric
            {
                public const int Default = 257;
                public const int Minimum = 256;
                /// <summary>
                /// A check that accepts Minimum ≤ value ≤ Maximum admits 256 and 39321 themselves,
                /// which gives 39321 − 256 + 1 = 39066 values in all. The default 257 is the second
                /// of them.
                /// </summary>
                public const int Maximum = 39321;
            }

            public class LinearImperial
            {
                public const int Default = 257;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }

            public class RotativeMetric
            {
                public const int Default = 257;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }

            public class RotativeImperial
            {
                public const int Default = 257;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }
        }


        /// <summary>
        /// This is a string parameter. Default is a string, but Minimum and Maximum are ints, so
        /// they cannot bound the default by value. VariantName, TORNETORProjectIdentifier,
        /// ManufacturerDeviceName, UserDeviceName, DriveManufacturer, HTTPDriveCatalogAddress,
        /// ZalleviaOrderNumber, Password, NameOfAxis and Reserviert use the same shape with the same
        /// 32 and 255 bounds.
        /// </summary>
        public class BuildDate
        {
            public BuildDate()
            {
            }

            public class LinearMetric
            {
                public const string Default = "-";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const string Default = "-";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const string Default = "-";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const string Default = "-";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// SoftwareVersionsMinimumVersion and SoftwareVersionsRecommendedVersion carry identical
        /// numbers in every variant: Default and Minimum 256, Maximum 39321. Nothing in these
        /// constants orders one parameter against the other, so a recommended value lower than the
        /// minimum value still lies inside both ranges.
        /// </summary>
        public class SoftwareVersionsMinimumVersion
        {
            public SoftwareVersionsMinimumVersion()
            {
            }

            public class LinearMetric
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }

            public class LinearImperial
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }

            public class RotativeMetric
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }

            public class RotativeImperial
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }
        }

        /// <summary>
        /// Because both defaults are 256, this parameter and SoftwareVersionsMinimumVersion hold
        /// the same number when each is left at its default.
        /// </summary>
        public class SoftwareVersionsRecommendedVersion
        {
            public SoftwareVersionsRecommendedVersion()
            {
            }

            public class LinearMetric
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }

            public class LinearImperial
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }

            public class RotativeMetric
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }

            public class RotativeImperial
            {
                public const int Default = 256;
                public const int Minimum = 256;
                public const int Maximum = 39321;
            }
        }

        /// <summary>
        /// BootloaderVersion lowers Minimum to 0 but keeps Default 256. Unlike the manufacturer
        /// versions, the default therefore sits inside the range rather than at its bottom, and 0
        /// through 255 are also admitted.
        /// </summary>
        public class BootloaderVersion
        {
            public BootloaderVersion()
            {
            }

            public class LinearMetric
            {
                public const int Default = 256;
                public const int Minimum = 0;
                public const int Maximum = 2040109465;
            }

            public class LinearImperial
            {
                public const int Default = 256;
                public const int Minimum = 0;
                public const int Maximum = 2040109465;
            }

            public class RotativeMetric
            {
                public const int Default = 256;
                public const int Minimum = 0;
                public const int Maximum = 2040109465;
            }

            public class RotativeImperial
            {
                public const int Default = 256;
                public const int Minimum = 0;
                public const int Maximum = 2040109465;
            }
        }

        public class VariantCode
        {
            public VariantCode()
            {
            }

            public class LinearMetric
            {
                public const int Default = 1;
                public const int Minimum = 0;
                public const int Maximum = -1;
            }

            public class LinearImperial
            {
                public const int Default = 1;
                public const int Minimum = 0;
                public const int Maximum = -1;
            }

            public class RotativeMetric
            {
                public const int Default = 1;
                public const int Minimum = 0;
                public const int Maximum = -1;
            }

            public class RotativeImperial
            {
                public const int Default = 1;
                public const int Minimum = 0;
                public const int Maximum = -1;
            }
        }

        public class VariantName
        {
            public VariantName()
            {
            }

            public class LinearMetric
            {
                public const string Default = "Standard Firmware";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const string Default = "Standard Firmware";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const string Default = "Standard Firmware";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const string Default = "Standard Firmware";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// ProjectFirmwareVersion differs from ManufacturerFirmwareVersion only at the bottom.
        /// Minimum and Default are both 0 instead of 256, so 0 is both the default and the lowest
        /// admitted value, while the top stays 2040109465.
        /// </summary>
        public class ProjectFirmwareVersion
        {
            public ProjectFirmwareVersion()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 2040109465;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 2040109465;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 2040109465;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 2040109465;
            }
        }

        /// <summary>
        /// ControllerSerialNumber uses uint, so these constants cannot hold a negative number, and
        /// 0 equals uint.MinValue. Default, Minimum and Maximum are all 0 here, the same numbers as
        /// in SupportedLanguages, AdditionalInformation, CurrentErrors, CurrentWarnings and
        /// ErrorStatusForTORNETOR.
        /// </summary>
        public class ControllerSerialNumber
        {
            public ControllerSerialNumber()
            {
            }

            public class LinearMetric
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class LinearImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeMetric
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
        }

        /// <summary>
        /// TORNETORProjectIdentifier's default is the one-character text "0", not the number zero.
        /// A caller that needs a numeric identifier has to parse it, and string comparison rules
        /// apply, so "0" and "00" count as different values.
        /// </summary>
        public class TORNETORProjectIdentifier
        {
            public TORNETORProjectIdentifier()
            {
            }

            public class LinearMetric
            {
                public const string Default = "0";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const string Default = "0";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const string Default = "0";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const string Default = "0";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// The device-name default is a fixed string constant made of letters, digits and hyphens.
        /// Nothing in this class pads, trims or otherwise reshapes it, so callers receive it
        /// exactly as written.
        /// </summary>
        public class ManufacturerDeviceName
        {
            public ManufacturerDeviceName()
            {
            }

            public class LinearMetric
            {
                public const string Default = "CPX-CMAX-C1-1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const string Default = "CPX-CMAX-C1-1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const string Default = "CPX-CMAX-C1-1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const string Default = "CPX-CMAX-C1-1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// UserDeviceName and ManufacturerDeviceName hold different default texts in every variant,
        /// so the two parameters never share a default even though their integer bounds are the
        /// same.
        /// </summary>
        public class UserDeviceName
        {
            public UserDeviceName()
            {
            }

            public class LinearMetric
            {
                public const string Default = "CMAX1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const string Default = "CMAX1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const string Default = "CMAX1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const string Default = "CMAX1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// This default text contains spaces and an ampersand. In a C# string constant these are
        /// ordinary characters, so any output format that treats the ampersand specially has to
        /// escape it when the value is written out.
        /// </summary>
        public class DriveManufacturer
        {
            public DriveManufacturer()
            {
            }

            public class LinearMetric
            {
                public const string Default = "Zallevia AG & Co. KG";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const string Default = "Zallevia AG & Co. KG";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const string Default = "Zallevia AG & Co. KG";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const string Default = "Zallevia AG & Co. KG";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// The address default is host-style text kept as a plain string. Nothing in this class
        /// builds it into a URI or checks it as one.
        /// </summary>
        public class HTTPDriveCatalogAddress
        {
            public HTTPDriveCatalogAddress()
            {
            }

            public class LinearMetric
            {
                public const string Default = "www.zallevia.com";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const string Default = "www.zallevia.com";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const string Default = "www.zallevia.com";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const string Default = "www.zallevia.com";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }
        }

        public class ZalleviaOrderNumber
        {
            public ZalleviaOrderNumber()
            {
            }

            public class LinearMetric
            {
                /// <summary>
                /// The default is a string made of digits, so it keeps its exact characters. That
                /// includes any leading zero a changed value might have, which an int constant
                /// would drop.
                /// </summary>
                public const string Default = "548932";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const string Default = "548932";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const string Default = "548932";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const string Default = "548932";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Password keeps the string default "0", while SystemPassword below is an int with default
        /// 0. Because the two types differ, a value cannot move from one to the other without an
        /// explicit conversion such as int.Parse or ToString.
        /// </summary>
        public class Password
        {
            public Password()
            {
            }

            public class LinearMetric
            {
                public const string Default = "0";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const string Default = "0";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const string Default = "0";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const string Default = "0";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// Minimum and Maximum are int.MinValue and int.MaxValue written as literals, so every int
        /// lies within range and a bounds check on this parameter rejects nothing. The Default 0
        /// sits near the middle of that span.
        /// </summary>
        public class SystemPassword
        {
            public SystemPassword()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = -2147483648;
                public const int Maximum = 2147483647;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = -2147483648;
                public const int Maximum = 2147483647;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = -2147483648;
                public const int Maximum = 2147483647;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = -2147483648;
                public const int Maximum = 2147483647;
            }
        }

        /// <summary>
        /// SystemTimeCountOperatingDays admits every non-negative int, from 0 through int.MaxValue.
        /// TimeStampDayOfOperation stops at 65535, so a value such as 70000 fits this range but not
        /// that one.
        /// </summary>
        public class SystemTimeCountOperatingDays
        {
            public SystemTimeCountOperatingDays()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 2147483647;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 2147483647;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 2147483647;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 2147483647;
            }
        }

        /// <summary>
        /// 86400000 is 24 × 60 × 60 × 1000, the number of milliseconds in 24 hours. If both ends of
        /// the range are inclusive, Minimum 0 and Maximum 86400000 span 86400001 values, and
        /// 86400000 itself is admitted. TimeStampTimeOfDay uses the same bounds.
        /// </summary>
        public class SystemTimeMillisecondsOfTheDay
        {
            public SystemTimeMillisecondsOfTheDay()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 86400000;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 86400000;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 86400000;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 86400000;
            }
        }

        /// <summary>
        /// Language spans only 0 and 1, with Default 0 at the lower end, and ClearMemory uses the
        /// same three numbers. Language is int while SupportedLanguages below is uint, so comparing
        /// the two makes C# convert both to long.
        /// </summary>
        public class Language
        {
            public Language()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
        }

        public class SupportedLanguages
        {
            public SupportedLanguages()
            {
            }

            public class LinearMetric
            {
                public const uint Default = 0;
                public const uint Minimum =0;
                public const uint Maximum = 0;
            }

            public class LinearImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeMetric
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
        }

        /// <summary>
        /// The defaults "1" here and "2" in Reserviert are text, so they compare by characters.
        /// Under ordinal string comparison "10" sorts before "2", which is the reverse of the
        /// numbers 10 and 2.
        /// </summary>
        public class NameOfAxis
        {
            public NameOfAxis()
            {
            }

            public class LinearMetric
            {
                public const string Default = "1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const string Default = "1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const string Default = "1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const string Default = "1";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }
        }

        public class Reserviert
        {
            public Reserviert()
            {
            }

            public class LinearMetric
            {
                public const string Default = "2";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const string Default = "2";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const string Default = "2";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const string Default = "2";
                public const int Minimum = 32;
                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// DiagnosticEvent admits 0 through 8 inclusive, nine values in all, with the default 0 at
        /// the bottom of the range.
        /// </summary>
        public class DiagnosticEvent
        {
            public DiagnosticEvent()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 8;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 8;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 8;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 8;
            }
        }

        /// <summary>
        /// DiagnosticCode runs from 0 through 255, which is 256 values and the full range of a C#
        /// byte. The constants are still int, so storing one in a byte needs a cast.
        /// </summary>
        public class DiagnosticCode
        {
            public DiagnosticCode()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 255;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 255;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 255;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 255;
            }
        }

        /// <summary>
        /// TimeStampTimeOfDay repeats the 0 to 86400000 bounds of SystemTimeMillisecondsOfTheDay in
        /// all four variants. The two classes are independent, so changing one range does not
        /// change the other.
        /// </summary>
        public class TimeStampTimeOfDay
        {
            public TimeStampTimeOfDay()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 86400000;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 86400000;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 86400000;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 86400000;
            }
        }

        public class AdditionalInformation
        {
            public AdditionalInformation()
            {
            }

            public class LinearMetric
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class LinearImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeMetric
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
        }

        /// <summary>
        /// ClearMemory's range of 0 to 1 holds two values with 0 as the default, so 1 is the only
        /// non-default setting the bounds allow.
        /// </summary>
        public class ClearMemory
        {
            public ClearMemory()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
        }

        /// <summary>
        /// NumberOfEntries and NumberOfUnreadEntries share the bounds 0 to 100 with default 0. The
        /// constants do not tie the unread count to the total, so both ranges admit, for example,
        /// 80 unread entries alongside 50 entries.
        /// </summary>
        public class NumberOfEntries
        {
            public NumberOfEntries()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100;
            }
        }

        public class NumberOfUnreadEntries
        {
            public NumberOfUnreadEntries()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100;
            }
        }

        public class CurrentErrors
        {
            public CurrentErrors()
            {
            }

            public class LinearMetric
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class LinearImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeMetric
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
        }

        public class CurrentWarnings
        {
            public CurrentWarnings()
            {
            }

            public class LinearMetric
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class LinearImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeMetric
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
        }

        /// <summary>
        /// TimeStampDayOfOperation tops out at 65535, which is 2^16 − 1 and equals ushort.MaxValue.
        /// Every admitted value therefore fits in 16 unsigned bits, even though the constants are
        /// int.
        /// </summary>
        public class TimeStampDayOfOperation
        {
            public TimeStampDayOfOperation()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 65535;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 65535;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 65535;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 65535;
            }
        }

        /// <summary>
        /// 0 to 89 is the same range as CurrentWarningToDisplayInTORNETOR.
        /// </summary>
        public class CurrentErrorOnDisplay
        {
            public CurrentErrorOnDisplay()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 89;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 89;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 89;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 89;
            }
        }

        /// <summary>
        /// CurrentErrorLevel runs from 0 through 15, sixteen values. Since 15 is 2^4 − 1, any
        /// admitted level fits in four bits.
        /// </summary>
        public class CurrentErrorLevel
        {
            public CurrentErrorLevel()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 15;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 15;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 15;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 15;
            }
        }

        public class CurrentWarningToDisplayInTORNETOR
        {
            public CurrentWarningToDisplayInTORNETOR()
            {
            }

            public class LinearMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 89;
            }

            public class LinearImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 89;
            }

            public class RotativeMetric
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 89;
            }

            public class RotativeImperial
            {
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 89;
            }
        }

        public class ErrorStatusForTORNETOR
        {
            public ErrorStatusForTORNETOR()
            {
            }

            public class LinearMetric
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class LinearImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeMetric
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }

            public class RotativeImperial
            {
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
        }

        /// <summary>
        /// FilterDiagnosticEvents is uint because its Minimum, 0xFFFFFFF0 or 4294967280, is above
        /// int.MaxValue; in C# that hex literal has type uint and would not compile as an int
        /// constant. 0xFFFFFFF0 is exactly the bitwise complement of the Default 15 (0x0000000F).
        /// As a result, 15 &amp; 0xFFFFFFF0 is 0 and 15 | 0xFFFFFFF0 is 0xFFFFFFFF, so Default and
        /// Minimum have no set bit in common.
        /// </summary>
        public class FilterDiagnosticEvents
        {
            public FilterDiagnosticEvents()
            {
            }

            public class LinearMetric
            {
                public const uint Default = 15;
                public const uint Minimum = 0xFFFFFFF0;
                public const uint Maximum = 0;
            }

            public class LinearImperial
            {
                public const uint Default = 15;
                public const uint Minimum = 0xFFFFFFF0;
                public const uint Maximum = 0;
            }

            public class RotativeMetric
            {
                public const uint Default = 15;
                public const uint Minimum = 0xFFFFFFF0;
                public const uint Maximum = 0;
            }

            public class RotativeImperial
            {
                public const uint Default = 15;
                public const uint Minimum = 0xFFFFFFF0;
                public const uint Maximum = 0;
            }
        }

        /// <summary>
        /// FilterErrorsAndWarnings pairs its values the same way but with seven low bits instead of
        /// four. Default 127 is 0x7F and Minimum 0xFFFFFF80 is ~127u, so 127 &amp; 0xFFFFFF80 is 0
        /// and their OR sets all 32 bits.
        /// </summary>
        public class FilterErrorsAndWarnings
        {
            public FilterErrorsAndWarnings()
            {
            }

            public class LinearMetric
            {
                public const uint Default = 127;
                public const uint Minimum = 0xFFFFFF80;
                public const uint Maximum = 0;
            }

            public class LinearImperial
            {
                public const uint Default = 127;
                public const uint Minimum = 0xFFFFFF80;
                public const uint Maximum = 0;
            }

            public class RotativeMetric
            {
                public const uint Default = 127;
                public const uint Minimum = 0xFFFFFF80;
                public const uint Maximum = 0;
            }

            public class RotativeImperial
            {
                public const uint Default = 127;
                public const uint Minimum = 0xFFFFFF80;
                public const uint Maximum = 0;
            }
        }

        /// <summary>
        /// ErrorBehaviourConfiguration does not use the complement pairing. Default 448 is 0x1C0,
        /// whose complement is 0xFFFFFE3F, not the Minimum 0xFFFFFC0C. The two still share no set
        /// bit: 0x1C0 sets bits 6, 7 and 8, while the low twelve bits of 0xFFFFFC0C are 0xC0C,
        /// which sets bits 2, 3, 10 and 11. Hence 448 &amp; 0xFFFFFC0C is 0.
        /// </summary>
        public class ErrorBehaviourConfiguration
        {
            public ErrorBehaviourConfiguration()
            {
            }

            public class LinearMetric
            {
                public const uint Default = 448;
                public const uint Minimum = 0xFFFFFC0C;
                public const uint Maximum = 0;
            }

            

            public class LinearImperial
            {
                public const uint Default = 448;
                public const uint Minimum = 0xFFFFFC0C;
                public const uint Maximum = 0;
            }

            public class RotativeMetric
            {
                public const uint Default = 448;
                public const uint Minimum = 0xFFFFFC0C;
                public const uint Maximum = 0;
            }

            public class RotativeImperial
            {
                public const uint Default = 448;
                public const uint Minimum = 0xFFFFFC0C;
                public const uint Maximum = 0;
            }

        }

        public partial class PositionValues
        {
            public PositionValues()
            {
            }

            /// <summary>
            /// PositionValues is the only parameter here typed double, so fractional values such as
            /// 12.5 fall inside its range. The bounds are symmetric, with -(10000.0d) equal to
            /// -10000.0 and the Maximum 10000.0, and the Default 0.0 sits at their midpoint.
            /// </summary>
            public class LinearMetric
            {
                public const double Default = 0d;
                public const double Minimum = -(10000.0d);
                public const double Maximum = 10000.0d;
            }
        }


    }

}
