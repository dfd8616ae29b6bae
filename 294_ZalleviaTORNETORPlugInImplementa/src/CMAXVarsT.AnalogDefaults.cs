// The defaults of the analog measurement list's items 14 to 21 (controller test signals 1 to 8), chosen because no file
// names them: they follow the pattern of items 21 to 28 (reference 100 + signal, ShortName "Test" + signal, numeric
// display, PairKey "Test", unchecked and not displayed).
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        public partial class TypeTraceConfigurationT : GenBaseComplexVar, ITypeTraceConfigurationT
        {
            public partial class AnalogMeasurementListT : GenBaseArrayVar, IAnalogMeasurementListT, System.Collections.IEnumerable
            {
                public partial class InitData : ctArrayData
                {
                    public class Item14InitData : ctComplexData
                    {
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal1", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal1", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public Item14InitData()
                        {
                            Name = @"Item14";
                            Items = new ctParameterData[]
                            {
                                new ctSimpleData { Value = @"101", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal1", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test1", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item14InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item14InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    public class Item15InitData : ctComplexData
                    {
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal2", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal2", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public Item15InitData()
                        {
                            Name = @"Item15";
                            Items = new ctParameterData[]
                            {
                                new ctSimpleData { Value = @"102", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal2", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test2", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item15InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item15InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    public class Item16InitData : ctComplexData
                    {
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal3", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal3", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public Item16InitData()
                        {
                            Name = @"Item16";
                            Items = new ctParameterData[]
                            {
                                new ctSimpleData { Value = @"103", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal3", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test3", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item16InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item16InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    public class Item17InitData : ctComplexData
                    {
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal4", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal4", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public Item17InitData()
                        {
                            Name = @"Item17";
                            Items = new ctParameterData[]
                            {
                                new ctSimpleData { Value = @"104", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal4", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test4", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item17InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item17InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    public class Item18InitData : ctComplexData
                    {
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal5", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal5", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public Item18InitData()
                        {
                            Name = @"Item18";
                            Items = new ctParameterData[]
                            {
                                new ctSimpleData { Value = @"105", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal5", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test5", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item18InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item18InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    public class Item19InitData : ctComplexData
                    {
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal6", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal6", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public Item19InitData()
                        {
                            Name = @"Item19";
                            Items = new ctParameterData[]
                            {
                                new ctSimpleData { Value = @"106", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal6", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test6", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item19InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item19InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    public class Item20InitData : ctComplexData
                    {
                        public class LinearInitData : ctComplexData
                        {
                            public LinearInitData()
                            {
                                Name = @"Linear";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal7", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public class RotativeInitData : ctComplexData
                        {
                            public RotativeInitData()
                            {
                                Name = @"Rotative";
                                Items = new ctParameterData[]
                                {
                                    new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal7", Name = @"PhysicalValue"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalType"},
                                    new ctSimpleData { Value = @"Numeric", Name = @"PhysicalUnit"},
                                    new ctSimpleData { Value = @"Test", Name = @"PairKey"},
                                };
                            }
                        }
                        public Item20InitData()
                        {
                            Name = @"Item20";
                            Items = new ctParameterData[]
                            {
                                new ctSimpleData { Value = @"107", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal7", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test7", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item20InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item20InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                    public partial class Item21InitData : ctComplexData
                    {
                        public Item21InitData()
                        {
                            Name = @"Item21";
                            Items = new ctParameterData[]
                            {
                                new ctSimpleData { Value = @"108", Name = @"Reference"},
                                new ctSimpleData { Value = @"Trace.Parameter.ControllerTestSignal8", Name = @"LongName"},
                                new ctSimpleData { Value = @"false", Name = @"IsChecked"},
                                new ctSimpleData { Value = @"Test8", Name = @"ShortName"},
                                new AnalogMeasurementListT.InitData.Item21InitData.LinearInitData(),
                                new AnalogMeasurementListT.InitData.Item21InitData.RotativeInitData(),
                                new ctSimpleData { Value = @"false", Name = @"DisplayEnable"}
                            };
                        }
                    }
                }
            }
        }
    }
}
