using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class Constants
    {

        /// <summary>
        /// Class containing all constants for parameter names
        /// used by this plugin.
        /// </summary>
        public partial class Parameters
        {
            /// <summary>
            /// Class containing all constants for parameter names used by this plugin.
            /// </summary>
            public partial class Cmxr
            {
                /// <summary>
                /// Class containing all constants for parameter names used by this plugin.
                /// </summary>
                public partial class Descriptions
                {
                    public partial class ComplexItemItem
                    {
                        public ComplexProgramDescriptions ProgramDescriptions
                        {
                            get { return new ComplexProgramDescriptions(this.This + ".ProgramDescriptions"); }
                        }

                        [CodeCoverageExcluded]
                        public class ComplexProgramDescriptions
                        {
                            private readonly string thisVariable;
                            public string This
                            {
                                get { return this.thisVariable; }
                            }

                            protected internal ComplexProgramDescriptions(string name)
                            {
                                thisVariable = name;
                            }

                            public ComplexItemItem Item(int index)
                            {
                                return new ComplexItemItem(This + ".Item" + index);
                            }
                            public ComplexItemItem ItemIndex(int index)
                            {
                                return new ComplexItemItem(This + "[" + index + "]");
                            }

                            [CodeCoverageExcluded]
                            public class ComplexItemItem
                            {
                                private readonly string thisVariable;
                                public string This
                                {
                                    get { return this.thisVariable; }
                                }

                                protected internal ComplexItemItem(string name)
                                {
                                    thisVariable = name;
                                }
                                public string Name
                                {
                                    get { return This + ".Name"; }
                                }
                                public string Description
                                {
                                    get { return This + ".Description"; }
                                }
                            }




                        }
                    }
                }
            }

            /// <summary>
            /// Class containing all constants for parameter names used by this plugin.
            /// </summary>
            [CodeCoverageExcluded]
            public class Directories
            {
                /// <summary>
                /// Directories
                /// </summary>
                public const string This = "Directories";
                /// <summary>
                /// Directories.UploadDownload
                /// </summary>
                public const string UploadDownload = "Directories.UploadDownload";
                /// <summary>
                /// Directories.CommunicationEndpoint
                /// </summary>
                public const string CommunicationEndpoint = "Directories.CommunicationEndpoint";
                /// <summary>
                /// Directories.FlashCard
                /// </summary>
                public const string FlashCard = "Directories.FlashCard";
                /// <summary>
                /// Directories.ImportExport
                /// </summary>
                public const string ImportExport = "Directories.ImportExport";
            }

            /// <summary>
            /// Class containing all constants for parameter names used by this plugin.
            /// </summary>
            [CodeCoverageExcluded]
            public class InterfaceSettings
            {
                /// <summary>
                /// InterfaceSettings
                /// </summary>
                public const string This = "InterfaceSettings";
                /// <summary>
                /// InterfaceSettings.IpAddress
                /// </summary>
                public const string IpAddress = "InterfaceSettings.IpAddress";
                /// <summary>
                /// InterfaceSettings.User
                /// </summary>
                public const string User = "InterfaceSettings.User";
                /// <summary>
                /// InterfaceSettings.Password
                /// </summary>
                public const string Password = "InterfaceSettings.Password";
            }

            /// <summary>
            /// Class containing all constants for parameter names used by this plugin.
            /// </summary>
            [CodeCoverageExcluded]
            public class Runtime
            {
                /// <summary>
                /// Runtime
                /// </summary>
                public const string This = "Runtime";
                /// <summary>
                /// Runtime.DownloadProjectsOnly
                /// </summary>
                public const string DownloadProjectsOnly = "Runtime.DownloadProjectsOnly";
                /// <summary>
                /// Runtime.UploadDownloadSyncRunning
                /// </summary>
                public const string UploadDownloadSyncRunning = "Runtime.UploadDownloadSyncRunning";
                /// <summary>
                /// Runtime.ReInitializeEditorNecessary
                /// </summary>
                public const string ReInitializeEditorNecessary = "Runtime.ReInitializeEditorNecessary";
                /// <summary>
                /// Runtime.IPAddressChanged
                /// </summary>
                public const string IPAddressChanged = "Runtime.IPAddressChanged";
                /// <summary>
                /// Runtime.FirmwareVersionLocal
                /// </summary>
                public const string FirmwareVersionLocal = "Runtime.FirmwareVersionLocal";
                /// <summary>
                /// Runtime.ProgramTableChanged
                /// </summary>
                public const string ProgramTableChanged = "Runtime.ProgramTableChanged";
                /// <summary>
                /// Runtime.ProgramTableSelected
                /// </summary>
                public const string ProgramTableSelected = "Runtime.ProgramTableSelected";
                /// <summary>
                /// Runtime.ProgramTableCount
                /// </summary>
                public const string ProgramTableCount = "Runtime.ProgramTableCount";
                /// <summary>
                /// Runtime.NumberOfOptionCards
                /// </summary>
                public const string NumberOfOptionCards = "Runtime.NumberOfOptionCards";
                /// <summary>
                /// Runtime.Dummy
                /// </summary>
                public const string Dummy = "Runtime.Dummy";

                /// <summary>
                /// Class containing all constants for parameter names used by this plugin.
                /// </summary>
                [CodeCoverageExcluded]
                public class Gui
                {
                    /// <summary>
                    /// Runtime.Gui
                    /// </summary>
                    public const string This = "Runtime.Gui";
                    /// <summary>
                    /// Runtime.Gui.EnableCompileButton
                    /// </summary>
                    public const string EnableCompileButton = "Runtime.Gui.EnableCompileButton";
                    /// <summary>
                    /// Runtime.Gui.OptionCardSelection
                    /// </summary>
                    public const string OptionCardSelection = "Runtime.Gui.OptionCardSelection";
                    /// <summary>
                    /// Runtime.Gui.AskUser
                    /// </summary>
                    public const string AskUser = "Runtime.Gui.AskUser";
                    /// <summary>
                    /// Runtime.Gui.UserAsksForReset
                    /// </summary>
                    public const string UserAsksForReset = "Runtime.Gui.UserAsksForReset";
                    /// <summary>
                    /// Runtime.Gui.WristAxisOffset
                    /// </summary>
                    public const string WristAxisOffset = "Runtime.Gui.WristAxisOffset";
                    /// <summary>
                    /// Runtime.Gui.AuxiliaryAxisOffset
                    /// </summary>
                    public const string AuxiliaryAxisOffset = "Runtime.Gui.AuxiliaryAxisOffset";
                    /// <summary>
                    /// Runtime.Gui.CommunicateConfig
                    /// </summary>
                    public const string CommunicateConfig = "Runtime.Gui.CommunicateConfig";
                    /// <summary>
                    /// Runtime.Gui.CommunicatePrograms
                    /// </summary>
                    public const string CommunicatePrograms = "Runtime.Gui.CommunicatePrograms";


                    /// <summary>
                    /// Class containing all constants for parameter names used by this plugin.
                    /// </summary>
                    [CodeCoverageExcluded]
                    public class InterfaceSettings
                    {
                        /// <summary>
                        /// Runtime.Gui.InterfaceSettings
                        /// </summary>
                        public const string This = "Runtime.Gui.InterfaceSettings";
                        /// <summary>
                        /// Runtime.Gui.InterfaceSettings.IpAddress
                        /// </summary>
                        public const string IpAddress = "Runtime.Gui.InterfaceSettings.IpAddress";
                        /// <summary>
                        /// Runtime.Gui.InterfaceSettings.User
                        /// </summary>
                        public const string User = "Runtime.Gui.InterfaceSettings.User";
                        /// <summary>
                        /// Runtime.Gui.InterfaceSettings.Password
                        /// </summary>
                        public const string Password = "Runtime.Gui.InterfaceSettings.Password";
                    }
                }

                /// <summary>
                /// Class containing all constants for parameter names used by this plugin.
                /// </summary>
                [CodeCoverageExcluded]
                public class DeviceData
                {
                    /// <summary>
                    /// Runtime.DeviceData
                    /// </summary>
                    public const string This = "Runtime.DeviceData";
                    /// <summary>
                    /// Runtime.DeviceData.HardwareVersion
                    /// </summary>
                    public const string HardwareVersion = "Runtime.DeviceData.HardwareVersion";
                    /// <summary>
                    /// Runtime.DeviceData.FirmwareVersion
                    /// </summary>
                    public const string FirmwareVersion = "Runtime.DeviceData.FirmwareVersion";
                    /// <summary>
                    /// Runtime.DeviceData.FirmwareVersionSYN
                    /// </summary>
                    public const string FirmwareVersionSYN = "Runtime.DeviceData.FirmwareVersionSYN";
                    /// <summary>
                    /// Runtime.DeviceData.SerialNumber
                    /// </summary>
                    public const string SerialNumber = "Runtime.DeviceData.SerialNumber";
                    /// <summary>
                    /// Runtime.DeviceData.MinimumVersion
                    /// </summary>
                    public const string MinimumVersion = "Runtime.DeviceData.MinimumVersion";
                    /// <summary>
                    /// Runtime.DeviceData.RecommendedVersion
                    /// </summary>
                    public const string RecommendedVersion = "Runtime.DeviceData.RecommendedVersion";
                }

                /// <summary>
                /// Class containing all constants for parameter names used by this plugin.
                /// </summary>
                [CodeCoverageExcluded]
                public class ReservedIdentifiers
                {
                    /// <summary>
                    /// Runtime.ReservedIdentifiers
                    /// </summary>
                    public const string This = "Runtime.ReservedIdentifiers";
                    public static string Identifier(int index)
                    {
                        return "Runtime.ReservedIdentifiers.Identifier" + index;
                    }
                    public static string IdentifierIndex(int index)
                    {
                        return "Runtime.ReservedIdentifiers[" + index + "]";
                    }
                }

                /// <summary>
                /// Class containing all constants for parameter names used by this plugin.
                /// </summary>
                [CodeCoverageExcluded]
                public class ProgramIndexDefault
                {
                    /// <summary>
                    /// Runtime.ProgramIndexDefault
                    /// </summary>
                    public const string This = "Runtime.ProgramIndexDefault";
                    /// <summary>
                    /// Returns a complex parameter item for helper items.
                    /// </summary>
                    /// <returns>Complex parameter item for Runtime.ProgramIndexDefault.Entry{x}.</returns>
                    public static ComplexEntryItem Entry(int index)
                    {
                        return new ComplexEntryItem("Runtime.ProgramIndexDefault.Entry" + index);
                    }
                    /// <summary>
                    /// Returns a complex parameter item for helper items.
                    /// </summary>
                    /// <returns>Complex parameter item for Runtime.ProgramIndexDefault[{x}].</returns>
                    public static ComplexEntryItem EntryIndex(int index)
                    {
                        return new ComplexEntryItem("Runtime.ProgramIndexDefault[" + index + "]");
                    }

                    /// <summary>
                    /// Class containing all constants for parameter names used by this plugin.
                    /// </summary>
                    [CodeCoverageExcluded]
                    public class ComplexEntryItem
                    {
                        private readonly string thisVariable;
                        public string This
                        {
                            get { return this.thisVariable; }
                        }

                        protected internal ComplexEntryItem(string name)
                        {
                            this.thisVariable = name;
                        }
                        public string ProjectName
                        {
                            get { return This + ".ProjectName"; }
                        }
                        public string ProgramName
                        {
                            get { return This + ".ProgramName"; }
                        }
                        public string Comment
                        {
                            get { return This + ".Comment"; }
                        }
                    }
                }

                /// <summary>
                /// Class containing all constants for parameter names used by this plugin.
                /// </summary>
                [CodeCoverageExcluded]
                public class ProgramIndexProfibus
                {
                    /// <summary>
                    /// Runtime.ProgramIndexProfibus
                    /// </summary>
                    public const string This = "Runtime.ProgramIndexProfibus";
                    /// <summary>
                    /// Returns a complex parameter item for helper items.
                    /// </summary>
                    /// <returns>Complex parameter item for Runtime.ProgramIndexProfibus.Entry{x}.</returns>
                    public static ComplexEntryItem Entry(int index)
                    {
                        return new ComplexEntryItem("Runtime.ProgramIndexProfibus.Entry" + index);
                    }
                    /// <summary>
                    /// Returns a complex parameter item for helper items.
                    /// </summary>
                    /// <returns>Complex parameter item for Runtime.ProgramIndexProfibus[{x}].</returns>
                    public static ComplexEntryItem EntryIndex(int index)
                    {
                        return new ComplexEntryItem("Runtime.ProgramIndexProfibus[" + index + "]");
                    }

                    /// <summary>
                    /// Class containing all constants for parameter names used by this plugin.
                    /// </summary>
                    [CodeCoverageExcluded]
                    public class ComplexEntryItem
                    {
                        private readonly string thisVariable;
                        public string This
                        {
                            get { return this.thisVariable; }
                        }

                        protected internal ComplexEntryItem(string name)
                        {
                            this.thisVariable = name;
                        }
                        public string ProjectName
                        {
                            get { return This + ".ProjectName"; }
                        }
                        public string ProgramName
                        {
                            get { return This + ".ProgramName"; }
                        }
                        public string Comment
                        {
                            get { return This + ".Comment"; }
                        }
                    }
                }

                /// <summary>
                /// Class containing all constants for parameter names used by this plugin.
                /// </summary>
                [CodeCoverageExcluded]
                public class ProgramActiveList
                {
                    /// <summary>
                    /// Runtime.ProgramActiveList
                    /// </summary>
                    public const string This = "Runtime.ProgramActiveList";
                    /// <summary>
                    /// Returns a complex parameter item for helper items.
                    /// </summary>
                    /// <returns>Complex parameter item for Runtime.ProgramActiveList.Entry{x}.</returns>
                    public static ComplexEntryItem Entry(int index)
                    {
                        return new ComplexEntryItem("Runtime.ProgramActiveList.Entry" + index);
                    }
                    /// <summary>
                    /// Returns a complex parameter item for helper items.
                    /// </summary>
                    /// <returns>Complex parameter item for Runtime.ProgramActiveList[{x}].</returns>
                    public static ComplexEntryItem EntryIndex(int index)
                    {
                        return new ComplexEntryItem("Runtime.ProgramActiveList[" + index + "]");
                    }

                    /// <summary>
                    /// Class containing all constants for parameter names used by this plugin.
                    /// </summary>
                    [CodeCoverageExcluded]
                    public class ComplexEntryItem
                    {
                        private readonly string thisVariable;
                        public string This
                        {
                            get { return this.thisVariable; }
                        }

                        protected internal ComplexEntryItem(string name)
                        {
                            this.thisVariable = name;
                        }
                        public string Active
                        {
                            get { return This + ".Active"; }
                        }
                    }
                }

                /// <summary>
                /// Class containing all constants for parameter names used by this plugin.
                /// </summary>
                [CodeCoverageExcluded]
                public class GearRatioTexts
                {
                    /// <summary>
                    /// Runtime.GearRatioTexts
                    /// </summary>
                    public const string This = "Runtime.GearRatioTexts";

                    /// <summary>
                    /// Class containing all constants for parameter names used by this plugin.
                    /// </summary>
                    [CodeCoverageExcluded]
                    public class MainAxes
                    {
                        /// <summary>
                        /// Runtime.GearRatioTexts.MainAxes
                        /// </summary>
                        public const string This = "Runtime.GearRatioTexts.MainAxes";
                        /// <summary>
                        /// Returns a complex parameter item for helper items.
                        /// </summary>
                        /// <returns>Complex parameter item for Runtime.GearRatioTexts.MainAxes.Axis{x}.</returns>
                        public static ComplexAxisItem Axis(int index)
                        {
                            return new ComplexAxisItem("Runtime.GearRatioTexts.MainAxes.Axis" + index);
                        }
                        /// <summary>
                        /// Returns a complex parameter item for helper items.
                        /// </summary>
                        /// <returns>Complex parameter item for Runtime.GearRatioTexts.MainAxes[{x}].</returns>
                        public static ComplexAxisItem AxisIndex(int index)
                        {
                            return new ComplexAxisItem("Runtime.GearRatioTexts.MainAxes[" + index + "]");
                        }

                        /// <summary>
                        /// Class containing all constants for parameter names used by this plugin.
                        /// </summary>
                        [CodeCoverageExcluded]
                        public class ComplexAxisItem
                        {
                            private readonly string thisVariable;
                            public string This
                            {
                                get { return this.thisVariable; }
                            }

                            protected internal ComplexAxisItem(string name)
                            {
                                this.thisVariable = name;
                            }
                            public string Internal
                            {
                                get { return This + ".Internal"; }
                            }
                            public string External
                            {
                                get { return This + ".External"; }
                            }
                        }
                    }
                    /// <summary>
                    /// Class containing all constants for parameter names used by this plugin.
                    /// </summary>
                    [CodeCoverageExcluded]
                    public class WristAxes
                    {
                        /// <summary>
                        /// Runtime.GearRatioTexts.WristAxes
                        /// </summary>
                        public const string This = "Runtime.GearRatioTexts.WristAxes";
                        /// <summary>
                        /// Returns a complex parameter item for helper items.
                        /// </summary>
                        /// <returns>Complex parameter item for Runtime.GearRatioTexts.WristAxes.Axis{x}.</returns>
                        public static ComplexAxisItem Axis(int index)
                        {
                            return new ComplexAxisItem("Runtime.GearRatioTexts.WristAxes.Axis" + index);
                        }
                        /// <summary>
                        /// Returns a complex parameter item for helper items.
                        /// </summary>
                        /// <returns>Complex parameter item for Runtime.GearRatioTexts.WristAxes[{x}].</returns>
                        public static ComplexAxisItem AxisIndex(int index)
                        {
                            return new ComplexAxisItem("Runtime.GearRatioTexts.WristAxes[" + index + "]");
                        }

                        /// <summary>
                        /// Class containing all constants for parameter names used by this plugin.
                        /// </summary>
                        [CodeCoverageExcluded]
                        public class ComplexAxisItem
                        {
                            private readonly string thisVariable;
                            public string This
                            {
                                get { return this.thisVariable; }
                            }

                            protected internal ComplexAxisItem(string name)
                            {
                                this.thisVariable = name;
                            }
                            public string Internal
                            {
                                get { return This + ".Internal"; }
                            }
                            public string External
                            {
                                get { return This + ".External"; }
                            }
                        }
                    }
                    /// <summary>
                    ///  Class containing all constants for parameter names used by this plugin.
                    /// </summary>
                    [CodeCoverageExcluded]
                    public class AuxiliaryAxes
                    {
                        /// <summary>
                        /// Runtime.GearRatioTexts.AuxiliaryAxes
                        /// </summary>
                        public const string This = "Runtime.GearRatioTexts.AuxiliaryAxes";
                        /// <summary>
                        /// Returns a complex parameter item for helper items.
                        /// </summary>
                        /// <returns>Complex parameter item for Runtime.GearRatioTexts.AuxiliaryAxes.Axis{x}.</returns>
                        public static ComplexAxisItem Axis(int index)
                        {
                            return new ComplexAxisItem("Runtime.GearRatioTexts.AuxiliaryAxes.Axis" + index);
                        }
                        /// <summary>
                        /// Returns a complex parameter item for helper items.
                        /// </summary>
                        /// <returns>Complex parameter item for Runtime.GearRatioTexts.AuxiliaryAxes[{x}].</returns>
                        public static ComplexAxisItem AxisIndex(int index)
                        {
                            return new ComplexAxisItem("Runtime.GearRatioTexts.AuxiliaryAxes[" + index + "]");
                        }

                        /// <summary>
                        /// Class containing all constants for parameter names used by this plugin.
                        /// </summary>
                        [CodeCoverageExcluded]
                        public class ComplexAxisItem
                        {
                            private readonly string thisVariable;
                            public string This
                            {
                                get { return this.thisVariable; }
                            }

                            protected internal ComplexAxisItem(string name)
                            {
                                this.thisVariable = name;
                            }
                            public string Internal
                            {
                                get { return This + ".Internal"; }
                            }
                            public string External
                            {
                                get { return This + ".External"; }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Class containing all constants for unit types
        /// used by this plugin.
        /// </summary>
        [CodeCoverageExcluded]
        public class UnitTypes
        {
            /// <summary>
            /// IpAddress
            /// </summary>
            public const string IpAddress = "IpAddress";
            /// <summary>
            /// Velocity
            /// </summary>
            public const string Velocity = "Velocity";
            /// <summary>
            /// VelocityDegree
            /// </summary>
            public const string VelocityDegree = "VelocityDegree";
            /// <summary>
            /// Acceleration
            /// </summary>
            public const string Acceleration = "Acceleration";
            /// <summary>
            /// AccelerationAll
            /// </summary>
            public const string AccelerationAll = "AccelerationAll";
            /// <summary>
            /// Jerk
            /// </summary>
            public const string Jerk = "Jerk";
            /// <summary>
            /// VelocityMillimeter
            /// </summary>
            public const string VelocityMillimeter = "VelocityMillimeter";
            /// <summary>
            /// Length
            /// </summary>
            public const string Length = "Length";
            /// <summary>
            /// Angle
            /// </summary>
            public const string Angle = "Angle";
            /// <summary>
            /// Position
            /// </summary>
            public const string Position = "Position";
            /// <summary>
            /// Percent
            /// </summary>
            public const string Percent = "Percent";
            /// <summary>
            /// JerkAll
            /// </summary>
            public const string JerkAll = "JerkAll";
            /// <summary>
            /// Empty
            /// </summary>
            public const string Empty = "Empty";
            /// <summary>
            /// Time
            /// </summary>
            public const string Time = "Time";
        }
    }
}
