using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
   /// <summary>
   /// Auflistung aller konstanten Werte im Plugin
   /// </summary>
   /// <remarks>
   /// Beim Hinzufügen eines neunen Werts, muss auch in der Datei "LanguageXmlInfo.xml" der entsprechende Eintrag vorgenommen werden, um zu gewähren, dass
   /// ein Grundwert gesetzt ist (Info: Zuweisung im Element DefaultValue)
   /// </remarks>
   public partial class Constants
   {
      /// <summary>
      /// Auflistung aller Parameterkonstanten
      /// </summary>
      public partial class Parameters
      {
         /// <summary>
         /// Auflistung aller Parameterkonstanten für CMXR
         /// </summary>
         public partial class Cmxr
         {
            /// <summary>
            /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.AxisLink'</c>
            /// </summary>
            public partial class AxisLink
            {
               /// <summary>
               /// Auflistung aller arrayed Parameterkonstanten <c>'Cmxr.AxisLink.AuxiliaryAxes'</c>
               /// </summary>
               public partial class AuxiliaryAxes
               {
                  /// <summary>
                  /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.AxisLink.AuxiliaryAxes.[x]'</c>
                  /// </summary>
                  public partial class ComplexAxisItem
                  {
                     /// <summary>
                     /// Parameter '<c>PositionMaximum</c>' in subitem '<c>complex</c>'
                     /// </summary>
                     public string PositionMaximum
                     {
                        get { return This + ".PositionMaximum"; }
                     }

                     /// <summary>
                     /// Parameter '<c>VelocityMaximum</c>' in subitem '<c>complex</c>'
                     /// </summary>
                     public string VelocityMaximum
                     {
                        get { return This + ".VelocityMaximum"; }
                     }

                     /// <summary>
                     /// Parameter '<c>AccelerationMaximum</c>' in subitem '<c>complex</c>'
                     /// </summary>
                     public string AccelerationMaximum
                     {
                        get { return This + ".AccelerationMaximum"; }
                     }

                     /// <summary>
                     /// Parameter '<c>JerkMaximum</c>' in subitem '<c>complex</c>'
                     /// </summary>
                     public string JerkMaximum
                     {
                        get { return This + ".JerkMaximum"; }
                     }

                     /// <summary>
                     /// Parameter '<c>FeedFactor</c>' in subitem '<c>complex</c>'
                     /// </summary>
                     public string FeedFactor
                     {
                        get { return This + ".FeedFactor"; }
                     }

                     /// <summary>
                     /// Parameter '<c>GearRatioInternal</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexGearRatioInternal GearRatioInternal
                     {
                        get { return new ComplexGearRatioInternal(This + ".GearRatioInternal"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.AxisLink.AuxiliaryAxes.[x].GearRatioInternal'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexGearRatioInternal
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexGearRatioInternal(string name)
                        {
                           thisVariable = name;
                        }

                        /// <summary>
                        /// Parameter '<c>ValidDummy</c>' in subitem '<c>GearRatioInternal</c>'
                        /// </summary>
                        public string ValidDummy
                        {
                           get { return This + ".ValidDummy"; }
                        }

                        /// <summary>
                        /// Parameter '<c>Numerator</c>' in subitem '<c>GearRatioInternal</c>'
                        /// </summary>
                        public string Numerator
                        {
                           get { return This + ".Numerator"; }
                        }

                        /// <summary>
                        /// Parameter '<c>Denominator</c>' in subitem '<c>GearRatioInternal</c>'
                        /// </summary>
                        public string Denominator
                        {
                           get { return This + ".Denominator"; }
                        }
                     }

                     /// <summary>
                     /// Parameter '<c>GearRatioExternal</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexGearRatioExternal GearRatioExternal
                     {
                        get { return new ComplexGearRatioExternal(This + ".GearRatioExternal"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.AxisLink.AuxiliaryAxes.[x].GearRatioExternal'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexGearRatioExternal
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexGearRatioExternal(string name)
                        {
                           thisVariable = name;
                        }

                        /// <summary>
                        /// Parameter '<c>ValidDummy</c>' in subitem '<c>GearRatioExternal</c>'
                        /// </summary>
                        public string ValidDummy
                        {
                           get { return This + ".ValidDummy"; }
                        }

                        /// <summary>
                        /// Parameter '<c>Numerator</c>' in subitem '<c>GearRatioExternal</c>'
                        /// </summary>
                        public string Numerator
                        {
                           get { return This + ".Numerator"; }
                        }

                        /// <summary>
                        /// Parameter '<c>Denominator</c>' in subitem '<c>GearRatioExternal</c>'
                        /// </summary>
                        public string Denominator
                        {
                           get { return This + ".Denominator"; }
                        }
                     }

                     /// <summary>
                     /// Parameter '<c>ReducedVelocity</c>' in subitem '<c>complex</c>'
                     /// </summary>
                     public string ReducedVelocity
                     {
                        get { return This + ".ReducedVelocity"; }
                     }
                  }
               }
            }

            /// <summary>
            /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.Transformations'</c>
            /// </summary>
            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
            public class Transformations
            {
               public const string This = "Cmxr.Transformations";

               /// <summary>
               /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.Transformations.DH'</c>
               /// </summary>
               [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
               public class DH
               {
                  public const string This = "Cmxr.Transformations.DH";

                  /// <summary>
                  /// Auflistung aller arrayed Parameterkonstanten <c>'Cmxr.Transformations.DH.MainAxes'</c>
                  /// </summary>
                  [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                  public class MainAxes
                  {
                     public const string This = "Cmxr.Transformations.DH.MainAxes";

                     /// <summary>
                     /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Transformations.DH.MainAxes.Axis[x]'</c>
                     /// </summary>
                     public static DH.MainAxes.ComplexAxisItem Axis(int index)
                     {
                        return new DH.MainAxes.ComplexAxisItem("Cmxr.Transformations.DH.MainAxes.Axis" + index.ToString());
                     }

                     /// <summary>
                     /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Transformations.DH.MainAxes[x]'</c>
                     /// </summary>
                     public static DH.MainAxes.ComplexAxisItem AxisIndex(int index)
                     {
                        return new DH.MainAxes.ComplexAxisItem("Cmxr.Transformations.DH.MainAxes[" + index.ToString() + "]");
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Transformations.DH.MainAxes.[x]'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexAxisItem
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexAxisItem(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string XOffset
                        {
                           get { return This + ".XOffset"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string XAngle
                        {
                           get { return This + ".XAngle"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string ZOffset
                        {
                           get { return This + ".ZOffset"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string ZAngle
                        {
                           get { return This + ".ZAngle"; }
                        }
                     }
                  }

                  /// <summary>
                  /// Auflistung aller arrayed Parameterkonstanten <c>'Cmxr.Transformations.DH.WristAxes'</c>
                  /// </summary>
                  [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                  public class WristAxes
                  {
                     public const string This = "Cmxr.Transformations.DH.WristAxes";

                     /// <summary>
                     /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Transformations.DH.WristAxes.Axis[x]'</c>
                     /// </summary>
                     public static DH.WristAxes.ComplexAxisItem Axis(int index)
                     {
                        return new WristAxes.ComplexAxisItem("Cmxr.Transformations.DH.WristAxes.Axis" + index.ToString());
                     }

                     /// <summary>
                     /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Transformations.DH.WristAxes[x]'</c>
                     /// </summary>
                     public static DH.WristAxes.ComplexAxisItem AxisIndex(int index)
                     {
                        return new WristAxes.ComplexAxisItem("Cmxr.Transformations.DH.WristAxes[" + index.ToString() + "]");
                     }
                     
                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Transformations.DH.WristAxes.[x]'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexAxisItem
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexAxisItem(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string XOffset
                        {
                           get { return This + ".XOffset"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string XAngle
                        {
                           get { return This + ".XAngle"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string ZOffset
                        {
                           get { return This + ".ZOffset"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string ZAngle
                        {
                           get { return This + ".ZAngle"; }
                        }
                     }
                  }
               }

               /// <summary>
               /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.Transformations.Tripod'</c>
               /// </summary>
               [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
               public class Tripod
               {
                  public const string This = "Cmxr.Transformations.Tripod";

                  /// <summary>
                  /// Auflistung aller arrayed Parameterkonstanten <c>'Cmxr.Transformations.Tripod.MainAxes'</c>
                  /// </summary>
                  [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                  public class MainAxes
                  {
                     public const string This = "Cmxr.Transformations.Tripod.MainAxes";

                     /// <summary>
                     /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Transformations.Tripod.MainAxes.Axis[x]'</c>
                     /// </summary>
                     public static Tripod.MainAxes.ComplexAxisItem Axis(int index)
                     {
                        return new Tripod.MainAxes.ComplexAxisItem("Cmxr.Transformations.Tripod.MainAxes.Axis" + index.ToString());
                     }

                     /// <summary>
                     /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Transformations.Tripod.MainAxes[x]'</c>
                     /// </summary>
                     public static Tripod.MainAxes.ComplexAxisItem AxisIndex(int index)
                     {
                        return new Tripod.MainAxes.ComplexAxisItem("Cmxr.Transformations.Tripod.MainAxes[" + index.ToString() + "]");
                     }
                     
                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Transformations.Tripod.MainAxes.[x]'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexAxisItem
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexAxisItem(string name)
                        {
                           thisVariable = name;
                        }

                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string F1
                        {
                           get { return This + ".F1"; }
                        }

                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string F2
                        {
                           get { return This + ".F2"; }
                        }

                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string F3
                        {
                           get { return This + ".F3"; }
                        }

                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string D1
                        {
                           get { return This + ".D1"; }
                        }

                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string D2
                        {
                           get { return This + ".D2"; }
                        }

                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string D3
                        {
                           get { return This + ".D3"; }
                        }

                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string P1
                        {
                           get { return This + ".P1"; }
                        }

                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string P2
                        {
                           get { return This + ".P2"; }
                        }

                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string P3
                        {
                           get { return This + ".P3"; }
                        }

                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string LL
                        {
                           get { return This + ".LL"; }
                        }
                     }
                  }
               }
            }

            /// <summary>
            /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.Peripheral'</c>
            /// </summary>
            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
            public class Peripheral
            {
               public const string This = "Cmxr.Peripheral";

               /// <summary>
               /// DefaultValue supported: YES
               /// </summary>
               public const string CANBaudrate = "Cmxr.Peripheral.CANBaudrate";

               /// <summary>
               /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.Peripheral.DeviceList'</c>
               /// </summary>
               [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
               public class DeviceList
               {
                  public const string This = "Cmxr.Peripheral.DeviceList";

                  /// <summary>
                  /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Peripheral.DeviceList.Item[x]'</c>
                  /// </summary>
                  public static Peripheral.DeviceList.ComplexItemItem Item(int index)
                  {
                     return new ComplexItemItem("Cmxr.Peripheral.DeviceList.Item" + index.ToString());
                  }

                  /// <summary>
                  /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Peripheral.DeviceList[x]'</c>
                  /// </summary>
                  public static Peripheral.DeviceList.ComplexItemItem ItemIndex(int index)
                  {
                     return new ComplexItemItem("Cmxr.Peripheral.DeviceList[" + index.ToString() + "]");
                  }
                  
                  /// <summary>
                  /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Peripheral.DeviceList.[x]'</c>
                  /// </summary>
                  [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                  public class ComplexItemItem
                  {
                     public string This
                     {
                        get { return thisVariable; }
                     }

                     // ReSharper disable once InconsistentNaming
                     private readonly string thisVariable;

                     // ReSharper disable once InconsistentNaming
                     protected internal ComplexItemItem(string name)
                     {
                        thisVariable = name;
                     }
                     
                     /// <summary>
                     /// DefaultValue supported: NO
                     /// </summary>
                     public string DisplayEnable
                     {
                        get { return This + ".DisplayEnable"; }
                     }
                     
                     /// <summary>
                     /// DefaultValue supported: YES
                     /// </summary>
                     public string Type
                     {
                        get { return This + ".Type"; }
                     }
                     
                     /// <summary>
                     /// DefaultValue supported: YES
                     /// </summary>
                     public string DeviceName
                     {
                        get { return This + ".DeviceName"; }
                     }
                     
                     /// <summary>
                     /// DefaultValue supported: YES
                     /// </summary>
                     public string CANID
                     {
                        get { return This + ".CANID"; }
                     }
                     
                     /// <summary>
                     /// DefaultValue supported: YES
                     /// </summary>
                     public string Activated
                     {
                        get { return This + ".Activated"; }
                     }
                     
                     /// <summary>
                     /// DefaultValue supported: NO
                     /// </summary>
                     public string SdoList
                     {
                        get { return This + ".SdoList"; }
                     }
                     
                     /// <summary>
                     /// DefaultValue supported: YES
                     /// </summary>
                     public string SdoListCount
                     {
                        get { return This + ".SdoListCount"; }
                     }

                     /// <summary>
                     /// Parameter '<c>SdoListEntry</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexSdoListEntry SdoListEntry
                     {
                        get { return new ComplexSdoListEntry(This + ".SdoListEntry"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Peripheral.DeviceList.[x].SdoListEntry'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexSdoListEntry
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexSdoListEntry(string name)
                        {
                           thisVariable = name;
                        }

                        /// <summary>
                        /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Peripheral.DeviceList.[x].SdoListEntry.Entry[x]'</c>
                        /// </summary>
                        public ComplexSdoListEntry.ComplexEntryItem Entry(int index)
                        {
                           return new ComplexSdoListEntry.ComplexEntryItem(This + ".Entry" + index.ToString());
                        }

                        /// <summary>
                        /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Peripheral.DeviceList.[x].SdoListEntry.Entry[x]'</c>
                        /// </summary>
                        public ComplexSdoListEntry.ComplexEntryItem EntryIndex(int index)
                        {
                           return new ComplexSdoListEntry.ComplexEntryItem(This + "[" + index.ToString() + "]");
                        }

                        /// <summary>
                        /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Peripheral.DeviceList.[x].SdoListEntry.Entry[x]'</c>
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                        public class ComplexEntryItem
                        {
                           public string This
                           {
                              get { return thisVariable; }
                           }

                           // ReSharper disable once InconsistentNaming
                           private readonly string thisVariable;

                           // ReSharper disable once InconsistentNaming
                           protected internal ComplexEntryItem(string name)
                           {
                              thisVariable = name;
                           }
                           
                           /// <summary>
                           /// DefaultValue supported: NO
                           /// </summary>
                           public string DisplayEnable
                           {
                              get { return This + ".DisplayEnable"; }
                           }
                           
                           /// <summary>
                           /// DefaultValue supported: NO
                           /// </summary>
                           public string ObjectID
                           {
                              get { return This + ".ObjectID"; }
                           }
                           
                           /// <summary>
                           /// DefaultValue supported: NO
                           /// </summary>
                           public string Subindex
                           {
                              get { return This + ".Subindex"; }
                           }
                           
                           /// <summary>
                           /// DefaultValue supported: NO
                           /// </summary>
                           public string ObjectLength
                           {
                              get { return This + ".ObjectLength"; }
                           }
                           
                           /// <summary>
                           /// DefaultValue supported: NO
                           /// </summary>
                           public string ObjectValue
                           {
                              get { return This + ".ObjectValue"; }
                           }
                           
                           /// <summary>
                           /// DefaultValue supported: YES
                           /// </summary>
                           public string Comment
                           {
                              get { return This + ".Comment"; }
                           }
                        }
                     }

                     /// <summary>
                     /// DefaultValue supported: YES
                     /// </summary>
                     public string Comment
                     {
                        get { return This + ".Comment"; }
                     }

                     /// <summary>
                     /// Parameter '<c>CyclicIOs</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexCyclicIOs CyclicIOs
                     {
                        get { return new ComplexCyclicIOs(This + ".CyclicIOs"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Peripheral.DeviceList.[x].CyclicIOs'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexCyclicIOs
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexCyclicIOs(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string IOCount
                        {
                           get { return This + ".IOCount"; }
                        }

                        /// <summary>
                        /// Parameter '<c>IO</c>' in <c>complex</c> subitem
                        /// </summary>
                        public ComplexIO IO
                        {
                           get { return new ComplexIO(This + ".IO"); }
                        }

                        /// <summary>
                        /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Peripheral.DeviceList.[x].CyclicIOs.IO'</c>
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                        public class ComplexIO
                        {
                           public string This
                           {
                              get { return thisVariable; }
                           }

                           // ReSharper disable once InconsistentNaming
                           private readonly string thisVariable;

                           // ReSharper disable once InconsistentNaming
                           protected internal ComplexIO(string name)
                           {
                              thisVariable = name;
                           }

                           /// <summary>
                           /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Peripheral.DeviceList.[x].CyclicIOs.IO.Item[x]'</c>
                           /// </summary>
                           public ComplexIO.ComplexItemItem Item(int index)
                           {
                              return new ComplexIO.ComplexItemItem(This + ".Item" + index.ToString());
                           }

                           /// <summary>
                           /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Peripheral.DeviceList.[x].CyclicIOs.IO.Item[x]'</c>
                           /// </summary>
                           public ComplexIO.ComplexItemItem ItemIndex(int index)
                           {
                              return new ComplexIO.ComplexItemItem(This + "[" + index.ToString() + "]");
                           }

                           /// <summary>
                           /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Peripheral.DeviceList.[x].CyclicIOs.IO.Item[x]'</c>
                           /// </summary>
                           [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                           public class ComplexItemItem
                           {
                              public string This
                              {
                                 get { return thisVariable; }
                              }

                              // ReSharper disable once InconsistentNaming
                              private readonly string thisVariable;

                              // ReSharper disable once InconsistentNaming
                              protected internal ComplexItemItem(string name)
                              {
                                 thisVariable = name;
                              }

                              /// <summary>
                              /// DefaultValue supported: YES
                              /// </summary>
                              public string IOAttribute
                              {
                                 get { return This + ".IOAttribute"; }
                              }
                              
                              /// <summary>
                              /// DefaultValue supported: YES
                              /// </summary>
                              public string Name
                              {
                                 get { return This + ".Name"; }
                              }
                              
                              /// <summary>
                              /// DefaultValue supported: NO
                              /// </summary>
                              public string Comment
                              {
                                 get { return This + ".Comment"; }
                              }
                           }
                        }

                        /// <summary>
                        /// Parameter '<c>IODummy</c>' in <c>complex</c> subitem
                        /// </summary>
                        public ComplexIODummy IODummy
                        {
                           get { return new ComplexIODummy(This + ".IODummy"); }
                        }

                        /// <summary>
                        /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Peripheral.DeviceList.[x].CyclicIOs.IODummy'</c>
                        /// </summary>
                        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                        public class ComplexIODummy
                        {
                           public string This
                           {
                              get { return thisVariable; }
                           }

                           // ReSharper disable once InconsistentNaming
                           private readonly string thisVariable;

                           // ReSharper disable once InconsistentNaming
                           protected internal ComplexIODummy(string name)
                           {
                              thisVariable = name;
                           }

                           /// <summary>
                           /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Peripheral.DeviceList.[x].CyclicIOs.IODummy.Item[x]'</c>
                           /// </summary>
                           public ComplexIODummy.ComplexItemItem Item(int index)
                           {
                              return new ComplexIODummy.ComplexItemItem(This + ".Item" + index.ToString());
                           }

                           /// <summary>
                           /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Peripheral.DeviceList.[x].CyclicIOs.IODummy.Item[x]'</c>
                           /// </summary>
                           public ComplexIODummy.ComplexItemItem ItemIndex(int index)
                           {
                              return new ComplexIODummy.ComplexItemItem(This + "[" + index.ToString() + "]");
                           }

                           /// <summary>
                           /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Peripheral.DeviceList.[x].CyclicIOs.IODummy.Item[x]'</c>
                           /// </summary>
                           [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                           public class ComplexItemItem
                           {
                              public string This
                              {
                                 get { return thisVariable; }
                              }

                              // ReSharper disable once InconsistentNaming
                              private readonly string thisVariable;

                              // ReSharper disable once InconsistentNaming
                              protected internal ComplexItemItem(string name)
                              {
                                 thisVariable = name;
                              }

                              /// <summary>
                              /// DefaultValue supported: YES
                              /// </summary>
                              public string IOAttribute
                              {
                                 get { return This + ".IOAttribute"; }
                              }
                              
                              /// <summary>
                              /// DefaultValue supported: YES
                              /// </summary>
                              public string Name
                              {
                                 get { return This + ".Name"; }
                              }
                              
                              /// <summary>
                              /// DefaultValue supported: NO
                              /// </summary>
                              public string Comment
                              {
                                 get { return This + ".Comment"; }
                              }
                           }
                        }
                     }
                  }
               }
            }

            /// <summary>
            /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.DynamicValues'</c>
            /// </summary>
            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
            public class DynamicValues
            {
               public const string This = "Cmxr.DynamicValues";

               /// <summary>
               /// DefaultValue supported: YES
               /// </summary>
               public const string StopDecelerationFactor = "Cmxr.DynamicValues.StopDecelerationFactor";

               /// <summary>
               /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.DynamicValues.Ptp'</c>
               /// </summary>
               [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
               public class Ptp
               {
                  public const string This = "Cmxr.DynamicValues.Ptp";

                  /// <summary>
                  /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.DynamicValues.Ptp.Entry[x]'</c>
                  /// </summary>
                  public static DynamicValues.Ptp.ComplexEntryItem Entry(int index)
                  {
                     return new ComplexEntryItem("Cmxr.DynamicValues.Ptp.Entry" + index.ToString());
                  }

                  /// <summary>
                  /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.DynamicValues.Ptp[x]'</c>
                  /// </summary>
                  public static DynamicValues.Ptp.ComplexEntryItem EntryIndex(int index)
                  {
                     return new ComplexEntryItem("Cmxr.DynamicValues.Ptp[" + index.ToString() + "]");
                  }
                  
                  /// <summary>
                  /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Ptp.[x]'</c>
                  /// </summary>
                  [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                  public class ComplexEntryItem
                  {
                     public string This
                     {
                        get { return thisVariable; }
                     }

                     // ReSharper disable once InconsistentNaming
                     private readonly string thisVariable;

                     // ReSharper disable once InconsistentNaming
                     protected internal ComplexEntryItem(string name)
                     {
                        thisVariable = name;
                     }

                     /// <summary>
                     /// Parameter '<c>Default</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexDefault Default
                     {
                        get { return new ComplexDefault(This + ".Default"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Ptp.[x].Default'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexDefault
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexDefault(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Min
                        {
                           get { return This + ".Min"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Max
                        {
                           get { return This + ".Max"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string Value
                        {
                           get { return This + ".Value"; }
                        }
                     }

                     /// <summary>
                     /// Parameter '<c>Repositioning</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexRepositioning Repositioning
                     {
                        get { return new ComplexRepositioning(This + ".Repositioning"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Ptp.[x].Repositioning'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexRepositioning
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexRepositioning(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Min
                        {
                           get { return This + ".Min"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Max
                        {
                           get { return This + ".Max"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Value
                        {
                           get { return This + ".Value"; }
                        }
                     }

                     /// <summary>
                     /// Parameter '<c>Jogging</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexJogging Jogging
                     {
                        get { return new ComplexJogging(This + ".Jogging"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Ptp.[x].Jogging'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexJogging
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexJogging(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Min
                        {
                           get { return This + ".Min"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Max
                        {
                           get { return This + ".Max"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Value
                        {
                           get { return This + ".Value"; }
                        }
                     }

                     /// <summary>
                     /// DefaultValue supported: YES
                     /// </summary>
                     public string Unit
                     {
                        get { return This + ".Unit"; }
                     }
                  }
               }

               /// <summary>
               /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.DynamicValues.Cartesian'</c>
               /// </summary>
               [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
               public class Cartesian
               {
                  public const string This = "Cmxr.DynamicValues.Cartesian";

                  /// <summary>
                  /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.DynamicValues.Cartesian.Entry[x]'</c>
                  /// </summary>
                  public static DynamicValues.Cartesian.ComplexEntryItem Entry(int index)
                  {
                     return new ComplexEntryItem("Cmxr.DynamicValues.Cartesian.Entry" + index.ToString());
                  }

                  /// <summary>
                  /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.DynamicValues.Cartesian[x]'</c>
                  /// </summary>
                  public static DynamicValues.Cartesian.ComplexEntryItem EntryIndex(int index)
                  {
                     return new ComplexEntryItem("Cmxr.DynamicValues.Cartesian[" + index.ToString() + "]");
                  }
                  
                  /// <summary>
                  /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Cartesian.[x]'</c>
                  /// </summary>
                  [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                  public class ComplexEntryItem
                  {
                     public string This
                     {
                        get { return thisVariable; }
                     }

                     // ReSharper disable once InconsistentNaming
                     private readonly string thisVariable;

                     // ReSharper disable once InconsistentNaming
                     protected internal ComplexEntryItem(string name)
                     {
                        thisVariable = name;
                     }

                     /// <summary>
                     /// Parameter '<c>Default</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexDefault Default
                     {
                        get { return new ComplexDefault(This + ".Default"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Cartesian.[x].Default'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexDefault
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexDefault(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Min
                        {
                           get { return This + ".Min"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Max
                        {
                           get { return This + ".Max"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string Value
                        {
                           get { return This + ".Value"; }
                        }
                     }

                     /// <summary>
                     /// Parameter '<c>Repositioning</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexRepositioning Repositioning
                     {
                        get { return new ComplexRepositioning(This + ".Repositioning"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Cartesian.[x].Repositioning'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexRepositioning
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexRepositioning(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Min
                        {
                           get { return This + ".Min"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Max
                        {
                           get { return This + ".Max"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Value
                        {
                           get { return This + ".Value"; }
                        }
                     }

                     /// <summary>
                     /// Parameter '<c>Jogging</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexJogging Jogging
                     {
                        get { return new ComplexJogging(This + ".Jogging"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Cartesian.[x].Jogging'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexJogging
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexJogging(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Min
                        {
                           get { return This + ".Min"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Max
                        {
                           get { return This + ".Max"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Value
                        {
                           get { return This + ".Value"; }
                        }
                     }

                     /// <summary>
                     /// DefaultValue supported: YES
                     /// </summary>
                     public string Unit
                     {
                        get { return This + ".Unit"; }
                     }
                  }
               }

               /// <summary>
               /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.DynamicValues.Orientation'</c>
               /// </summary>
               [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
               public class Orientation
               {
                  public const string This = "Cmxr.DynamicValues.Orientation";

                  /// <summary>
                  /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.DynamicValues.Orientation.Entry[x]'</c>
                  /// </summary>
                  public static DynamicValues.Orientation.ComplexEntryItem Entry(int index)
                  {
                     return new ComplexEntryItem("Cmxr.DynamicValues.Orientation.Entry" + index.ToString());
                  }

                  /// <summary>
                  /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.DynamicValues.Orientation[x]'</c>
                  /// </summary>
                  public static DynamicValues.Orientation.ComplexEntryItem EntryIndex(int index)
                  {
                     return new ComplexEntryItem("Cmxr.DynamicValues.Orientation[" + index.ToString() + "]");
                  }
                  
                  /// <summary>
                  /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Orientation.[x]'</c>
                  /// </summary>
                  [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                  public class ComplexEntryItem
                  {
                     public string This
                     {
                        get { return thisVariable; }
                     }

                     // ReSharper disable once InconsistentNaming
                     private readonly string thisVariable;

                     // ReSharper disable once InconsistentNaming
                     protected internal ComplexEntryItem(string name)
                     {
                        thisVariable = name;
                     }

                     /// <summary>
                     /// Parameter '<c>Default</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexDefault Default
                     {
                        get { return new ComplexDefault(This + ".Default"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Orientation.[x].Default'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexDefault
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexDefault(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Min
                        {
                           get { return This + ".Min"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Max
                        {
                           get { return This + ".Max"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: YES
                        /// </summary>
                        public string Value
                        {
                           get { return This + ".Value"; }
                        }
                     }

                     /// <summary>
                     /// Parameter '<c>Repositioning</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexRepositioning Repositioning
                     {
                        get { return new ComplexRepositioning(This + ".Repositioning"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Orientation.[x].Repositioning'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexRepositioning
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexRepositioning(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Min
                        {
                           get { return This + ".Min"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Max
                        {
                           get { return This + ".Max"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Value
                        {
                           get { return This + ".Value"; }
                        }
                     }

                     /// <summary>
                     /// Parameter '<c>Jogging</c>' in <c>complex</c> subitem
                     /// </summary>
                     public ComplexJogging Jogging
                     {
                        get { return new ComplexJogging(This + ".Jogging"); }
                     }

                     /// <summary>
                     /// Auflistung aller complex Parameterkonstanten <c>'CMXR.DynamicValues.Orientation.[x].Jogging'</c>
                     /// </summary>
                     [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                     public class ComplexJogging
                     {
                        public string This
                        {
                           get { return thisVariable; }
                        }

                        // ReSharper disable once InconsistentNaming
                        private readonly string thisVariable;

                        // ReSharper disable once InconsistentNaming
                        protected internal ComplexJogging(string name)
                        {
                           thisVariable = name;
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Min
                        {
                           get { return This + ".Min"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Max
                        {
                           get { return This + ".Max"; }
                        }
                        
                        /// <summary>
                        /// DefaultValue supported: NO
                        /// </summary>
                        public string Value
                        {
                           get { return This + ".Value"; }
                        }
                     }

                     /// <summary>
                     /// DefaultValue supported: YES
                     /// </summary>
                     public string Unit
                     {
                        get { return This + ".Unit"; }
                     }
                  }
               }

               /// <summary>
               /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.DynamicValues.SetupMode'</c>
               /// </summary>
               [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
               public class SetupMode
               {
                  public const string This = "Cmxr.DynamicValues.SetupMode";

                  /// <summary>
                  /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.DynamicValues.SetupMode.ReducedCartesianSpeed'</c>
                  /// </summary>
                  [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                  public class ReducedCartesianSpeed
                  {
                     public const string This = "Cmxr.DynamicValues.SetupMode.ReducedCartesianSpeed";

                     /// <summary>
                     /// DefaultValue supported: NO
                     /// </summary>
                     public const string Min = "Cmxr.DynamicValues.SetupMode.ReducedCartesianSpeed.Min";

                     /// <summary>
                     /// DefaultValue supported: NO
                     /// </summary>
                     public const string Max = "Cmxr.DynamicValues.SetupMode.ReducedCartesianSpeed.Max";

                     /// <summary>
                     /// DefaultValue supported: YES
                     /// </summary>
                     public const string Value = "Cmxr.DynamicValues.SetupMode.ReducedCartesianSpeed.Value";
                  }

                  /// <summary>
                  /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.DynamicValues.SetupMode.ReducedOrientationSpeed'</c>
                  /// </summary>
                  [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
                  public class ReducedOrientationSpeed
                  {
                     public const string This = "Cmxr.DynamicValues.SetupMode.ReducedOrientationSpeed";

                     /// <summary>
                     /// DefaultValue supported: NO
                     /// </summary>
                     public const string Min = "Cmxr.DynamicValues.SetupMode.ReducedOrientationSpeed.Min";

                     /// <summary>
                     /// DefaultValue supported: NO
                     /// </summary>
                     public const string Max = "Cmxr.DynamicValues.SetupMode.ReducedOrientationSpeed.Max";

                     /// <summary>
                     /// DefaultValue supported: YES
                     /// </summary>
                     public const string Value = "Cmxr.DynamicValues.SetupMode.ReducedOrientationSpeed.Value";
                  }
               }
            }

            /// <summary>
            /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.PatchEditor'</c>
            /// </summary>
            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
            public class PatchEditor
            {
               public const string This = "Cmxr.PatchEditor";

               public const string PatchData = "Cmxr.PatchEditor.PatchData";
            }

            /// <summary>
            /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.ProgramList'</c>
            /// </summary>
            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
            public class ProgramList
            {
               public const string This = "Cmxr.ProgramList";

               /// <summary>
               /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.ProgramList.Entry[x]'</c>
               /// </summary>
               public static ProgramList.ComplexEntryItem Entry(int index)
               {
                  return new ComplexEntryItem("Cmxr.ProgramList.Entry" + index.ToString());
               }

               /// <summary>
               /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.ProgramList[x]'</c>
               /// </summary>
               public static ProgramList.ComplexEntryItem EntryIndex(int index)
               {
                  return new ComplexEntryItem("Cmxr.ProgramList[" + index.ToString() + "]");
               }
               
               /// <summary>
               /// Auflistung aller complex Parameterkonstanten <c>'CMXR.ProgramList.[x]'</c>
               /// </summary>
               [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
               public class ComplexEntryItem
               {
                  public string This
                  {
                     get { return thisVariable; }
                  }

                  // ReSharper disable once InconsistentNaming
                  private readonly string thisVariable;

                  // ReSharper disable once InconsistentNaming
                  protected internal ComplexEntryItem(string name)
                  {
                     thisVariable = name;
                  }
                  
                  /// <summary>
                  /// DefaultValue supported: NO
                  /// </summary>
                  public string ProjectName
                  {
                     get { return This + ".ProjectName"; }
                  }
                  
                  /// <summary>
                  /// DefaultValue supported: NO
                  /// </summary>
                  public string ProgramName
                  {
                     get { return This + ".ProgramName"; }
                  }
               }
            }

            /// <summary>
            /// Auflistung aller <c>defined</c> Parameterkonstanten <c>'Cmxr.Descriptions'</c>
            /// </summary>
            [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
            public partial class Descriptions
            {
               public const string This = "Cmxr.Descriptions";

               /// <summary>
               /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Descriptions.Item[x]'</c>
               /// </summary>
               public static Descriptions.ComplexItemItem Item(int index)
               {
                  return new ComplexItemItem("Cmxr.Descriptions.Item" + index.ToString());
               }

               /// <summary>
               /// Auflistung aller complex array Parameterkonstanten <c>'Cmxr.Descriptions[x]'</c>
               /// </summary>
               public static Descriptions.ComplexItemItem ItemIndex(int index)
               {
                  return new ComplexItemItem("Cmxr.Descriptions[" + index.ToString() + "]");
               }
               
               /// <summary>
               /// Auflistung aller complex Parameterkonstanten <c>'CMXR.Descriptions.[x]'</c>
               /// </summary>
               [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcluded]
               public partial class ComplexItemItem
               {
                  public string This
                  {
                     get { return thisVariable; }
                  }

                  // ReSharper disable once InconsistentNaming
                  private readonly string thisVariable;

                  // ReSharper disable once InconsistentNaming
                  protected internal ComplexItemItem(string name)
                  {
                     thisVariable = name;
                  }
                  
                  /// <summary>
                  /// DefaultValue supported: YES
                  /// </summary>
                  public string Name
                  {
                     get { return This + ".Name"; }
                  }
                  
                  /// <summary>
                  /// DefaultValue supported: YES
                  /// </summary>
                  public string Description
                  {
                     get { return This + ".Description"; }
                  }
               }
            }
         }
      }
   }
}
