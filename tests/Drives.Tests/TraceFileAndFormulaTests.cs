using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CmmtAs.Tests;
using Xunit;
using Zallevia.Tool.Drives.DataModelBase.ToolParameter;
using Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Drives.Tests
{
    /// <summary>066: trace file import, trace durations, the common trace group, a formula that threw once and one that reads from the device.</summary>
    public class TraceFileAndFormulaTests : ITestViolatesMessengerRules
    {
        private static readonly DataTypeDefinition Double = new DataTypeDefinition(10, "REAL64", typeof(double), 8, true, null, FileSourceEnum.Default);
        private static readonly DataTypeDefinition Bool = new DataTypeDefinition(1, "BOOL", typeof(bool), 1, false, null, FileSourceEnum.Default);
        private static readonly DataTypeDefinition Text = new DataTypeDefinition(11, "STRING", typeof(string), 0, false, null, FileSourceEnum.Default);
        private static readonly DataTypeDefinition Float = new DataTypeDefinition(9, "REAL32", typeof(float), 4, true, null, FileSourceEnum.Default);

        private class CsvHandler : TraceDataCsvFileHandler
        {
            public override EnumEntry NoTriggerEnumEntry => null;
            public override EnumEntry DataTriggerEnumEntry => null;
            public override EnumEntry DiagnosisTriggerEnumEntry => null;
            public override PhysicalQuantity PhysicalQuantityPosition => null;
        }

        private class CountingFormula : Formula
        {
            public int Runs;
            public bool Throw;

            public CountingFormula() : base(null, null, false)
            {
            }

            public void Run() => TriggerCalculation();

            protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
                IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
            {
                Runs++;
                if (Throw)
                {
                    throw new InvalidOperationException("unexpected value");
                }
            }
        }

        private class ReadTargetsFormula : ReadTargetToolParameterValueFromDeviceOnInputValueChangedFormula
        {
            public ReadTargetsFormula(IMessenger messenger, ILogic logic) : base(messenger, logic, false)
            {
            }
        }

        /// <summary>A logic whose members return their type's default, except the trace signals and data list it is given; it records the called members.</summary>
        private class LogicProxy : RealProxy
        {
            public readonly List<string> Calls = new List<string>();
            public TraceCommonSignalsDefinition Signals;
            public List<IToolParameter> Data;

            public LogicProxy() : base(typeof(ILogic)) { }

            public ILogic Logic => (ILogic)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add(call.MethodName);
                var type = ((MethodInfo)call.MethodBase).ReturnType;
                var value = call.MethodName == nameof(ILogic.GetTraceCommonSignalsDefinition) ? Signals
                    : call.MethodName == nameof(ILogic.GetDataList) ? Data
                    : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        private static ToolParameter<TType> Parameter<TType>(DataTypeDefinition type, TType value, Func<ParameterInfo<TType>, GenericToolParameterValueContainer<TType>> container)
        {
            var info = new ParameterInfo<TType>(type, null, type.XmlName, value, default(TType), value, null, null, null, 0, true, true, null, null, 0,
                type.XmlName, new ParameterIdentifier(type, 0, 1, 0, 0), null, null, null);
            return new ToolParameter<TType>(container(info), container(info), container(info), null);
        }

        [Fact]
        public void ATraceFileWithItsOwnSeparatorAComputedChannelFirstAndAnEmptyTextLoadsAligned()
        {
            var messenger = TestLogger.Messenger();
            messenger.RegisterRequest(MessageTypeDefines.DataTypeDefinitionsRequest,
                (Action<RequestMessageArgs<IEnumerable<IDataTypeDefinition>>>)(a => a.AnswerMethod(new IDataTypeDefinition[] { Double, Bool, Text })));
            var lines = new[]
            {
                "# columnSeparator:,",
                "# signals:\"Time [ms]\",\"Bit 0\",\"State\"",
                "# dataTypes:System.Double,System.Boolean,System.String",
                "# channelTypes:,ComputedChannel,RecordedChannel",
                "\"0\",\"True\",\"\"",
                "\"1\",\"False\",\"Run\"",
            };

            var trace = new CsvHandler().DeserialiseDataSeriesByCsv(lines, null, messenger, null);

            Assert.Equal(new object[] { true, false }, trace.ComputedChannels.Single().RawValues);
            Assert.Equal(new object[] { string.Empty, "Run" }, trace.Channels.Single().RawValues);
        }

        [Fact]
        public void TraceDurationsKeepWholeNanosecondsOfA100MicrosecondBase()
        {
            var baseResolution = Parameter(Float, 0.0001f, i => new FloatToolParameterValueContainer(i, null));
            var multiple = TestParameters.UInt(2, "Multiple", 1, null);
            var samples = TestParameters.UInt(3, "Samples", 10000, null);

            Assert.Equal(1.0, UniversalTraceFormula.CalculateDuration(baseResolution, multiple, samples));
            Assert.Equal(1.0, UniversalTraceFormula.CalculateTriggerDuration(baseResolution, multiple, samples));
        }

        [Fact]
        public void TheCommonTraceGroupFillsWhenTheDataModelLoadsAfterIt()
        {
            var messenger = TestLogger.Messenger();
            var logic = new LogicProxy { Signals = new TraceCommonSignalsDefinition(1, 0, "Common", new List<uint> { 7 }, FileSourceEnum.Default) };
            var group = new MostCommonTraceParameterGroupDefinition(messenger, logic.Logic, "Common");

            var speed = TestParameters.UInt(7, "Speed", 0, null);
            logic.Data = new List<IToolParameter> { speed, TestParameters.UInt(8, "Mode", 0, null) };
            messenger.Send(MessageTypeDefines.DataModelLoaded, new MessageArgs(LoggingLevel.None, null));

            Assert.Equal(new IToolParameter[] { speed }, group.ParameterItems);
        }

        [Fact]
        public void AFormulaReadsItsTargetsFromTheDeviceOnceOnline()
        {
            var messenger = TestLogger.Messenger();
            var logic = new LogicProxy();
            var formula = new ReadTargetsFormula(messenger, logic.Logic);

            messenger.Send(MessageTypeDefines.LogicConnectionStateChanged,
                new ChangedDataMessageArgs<LogicOnlineState>(LogicOnlineState.Connecting, LogicOnlineState.Online, LoggingLevel.None, null));

            Assert.Contains(nameof(ILogic.ReadParametersFromDeviceAsync), logic.Calls);
            formula.Dispose();
        }

        [Fact]
        public void AFormulaCalculatesAgainAfterOneCalculationThrew()
        {
            var formula = new CountingFormula { Throw = true };
            Assert.Throws<InvalidOperationException>(() => formula.Run());

            formula.Throw = false;
            formula.Run();

            Assert.Equal(3, formula.Runs);
            Assert.False(formula.IsCalculating);
        }
    }
}
