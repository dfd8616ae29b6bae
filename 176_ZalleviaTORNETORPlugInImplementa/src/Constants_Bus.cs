using Zallevia.TORNETOR.PlugInBase;

/// <summary>
/// Namespace containing constants for acyclic (DRAVOLIX) and cyclic communication (FHPP)
/// </summary>
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    /// <summary>
    /// Constants used for acyclic (DRAVOLIX) and cyclic (FHPP) communication
    /// </summary>
    public partial class Constants
    {
        # region Tuning
        /// <summary>
        /// Nodes used for FHPP communication
        /// </summary>
        public partial class Parameters
        {
            /// <summary>
            /// Nodes for drive state and drive control
            /// </summary>
            public partial class Drives
            {
                #region Request

                /// <summary>
                /// Nodes for receiving FHPP
                /// </summary>
                public partial class FHPPMonitor
                {
                    /// <summary>
                    /// Nodes for driving to positions
                    /// </summary>
                    public partial class Control
                    {
                        /// <summary>
                        /// Nodes for sending bytes 3
                        /// </summary>
                        public partial class B3
                        {
                            /// <summary>
                            /// Nodes for check before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class POS
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.POS
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.Control.B3.POS";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.POS.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.Control.B3.POS.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.POS.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.Control.B3.POS.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.POS.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.Control.B3.POS.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.POS.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.Control.B3.POS.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.POS.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.Control.B3.POS.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.POS.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.Control.B3.POS.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.POS.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.Control.B3.POS.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.POS.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.Control.B3.POS.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.POS.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.Control.B3.POS.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.POS.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.Control.B3.POS.Bit7";
                            }

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class DIR
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.DIR
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.Control.B3.DIR";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.DIR.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.Control.B3.DIR.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.DIR.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.Control.B3.DIR.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.DIR.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.Control.B3.DIR.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.DIR.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.Control.B3.DIR.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.DIR.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.Control.B3.DIR.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.DIR.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.Control.B3.DIR.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.DIR.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.Control.B3.DIR.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.DIR.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.Control.B3.DIR.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.DIR.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.Control.B3.DIR.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.DIR.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.Control.B3.DIR.Bit7";
                            }

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class CIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.CIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.Control.B3.CIFN";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.CIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.Control.B3.CIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.CIFN.CIFNValue
                                /// </summary>
                                public const string CIFNValue = "Drives.FHPPMonitor.Control.B3.CIFN.CIFNValue";
                            }

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class SIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.SIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.Control.B3.SIFN";

                                /// <summary>
                                /// Paramter Drives.FHPPMonitor.Control.B3.SIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.Control.B3.SIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B3.SIFN.SIFNValue
                                /// </summary>
                                public const string SIFNValue = "Drives.FHPPMonitor.Control.B3.SIFN.SIFNValue";
                            }
                        }

                        /// <summary>
                        /// Node for sending bytes 4
                        /// </summary>
                        [CodeCoverageExcluded]
                        public class B4
                        {
                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            public const string This = "Drives.FHPPMonitor.Control.B4";

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            public const string DeviceValue = "Drives.FHPPMonitor.Control.B4.DeviceValue";

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            public const string Data = "Drives.FHPPMonitor.Control.B4.Data";

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            public const string RSB = "Drives.FHPPMonitor.Control.B4.RSB";

                            #region Bit Nodes
                            /// <summary>
                            /// Nodes for check before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class CON
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CON
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.Control.B4.CON";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CON.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.Control.B4.CON.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CON.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.Control.B4.CON.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CON.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.Control.B4.CON.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CON.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.Control.B4.CON.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CON.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.Control.B4.CON.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CON.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.Control.B4.CON.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CON.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.Control.B4.CON.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CON.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.Control.B4.CON.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CON.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.Control.B4.CON.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CON.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.Control.B4.CON.Bit7";
                            }

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class POS
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.POS
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.Control.B4.POS";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.POS.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.Control.B4.POS.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.POS.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.Control.B4.POS.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.POS.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.Control.B4.POS.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.POS.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.Control.B4.POS.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.POS.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.Control.B4.POS.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.POS.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.Control.B4.POS.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.POS.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.Control.B4.POS.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.POS.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.Control.B4.POS.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.POS.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.Control.B4.POS.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.POS.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.Control.B4.POS.Bit7";
                            }

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class DIR
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.DIR
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.Control.B4.DIR";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.DIR.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.Control.B4.DIR.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.DIR.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.Control.B4.DIR.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.DIR.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.Control.B4.DIR.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.DIR.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.Control.B4.DIR.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.DIR.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.Control.B4.DIR.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.DIR.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.Control.B4.DIR.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.DIR.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.Control.B4.DIR.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.DIR.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.Control.B4.DIR.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.DIR.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.Control.B4.DIR.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.DIR.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.Control.B4.DIR.Bit7";
                            }

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class CIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.Control.B4.CIFN";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.Control.B4.CIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.CIFN.CIFNValue
                                /// </summary>
                                public const string CIFNValue = "Drives.FHPPMonitor.Control.B4.CIFN.CIFNValue";
                            }

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class SIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.SIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.Control.B4.SIFN";

                                /// <summary>
                                /// Paramter Drives.FHPPMonitor.Control.B4.SIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.Control.B4.SIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.Control.B4.SIFN.SIFNValue
                                /// </summary>
                                public const string SIFNValue = "Drives.FHPPMonitor.Control.B4.SIFN.SIFNValue";
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Node for check before the write action
                        /// </summary>
                        [CodeCoverageExcluded]
                        public class B3B4
                        {
                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            public const string This = "Drives.FHPPMonitor.Control.B3B4";

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            public const string DeviceValue = "Drives.FHPPMonitor.Control.B3B4.DeviceValue";

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            public const string Data = "Drives.FHPPMonitor.Control.B3B4.Data";

                            /// <summary>
                            /// Node for check before the write action
                            /// </summary>
                            public const string ID = "Drives.FHPPMonitor.Control.B3B4.ID";
                        }
                    }

                    /// <summary>
                    /// Nodes for reading bytes 1 and 2
                    /// </summary>
                    [CodeCoverageExcluded]
                    public class State
                    {
                        /// <summary>
                        /// Node for receiving status
                        /// </summary>
                        public const string This = "Drives.FHPPMonitor.State";

                        /// <summary>
                        /// Node for receiving status
                        /// </summary>
                        public const string DeviceValueHigh = "Drives.FHPPMonitor.State.DeviceValueHigh";

                        /// <summary>
                        /// Node for receiving status
                        /// </summary>
                        public const string DeviceValueLow = "Drives.FHPPMonitor.State.DeviceValueLow";

                        /// <summary>
                        /// Node for receiving status
                        /// </summary>
                        public const string Mode = "Drives.FHPPMonitor.State.Mode";

                        /// <summary>
                        /// Node for receiving status
                        /// </summary>
                        public const string ValueData = "Drives.FHPPMonitor.State.ValueData";

                        #region Nodes for bit information
                        /// <summary>
                        /// Node for receiving bytes 1
                        /// </summary>
                        [CodeCoverageExcluded]
                        public class B1
                        {
                            /// <summary>
                            /// Node for receiving bytes 1
                            /// </summary>
                            public const string This = "Drives.FHPPMonitor.State.B1";

                            /// <summary>
                            /// Node for receiving bytes 1
                            /// </summary>
                            public const string DeviceValue = "Drives.FHPPMonitor.State.B1.DeviceValue";

                            /// <summary>
                            /// Node for receiving bytes 1
                            /// </summary>
                            public const string Data = "Drives.FHPPMonitor.State.B1.Data";

                            /// <summary>
                            /// Node for receiving bytes 1
                            /// </summary>
                            public const string RSB = "Drives.FHPPMonitor.State.B1.RSB";

                            #region Bit Nodes
                            /// <summary>
                            /// Node for checking to achieve the condition for positioning
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class CON
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CON
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B1.CON";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CON.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B1.CON.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CON.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B1.CON.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CON.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B1.CON.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CON.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B1.CON.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CON.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B1.CON.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CON.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B1.CON.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CON.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B1.CON.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CON.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B1.CON.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CON.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B1.CON.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CON.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B1.CON.Bit7";
                            }

                            /// <summary>
                            /// Node for checking before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class POS
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.POS
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B1.POS";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.POS.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B1.POS.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.POS.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B1.POS.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.POS.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B1.POS.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.POS.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B1.POS.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.POS.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B1.POS.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.POS.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B1.POS.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.POS.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B1.POS.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.POS.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B1.POS.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.POS.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B1.POS.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.POS.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B1.POS.Bit7";
                            }

                            /// <summary>
                            /// Node for checking before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class DIR
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.DIR
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B1.DIR";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.DIR.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B1.DIR.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.DIR.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B1.DIR.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.DIR.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B1.DIR.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.DIR.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B1.DIR.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.DIR.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B1.DIR.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.DIR.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B1.DIR.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.DIR.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B1.DIR.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.DIR.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B1.DIR.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.DIR.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B1.DIR.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.DIR.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B1.DIR.Bit7";
                            }

                            /// <summary>
                            /// Node for checking before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class CIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B1.CIFN";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B1.CIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.CIFN.CIFNValue
                                /// </summary>
                                public const string CIFNValue = "Drives.FHPPMonitor.State.B1.CIFN.CIFNValue";
                            }

                            /// <summary>
                            /// Node for checking before the write action
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class SIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.SIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B1.SIFN";

                                /// <summary>
                                /// Paramter Drives.FHPPMonitor.State.B1.SIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B1.SIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B1.SIFN.SIFNValue
                                /// </summary>
                                public const string SIFNValue = "Drives.FHPPMonitor.State.B1.SIFN.SIFNValue";
                            }
                            #endregion
                        }


                        /// <summary>
                        /// Node for receiving bytes 2
                        /// </summary>
                        [CodeCoverageExcluded]
                        public class B2
                        {
                            /// <summary>
                            /// Node for checking
                            /// </summary>
                            public const string This = "Drives.FHPPMonitor.State.B2";

                            /// <summary>
                            /// Node for checking
                            /// </summary>
                            public const string DeviceValue = "Drives.FHPPMonitor.State.B2.DeviceValue";

                            /// <summary>
                            /// Node for checking
                            /// </summary>
                            public const string Data = "Drives.FHPPMonitor.State.B2.Data";

                            /// <summary>
                            /// Node for checking
                            /// </summary>
                            public const string RSB = "Drives.FHPPMonitor.State.B2.RSB";

                            #region Bit Nodes
                            /// <summary>
                            /// Node for checking to reach the condition for positioning
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class CON
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CON
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B2.CON";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CON.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B2.CON.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CON.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B2.CON.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CON.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B2.CON.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CON.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B2.CON.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CON.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B2.CON.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CON.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B2.CON.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CON.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B2.CON.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CON.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B2.CON.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CON.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B2.CON.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CON.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B2.CON.Bit7";
                            }

                            /// <summary>
                            /// Node for checking
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class POS
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.POS
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B2.POS";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.POS.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B2.POS.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.POS.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B2.POS.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.POS.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B2.POS.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.POS.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B2.POS.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.POS.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B2.POS.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.POS.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B2.POS.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.POS.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B2.POS.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.POS.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B2.POS.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.POS.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B2.POS.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.POS.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B2.POS.Bit7";
                            }

                            /// <summary>
                            /// Node for checking
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class DIR
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.DIR
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B2.DIR";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.DIR.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B2.DIR.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.DIR.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B2.DIR.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.DIR.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B2.DIR.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.DIR.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B2.DIR.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.DIR.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B2.DIR.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.DIR.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B2.DIR.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.DIR.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B2.DIR.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.DIR.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B2.DIR.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.DIR.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B2.DIR.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.DIR.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B2.DIR.Bit7";
                            }

                            /// <summary>
                            /// Node for checking
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class CIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B2.CIFN";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B2.CIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.CIFN.CIFNValue
                                /// </summary>
                                public const string CIFNValue = "Drives.FHPPMonitor.State.B2.CIFN.CIFNValue";
                            }

                            /// <summary>
                            /// Node for checking
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class SIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.SIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B2.SIFN";

                                /// <summary>
                                /// Paramter Drives.FHPPMonitor.State.B2.SIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B2.SIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B2.SIFN.SIFNValue
                                /// </summary>
                                public const string SIFNValue = "Drives.FHPPMonitor.State.B2.SIFN.SIFNValue";
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Node for receiving the actual position
                        /// </summary>
                        [CodeCoverageExcluded]
                        public class B3
                        {
                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            public const string This = "Drives.FHPPMonitor.State.B3";

                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            public const string DeviceValue = "Drives.FHPPMonitor.State.B3.DeviceValue";

                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            public const string Data = "Drives.FHPPMonitor.State.B3.Data";

                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            public const string RSB = "Drives.FHPPMonitor.State.B3.RSB";

                            #region Bit Nodes
                            /// <summary>
                            /// Node for checking to reach the condition for positioning
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class CON
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CON
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B3.CON";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CON.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B3.CON.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CON.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B3.CON.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CON.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B3.CON.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CON.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B3.CON.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CON.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B3.CON.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CON.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B3.CON.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CON.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B3.CON.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CON.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B3.CON.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CON.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B3.CON.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CON.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B3.CON.Bit7";
                            }

                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class POS
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.POS
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B3.POS";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.POS.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B3.POS.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.POS.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B3.POS.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.POS.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B3.POS.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.POS.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B3.POS.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.POS.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B3.POS.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.POS.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B3.POS.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.POS.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B3.POS.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.POS.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B3.POS.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.POS.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B3.POS.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.POS.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B3.POS.Bit7";
                            }

                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class DIR
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.DIR
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B3.DIR";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.DIR.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B3.DIR.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.DIR.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B3.DIR.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.DIR.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B3.DIR.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.DIR.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B3.DIR.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.DIR.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B3.DIR.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.DIR.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B3.DIR.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.DIR.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B3.DIR.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.DIR.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B3.DIR.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.DIR.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B3.DIR.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.DIR.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B3.DIR.Bit7";
                            }

                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class CIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B3.CIFN";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B3.CIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.CIFN.CIFNValue
                                /// </summary>
                                public const string CIFNValue = "Drives.FHPPMonitor.State.B3.CIFN.CIFNValue";
                            }

                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class SIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.SIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B3.SIFN";

                                /// <summary>
                                /// Paramter Drives.FHPPMonitor.State.B3.SIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B3.SIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B3.SIFN.SIFNValue
                                /// </summary>
                                public const string SIFNValue = "Drives.FHPPMonitor.State.B3.SIFN.SIFNValue";
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Node for receiving current
                        /// </summary>
                        [CodeCoverageExcluded]
                        public class B4
                        {
                            /// <summary>
                            /// Node for receiving current
                            /// </summary>
                            public const string This = "Drives.FHPPMonitor.State.B4";

                            /// <summary>
                            /// Node for receiving current
                            /// </summary>
                            public const string DeviceValue = "Drives.FHPPMonitor.State.B4.DeviceValue";

                            /// <summary>
                            /// Node for receiving current
                            /// </summary>
                            public const string Data = "Drives.FHPPMonitor.State.B4.Data";

                            /// <summary>
                            /// Node for receiving current
                            /// </summary>
                            public const string RSB = "Drives.FHPPMonitor.State.B4.RSB";

                            #region Bit Nodes
                            /// <summary>
                            /// Node for checking to reach the condition for positioning
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class CON
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CON
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B4.CON";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CON.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B4.CON.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CON.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B4.CON.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CON.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B4.CON.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CON.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B4.CON.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CON.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B4.CON.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CON.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B4.CON.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CON.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B4.CON.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CON.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B4.CON.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CON.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B4.CON.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CON.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B4.CON.Bit7";
                            }

                            /// <summary>
                            /// Node for receiving current
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class POS
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.POS
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B4.POS";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.POS.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B4.POS.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.POS.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B4.POS.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.POS.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B4.POS.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.POS.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B4.POS.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.POS.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B4.POS.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.POS.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B4.POS.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.POS.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B4.POS.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.POS.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B4.POS.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.POS.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B4.POS.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.POS.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B4.POS.Bit7";
                            }

                            /// <summary>
                            /// Node for receiving current
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class DIR
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.DIR
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B4.DIR";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.DIR.Mask
                                /// </summary>
                                public const string Mask = "Drives.FHPPMonitor.State.B4.DIR.Mask";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.DIR.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B4.DIR.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.DIR.Bit0
                                /// </summary>
                                public const string Bit0 = "Drives.FHPPMonitor.State.B4.DIR.Bit0";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.DIR.Bit1
                                /// </summary>
                                public const string Bit1 = "Drives.FHPPMonitor.State.B4.DIR.Bit1";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.DIR.Bit2
                                /// </summary>
                                public const string Bit2 = "Drives.FHPPMonitor.State.B4.DIR.Bit2";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.DIR.Bit3
                                /// </summary>
                                public const string Bit3 = "Drives.FHPPMonitor.State.B4.DIR.Bit3";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.DIR.Bit4
                                /// </summary>
                                public const string Bit4 = "Drives.FHPPMonitor.State.B4.DIR.Bit4";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.DIR.Bit5
                                /// </summary>
                                public const string Bit5 = "Drives.FHPPMonitor.State.B4.DIR.Bit5";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.DIR.Bit6
                                /// </summary>
                                public const string Bit6 = "Drives.FHPPMonitor.State.B4.DIR.Bit6";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.DIR.Bit7
                                /// </summary>
                                public const string Bit7 = "Drives.FHPPMonitor.State.B4.DIR.Bit7";
                            }

                            /// <summary>
                            /// Node for receiving current
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class CIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B4.CIFN";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B4.CIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.CIFN.CIFNValue
                                /// </summary>
                                public const string CIFNValue = "Drives.FHPPMonitor.State.B4.CIFN.CIFNValue";
                            }

                            /// <summary>
                            /// Node for receiving current
                            /// </summary>
                            [CodeCoverageExcluded]
                            public class SIFN
                            {
                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.SIFN
                                /// </summary>
                                public const string This = "Drives.FHPPMonitor.State.B4.SIFN";

                                /// <summary>
                                /// Paramter Drives.FHPPMonitor.State.B4.SIFN.DeviceValue
                                /// </summary>
                                public const string DeviceValue = "Drives.FHPPMonitor.State.B4.SIFN.DeviceValue";

                                /// <summary>
                                /// Parameter Drives.FHPPMonitor.State.B4.SIFN.SIFNValue
                                /// </summary>
                                public const string SIFNValue = "Drives.FHPPMonitor.State.B4.SIFN.SIFNValue";
                            }
                            #endregion
                        }

                        /// <summary>
                        /// Node for receiving the actual position
                        /// </summary>
                        [CodeCoverageExcluded]
                        public class B3B4
                        {
                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            public const string This = "Drives.FHPPMonitor.State.B3B4";

                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            public const string DeviceValue = "Drives.FHPPMonitor.State.B3B4.DeviceValue";

                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            public const string Data = "Drives.FHPPMonitor.State.B3B4.Data";

                            /// <summary>
                            /// Node for receiving the actual position
                            /// </summary>
                            public const string ID = "Drives.FHPPMonitor.State.B3B4.ID";
                        }
                        #endregion
                    }

                    /// <summary>
                    /// Receiving overview of DRAVOLIX services
                    /// </summary>
                    [CodeCoverageExcluded]
                    public class RequestDRAVOLIX
                    {
                        /// <summary>
                        /// Receiving overview of FHPP services
                        /// </summary>
                        public const string This = "Drives.FHPPMonitor.RequestDRAVOLIX";

                        /// <summary>
                        /// Receiving overview of FHPP services
                        /// </summary>
                        public const string RequestID = "Drives.FHPPMonitor.RequestDRAVOLIX.RequestID";

                        /// <summary>
                        /// Receiving overview of FHPP services
                        /// </summary>
                        public const string ObjectID = "Drives.FHPPMonitor.RequestDRAVOLIX.ObjectID";

                        /// <summary>
                        /// Receiving overview of FHPP services
                        /// </summary>
                        public const string ParameterValue = "Drives.FHPPMonitor.RequestDRAVOLIX.ParameterValue";
                    }

                    /// <summary>
                    /// Receive overview of DRAVOLIX services
                    /// </summary>
                    [CodeCoverageExcluded]
                    public class ResponseDRAVOLIX
                    {
                        /// <summary>
                        /// Receive overview of DRAVOLIX services
                        /// </summary>
                        public const string This = "Drives.FHPPMonitor.ResponseDRAVOLIX";

                        /// <summary>
                        /// Receive overview of DRAVOLIX services
                        /// </summary>
                        public const string RequestID = "Drives.FHPPMonitor.ResponseDRAVOLIX.RequestID";

                        /// <summary>
                        /// Receive overview of DRAVOLIX services
                        /// </summary>
                        public const string ObjectID = "Drives.FHPPMonitor.ResponseDRAVOLIX.ObjectID";

                        /// <summary>
                        /// Receive overview of DRAVOLIX services
                        /// </summary>
                        public const string ParameterValue = "Drives.FHPPMonitor.ResponseDRAVOLIX.ParameterValue";
                    }
                }
                #endregion
                #region Response

                /// <summary>
                /// Nodes for sending FHPP+ in one array
                /// </summary>
                [CodeCoverageExcluded]
                public partial class FHPPPlusMonitor
                {
                    /// <summary>
                    /// Nodes for sending FHPP+ in one array
                    /// </summary>
                    public const string This = "Drives.FHPPPlusMonitor";

                    /// <summary>
                    /// Nodes for sending FHPP+ in individual arrays
                    /// </summary>
                    [CodeCoverageExcluded]
                    public partial class Request
                    {
                        /// <summary>
                        /// Nodes for sending FHPP+ in individual arrays
                        /// </summary>
                        public const string This = "Drives.FHPPPlusMonitor.Request";

                        /// <summary>
                        /// Nodes for sending FHPP+ in indivudal arrays
                        /// </summary>
                        [CodeCoverageExcluded]
                        public class FHPPObjects
                        {
                            /// <summary>
                            /// Nodes for sending FHPP+ in individual arrays
                            /// </summary>
                            public const string This = "Drives.FHPPPlusMonitor.Request.FHPPObjects";

                            /// <summary>
                            /// Constants for accessing FPCtUPlus ValueItems
                            /// </summary>
                            public static string Item(int index)
                            {
                                return This + ".Item" + index.ToString();
                            }

                            /// <summary>
                            /// Constants for accessing FPCtUPlus ValueItems
                            /// </summary>
                            public static string ItemIndex(int index)
                            {
                                return This + "[" + index.ToString() + "]";
                            }
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
    }
}
